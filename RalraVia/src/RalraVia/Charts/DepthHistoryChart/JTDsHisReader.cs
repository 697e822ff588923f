/*
 * Turns one symbol's daily depth-history CSV files into chart data points. PrePareDataFile picks
 * which dated files to use for a chart date and counts their data lines, and LoadHisData then
 * treats those files as one run of lines, oldest file first. Each data line starts with an HHmmss
 * time and a type flag. Price-level lines are decoded by FetchVolumeDataPoint, which either
 * decodes a full snapshot or merges the line onto the previous point's levels. The collector then
 * decides whether each point gets its own chart column or has its trades folded into the last
 * accepted one. The last snapshot line read is kept on the instance and seeds later calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NinjaTrader.NinjaScript;

namespace RalraVia.Charts.DepthHistoryChart
{ 
    /// <summary>
    /// Holds per-symbol reader state across calls: the prepared file list, which PrePareDataFile
    /// fills and LoadHisData reads, and the last '*' line seen.
    /// </summary>
    public class JTDsHisReader : IDisposable
    {
        /// <summary>
        /// Multiplier applied to a level's average trade size; a trade must exceed this multiple of
        /// the average to count as a large trade.
        /// </summary>
        public static readonly int AboveDetectLevel = 3;
        private List<int> dataHours;
        private DsBufferStream fileStreamHisData;
        private System.TimeSpan CompressDataTimeSpan;
        private DsFileHelper _DsFileHelper;
        private string _time_format_pattern;
        private string _HISTDATA_FOLDER;
        private string _filename_format_pattern;
        /// <summary>
        /// Decides which decoded price-level points become chart columns; points it rejects are
        /// folded into the previous accepted column.
        /// </summary>
        private readonly DsDataCollector _DsDataCollector;
        private string _DATA_FOLDER;
        /// <summary>
        /// Separates the fields inside one price-level item.
        /// </summary>
        char[] _Semicolon = new char[] { ';' };
        /// <summary>
        /// Separates the price-level items on a data line, and the fields of the header line.
        /// </summary>
        private string[] _NextLevelFlag = new string[] { "|" };
        /// <summary>
        /// Marks where the large-trade detail starts inside a price-level item.
        /// </summary>
        private char flgLargeTradePosition = '[';
        /// <summary>
        /// Split fields of the most recent line flagged '*', kept across calls so a load that
        /// starts mid-file can still seed the first merge.
        /// </summary>
        private string[] _SignalDataArray;
        private readonly string _symbol;
        private int CompressMinute = 1;

        private int? LastDataPoint = null;
        /// <summary>
        /// Prepared files: index 0 is the newest existing file and index 1, if present, the next
        /// older one; LoadHisData numbers lines from index 1 before index 0.
        /// </summary>
        private List<DataFile> _DataFiles = new List<DataFile>();
        private DateTime? _LastChePointTime;

        public DateTime? LastChePointTime
        {
            get { return _LastChePointTime; }
            set { _LastChePointTime = value; }
        }

        /// <summary>
        /// Only sets up state and touches no files; PrePareDataFile or GetScrollableDataLine must
        /// run before LoadHisData.
        /// </summary>
        public JTDsHisReader(string symbol, DsDataCollector dsDataCollector)
        {
            dataHours = new List<int>();
            _DsDataCollector = dsDataCollector;
            _symbol = symbol;
            _DATA_FOLDER = DsFileHelper.DATA_FOLDER;
            // A search pattern, not a folder: it matches every CSV in the data folder whose name
            // begins with the symbol.
            _HISTDATA_FOLDER = string.Format("{0}*.csv", _symbol);
            _filename_format_pattern = "yyyy-MM-dd";
            _time_format_pattern = "HHmmss";
            var diameterMinutes = System.TimeSpan.FromMinutes(CompressMinute);
            CompressDataTimeSpan = diameterMinutes;
            for (DateTime time = DateTime.Now.Date;
                time < DateTime.Now.Date.AddDays(1);
                time = time.AddMinutes(CompressMinute))
            {
                dataHours.Add(int.Parse(time.ToString("HHmmss")));
            }
            _DsFileHelper = new DsFileHelper();
            fileStreamHisData = new DsBufferStream();
        }

        /// <summary>
        /// Reads the date out of a name shaped "&lt;symbol&gt;&lt;one separator
        /// char&gt;&lt;yyyy-MM-dd&gt;&lt;extension&gt;". It returns null when the remaining text is
        /// not in that format; only FormatException is caught here.
        /// </summary>
        DateTime? GetFileTimeStamp(string fileFullName)
        {
            try
            {
                var fileInfo = new FileInfo(fileFullName);
                // Strips every occurrence of the symbol and the extension, then drops the single
                // separator character left in front of the date.
                var dataFilename = fileInfo.Name.Replace(_symbol, "").Replace(fileInfo.Extension, "").Remove(0, 1);
                var timeStamp = DateTime.ParseExact(dataFilename, _filename_format_pattern, CultureInfo.InvariantCulture);
                return timeStamp;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Finds a history file for the symbol created since the start of yesterday. It prefers the
        /// earliest-written one whose name date is later than yesterday's midnight, meaning today
        /// or later. Otherwise it falls back to the earliest-written match. It returns null if the
        /// folder is missing or nothing matches.
        /// </summary>
        private FileInfo GetLatestNDayCreationDataFile()
        {
            var directoryInfo = new DirectoryInfo(_DATA_FOLDER);
            if (!directoryInfo.Exists) return null;
            var dateTimeNowDateAddDays = DateTime.Now.Date.AddDays(-1);
            // Ascending LastWriteTime order makes both the preferred pick and the fallback the
            // least recently written file.
            FileInfo[] fileInfos = directoryInfo.GetFiles(_HISTDATA_FOLDER)
                .Where(x => x.CreationTime >= dateTimeNowDateAddDays)
                .OrderBy(x => x.LastWriteTime)
                .ToArray();


            foreach (var fileInfo in fileInfos)
            {
                var dataTimeStamp = GetFileTimeStamp(fileInfo.Name);
                if (dataTimeStamp.HasValue && dataTimeStamp.Value > dateTimeNowDateAddDays)
                {
                    return fileInfo;
                }
            }
            return fileInfos.FirstOrDefault();
        }

        /// <summary>
        /// True when GetLatestNDayCreationDataFile finds a file; no contents are read.
        /// </summary>
        public bool HasHistoryDataFile()
        {
            var hisDataFileInfo = GetLatestNDayCreationDataFile();
            return hisDataFileInfo != null;
        }

        /// <summary>
        /// Gives the time of the latest file's first line. The text before that line's first '|' is
        /// taken as an HHmmss time and joined to the date from the file name. With no file, or an
        /// empty first line, it returns the current time instead.
        /// </summary>
        public DateTime? GetFirstDataPointDateTime()
        {
            var hisDataFileInfo = GetLatestNDayCreationDataFile();
            if (hisDataFileInfo == null) return DateTime.Now;
            using (FileStream fileStream = File.Open(hisDataFileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (StreamReader sr = new StreamReader(fileStream))
                {
                    var firstLine = sr.ReadLine();
                    if (string.IsNullOrEmpty(firstLine)) return DateTime.Now;
                    var fileDate = GetFileTimeStamp(hisDataFileInfo.Name).Value;
                    var time = firstLine.Substring(0, firstLine.IndexOf('|'));
                    return _DsFileHelper.CombineDateAndTime(fileDate, time);
                }
            }
        }

        /// <summary>
        /// Rebuilds the file list for the date of dateTime, newest file first, adding a date only
        /// when its file exists. Saturday uses only Friday, Sunday uses Sunday then Friday, and
        /// Monday uses Monday then Sunday. Any other day uses that day and the day before.
        /// </summary>
        public void PrePareDataFile(DateTime dateTime)
        {
            _DataFiles.Clear();
            DateTime filedate = dateTime.Date;
            if (filedate.DayOfWeek == DayOfWeek.Saturday)
            {
                var fifthDate = filedate.AddDays(-1);
                AddDataFile(fifthDate);
            }
            else
            {
                AddDataFile(filedate);
                // On Monday, if only one of Monday and Sunday has a file, Saturday is tried as a
                // third candidate.
                if (filedate.DayOfWeek == DayOfWeek.Monday)
                {
                    var yesterday = filedate.AddDays(-1);
                    AddDataFile(yesterday);
                    if (_DataFiles.Count == 1)
                    {
                        var fifthDate = yesterday.AddDays(-1);
                        AddDataFile(fifthDate);
                    }
                }
                else if (filedate.DayOfWeek == DayOfWeek.Sunday)
                {
                    // Sunday's partner is two days back, which is Friday, skipping Saturday.
                    var thirdDate = filedate.AddDays(-2);
                    AddDataFile(thirdDate);
                }
                else
                {
                    var yesterday = filedate.AddDays(-1);
                    AddDataFile(yesterday);
                }
            }
        }

        /// <summary>
        /// Records the file's data-line count, excluding the header line, so LoadHisData can map
        /// global line numbers to a file without reopening it.
        /// </summary>
        private void AddDataFile(DateTime dataDate)
        {
            var hisDataFile = _DsFileHelper.GetDataFileName(dataDate, _symbol);
            if (File.Exists(hisDataFile))
            {
                int hisLineCount = GetDataFileLineCount(dataDate);
                _DataFiles.Add(new DataFile()
                {
                    DataDate = dataDate,
                    LineNumber = hisLineCount,
                    FileName = hisDataFile,
                    Symbol = _symbol
                });
            }
        }

        public DSHisReaderDataResult LoadHisData(int dataLineStart, int dataLineCount)
        {
            DSHisReaderDataResult dshisReaderDataResult = new DSHisReaderDataResult();
            List<DataPoint> hisDataPoints = new List<DataPoint>();
            int columnOnChart = 0;
            // The window begins inside the older file, so that file is read first, capped at the
            // lines it has left.
            if (_DataFiles.Count > 1 && _DataFiles[1].LineNumber > dataLineStart)
            {
                //datas from both data file
                int prev8DaysLoadDataCount = _DataFiles[1].LineNumber - dataLineStart;
                if (prev8DaysLoadDataCount > dataLineCount)
                    prev8DaysLoadDataCount = dataLineCount;
                DataPoint[] points = LoadHisData(dataLineStart, prev8DaysLoadDataCount, 1, columnOnChart, dshisReaderDataResult);
                hisDataPoints.AddRange(points);
                dataLineStart = 0;
                // The remaining count is reduced by points actually produced, not lines read,
                // because merged lines produce no point.
                dataLineCount = dataLineCount - points.Length;
                columnOnChart = columnOnChart + points.Length;
            }
            else if (_DataFiles.Count > 1)
                dataLineStart = dataLineStart - _DataFiles[1].LineNumber;
            // Stays negative only if the rebasing gave a negative start; a start of 0 after the
            // first branch continues into the newer file.
            if (dataLineStart >= 0)
            {
                //data from last data file
                DataPoint[] points = LoadHisData(dataLineStart, dataLineCount, 0, columnOnChart, dshisReaderDataResult);
                hisDataPoints.AddRange(points);
            }

            dshisReaderDataResult.Data = hisDataPoints.ToArray();
            return dshisReaderDataResult;
        }

        /// <summary>
        /// Reads one file at _DataFiles[fileIndex] from its header on. It skips dataLineStart data
        /// lines and returns once dataLineCounter points have been added or the file ends. Each
        /// point carries an OA date built from the file date and the line's HHmmss prefix, plus a
        /// consecutive column number starting at columnOnChart.
        /// </summary>
        private DataPoint[] LoadHisData(int dataLineStart, int dataLineCounter, int fileIndex, int columnOnChart, DSHisReaderDataResult dshisReaderDataResult)
        {

            DateTime? dataTimeStamp = _DataFiles[fileIndex].DataDate;
            var compressDataTimeSpan = CompressDataTimeSpan;
            var fileName = _DsFileHelper.GetDataFileName(dataTimeStamp.Value, _symbol);
            if (!File.Exists(fileName)) return null;

            LastDataPoint = null;

            using (FileStream fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader sr = new StreamReader(fileStream))
            {
                var chkTradeTime = _DsFileHelper.RoundDown(dataTimeStamp.Value, compressDataTimeSpan).ToString(_time_format_pattern);
                var feedTimeFile = dataTimeStamp.Value.ToString(_time_format_pattern);
                List<DSVolumeDataPoint> hisDataPoints = new List<DSVolumeDataPoint>();

                // The header line gives the two values every price offset is decoded against:
                // field 1 is the base price and field 2 the per-step multiplier.
                var firstLine = sr.ReadLine();
                var volumeFirstLineSplit = firstLine.Split(_NextLevelFlag, StringSplitOptions.None);

                var firstOtherSidePrice = double.Parse(volumeFirstLineSplit[1]);
                var firstLastPrice = double.Parse(volumeFirstLineSplit[2]);

                List<LargeTradeData> largeTradeDataList = new List<LargeTradeData>();

                DSVolumeDataPoint preDataPoint = null;
                DSVolumeDataPoint lastDataPoint = null;

                var lineCountProcessed = 0;

                // Stops on the number of points kept, so lines merged into an earlier column do
                // not use up the count.
                while (hisDataPoints.Count < dataLineCounter)
                {
                    var currentLine = sr.ReadLine();
                    if (currentLine == null)
                    {
                        break;
                    }
                    // Position 6, just after the six-digit time, holds the line type: '|', '*' and
                    // '+' are price-level lines, '\\' is a time-range marker and '-' a data break.
                    // Any other flag is ignored.
                    char signalTypeFlg = currentLine[6];
                    // Snapshot lines are remembered even before the requested start, so the first
                    // merge in the window has a base.
                    if (signalTypeFlg == '*') _SignalDataArray = currentLine.Split(_NextLevelFlag, StringSplitOptions.None);


                    // Lines before the start are read only for their snapshot state; they produce
                    // no points and no columns.
                    if (lineCountProcessed >= dataLineStart)
                    {

                        DSVolumeDataPoint hisDsVolumeDataPoint = null;

                        // With no previous point yet, the last snapshot line is decoded as a full
                        // point to serve as the merge base.
                        if (_SignalDataArray != null && preDataPoint == null)
                        {
                            preDataPoint = FetchVolumeDataPoint(null, _SignalDataArray, firstOtherSidePrice, firstLastPrice);
                        }

                        var time = currentLine.Substring(0, 6);
                        var tickDataTime = _DsFileHelper.CombineDateAndTime(dataTimeStamp.Value, time);

                        switch (signalTypeFlg)
                        {
                            case '|':
                            case '*':
                            case '+':
                                var dataItems = currentLine.Split(_NextLevelFlag, StringSplitOptions.None);
                                // A '+' line is decoded as a full snapshot instead of being merged
                                // onto the previous point.
                                if (signalTypeFlg == '+') preDataPoint = null;
                                hisDsVolumeDataPoint = FetchVolumeDataPoint(preDataPoint, dataItems, firstOtherSidePrice,
                                    firstLastPrice);
                                hisDsVolumeDataPoint.OaDate = (decimal)tickDataTime.ToOADate();
                                // Every decoded line becomes the base for the next merge, whether
                                // or not it gets its own column.
                                preDataPoint = hisDsVolumeDataPoint;

                                // Accepted points get the next column and become the target for
                                // folding later rejected points.
                                if (AddHisDataPointToList(hisDataPoints, hisDsVolumeDataPoint, dshisReaderDataResult))
                                {
                                    lastDataPoint = hisDsVolumeDataPoint;
                                    largeTradeDataList.Clear();
                                    hisDsVolumeDataPoint.ColumnOnChart = columnOnChart++;
                                }
                                else
                                {
                                    // A rejected point is still kept when nothing has been kept
                                    // yet, so the window never starts with nothing to fold into.
                                    if (lastDataPoint == null)
                                    {
                                        lastDataPoint = hisDsVolumeDataPoint;
                                        hisDsVolumeDataPoint.ColumnOnChart = columnOnChart++;
                                        hisDataPoints.Add(hisDsVolumeDataPoint);
                                    }
                                    else
                                    {
                                        // Only trade totals and large-trade entries are folded;
                                        // the target keeps its own prices, volumes and time.
                                        lastDataPoint.TotalAskTrade += hisDsVolumeDataPoint.TotalAskTrade;
                                        lastDataPoint.TotalBidTrade += hisDsVolumeDataPoint.TotalBidTrade;
                                        lastDataPoint.LargeTradeDataList.AddRange(hisDsVolumeDataPoint.LargeTradeDataList);
                                    }
                                }
                                break;
                            // Time-range and break markers bypass the collector and the
                            // de-duplication in AddHisDataPointToList, so consecutive markers are
                            // all kept.
                            case '\\':
                                hisDsVolumeDataPoint = new TimeRangeDataPoint();
                                hisDsVolumeDataPoint.OaDate = (decimal)tickDataTime.ToOADate();
                                hisDsVolumeDataPoint.ColumnOnChart = columnOnChart++;
                                hisDataPoints.Add(hisDsVolumeDataPoint);
                                break;
                            case '-':
                                hisDsVolumeDataPoint = new DSDataBreakPoint();
                                hisDsVolumeDataPoint.OaDate = (decimal)tickDataTime.ToOADate();
                                hisDsVolumeDataPoint.ColumnOnChart = columnOnChart++;
                                hisDataPoints.Add(hisDsVolumeDataPoint);
                                break;
                            default:
                                break;
                        }
                    }
                    lineCountProcessed++;
                }
                return hisDataPoints.ToArray();
            }
        }

        /// <summary>
        /// Decodes the price-level items of one line. Each item reads
        /// "offset;volume;bidFlag;bidTrades;askTrades", optionally followed by '[' and a
        /// large-trade detail. With no previous point, the items become the point as they are. With
        /// one, the items override the previous point's entries at equal prices and the previous
        /// entries fill the other price slots.
        /// </summary>
        DSVolumeDataPoint FetchVolumeDataPoint(DSVolumeDataPoint lastDSVolumeDataPoint, string[] dataItems, double firstOtherSidePrice, double firstLastPrice)
        {
            var returnDSVolumeDataPoint = new DSVolumeDataPoint();

            int skip = 0;

            var prices = new List<decimal?>();
            var volumeDatas = new List<float?>();
            var IsBids = new List<bool?>();

            var bidAvg = new List<double>();
            var askAvg = new List<double>();
            var tradeBidList = new List<int?>();
            var tradeAskList = new List<int?>();

            float maxBidVolume = 0;
            float minBidVolume = int.MaxValue;
            float maxAskVolume = 0;
            float minAskVolume = int.MaxValue;
            int totalAskTrade = 0;
            int totalBidTrade = 0;
            var maxBidPrice = ((decimal?)null);

            int positionMarker = 1;
            // Item 0 is the line's time and flag prefix, so decoding starts at item 1; empty items
            // are skipped.
            for (; positionMarker < dataItems.Length;)
            {
                if (!string.IsNullOrEmpty(dataItems[positionMarker]))
                {
                    string dataItem = dataItems[positionMarker];
                    string[] dataItemDetail = dataItem.Split(flgLargeTradePosition);
                    var eachIndex = dataItemDetail[0].Split(_Semicolon);
                    var priceDiffer = 0;
                    // An empty offset field counts as offset 0, which decodes to the base price
                    // itself.
                    if (!string.IsNullOrEmpty(eachIndex[0])) priceDiffer = int.Parse(eachIndex[0]);

                    // Price is the base price minus offset times multiplier; with base 100 and
                    // multiplier 0.25, offset 4 decodes to 99.
                    var priceDifferReverser = (decimal)(firstOtherSidePrice - priceDiffer * firstLastPrice);
                    prices.Add(priceDifferReverser);

                    volumeDatas.Add(int.Parse(eachIndex[1]));


                    // Only the text "1" marks a bid level; anything else is treated as ask.
                    var isBid = eachIndex[2] == "1";
                    IsBids.Add(isBid);

                    if (isBid)
                    {
                        if (!maxBidPrice.HasValue || (maxBidPrice.HasValue && maxBidPrice.Value > priceDifferReverser))
                            maxBidPrice = priceDifferReverser;
                    }

                    // The writer puts the bid trades at [3] and the ask trades at [4].
                    if (eachIndex.Length >= 4)
                    {
                        if (string.IsNullOrEmpty(eachIndex[3]))
                            tradeBidList.Add(null);
                        else
                        {
                            var newBidVal = int.Parse(eachIndex[3]);
                            totalBidTrade += newBidVal;

                            tradeBidList.Add(newBidVal);
                        }
                        if (eachIndex.Length > 4)
                            if (string.IsNullOrEmpty(eachIndex[4]))
                                tradeAskList.Add(null);
                            else
                            {
                                var newAskVal = int.Parse(eachIndex[4]);
                                totalAskTrade += newAskVal;
                                tradeAskList.Add(newAskVal);
                            }
                        else
                            tradeAskList.Add(null);
                    }
                    else
                    {
                        tradeAskList.Add(null);
                        tradeBidList.Add(null);
                    }


                    // The detail after '[' has its last character cut off. It is then split into:
                    // bid flag, trade, other-side trade, average, side marker and instance id.
                    if (dataItemDetail.Length > 1)
                    {
                        string tradeDetail = dataItemDetail[1];
                        var split = tradeDetail.Substring(0, tradeDetail.Length - 1).Split(_Semicolon);
                        var trade = int.Parse(split[1]);
                        var otherSideTrade = int.Parse(split[2]);
                        var tradeAvg = decimal.Parse(split[3]);

                        // Example: average 10 gives a threshold of 30. A trade of 31 qualifies.
                        // When the marker is "S", an other-side trade above 30 also qualifies.
                        var minimalTradeNumber = tradeAvg * AboveDetectLevel;
                        var sideMarker = string.IsNullOrEmpty(split[4]) ? "" : split[4];
                        var verifySideMarker = sideMarker != "S" && (decimal)trade > minimalTradeNumber ||
                                               sideMarker == "S" && ((decimal)trade > minimalTradeNumber || (decimal)otherSideTrade > minimalTradeNumber);

                        if (tradeAvg > 0 && verifySideMarker)
                        {
                            returnDSVolumeDataPoint.LargeTradePrice = (double)priceDifferReverser;
                            returnDSVolumeDataPoint.LargeTradeTrade = trade;
                            returnDSVolumeDataPoint.LargeTradeOtherSideTrade = otherSideTrade;
                            returnDSVolumeDataPoint.LargeTradeIsBid = split[0] == "1";
                            // The instance id is stored negated, here and in the list entry.
                            returnDSVolumeDataPoint.LargeTradeInstanceId = (int.Parse(split[5]) * -1);


                            var largeTradeData = new LargeTradeData
                            {
                                Price = (double)priceDifferReverser,
                                Trade = trade,
                                OtherSideTrade = otherSideTrade,
                                OtherPriceAvg = tradeAvg,
                                InstanceId = int.Parse(split[5]) * -1,
                                IsBid = split[0] == "1"
                            };

                            returnDSVolumeDataPoint.LargeTradeDataList.Add(largeTradeData);
                        }

                        // Set from any detail, even one that does not qualify, so the last detail
                        // on the line wins.
                        returnDSVolumeDataPoint.LargeFinalTradeAvg = tradeAvg;
                    }
                    // In snapshot mode the bounds and average lists are updated as each item is
                    // decoded. In merge mode this waits until the merged order is known.
                    if (lastDSVolumeDataPoint == null)
                    {
                        GetBarMaxAndMin(volumeDatas, IsBids, bidAvg, askAvg, ref maxBidVolume, ref minBidVolume, ref maxAskVolume, ref minAskVolume, positionMarker - 1);
                    }
                }



                positionMarker++;
            }

            // Totals in snapshot mode are the sums of the line's own trade fields; in merge mode
            // they are recomputed from the merged lists.
            if (lastDSVolumeDataPoint == null)
            {
                returnDSVolumeDataPoint.Price = prices.ToArray();
                returnDSVolumeDataPoint.Volume = volumeDatas.ToArray();
                returnDSVolumeDataPoint.IsBid = IsBids.ToArray();
                returnDSVolumeDataPoint.MaxAskVolume = (int)maxAskVolume;
                returnDSVolumeDataPoint.MinAskVolume = (int)minAskVolume;
                returnDSVolumeDataPoint.MaxBidVolume = (int)maxBidVolume;
                returnDSVolumeDataPoint.MinBidVolume = (int)minBidVolume;
                returnDSVolumeDataPoint.BidTradeData = tradeBidList.ToArray();
                returnDSVolumeDataPoint.AskTradeData = tradeAskList.ToArray();
                returnDSVolumeDataPoint.TotalAskTrade = totalAskTrade;
                returnDSVolumeDataPoint.TotalBidTrade = totalBidTrade;
                var avgList = bidAvg.Concat(askAvg).ToList();
                // The standard deviation and average cover every kept volume, bid and ask
                // together, so at least one level must be present.
                returnDSVolumeDataPoint.VolumeSdv = avgList.CalculateStdDev();
                returnDSVolumeDataPoint.VolumeAvg = avgList.Average();
            }
            else
            {
                // Merge walk over two price sequences. skip is the next unused position in the new
                // line, and j walks the previous point's prices.
                var newPrices = new List<decimal?>();
                var newVolumeDatas = new List<float?>();
                var newIsBids = new List<bool?>();
                var newBidTradeList = new List<int?>();
                var newAskTradeList = new List<int?>();
                var index = 0;
                // New levels priced below the previous point's first price are placed ahead of all
                // previous levels.
                for (; index < volumeDatas.Count; index++)
                {
                    if (lastDSVolumeDataPoint.Price[0] > prices[index])
                    {
                        newPrices.Add(prices[index]);
                        newVolumeDatas.Add(volumeDatas[index]);
                        newIsBids.Add(IsBids[index]);
                        newBidTradeList.Add(tradeBidList[index]);
                        newAskTradeList.Add(tradeAskList[index]);

                        GetBarMaxAndMin(newVolumeDatas, newIsBids, bidAvg, askAvg, ref maxBidVolume, ref minBidVolume, ref maxAskVolume, ref minAskVolume, newIsBids.Count - 1);
                        skip++;
                    }
                    else break;
                }

                // Example: previous prices 8, 9, 10 and a new line with only 9. Price 8 is kept
                // from before, 9 is taken from the new line, and 10 is kept from before.
                for (int j = 0; j < lastDSVolumeDataPoint.Price.Length; j++)
                {
                    // When the next new price equals previous price j, the new entry replaces the
                    // old one; otherwise the code either inserts lower new prices or keeps the old
                    // entry.
                    if (!(skip < prices.Count && lastDSVolumeDataPoint.Price[j] == prices[skip]))
                    {
                        var invoke = false;
                        for (; skip < prices.Count; skip++)
                        {
                            if (lastDSVolumeDataPoint.Price[j] > prices[skip])
                            {
                                newPrices.Add(prices[skip]);
                                newVolumeDatas.Add(volumeDatas[skip]);
                                newIsBids.Add(IsBids[skip]);
                                newBidTradeList.Add(tradeBidList[skip]);
                                newAskTradeList.Add(tradeAskList[skip]);

                                GetBarMaxAndMin(newVolumeDatas, newIsBids, bidAvg, askAvg, ref maxBidVolume, ref minBidVolume, ref maxAskVolume, ref minAskVolume, newIsBids.Count - 1);
                                invoke = true;
                            }
                            else break;
                        }
                        // After inserting new prices below previous price j, j is stepped back so
                        // the same previous price is compared again with the next new one.
                        if (invoke)
                            j--;
                        else
                        {
                            newPrices.Add(lastDSVolumeDataPoint.Price[j]);
                            newVolumeDatas.Add(lastDSVolumeDataPoint.Volume[j]);
                            newIsBids.Add(lastDSVolumeDataPoint.IsBid[j]);
                            newBidTradeList.Add(lastDSVolumeDataPoint.BidTradeData[j]);
                            newAskTradeList.Add(lastDSVolumeDataPoint.AskTradeData[j]);

                            GetBarMaxAndMin(newVolumeDatas, newIsBids, bidAvg, askAvg, ref maxBidVolume, ref minBidVolume, ref maxAskVolume, ref minAskVolume, newIsBids.Count - 1);
                        }
                    }
                    else
                    {
                        newPrices.Add(prices[skip]);
                        newVolumeDatas.Add(volumeDatas[skip]);
                        newIsBids.Add(IsBids[skip]);
                        newBidTradeList.Add(tradeBidList[skip]);
                        newAskTradeList.Add(tradeAskList[skip]);
                        GetBarMaxAndMin(newVolumeDatas, newIsBids, bidAvg, askAvg, ref maxBidVolume, ref minBidVolume, ref maxAskVolume, ref minAskVolume, newIsBids.Count - 1);
                        skip++;
                    }
                }

                // New levels left over after all previous prices are walked go at the end, in
                // their original order.
                if (skip < prices.Count)
                {
                    for (index = skip; index < prices.Count; index++)
                    {
                        newPrices.Add(prices[index]);
                        newVolumeDatas.Add(volumeDatas[index]);
                        newIsBids.Add(IsBids[index]);
                        newBidTradeList.Add(tradeBidList[index]);
                        newAskTradeList.Add(tradeAskList[index]);
                        GetBarMaxAndMin(newVolumeDatas, newIsBids, bidAvg, askAvg, ref maxBidVolume, ref minBidVolume, ref maxAskVolume, ref minAskVolume, newIsBids.Count - 1);
                    }
                }

                returnDSVolumeDataPoint.Price = newPrices.ToArray();
                returnDSVolumeDataPoint.Volume = newVolumeDatas.ToArray();
                returnDSVolumeDataPoint.IsBid = newIsBids.ToArray();
                returnDSVolumeDataPoint.BidTradeData = newBidTradeList.ToArray();
                returnDSVolumeDataPoint.AskTradeData = newAskTradeList.ToArray();
                // Sum over nullable ints ignores nulls and gives 0 for an empty list, so Value is
                // always present here.
                returnDSVolumeDataPoint.TotalAskTrade = newAskTradeList.Where(x => x.HasValue).Select(x => x).Sum().Value; ;
                returnDSVolumeDataPoint.TotalBidTrade = newBidTradeList.Where(x => x.HasValue).Select(x => x).Sum().Value; ;
                returnDSVolumeDataPoint.MaxAskVolume = (int)maxAskVolume;
                returnDSVolumeDataPoint.MinAskVolume = (int)minAskVolume;
                returnDSVolumeDataPoint.MaxBidVolume = (int)maxBidVolume;
                returnDSVolumeDataPoint.MinBidVolume = (int)minBidVolume;

                var avgList = bidAvg.Concat(askAvg).ToList();
                returnDSVolumeDataPoint.VolumeSdv = avgList.CalculateStdDev();
                returnDSVolumeDataPoint.VolumeAvg = avgList.Average();
                skip = 0;
            }
            return returnDSVolumeDataPoint;

        }

        /// <summary>
        /// Records the point as the result's LastFinalTrade whenever it carries a large trade, even
        /// if the collector then rejects it.
        /// </summary>
        private bool AddHisDataPointToList(List<DSVolumeDataPoint> dataPoints, DSVolumeDataPoint dataPoint, DSHisReaderDataResult dshisreaderdataresult)
        {
            if (dshisreaderdataresult != null && dataPoint != null && dataPoint.LargeTradePrice.HasValue)
                dshisreaderdataresult.LastFinalTrade = dataPoint;
            return AddHisDataPointToList(dataPoints, dataPoint);
        }

        private bool AddHisDataPointToList(List<DSVolumeDataPoint> dataPoints, DSVolumeDataPoint dataPoint)
        {
            // The collector's verdict comes first; a rejected point is never added here.
            if (_DsDataCollector.CollectData(dataPoint))
            {
                var tempLast = dataPoints.LastOrDefault();
                // Two consecutive break points, or two consecutive time-range points, are not
                // stored; the later one is rejected.
                if (dataPoint is DSDataBreakPoint && tempLast != null && tempLast is DSDataBreakPoint) return false;
                if (dataPoint is TimeRangeDataPoint && tempLast != null && tempLast is TimeRangeDataPoint) return false;
                dataPoints.Add(dataPoint);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Routes the volume at index into the bid or ask list and widens that side's max and min.
        /// The max and min are passed by ref, so they build up over successive calls for one point.
        /// </summary>
        internal static void GetBarMaxAndMin(List<float?> volumeDatas, List<bool?> isBidDatas, List<double> bidAvgList, List<double> askAvgList, ref float maxBidVol, ref float minBidVol, ref float maxAskVol, ref float minAskVol, int index)
        {
            try
            {
                // A null flag or volume throws before anything is added, and the catch leaves that
                // entry out of the lists and the bounds.
                if (isBidDatas[index].Value)
                {
                    bidAvgList.Add(volumeDatas[index].Value);
                    if (maxBidVol < volumeDatas[index].Value) maxBidVol = volumeDatas[index].Value;
                    if (minBidVol > volumeDatas[index].Value) minBidVol = volumeDatas[index].Value;
                }
                else
                {
                    askAvgList.Add(volumeDatas[index].Value);
                    if (maxAskVol < volumeDatas[index].Value) maxAskVol = volumeDatas[index].Value;
                    if (minAskVol > volumeDatas[index].Value) minAskVol = volumeDatas[index].Value;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Counts every line and subtracts the header, giving the number of data lines; an empty
        /// file gives -1.
        /// </summary>
        private int GetDataFileLineCount(DateTime dataTimeStamp)
        {
            var dataLineCount = 0;
            var fileName = _DsFileHelper.GetDataFileName(dataTimeStamp, _symbol);
            FileStream fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            using (StreamReader sr = new StreamReader(fileStream))
            {
                while (sr.ReadLine() != null)
                {
                    dataLineCount++;
                }
            }
            return dataLineCount - 1;
        }

        /// <summary>
        /// Prepares the files for dateTime and returns their combined data-line count, which is the
        /// scroll range for LoadHisData's global line numbers.
        /// </summary>
        public int GetScrollableDataLine(DateTime dateTime)
        {
            PrePareDataFile(dateTime);
            return _DataFiles.Sum(x => x.LineNumber);
        }

        /// <summary>
        /// Grows the newest file's line count by newCount, so appended lines become reachable
        /// without preparing the files again.
        /// </summary>
        public void UpdateCurrnetDataFileLineCount(int newCount)
        {
            if (_DataFiles.Count > 0 && _DataFiles[0] != null)
                _DataFiles[0].LineNumber = _DataFiles[0].LineNumber + newCount;
        }


        /// <summary>
        /// No files stay open between calls; every read opens and closes its own stream.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
