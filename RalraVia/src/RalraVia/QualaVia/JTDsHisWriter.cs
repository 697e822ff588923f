/*
 * Writes a symbol's market depth to dated files in the data folder: a depth history CSV whose
 * header holds the base price and tick size, a raw price-column CSV, a trade list and a trade
 * summary. WriteDiffernt2 is the main path. InitStreamWriter opens or creates the day's depth file
 * and reads or writes its header, which sets the base-price fields that GetFormattedPrice uses.
 * WriteFile then appends one line of levels given as tick offsets from that base. Each writer
 * opens on first use and reopens once its stored date is more than a day old; CloseWriters
 * releases them all.
 */
#region Using declarations

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Timers;
using RalraVia.Charts.DepthHistoryChart;
using DepthLevel = RalraVia.QualaVia.DepthSalesRecord;

#endregion

namespace RalraVia.QualaVia
{
	public class JTDsHisWriter : IDisposable
	{
		#region Properties

		/// <summary>
		/// Price that offsets are counted from; read from or written to the depth file's header by
		/// InitStreamWriter.
		/// </summary>
		public double BasePrice { get; set; }

		public double Ticksize { get; set; }

		/// <summary>
		/// Built on first read as {folder}\{Symbol}_{yyyy-MM-dd}.csv for today's date, creating the
		/// folder; InitStreamWriter rebuilds it when it opens a new day's file.
		/// </summary>
		public string FilePath
		{
			get
			{
				if(string.IsNullOrEmpty(filePath))
				{
					EnsureDataFolderExists();

					_dateTime = DateTime.Now.Date;
					filePath = string.Format("{0}\\{1}_{2}.csv", dataFolderPath, Symbol, _dateTime.ToString("yyyy-MM-dd"));
				}

				return filePath;
			}
		}

		/// <summary>
		/// Set from the constructor's filePath argument and used as the prefix of every file name.
		/// </summary>
		public string Symbol { get; set; }

		/// <summary>
		/// Created empty on first read; assigning null makes the next read create a fresh list.
		/// </summary>
		public List<JTDepthHistoryRow> AllDepthHistory
		{
			get

			{
				if(this.allDepthHistory == null)
					this.allDepthHistory = new List<JTDepthHistoryRow>();

				return this.allDepthHistory;
			}
			set { this.allDepthHistory = value; }
		}

		#endregion

		private double baseDoublePriceInDouble;
		private int baseIntegerPrice;
		/// <summary>
		/// Every minute of a day as an HHmmss integer in ascending order, e.g. 0, 100, ..., 93000,
		/// ..., 235900; an event time equal to one of them gets a full snapshot line.
		/// </summary>
		private int[] currentListOfSnapshotTimes;
		private FileStream depthHistoryFileStream;
		private FileStream tradeDetailsFileStream;
		private FileStream tradeSummaryFileStream;
		/// <summary>
		/// Index in the snapshot table of the first slot at or after construction time.
		/// </summary>
		private int firstTimeRefIndex;
		private bool hasBasePriceDoubleValue = false;
		private int integerTickSize;
		private int maxDecimalPlaces;
		private DsFileHelper dsHelper;
		/// <summary>
		/// False until the first WriteDiffernt2 after a successful open has checked the file's last
		/// line for a gap; then true for the life of the instance.
		/// </summary>
		private bool isFirstTimeRun;
		/// <summary>
		/// Reads only the header of an existing depth file; it wraps the same stream as
		/// streamWriter.
		/// </summary>
		private StreamReader myStreamReader;
		private int snapshotIntervalInMinutes;
		private readonly string dataFolderPath;

		private List<JTDepthHistoryRow> allDepthHistory;
		private StreamWriter streamWriter;
		private readonly IJTDebugger debugger;
		private StreamWriter tradeDetailsStreamWriter;
		private StreamWriter tradeSummaryStreamWriter;
		/// <summary>
		/// Date the open depth file was created for; once it is more than a day old the next write
		/// opens a new file.
		/// </summary>
		private DateTime _dateTime;
		private DateTime tradeDetailsDate;
		private DateTime tradeSummaryDate;
		private string filePath;

