/*
 * Drains queued trades on a background worker, merges runs of trades at one level into a
 * TradeState, and turns each state into a MIDI note. Pitch follows price movement, velocity comes
 * from traded volume and thresholds, and pan comes from the trade's side. The worker thread
 * updates shared fields such as lastTradePrice, currentVolume, basePitch and accumulatedVolume in
 * a fixed order, so each helper compares against the previous trade's values. Other helpers grow
 * and highlight the price ladder grid, scale volume profile bars, queue bar animations, track
 * alerts and queue paired depth events for a scheduled callback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Midi;

namespace DorvoLor.Lib
{
	/// <summary>
	/// Windows form used to represent the main application for the
	/// DorvoLor sound board.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// Background loop that drains queued trades and plays them.
		/// </summary>
		private void RunTradeWorker(object sender, DoWorkEventArgs e)
		{
			try
			{
				// A thread's Name can be set only once, so it is named only while it has no name.
				if (Thread.CurrentThread.Name == null)
				{
					Thread.CurrentThread.Name = EncryptedStrings.DecodeString(1336639727);
				}

				// The state from the previous pass lives outside the loop, so its HasMore decides
				// whether to sleep even on passes where nothing was dequeued.
				TradeState state = new TradeState();
				while (!tradeWorker.CancellationPending)
				{
					if (pendingTrades.Count > 0)
					{
						// Dequeuing and merging happen under tickLock.
						lock (tickLock)
						{
							state = DequeueTradeState();
						}

						int velocity = 127;
						// While the volume window is active, only states flagged as volume events
						// play a note; otherwise every merged state plays.
						if (!volumeWindowActive || volumeWindowActive && state.IsVolumeEvent)
						{
							state.NotePlayed = TryPlayNote(state, out velocity);
							// With VolumeIntensity off, the velocity stored for display is fixed
							// at 127, even though the note used the computed velocity.
							state.Velocity = options.VolumeIntensity ? velocity : 127;
							// Set after ComputePitch, so the next pitch step is measured from this
							// trade's price.
							lastPitchBasePrice = state.Price;
						}

						if (IsHandleCreated)
						{
							// Progress is reported only once the form's window handle exists.
							tradeWorker.ReportProgress(0, state);
						}
						// Updated last because UpdateVolumeDelta, UpdateSessionVolume,
						// HasAlertNearby and PlayNoteOn all compare the new price with the
						// previous trade's price held here.
						lastTradePrice = state.Price;
					}

					// When the last merge left trades queued, the loop goes round again at once;
					// otherwise it sleeps 5 ms at a rate of 10 or more and 2 ms below that.
					if (!state.HasMore)
					{
						if (tradeRate >= 10)
						{
							Thread.Sleep(5);
						}
						else
						{
							Thread.Sleep(2);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception ends the loop, so the worker stops after logging it.
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Merges queued trades of the same level into a single trade state.
		/// </summary>
		private TradeState DequeueTradeState()
		{
			// These defaults, at the last trade price with zero volume, are what the catch returns
			// if dequeuing fails.
			TradeState state = new TradeState();
			state.Price = lastTradePrice;
			state.Volume = 0;
			state.Bid = lastTradePrice;
			state.EventVolume = 0;
			state.IsVolumeEvent = false;
			state.NotePlayed = false;
			state.MaxVolume = 0d;

			try
			{
				// Every later trade is compared with this first trade, not with the one before it.
				TimeAndSales first = pendingTrades.Peek();
				while (pendingTrades.Count > 0)
				{
					TimeAndSales trade = pendingTrades.Dequeue();
					// Volume is summed, while price, bid and side take the last merged trade's
					// values; for example, volumes 5, 12 and 3 at one price give Volume 20 and
					// MaxVolume 12.
					state.Volume = state.Volume + trade.Vol;
					state.Price = trade.Price;
					state.Bid = trade.Bid;
					state.BidOrAsk = trade.BidOrAsk;
					state.MaxVolume = trade.Vol > state.MaxVolume ? trade.Vol : state.MaxVolume;

					if (volumeWindowActive)
					{
						// accumulatedVolume carries over between calls. With a threshold of 50, a
						// total of 45 plus a trade of 10 reaches 55: the state is flagged with
						// EventVolume 55, the counter resets to 0, and merging stops even if the
						// next trade matches.
						accumulatedVolume += trade.Vol;
						if (accumulatedVolume >= eventVolumeThreshold)
						{
							state.IsVolumeEvent = true;
							state.EventVolume = accumulatedVolume;
							accumulatedVolume = 0;
							break;
						}
					}

					if (pendingTrades.Count > 0)
					{
						TimeAndSales next = pendingTrades.Peek();
						// Stops merging when the next trade has a different price. Below 10 trades
						// it also stops on a change of side; at 10 or more it stops when the next
						// bid differs from the first bid by 1e-07 or more.
						if (next.Price != first.Price || tradeRate < 10 && next.BidOrAsk != first.BidOrAsk || tradeRate >= 10 && Math.Abs(next.Bid - first.Bid) >= 1e-07)
						{
							break;
						}
					}
				}

				// HasMore tells RunTradeWorker to skip its sleep and merge again right away.
				state.HasMore = pendingTrades.Count != 0;
				return state;
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
				return state;
			}
		}

		/// <summary>
		/// Works out pitch, volume and pan for a trade and plays its note.
		/// </summary>
		private bool TryPlayNote(TradeState state, out int velocity)
		{
			bool isBid = false;
			double price = state.Price;
			int volume = state.Volume;
			double bid = state.Bid;
			velocity = 127;

			try
			{
				// At a rate of 10 or more, the side is derived from price: a price within 1e-07 of
				// the bid counts as a bid, and this overwrites BidOrAsk with 1 or 0. Below that
				// rate, codes 1 and 4 mean bid and every other code means not bid.
				if (tradeRate >= 10)
				{
					isBid = Math.Abs(price - bid) < 1e-07;
					state.BidOrAsk = isBid ? 1 : 0;
				}
				else
				{
					switch (state.BidOrAsk)
					{
						case 0:
							isBid = false;
							break;
						case 1:
							isBid = true;
							break;
						case 2:
							isBid = false;
							break;
						case 3:
							isBid = false;
							break;
						case 4:
							isBid = true;
							break;
					}
				}

				Pitch pitch = ComputePitch(price, isBid);
				// In volume-window mode the trackers receive the event's accumulated volume
				// instead of the merged volume.
				int tradeVolume = UpdateTradeVolume(price, volumeWindowActive ? state.EventVolume : volume);
				// In variable mode with no tracker enabled, the largest single trade in the merge
				// sets the velocity rather than the sum; currentVolume still holds the sum.
				if (isVariableMode && !trackVolumeEnabled && !timeWindowEnabled && !isSessionTracking)
				{
					tradeVolume = (int)state.MaxVolume;
				}

				bool nearAlert = HasAlertNearby(price);
				velocity = ComputeVolume(tradeVolume, nearAlert, isBid);
				// A velocity of 0 means the volume fell below every band or the side is silenced,
				// so no pan or note is sent and false is returned.
				if (velocity > 0)
				{
					SendPan(isBid);
					PlayNoteOn(price, pitch, velocity, nearAlert, isBid);
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
				// An error still reports the note as played.
				return true;
			}
		}

		/// <summary>
		/// Shows price and volume of the current row in the status bar.
		/// </summary>
		private void UpdateStatusLabel(int rowIndex, int volume, TradeState state)
		{
			// In volume-window mode the status shows the event volume when an event fired,
			// otherwise the volume accumulated so far.
			if (volumeWindowActive)
			{
				volume = state.IsVolumeEvent ? state.EventVolume : accumulatedVolume;
			}

			string text = string.Format(EncryptedStrings.DecodeString(1336639629), priceGrid.Rows[rowIndex].Cells[EncryptedStrings.DecodeString(1336639649)].EditedFormattedValue, volume, currentVolume);
			// Off the UI thread, BeginInvoke posts the label update without waiting for it.
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(() => statusLabel.Text = text));
				return;
			}
			statusLabel.Text = text;
		}

		/// <summary>
		/// Adds volume to the volume profile bar of a price row.
		/// </summary>
		private void UpdateEqualizerCell(int rowIndex, int volume)
		{
			try
			{
				AnimationCell cell = priceRows[rowIndex].Equalizer;
				// VolumeProfile is a running total of all volume seen at this row.
				cell.VolumeProfile += volume;
				cell.Mode = equalizerMode;

				if (options.VolumeProfileEnabled)
				{
					// With VPIncrements at 0 or below, bars are scaled relative to the largest
					// profile. When this cell reaches the maximum, every row chosen by
					// IsVolumeProfileRow is rescaled; for example, with the maximum rising from
					// 200 to 250, a row holding 100 gets 0.4.
					if (options.VPIncrements <= 0)
					{
						if (cell.VolumeProfile >= maxVolumeProfile)
						{
							maxVolumeProfile = cell.VolumeProfile;
							if (levelMatchFilter == null)
							{
								// The filter delegate is built once and then reused from
								// levelMatchFilter.
								levelMatchFilter = new Func<PriceData, bool>(IsVolumeProfileRow);
							}

							foreach (PriceData row in priceRows.Where(levelMatchFilter))
							{
								AnimationCell rowCell = row.Equalizer;
								rowCell.VPMultiplier = (float)rowCell.VolumeProfile / (float)maxVolumeProfile;
								row.Equalizer = rowCell;
							}
						}
						// A maximum of 0 gives a multiplier of 0 instead of dividing by zero.
						cell.VPMultiplier = maxVolumeProfile > 0 ? (float)cell.VolumeProfile / (float)maxVolumeProfile : 0f;
					}
					else
					{
						// In fixed increments, the multiplier is the profile divided by
						// VPIncrements and anything under 1 draws nothing: with 500, a profile of
						// 1250 gives 2.5 and 300 gives 0. The maximum is zeroed, so relative
						// scaling starts over if it is switched back on.
						float multiplier = (float)((double)cell.VolumeProfile / (double)options.VPIncrements);
						cell.VPMultiplier = multiplier < 1d ? 0f : multiplier;
						maxVolumeProfile = 0;
					}
					cell.VPBarColor = options.VPBarColor;
				}

				cell.VPTextColor = options.VPTextColor;
				priceRows[rowIndex].Equalizer = cell;
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Queues a bar animation for a played trade.
		/// </summary>
		private void AddAnimationCell(TradeState state, double price)
		{
			// animationCells is only added to under animationLock.
			lock (animationLock)
			{
				Color barColor = default(Color);
				switch (state.BidOrAsk)
				{
					case 0:
						barColor = options.AskBarColor;
						break;
					case 1:
						barColor = options.BidBarColor;
						break;
					default:
						barColor = options.DefaultBarColor;
						break;
				}

				// Alpha scales with velocity: 127 gives 255 and 64 gives 255*64/127 = 128 in
				// integer math.
				barColor = Color.FromArgb(255 * state.Velocity / 127, barColor);
				animationCells.Add(new AnimationCell
				{
					AnimationPrice = price,
					AnimationBarColor = barColor,
					AnimationVolume = state.Velocity
				});
			}
		}

		/// <summary>
		/// Completion needs no handling, because RunTradeWorker logs its own errors.
		/// </summary>
		private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		/// <summary>
		/// Finds the row of a price, adding missing levels to the ladder,
		/// and highlights it.
		/// </summary>
		private int FillPriceLadder(double price)
		{
			PriceData row = null;
			PriceMatchContext context = new PriceMatchContext();
			context.Price = price;
			int index = 0;

			try
			{
				int levels = 0;
				// With no rows, nothing is added and 0 is returned.
				if (priceRows != null && priceRows.Count > 0)
				{
					row = priceRows.FirstOrDefault(context.MatchesPrice);
					if (row == null)
					{
						double edgePrice = 0d;
						// Rows run from the highest price at index 0 to the lowest at the end, so
						// lower prices are appended below the last row and higher prices are
						// inserted above the first.
						if (context.Price < priceRows[priceRows.Count - 1].Price)
						{
							edgePrice = priceRows[priceRows.Count - 1].Price;
							// The gap is converted to a count of levels; for example, an edge of
							// 10.00, a price of 9.95 and a priceScale of 100 give 0.05*100*10 = 50
							// rows, each priceStep lower.
							levels = (int)((edgePrice - context.Price) * priceScale * 10d);
							for (int i = 1; i <= levels; i++)
							{
								LevelContext level = new LevelContext();
								level.Parent = context;
								// Rounding to 8 decimals keeps generated level prices comparable
								// with quoted prices despite accumulated floating-point steps.
								level.LevelPrice = Math.Round(edgePrice - priceStep * i, 8);
								bool hasAlert = AlertsList.FindIndex(level.MatchesAlert) >= 0;
								priceRows.Add(new PriceData(level.LevelPrice, 0d, hasAlert));
							}
						}
						else
						{
							edgePrice = priceRows[0].Price;
							levels = (int)((context.Price - edgePrice) * priceScale * 10d);
							for (int i = 1; i <= levels; i++)
							{
								LevelContext level = new LevelContext();
								level.Parent = context;
								level.LevelPrice = Math.Round(edgePrice + priceStep * i, 8);
								bool hasAlert = AlertsList.FindIndex(level.MatchesAlert) >= 0;
								priceRows.Insert(0, new PriceData(level.LevelPrice, 0d, hasAlert));
								// insertedLevelCount counts the rows placed above the original
								// top, and the highlighting below resets the row at that index.
								insertedLevelCount++;
							}
						}

						ScrollGridToPrice(context.Price);
						// SingleOrDefault throws if more than one row matches; the catch then logs
						// it and 0 is returned.
						row = priceRows.SingleOrDefault(context.MatchesRow);
						lastRowCount = priceGrid.RowCount;
						priceGrid.Refresh();
					}

					index = priceRows.IndexOf(row);
					// The row at insertedLevelCount goes back to default colors and the found row
					// gets selection colors, unless the found row is that same row, wasn't found
					// (-1), or the grid is empty.
					if (index != insertedLevelCount && index != -1 && priceGrid.RowCount > 0)
					{
						priceGrid.Rows[insertedLevelCount].Cells[EncryptedStrings.DecodeString(1336639649)].Style.BackColor = priceGrid.DefaultCellStyle.BackColor;
						priceGrid.Rows[insertedLevelCount].Cells[EncryptedStrings.DecodeString(1336639649)].Style.ForeColor = priceGrid.DefaultCellStyle.ForeColor;
						priceGrid.Rows[index].Cells[EncryptedStrings.DecodeString(1336639649)].Style.BackColor = priceGrid.DefaultCellStyle.SelectionBackColor;
						priceGrid.Rows[index].Cells[EncryptedStrings.DecodeString(1336639649)].Style.ForeColor = priceGrid.DefaultCellStyle.SelectionForeColor;
					}
					return index;
				}
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
			}
			return index;
		}

		/// <summary>
		/// Moves the note pitch along with the price.
		/// </summary>
		private Pitch ComputePitch(double price, bool isBid)
		{
			try
			{
				// When locked, bids always play C4 and asks play C4 raised by interval.
				if (isPitchLocked)
				{
					if (isBid)
					{
						basePitch = Pitch.C4;
					}
					else
					{
						basePitch = (Pitch)((int)Pitch.C4 + (int)interval);
					}
				}
				else
				{
					// Unlocked, the pitch moves by interval for every price step since
					// lastPitchBasePrice, then is clamped; for example, a priceScale of 100, a
					// rise of 0.03 and an interval of 2 move it up 6. Convert.ToInt32 rounds to
					// the nearest whole number.
					int steps = Convert.ToInt32((price - lastPitchBasePrice) * priceScale);
					basePitch = (Pitch)((int)basePitch + steps * (int)interval);
					basePitch = ClampToPitch((int)basePitch);
				}

				// Drift is measured from lastPitchPrice, which only ResetPitchState moves. Once it
				// reaches intervalScale, either one tune is posted to the UI thread, with
				// tuneScheduledFlag blocking repeats, or the pitch is reset at once.
				int drift = Convert.ToInt32((price - lastPitchPrice) * priceScale);
				if (Math.Abs(drift) >= intervalScale)
				{
					if (scheduleTuneEnabled && !isMuted)
					{
						if (tuneScheduledFlag == 0)
						{
							BeginInvoke(new MethodInvoker(() => ScheduleEventTune(1)));
							tuneScheduledFlag = 1;
						}
					}
					else
					{
						ResetPitchState();
					}
				}
				return basePitch;
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
				// An error yields the lowest pitch, C0.
				return Pitch.C0;
			}
		}

		/// <summary>
		/// Brings the pitch back to its starting note at the last traded price.
		/// </summary>
		private void ResetPitchState()
		{
			try
			{
				// A locked pitch is left alone because ComputePitch recomputes it on every call.
				pitchReset = true;
				if (!isPitchLocked)
				{
					basePitch = Pitch.C4;
				}
				// Drift restarts from the last traded price, and clearing the flag allows another
				// tune to be scheduled.
				lastPitchPrice = lastTradePrice;
				tuneScheduledFlag = 0;
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Maps a traded volume to a note velocity.
		/// </summary>
		private int ComputeVolume(double volume, bool nearAlert, bool isBid)
		{
			int velocity = 0;
			try
			{
				if (isVariableMode)
				{
					velocity = 0;
					// Bands are tested in order and a later match wins: [thresholdHigh,
					// lowThreshold) gives mediumVolume, [lowThreshold, midThreshold) gives
					// lowVolume, midThreshold and up gives highVolume, and below thresholdHigh
					// gives 0. For example, with 10, 50 and 100, a volume of 75 gets lowVolume.
					if (volume >= thresholdHigh && volume < lowThreshold)
					{
						velocity = mediumVolume;
					}
					if (volume >= lowThreshold && volume < midThreshold)
					{
						velocity = lowVolume;
					}
					if (volume >= midThreshold)
					{
						velocity = highVolume;
					}
				}
				else
				{
					velocity = defaultVolume;
				}

				// An alert always sounds at defaultVolume, even on a side that would otherwise be
				// silenced.
				if (nearAlert)
				{
					velocity = defaultVolume;
				}
				else if (volumeAdjustEnabled)
				{
					// A side mode of 0 silences that side; the same value centers the pan in
					// SendPan.
					if (isBid && bidVolumeState == 0)
					{
						velocity = 0;
					}
					if (!isBid && panMode == 0)
					{
						velocity = 0;
					}
				}
				return velocity;
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
				return 0;
			}
		}

		/// <summary>
		/// Updates the running volume used for the note velocity.
		/// </summary>
		private int UpdateTradeVolume(double price, int volume)
		{
			int result;
			try
			{
				// Each enabled tracker writes currentVolume in turn, so with several enabled the
				// last one run decides the result.
				if (trackVolumeEnabled)
				{
					UpdateVolumeDelta(price, volume);
				}
				if (timeWindowEnabled)
				{
					RecordTimeAndSales(price, volume);
				}
				if (isSessionTracking)
				{
					UpdateSessionVolume(price, volume);
				}

				if (trackVolumeEnabled | timeWindowEnabled | isSessionTracking)
				{
					result = currentVolume;
				}
				else
				{
					// With no tracker enabled, the raw volume passes through and is kept as
					// currentVolume for the status label.
					currentVolume = volume;
					result = volume;
				}
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Adds up volume while the price stays the same.
		/// </summary>
		private void UpdateVolumeDelta(double price, int volume)
		{
			try
			{
				if (trackVolumeEnabled)
				{
					// lastTradePrice still holds the previous trade here. Volumes 100 and 50 at
					// 5.00 give 150, then 30 at 5.01 restarts the total at 30.
					if (Math.Abs(price - lastTradePrice) > 1e-07)
					{
						currentVolume = 0;
					}
					currentVolume = currentVolume + volume;
				}
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Adds up the volume traded within the time window.
		/// </summary>
		private void RecordTimeAndSales(double price, int volume)
		{
			try
			{
				if (timeWindowEnabled)
				{
					TimeWindowContext cutoffContext = new TimeWindowContext();
					DateTime now = DateTime.Now;
					// The cutoff lies TimeWindow seconds before now.
					cutoffContext.Cutoff = now.Subtract(TimeSpan.FromSeconds((double)TimeWindow));
					currentVolume = volume;

					// The walk goes backward from the newest entry and stops at the first one not
					// newer than the cutoff, which relies on entries being appended in time order.
					// For example, 20 and 30 inside the window plus a new 5 give 55.
					for (int i = recentTrades.Count - 1; i >= 0; i--)
					{
						if (!(recentTrades[i].Time > cutoffContext.Cutoff))
						{
							break;
						}
						currentVolume += recentTrades[i].Vol;
					}

					recentTrades.Add(new TimeAndSales
					{
						Time = now,
						Vol = volume,
						Price = price
					});
					// Entries that IsExpired selects are dropped after the new trade is recorded.
					recentTrades.RemoveAll(cutoffContext.IsExpired);
				}
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Adds up volume across returns to the same price.
		/// </summary>
		private void UpdateSessionVolume(double price, int volume)
		{
			try
			{
				if (isSessionTracking)
				{
					// On a price change, returning to the price last left resumes its earlier
					// total; any other price starts fresh. For example, 200 at 5.00, then 40 at
					// 5.01, then 10 back at 5.00 gives 210.
					if (Math.Abs(price - lastTradePrice) > 1e-07)
					{
						int previousVolume = currentVolume;
						if (Math.Abs(price - lastSessionPrice) < 1e-07)
						{
							currentVolume = sessionVolumeBase + volume;
						}
						else
						{
							currentVolume = volume;
						}
						// The price being left and its volume are remembered for a later return.
						lastSessionPrice = lastTradePrice;
						sessionVolumeBase = previousVolume;
					}
					else
					{
						currentVolume += volume;
					}
				}
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Sets the stereo position of the next note.
		/// </summary>
		private void SendPan(bool isBid)
		{
			try
			{
				// Side modes map 1 to hard left (0), 2 to hard right (127), and 0 or 3 to center
				// (63); unknown modes go left for bids and right for asks.
				if (volumeAdjustEnabled)
				{
					int pan;
					if (isBid)
					{
						switch (bidVolumeState)
						{
							case 0:
								pan = 63;
								break;
							case 1:
								pan = 0;
								break;
							case 2:
								pan = 127;
								break;
							case 3:
								pan = 63;
								break;
							default:
								pan = 0;
								break;
						}
					}
					else
					{
						switch (panMode)
						{
							case 0:
								pan = 63;
								break;
							case 1:
								pan = 0;
								break;
							case 2:
								pan = 127;
								break;
							case 3:
								pan = 63;
								break;
							default:
								pan = 127;
								break;
						}
					}
					outputDevice.SendControlChange(primaryChannel, Midi.Control.Pan, pan);
				}
				else if (panRightMode)
				{
					outputDevice.SendControlChange(primaryChannel, Midi.Control.Pan, panInverted ? 0 : 127);
				}
				else
				{
					outputDevice.SendControlChange(primaryChannel, Midi.Control.Pan, 63);
				}
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Checks whether an alert price lies at or between the last and the
		/// current price.
		/// </summary>
		private bool HasAlertNearby(double price)
		{
			bool found = false;
			AlertPriceContext alert = new AlertPriceContext();
			alert.Price = price;
			int index;
			bool result;

			try
			{
				if (alertsEnabled)
				{
					// An alert at the exact price is checked first.
					index = AlertsList.FindIndex(alert.MatchesAlert);
					if (index >= 0)
					{
						found = true;
						return TryAddAlert(alert.Price, found);
					}

					// Otherwise, each whole priceStep level between the last price and this one is
					// tested, walking from the last price toward the new one; for example, 5.00 to
					// 5.03 with a step of 0.01 tests 5.01, 5.02 and 5.03.
					int steps = (int)(Math.Abs(alert.Price - lastTradePrice) / priceStep);
					if (alert.Price > lastTradePrice)
					{
						for (int i = 1; i <= steps; i++)
						{
							LevelContext level = new LevelContext();
							level.Parent = alert;
							level.LevelPrice = lastTradePrice + i * priceStep;
							index = AlertsList.FindIndex(level.MatchesAlert);
							if (index >= 0)
							{
								found = true;
								break;
							}
						}
					}
					if (alert.Price < lastTradePrice)
					{
						for (int i = 1; i <= steps; i++)
						{
							LevelContext level = new LevelContext();
							level.Parent = alert;
							level.LevelPrice = lastTradePrice - i * priceStep;
							index = AlertsList.FindIndex(level.MatchesAlert);
							if (index >= 0)
							{
								found = true;
								break;
							}
						}
					}
				}
				// With alerts off, found stays false and TryAddAlert returns false.
				result = TryAddAlert(alert.Price, found);
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
				// An error counts as an alert hit, which makes ComputeVolume use defaultVolume.
				return true;
			}
			return result;
		}

		/// <summary>
		/// Records a hit alert and tells whether it should still sound.
		/// </summary>
		private bool TryAddAlert(double price, bool isAlert)
		{
			PriceRecordContext record = new PriceRecordContext();
			record.Price = price;
			if (isAlert)
			{
				// The first hit at a price records it and sounds; later hits sound only while the
				// recorded alert is not yet triggered.
				int index = pendingAlerts.FindIndex(record.MatchesAlert);
				if (index >= 0)
				{
					return !pendingAlerts[index].WasTriggered();
				}
				pendingAlerts.Add(new AlertItem(record.Price, false));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Plays the note of a trade, or silences all notes when muted.
		/// </summary>
		private void PlayNoteOn(double price, Pitch pitch, int velocity, bool nearAlert, bool isBid)
		{
			try
			{
				if (!isMuted)
				{
					// Bids play on the primary channel and asks on the secondary one.
					Channel channel = isBid ? primaryChannel : secondaryChannel;
					if (notesOnChange)
					{
						// In change-only mode, a note sounds only when the price differs from the
						// previous trade, whether or not it is an alert.
						if (price != lastTradePrice)
						{
							if (nearAlert)
							{
								SendNoteMessage(channel, pitch, velocity, true);
							}
							else
							{
								SendNoteMessage(channel, pitch, velocity, false);
							}
						}
					}
					else
					{
						// Otherwise alerts always sound, and regular notes only when notesEnabled
						// is set.
						if (nearAlert)
						{
							SendNoteMessage(channel, pitch, velocity, true);
						}
						else if (notesEnabled)
						{
							SendNoteMessage(channel, pitch, velocity, false);
						}
					}
				}
				else
				{
					// While muted, every call silences all notes on both channels.
					outputDevice.SendControlChange(primaryChannel, Midi.Control.AllNotesOff, 0);
					outputDevice.SendControlChange(secondaryChannel, Midi.Control.AllNotesOff, 0);
				}
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Sends a note to the output device, using the alert instrument for alerts.
		/// </summary>
		private void SendNoteMessage(Channel channel, Pitch pitch, int velocity, bool isAlert)
		{
			try
			{
				// Nothing is sent until the callback has fired, the form is initialized and the
				// device is open.
				if (!callbackFired || !IsInitialized || !outputDevice.IsOpen)
				{
					return;
				}

				// The clock is started on first use because notes are timestamped with clock.Time.
				if (!clock.IsRunning)
				{
					clock.Start();
				}

				if (!isAlert)
				{
					NoteOnOffMessage note = new NoteOnOffMessage(outputDevice, channel, pitch, velocity, clock.Time, clock, NoteDuration);
					note.SendNow();
					return;
				}

				// Values up to 127 pick a melodic program: the channel switches to it for the
				// alert note, then goes back to its own program.
				if (instrument <= 127)
				{
					outputDevice.SendProgramChange(channel, (Instrument)instrument);
					NoteOnOffMessage alertNote = new NoteOnOffMessage(outputDevice, channel, pitch, velocity, clock.Time, clock, eventGroup);
					alertNote.SendNow();
					if (channel == primaryChannel)
					{
						outputDevice.SendProgramChange(channel, (Instrument)primaryProgram);
					}
					else
					{
						outputDevice.SendProgramChange(channel, (Instrument)secondaryProgram);
					}
				}
				else
				{
					// Higher values become a percussion number by subtracting 93 (128 becomes 35),
					// played on channel 10.
					int percussion = instrument - 93;
					outputDevice.SendProgramChange(Channel.Channel10, (Instrument)percussion);
					PercussionMessage drum = new PercussionMessage(outputDevice, (Percussion)percussion, velocity, 0f);
					drum.SendNow();
				}
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Reads the selected index of a combo box.
		/// </summary>
		private int GetComboSelectedIndex(ComboBox comboBox)
		{
			// If the read fails, 0 is returned.
			int selectedIndex = 0;
			try
			{
				if (comboBox.InvokeRequired)
				{
					// Off the UI thread, the read runs on the UI thread with Invoke and this
					// method waits for it.
					Invoke(new MethodInvoker(() => selectedIndex = comboBox.SelectedIndex));
				}
				else
				{
					selectedIndex = comboBox.SelectedIndex;
				}
			}
			catch (Exception ex)
			{
				logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
			}
			return selectedIndex;
		}

		public void UpdateDepthData(int insideEvent, double eventPrice)
		{
			var dual = 0;

			// A 3 and a 2 arriving one after the other, in either order, make a dual event of 2,
			// and a 1 and a 4 make 1; the pair is consumed. Any other positive value becomes the
			// new pending event, and values of 0 or below leave it unchanged.
			if (insideEvent > 0) {
				if ((insideEvent == 3 && pendingEventType == 2) || (insideEvent == 2 && pendingEventType == 3))
				{
					dual = 2;
					pendingEventType = 0;
				}
				else if ((insideEvent == 1 && pendingEventType == 4) || (insideEvent == 4 && pendingEventType == 1))
				{
					dual = 1;
					pendingEventType = 0;
				}
				else
					pendingEventType = insideEvent;
			}

			if (depthEnabled == true && isMuted == false)
			{
				// A dual event is queued only for a side that isn't silenced: 2 needs
				// bidVolumeState and 1 needs panMode to be non-zero.
				if ((dual ==2 && bidVolumeState != 0) || (dual==1 && panMode != 0))
				{
					lock (depthLock) {
						depthEvents.Add(dual);
						// Only one callback is scheduled, 10 units of Scheduler time ahead; while
						// callbackScheduled is set, further events only accumulate in depthEvents.
						if (callbackScheduled != true) {
							Scheduler.Schedule(new CallbackMessage(CallbackHandlerClock2, Scheduler.Time + 10f));
							callbackScheduled = true;
						}
					}
				}
			}
		}
	}
}