		public JTDsHisWriter(string filePath, IJTDebugger debugger)
		{
			firstTimeRefIndex = 0;
			this.snapshotIntervalInMinutes = 1;
			this.debugger = debugger;
			Symbol = filePath;
			this.dataFolderPath = DsFileHelper.DATA_FOLDER;
			// 1440 minutes per day divided by the interval gives one slot per snapshot, 1440 at a
			// one-minute interval.
			currentListOfSnapshotTimes = new int[1440 / snapshotIntervalInMinutes];

			var DateTimeNow = DateTime.Now;
			var loopDateTime = DateTimeNow.Date;
			var compareDateTime = loopDateTime.AddDays(1);

			loopDateTime = DateTime.Now.Date;
			int? firstIndex = null;

			// Fills each slot from midnight and records the index just after the slot the current
			// time falls in. Example: at 09:30:20 the 09:30 slot goes to index 570, the counter
			// moves to 571 with loopDateTime 09:31, and since 09:30:20 <= 09:31 firstIndex is 571,
			// the 09:31 entry; at exactly 09:30:00 it is 570.
			while(compareDateTime > loopDateTime)
			{
				currentListOfSnapshotTimes[firstTimeRefIndex] = int.Parse(loopDateTime.ToString("HHmmss"));
				loopDateTime = loopDateTime.AddMinutes(snapshotIntervalInMinutes);
				firstTimeRefIndex++;
				if(firstIndex == null && DateTimeNow <= loopDateTime)
					firstIndex = firstTimeRefIndex;
			}

			// firstIndex is always set, as the loop's last step reaches the next midnight, which
			// is later than the current time.
			firstTimeRefIndex = firstIndex.Value;
			dsHelper = new DsFileHelper();
		}

		private void EnsureDataFolderExists()
		{
			if(!Directory.Exists(dataFolderPath))
				Directory.CreateDirectory(dataFolderPath);
		}

		#region VDP

		public void WriteDiffernt2(List<DepthLevel> currentList, List<FinalTradeData> finalTradeData, DateTime eventTime, double tickSize, bool isBasePricePerfectMatch, bool isTimeMatching, bool isDoublePrevPricePerfectMatch)
		{
			// currentList must not be empty, since its first price seeds the header of a new file;
			// a true result means no file or no header, and nothing is written.
			if(!InitStreamWriter(currentList[0].Price, eventTime, tickSize))
			{
				var time = eventTime.ToString("HHmmss");
				var currentTimeInWholeNumber = int.Parse(time);

				var updateStatus = "|";
				// The first slot at or after the event time equals it only on a whole minute.
				// Example: 093000 finds 93000 and matches; 093015 finds 93100 and does not.
				var nextSnapshotTime = currentListOfSnapshotTimes.FirstOrDefault(x => x >= currentTimeInWholeNumber);

				// A snapshot writes every level sorted by ascending price, marked '*' or '+'; a
				// change line writes only levels flagged IsUpdateData, marked '|'.
				if(isTimeMatching || nextSnapshotTime == currentTimeInWholeNumber)
				{
					currentList = currentList.OrderBy(x => x.Price).ToList();

					updateStatus = "*";
					if(isDoublePrevPricePerfectMatch) updateStatus = "+";
				}
				else
				{
					currentList = currentList.Where(x => x.IsUpdateData).OrderBy(x => x.Price).ToList();
				}

				if(!isFirstTimeRun)
				{
					string lastMsg = "";

					// The writer's own stream holds the file open for writing, so this read must
					// allow write sharing to be let in.
					using(var fileStream = File.Open(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					{
						using(var streamReader = new StreamReader(fileStream))
						{
							// Keeps the last line of the file, which is the header when no data
							// line has been written yet.
							while(!streamReader.EndOfStream) { lastMsg = streamReader.ReadLine(); }
						}
					}

					if(!string.IsNullOrEmpty(lastMsg))
					{
						if(lastMsg[6] != '-') //if last message is not market disconnect
						{
							// The first six characters of a line are its HHmmss time. Example: a
							// last line at 093010 and an event at 093500 give a 290 second gap, so
							// a dash line stamped 093011 marks the break.
							var lastLogTime = dsHelper.CombineDateAndTime(eventTime, lastMsg.Substring(0, 6));

							if(eventTime.Subtract(lastLogTime).TotalSeconds > 1)
							{
								//insert market disconnect message
								//even if the market data disconnect time and restart time are on the same second
								//add 1 second to the restart time to avoid unexpeted situation.
								WriteDashMarker(lastLogTime.AddSeconds(1));
							}
						}
					}

					isFirstTimeRun = true;
				}

				WriteFile(currentList, finalTradeData, tickSize, time, updateStatus);
			}
		}

		/// <summary>
		/// Returns true when the file could not be opened or a new file got no header, and the
		/// caller then skips the write. The first line of a new file is "time|basePrice|tickSize",
		/// and every later offset depends on it.
		/// </summary>
		private bool InitStreamWriter(double firstPrice, DateTime eventTime, double tickSize)
		{
			var error = false;

			var time = eventTime.ToString("HHmmss");

			#region Create new file

			// Opens a file when none is open yet or the open file's date plus one day has passed,
			// i.e. on the first write after the next midnight.
			if(streamWriter == null || _dateTime.Date.AddDays(1) < DateTime.Now)
			{
				EnsureDataFolderExists();

				_dateTime = DateTime.Now.Date;
				// Resetting filePath here moves FilePath and the raw-data file name to the new
				// date.
				filePath = string.Format("{0}\\{1}_{2}.csv", dataFolderPath, Symbol, _dateTime.ToString("yyyy-MM-dd"));

				if(streamWriter != null)
				{
					streamWriter.Close();
					streamWriter.Dispose();
					streamWriter = null;
				}

				#region file in use

				try
				{
					// FileShare.Read lets readers open the file while this writer holds it; an
					// IOException, such as another process holding the file, makes the call return
					// true.
					depthHistoryFileStream = new FileStream(FilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
					streamWriter = new StreamWriter(depthHistoryFileStream);
				}


				catch(IOException)
				{
					error = true;
				}

				#endregion

				if(error)
				{
					return error;
				}

				#region read and find base price

				if(depthHistoryFileStream.Length == 0) //new line only when the file is empty
				{
					// With a nonpositive first price no header is written: the empty file is closed
					// and the write skipped, so a later call with a price writes the header.
					if(firstPrice > 0)
					{
						streamWriter.Write(string.Format("{0}|{1}|{2}", time, firstPrice, tickSize));
						// These values and the derived tick fields must be set before any level is
						// formatted.
						BasePrice = firstPrice;
						Ticksize = tickSize;
						SetBasePriceAndFormat(Ticksize);

						streamWriter.WriteLine();
					}
					else
					{
						streamWriter.Dispose();
						streamWriter = null;
						return true;
					}
				}
				else
				{
					// An existing file's first line is its header: parts[1] is the base price and
					// parts[2] the tick size, so offsets written earlier that day keep their
					// meaning.
					myStreamReader = new StreamReader(depthHistoryFileStream);

					var line = myStreamReader.ReadLine();

					var parts = line.Split('|');
					BasePrice = double.Parse(parts[1]);
					Ticksize = double.Parse(parts[2]);

					SetBasePriceAndFormat(Ticksize);

					// The reader has moved the stream past the header; moving to the end makes the
					// writer append rather than overwrite.
					depthHistoryFileStream.Position = depthHistoryFileStream.Length;
				}

				
				#endregion
			}

			#endregion
			return error;
		}

		/// <summary>
		/// Returns how many ticks actualPrice lies below BasePrice, negative above it, 0 at the
		/// base. Example with tick 0.25 and base 4500.25: 4499.75 gives round(0.5 / 0.25) = 2.
		/// </summary>
		public int GetFormattedPrice(double actualPrice)
		{
			// For the binary-fraction tick sizes the whole and fractional parts are counted apart.
			// Example: base 104.34375, tick 0.03125, actual 103.5: (104 - 103) * 32 = 32 plus
			// round((0.34375 - 0.5) / 0.03125) = -5 gives 27, the same as 0.84375 / 0.03125.
			if(hasBasePriceDoubleValue)
			{
				var actualInterger = (int)Math.Truncate(actualPrice);
				var actualDoubleValue = actualPrice - actualInterger;

				var priceDiff = ((baseIntegerPrice - actualInterger) * integerTickSize);

				//eg, 104.34375 = 104 + 0.34375,         104.34375 = 104 + 0.34375
				var doubleMarker = (int)Math.Round((baseDoublePriceInDouble - actualDoubleValue) / Ticksize);

				return priceDiff + doubleMarker;
			}

			return (int)Math.Round((BasePrice - actualPrice) / Ticksize);
		}

		/// <summary>
		/// Appends one line: time and type, then one field per level ending in '|', formatted
		/// 'offset;volume;side' with optional ';bidCount;askCount' and an optional trade block,
		/// then flushes so readers see whole lines.
		/// </summary>
		private void WriteFile(List<DepthLevel> batchUpdateCurrentList, List<FinalTradeData> finalTradeData, double tickSize, string time, string updateStatus)
		{
			// A change line's type '|' also ends the time field; a snapshot's type is followed by
			// one, as the reader takes the levels from the second field on.
			streamWriter.Write(string.Format(updateStatus == "|" ? "{0}{1}" : "{0}{1}|", time, updateStatus));

			// A null list writes only the time and type.
			if(batchUpdateCurrentList != null)
			{
				var finalTradeDataString = string.Empty;

				for(var i = 0; i < batchUpdateCurrentList.Count; i++)
				{
					var target = batchUpdateCurrentList[i];
					var formmattedPrice = GetFormattedPrice(target.Price);

					// The base price itself has offset 0, written as an empty field.
					var writeFormatted = formmattedPrice == 0 ? string.Empty : formmattedPrice.ToString();

					finalTradeDataString = string.Empty;

					// Trade data is matched to a level by exact price equality; the first match is
					// used.
					var finalData = finalTradeData == null ? null : finalTradeData.FirstOrDefault(x => x.Price == target.Price);

					if(finalData == null)
					{
						finalTradeDataString = string.Empty;
					}
					else
					{
						finalTradeDataString = string.Format(@";[{0};{1};{2};{3};{4};{5}]",
														finalData.IsBid ? 1 : 0,
														finalData.Trade,
														finalData.OtherSideTrade,
														finalData.OtherPriceAvg,
														finalData.DuplicateStatus,
														finalData.InstanceId);
					}

					// A level with zero or lower volume writes its previous volume instead, e.g.
					// volume 0 with previous 12 writes 12.
					var tradeIndicatorBySizeDifference = target.Volume > 0 ? target.Volume : target.PreviousVolume;

					// Counts are written when either side has one, and a missing count is an empty
					// field, e.g. '2;7;1;15;|' for a bid level with only a bid count.
					if(target.BidNumberOfContract != null || target.AskNumberOfContract != null)
					{
						streamWriter.Write(string.Format("{0};{1};{2};{3};{4}{5}|", writeFormatted, tradeIndicatorBySizeDifference, target.IsBid ? 1 : 0,
							target.BidNumberOfContract.HasValue ? target.BidNumberOfContract.Value.ToString() : string.Empty,
							target.AskNumberOfContract.HasValue ? target.AskNumberOfContract.Value.ToString() : string.Empty,
							finalTradeDataString));
					}
					else
					{
						streamWriter.Write(string.Format("{0};{1};{2}{3}|", writeFormatted, tradeIndicatorBySizeDifference, target.IsBid ? 1 : 0,
							finalTradeDataString));
					}
				}
			}

			streamWriter.WriteLine();

			streamWriter.Flush();
		}

		/// <summary>
		/// Derives the tick fields GetFormattedPrice uses from BasePrice and the tick size, so
		/// BasePrice must be set first.
		/// </summary>
		private void SetBasePriceAndFormat(double tickSize)
		{
			// The fourth int of a decimal's bits holds its scale in byte 2, the count of decimal
			// digits: 0.25 gives 2, 0.03125 gives 5.
			var ticksize4Point = BitConverter.GetBytes(decimal.GetBits((decimal)tickSize)[3])[2];
			this.maxDecimalPlaces = ticksize4Point;

			baseIntegerPrice = (int)Math.Truncate(BasePrice);
			baseDoublePriceInDouble = BasePrice - baseIntegerPrice;

			// Ticks per whole point, truncated: 0.25 gives 4, 0.03125 gives 32.
			integerTickSize = (int)(1 / tickSize);

			// Only 1/64, 1/128, 1/16 and 1/32 switch on the split count; each is exact in binary,
			// so these equality tests can match.
			hasBasePriceDoubleValue = 0.015625 == tickSize || 0.0078125 == tickSize || 0.0625 == tickSize || 0.03125 == tickSize ? true : false;
		}

		/// <summary>
		/// Appends a row to a grid file beside the depth file, named like it with 'csv' replaced by
		/// 'Raw.csv'; its header fixes the price columns and each row holds a timestamp and one
		/// cell per column.
		/// </summary>
		public void WriteRawData(List<JTDepthHistoryRow> list, decimal tickSize, string timestamp)
		{
			var fileInfo = new FileInfo(FilePath);

			var actualFilePath = Path.Combine(fileInfo.DirectoryName, string.Format("{0}Raw.csv", fileInfo.Name.Remove(fileInfo.Name.Length - 3)));

			var trackTradeSequenceList = new decimal[40];

			if(!File.Exists(actualFilePath))
			{
				// A new file centres its columns on the middle element's price, so list must not
				// be empty. Prices run down from 20 ticks above while above 20 ticks below: 40
				// columns, e.g. mid 100 and tick 0.25 give 105.00 down to 95.25.
				var midIndex = list[list.Count / 2].Price;

				var max = new decimal(20) * tickSize + (decimal)midIndex;
				var min = new decimal(-20) * tickSize + (decimal)midIndex;
				var target = max;
				var priceList = new List<decimal>();

				while(target > min)
				{
					priceList.Add(target);
					target -= tickSize;
				}

				trackTradeSequenceList = priceList.ToArray();

				// The header opens with an empty cell above the timestamp column.
				File.WriteAllText(actualFilePath, "," + string.Join(",", priceList.Select(x => x.ToString()).ToArray()) + Environment.NewLine);
			}
			else
			{
				using(StreamReader streamReader = new StreamReader(actualFilePath))
				{
					if(streamReader.Peek() >= 0)
					{
						var headerLine = streamReader.ReadLine();

						// Later calls reuse the saved columns, so the grid stays fixed for the
						// file's life.
						trackTradeSequenceList = headerLine.Split(',').Skip(1).Select(x => Convert.ToDecimal(x)).ToArray();
					}
				}
			}

			StringBuilder stringBuilder = new StringBuilder();

			foreach(var priceFromHeader in trackTradeSequenceList)
			{
				// Columns match rows by exact price after converting the decimal back to double; a
				// price with no row leaves an empty cell.
				var update = list.FirstOrDefault(x => x.Price == (double)priceFromHeader);

				if(update != null)
				{
					// IsAskSide must have a value for every matched row. With an InSideBidAsk
					// value the cell reads '[1]-volume;inside-log text' whichever side; otherwise
					// the bracket is 1 for ask and 0 for bid.
					if(update.InSideBidAsk != null)
					{
						stringBuilder.Append(string.Format("[{0}]-{1};{2}-{3},",
							update.IsAskSide.Value ? 1 : 1, //to make it cleared which side it was being fighted for
							update.Volume, update.InSideBidAsk.Value, update.LogText));
					}
					else
						stringBuilder.Append(string.Format("[{0}]-{1},", update.IsAskSide.Value ? 1 : 0, update.Volume));
				}
				else
					stringBuilder.Append(",");
			}

			using(var fileStreamWtiter = new StreamWriter(actualFilePath, true))
			{
				var builderString = stringBuilder.ToString();

				// Dropping the last character removes the trailing comma of the final cell.
				fileStreamWtiter.WriteLine(timestamp + "," + builderString.Remove(builderString.Length - 1));
			}
		}

		/// <summary>
		/// Same grid as the other overload, but the bracket is 1 for a bid level, and the max, min
		/// and close volumes are written as the literal text '(max + min + close) / 3', not
		/// computed.
		/// </summary>
		public void WriteRawData(List<DepthLevel> list, decimal tickSize, string timestamp)
		{
			var fileInfo = new FileInfo(FilePath);

			var actualFilePath = Path.Combine(fileInfo.DirectoryName, string.Format("{0}Raw.csv", fileInfo.Name.Remove(fileInfo.Name.Length - 3)));

			var trackTradeSequenceList = new decimal[40];

			if(!File.Exists(actualFilePath))
			{
				var midIndex = list[list.Count / 2].Price;

				var max = new decimal(20) * tickSize + (decimal)midIndex;
				var min = new decimal(-20) * tickSize + (decimal)midIndex;
				var target = max;
				var priceList = new List<decimal>();

				while(target > min)
				{
					priceList.Add(target);
					target -= tickSize;
				}

				trackTradeSequenceList = priceList.ToArray();

				File.WriteAllText(actualFilePath, "," + string.Join(",", priceList.Select(x => x.ToString()).ToArray()) + Environment.NewLine);
			}
			else
			{
				using(StreamReader streamReader = new StreamReader(actualFilePath))
				{
					if(streamReader.Peek() >= 0)
					{
						var headerLine = streamReader.ReadLine();

						trackTradeSequenceList = headerLine.Split(',').Skip(1).Select(x => Convert.ToDecimal(x)).ToArray();
					}
				}
			}

			StringBuilder stringBuilder = new StringBuilder();

			foreach(var priceFromHeader in trackTradeSequenceList)
			{
				var update = list.FirstOrDefault(x => x.Price == (double)priceFromHeader);

				if(update != null)
				{
					// A level with a bid contract count adds it after the volume with ';';
					// otherwise the average text follows a '-'.
					if(update.BidNumberOfContract != null)
					{
						stringBuilder.Append(string.Format("[{0}]-{1};{2}-{3},", update.IsBid ? 1 : 0,
							update.Volume, update.BidNumberOfContract.Value, string.Format("({0} + {1} + {2}) / 3", update.MaxVol, update.MinVol, update.CloseVol)));
					}
					else
						stringBuilder.Append(string.Format("[{0}]-{1}-{2},", update.IsBid ? 1 : 0, update.Volume, string.Format("({0} + {1} + {2}) / 3", update.MaxVol, update.MinVol, update.CloseVol)));
				}
				else
					stringBuilder.Append(",");
			}

			using(var fileStreamWtiter = new StreamWriter(actualFilePath, true))
			{
				var builderString = stringBuilder.ToString();

				fileStreamWtiter.WriteLine(timestamp + "," + builderString.Remove(builderString.Length - 1));
			}
		}

		#endregion

		#region others

		public void Dispose() { CloseWriters(); }

		/// <summary>
		/// Appends a line of the time followed by a backslash to the depth file; does nothing when
		/// no depth file is open.
		/// </summary>
		internal void WriteBackslashMarker(DateTime eventTimeProvided)
		{
			if(streamWriter != null)
			{
				var line = eventTimeProvided.ToString("HHmmss");

				streamWriter.Write(string.Format("{0}\\", line));

				streamWriter.WriteLine();

				streamWriter.Flush();
			}
		}

		/// <summary>
		/// Appends 'HHmmss-', the line WriteDiffernt2 treats as a market disconnect by its seventh
		/// character; does nothing when no depth file is open.
		/// </summary>
		internal void WriteDashMarker(DateTime eventTimeProvided)
		{
			if(streamWriter != null)
			{
				var line = eventTimeProvided.ToString("HHmmss");

				streamWriter.WriteLine(string.Format("{0}-", line));

				streamWriter.Flush();
			}
		}

		/// <summary>
		/// Appends the time followed by '/'; does nothing when no depth file is open.
		/// </summary>
		internal void WriteSlashMarker(DateTime eventTimeProvided)
		{
			if(streamWriter != null)
			{
				var line = eventTimeProvided.ToString("HHmmss");

				streamWriter.Write(string.Format("{0}/", line));

				streamWriter.WriteLine();

				streamWriter.Flush();
			}
		}

		/// <summary>
		/// Appends a trade with millisecond time to the day's {Symbol}_{date}_Trade.txt; if the
		/// file can't be opened the trade is dropped.
		/// </summary>
		internal void WriteTradeLine(DateTime eventDateTime, bool isBidSide, double price, int size)
		{
			var line = eventDateTime.ToString("HHmmss.fff");

			#region create new file

			// The trade file path is kept local, so FilePath keeps pointing at the depth file.
			if(tradeDetailsStreamWriter == null || tradeDetailsDate.Date.AddDays(1) < DateTime.Now)
			{
				EnsureDataFolderExists();

				tradeDetailsDate = DateTime.Now.Date;
				var tradeFilePath = string.Format("{0}\\{1}_{2}_Trade.txt", dataFolderPath, Symbol, tradeDetailsDate.ToString("yyyy-MM-dd"));

				if(tradeDetailsStreamWriter != null)
				{
					tradeDetailsStreamWriter.Close();
					tradeDetailsStreamWriter.Dispose();
					tradeDetailsStreamWriter = null;
				}

				#region File In Used

				var error = false;

				try
				{
					tradeDetailsFileStream = new FileStream(tradeFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
					tradeDetailsStreamWriter = new StreamWriter(tradeDetailsFileStream);
				}
				catch(IOException)
				{
					error = true;
				}

				if(error)
				{
					return;
				}

				#endregion

				// Writes go after any content already in the same day's file.
				tradeDetailsFileStream.Position = tradeDetailsFileStream.Length;
			}

			#endregion

			// Bid trades fill the second and third fields and ask trades the fourth and fifth,
			// e.g. '093015.123;4500.25;3;;' against '093015.123;;;4500.25;3'.
			if(isBidSide) tradeDetailsStreamWriter.WriteLine(string.Format("{0};{1};{2};;", line, price, size));
			else tradeDetailsStreamWriter.WriteLine(string.Format("{0};;;{1};{2}", line, price, size));

			tradeDetailsStreamWriter.Flush();
		}

		/// <summary>
		/// Appends a text line to the day's {Symbol}_{date}_TradeSummary.txt; if the file can't be
		/// opened the line is dropped.
		/// </summary>
		internal void WriteTradeSummary(DateTime eventTime, double offsetPrice, bool isBidSide, int traded, int totalShared, int originalShared, int size, decimal previousAvgPrice, decimal currentAvgPrice, string tradeType)
		{
			var line = eventTime.ToString("HHmmss.fff");

			#region create new file

			if(tradeSummaryStreamWriter == null || tradeSummaryDate.Date.AddDays(1) < DateTime.Now)
			{
				EnsureDataFolderExists();

				tradeSummaryDate = DateTime.Now.Date;
				var summaryFilePath = string.Format("{0}\\{1}_{2}_TradeSummary.txt", dataFolderPath, Symbol, tradeSummaryDate.ToString("yyyy-MM-dd"));

				if(tradeSummaryStreamWriter != null)
				{
					tradeSummaryStreamWriter.Close();
					tradeSummaryStreamWriter.Dispose();
					tradeSummaryStreamWriter = null;
				}


				#region File In Used

				var error = false;

				try
				{
					tradeSummaryFileStream = new FileStream(summaryFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
					tradeSummaryStreamWriter = new StreamWriter(tradeSummaryFileStream);
				}
				catch(IOException)
				{
					error = true;
				}

				if(error)
				{
					return;
				}

				#endregion


				tradeSummaryFileStream.Position = tradeSummaryFileStream.Length;
			}

			#endregion

			var allOrderPrint = @"{0}     {1}          {2}     {3}     {4}     {5}     {6}     {7}";
			// string.Format ignores the surplus traded and totalShared arguments, as this layout
			// uses only {0} to {7}.
			allOrderPrint = string.Format(allOrderPrint, line, offsetPrice.ToString().PadRight(8), isBidSide ? "Bid" : "Ask", originalShared, size, previousAvgPrice, currentAvgPrice, tradeType, traded, totalShared);

			var soloTradePrint = @"{0}     i-{3}        {1}     {7}     {8}    {4} x ({5})     {5}     {6}";
			// Shows time, 'i-' and the original size, price, traded, total, 'size x (previous
			// average)', previous average and trade type; side is not printed.
			soloTradePrint = string.Format(soloTradePrint, line, offsetPrice.ToString().PadRight(8), isBidSide ? "Bid" : "Ask", originalShared, size, previousAvgPrice, tradeType, traded, totalShared);

			var multipleTradeOneCounterOrderPrint = @"{0}     ======================================================================================i-{3}          {1}     {7}      {8}     {4} x ({5})     {5}     {6}";
			multipleTradeOneCounterOrderPrint = string.Format(multipleTradeOneCounterOrderPrint, line, offsetPrice.ToString().PadRight(8), isBidSide ? "Bid" : "Ask", originalShared, size, previousAvgPrice, tradeType, traded, totalShared);


			// The else belongs to the inner if: with a debugger, bid trades use the solo layout
			// and ask trades the ruled one; without one every trade keeps the first layout.
			if(debugger != null)
				if(isBidSide) allOrderPrint = soloTradePrint;
				else allOrderPrint = multipleTradeOneCounterOrderPrint;

			// Every layout gets the current average appended.
			tradeSummaryStreamWriter.WriteLine(string.Format("{0}, AVG: {1}", allOrderPrint, currentAvgPrice));
			tradeSummaryStreamWriter.Flush();
		}

		/// <summary>
		/// Closes the trade, summary and depth writers, then the header reader and the depth
		/// stream, nulling each so the next write reopens the day's file and rereads its header;
		/// isFirstTimeRun stays set.
		/// </summary>
		internal void CloseWriters()
		{
			if(tradeDetailsStreamWriter != null)
			{
				tradeDetailsStreamWriter.Close();
				tradeDetailsStreamWriter.Dispose();
				tradeDetailsStreamWriter = null;
			}

			if(tradeSummaryStreamWriter != null)
			{
				tradeSummaryStreamWriter.Close();
				tradeSummaryStreamWriter.Dispose();
				tradeSummaryStreamWriter = null;
			}

			if(streamWriter != null)
			{
				streamWriter.Close();
				streamWriter.Dispose();
				streamWriter = null;
			}

			if(myStreamReader != null)
			{
				myStreamReader.Close();
				myStreamReader = null;
			}

			if(depthHistoryFileStream != null)
			{
				depthHistoryFileStream.Dispose();
				depthHistoryFileStream = null;
			}

		}

		#endregion
	}
}
