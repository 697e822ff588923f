/*
 * Collects individual trades into running records, one per price and side, finds records whose
 * size is above a multiple of a running average, and reports them through two events. RecordTrade
 * updates a dictionary keyed by price and side. Each value is an eight-slot decimal array indexed
 * by the *_POSITION fields. RecordTrade also credits each trade to the latest record on the
 * opposite side, and raises TradeAboveAvg when a record crosses the threshold. ProcessFinal moves
 * records idle for more than TRADE_TIME_LIMIT ms into temporaryFinalTrade, tags each one against
 * nearby opposite-side finals and raises FinalTrade. PruneStaleTrades ages out that list and
 * recomputes CurrentFinalTradeAvg from what remains, which sets the threshold RecordTrade uses.
 */
#region Using declarations

using System;
using System.Linq;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using System.Collections.Generic;
using System.Diagnostics;
using RalraVia.Charts;
using RalraVia.Charts.DepthHistoryChart;

#endregion

namespace RalraVia.QualaVia
{
    /// <summary>
    /// All TIME and FIRST_TIME slots are milliseconds from tradeTimmer. FINAL_TIMER_POSITION and
    /// MarkFinalTime hold DateTime ticks instead.
    /// </summary>
    public class TradeCollector
    {
        #region Event
        /// <summary>
        /// Raised from the duplicate check in RecordTrade each time a level qualifies as large, so
        /// it can fire many times for one level as more volume arrives.
        /// </summary>
        public event EventHandler<RalraVia.Charts.DepthHistoryChart.LargeTradeData> TradeAboveAvg;
        /// <summary>
        /// Raised from ProcessFinal once per level, when that level goes idle and leaves the live
        /// dictionary.
        /// </summary>
        public event EventHandler<RalraVia.Charts.DepthHistoryChart.FinalTradeData> FinalTrade;

        #endregion

        #region Local Variables

        TradePriceIndicatorComparer comparer;
        double tickSize;
        /// <summary>
        /// Live levels, keyed by side and price through the comparer. By index, each array holds:
        /// accumulated size, last update ms, instance id, opposite-side volume, average at last
        /// update, first trade ms, large flag (1 or 0) and large-mark DateTime ticks.
        /// </summary>
        Dictionary<TradePriceIndicator, decimal[]> tradeCollector;
        /// <summary>
        /// Finalized levels, kept for up to TEMP_TRADE_TIME_LIMIT ms. They share key and array
        /// objects with the former tradeCollector entries, and feed both CheckAndMarkFinalTrade and
        /// the average in PruneStaleTrades.
        /// </summary>
        List<KeyValuePair<TradePriceIndicator, decimal[]>> temporaryFinalTrade;
        readonly JTDsHisWriter dzhw;
        /// <summary>
        /// Started in the constructor. Its elapsed milliseconds are the clock for the idle limits
        /// below.
        /// </summary>
        public Stopwatch tradeTimmer = new Stopwatch();
        /// <summary>
        /// Indexes into the per-level array. They must match the element order built in
        /// AddToTradeCollector.
        /// </summary>
        int VALUE_POSITION = 0;
        int TIME_POSITION = 1;
        int INSTANCE_POSITION = 2;
        int FIRST_TIME_POSITION = 5;
        int OTHER_SIDE_TRADE_POSITION = 3;
        int OTHER_SIDE_AVG_POSITION = 4;
        int IS_FINAL_POSITION = 6;
        int FINAL_TIMER_POSITION = 7;
        /// <summary>
        /// The previous trade overall and the previous trade on each side. RecordTrade uses them to
        /// pick a branch, and ProcessFinal uses them to keep each side's current level live.
        /// </summary>
        TradePriceIndicator lastTrade = null;
        TradePriceIndicator lastBidTrade = null;
        TradePriceIndicator lastAskTrade = null;
        bool completedDetailHis = false;
        /// <summary>
        /// Milliseconds a level may go without a trade before it stops stacking and becomes
        /// eligible for ProcessFinal.
        /// </summary>
        int TRADE_TIME_LIMIT = 2500;
        /// <summary>
        /// 1,800,000 ms, that is 30 minutes, that a finalized level stays in temporaryFinalTrade.
        /// </summary>
        int TEMP_TRADE_TIME_LIMIT = 1800000;
        /// <summary>
        /// Next instance id. It is incremented for each new or reset level, so ids are unique
        /// within one collector.
        /// </summary>
        int orderCounter = 0;
        int DEPTH_TIME_LIMIT = 1000;//Control slow depth tick inside trade comparison 
        #endregion

        public TradeCollector(JTDsHisWriter dzhw, double dTickSize)
        {
            tradeTimmer.Start();
            this.tickSize = dTickSize;
            this.dzhw = dzhw;
            comparer = new TradePriceIndicatorComparer();
            // The comparer makes keys equal by price and side, so a fresh TradePriceIndicator
            // finds an existing level.
            tradeCollector = new Dictionary<TradePriceIndicator, decimal[]>(comparer);
            temporaryFinalTrade = new List<KeyValuePair<TradePriceIndicator, decimal[]>>();
        }

        /// <summary>
        /// Called once per trade. It chooses whether the trade adds to an existing level or starts
        /// a new instance, then credits opposite-side volume and runs the large-trade check.
        /// </summary>
        internal void RecordTrade(bool isBid, double price, int tradeSize)
        {
            // The raw trade line is written only while completedDetailHis is true.
            if (completedDetailHis)
                AddToWriteSaveDetailHistory(isBid, price, tradeSize);

            TradePriceIndicator currentControl;
            decimal[] result;
            decimal[] tmpResult = null;
            currentControl = new TradePriceIndicator
            {
                IsBid = isBid,
                Price = price
            };

            // First trade, or same side and price as the previous trade: the size is added to that
            // level no matter how long it has been idle.
            if (lastTrade == null || (currentControl.Price == lastTrade.Price
                                      && currentControl.IsBid == lastTrade.IsBid))
            {
                if (tradeCollector.ContainsKey(currentControl))
                {
                    result = tradeCollector[currentControl];
                    result[VALUE_POSITION] = result[VALUE_POSITION] + (decimal)tradeSize;
                    result[TIME_POSITION] = (decimal)(int)tradeTimmer.ElapsedMilliseconds;
                    result[OTHER_SIDE_AVG_POSITION] = CurrentFinalTradeAvg;
                    tmpResult = result;
                }
                else
                {
                    tmpResult = AddToTradeCollector(currentControl, tradeSize);
                }
            }
            else if (lastTrade != null && lastTrade.IsBid == currentControl.IsBid
                                       && lastTrade.Price != currentControl.Price)//an aggressive on same side
            {
                // Same side at a new price: an existing level stacks only if it was updated within
                // TRADE_TIME_LIMIT. With a last update at 10,000 ms, a trade at 12,000 ms stacks
                // and one at 13,000 ms starts a new instance.
                bool isStackPrice = (tradeCollector.ContainsKey(currentControl) &&
                                     ((decimal)tradeTimmer.ElapsedMilliseconds - tradeCollector[currentControl][TIME_POSITION]) <= (decimal)TRADE_TIME_LIMIT)
                    ? true
                    : false;
                tmpResult = ProcessStackedOrder(tradeSize, currentControl, isStackPrice);
            }
            else if (lastTrade != null && lastTrade.IsBid != currentControl.IsBid)//this trade aggressive the different side
            {
                // Side flipped: the level stacks if its price equals the last trade on its own
                // side, even when idle, or if it was updated within TRADE_TIME_LIMIT.
                bool isStackPrice = ((currentControl.IsBid && lastBidTrade != null && lastBidTrade.Price == currentControl.Price) || (!currentControl.IsBid && lastAskTrade != null && lastAskTrade.Price == currentControl.Price) || (tradeCollector.ContainsKey(currentControl) &&
                                                                                                                           ((decimal)tradeTimmer.ElapsedMilliseconds - tradeCollector[currentControl][TIME_POSITION]) <= (decimal)TRADE_TIME_LIMIT)) ? true : false;
                tmpResult = ProcessStackedOrder(tradeSize, currentControl, isStackPrice);
            }
            // Each trade is also counted as opposite-side volume on the latest level of the other
            // side, so a bid adds to lastAskTrade's slot 3. This uses the side trackers before
            // they are updated below.
            if (isBid)
            {
                if (lastAskTrade != null && tradeCollector.ContainsKey(lastAskTrade))
                {
                    result = tradeCollector[lastAskTrade];
                    result[OTHER_SIDE_TRADE_POSITION] = result[OTHER_SIDE_TRADE_POSITION] + (decimal)tradeSize;
                }
            }
            else
            {
                if (lastBidTrade != null && tradeCollector.ContainsKey(lastBidTrade))
                {
                    result = tradeCollector[lastBidTrade];
                    result[OTHER_SIDE_TRADE_POSITION] = result[OTHER_SIDE_TRADE_POSITION] + (decimal)tradeSize;
                }
            }
            //Update current result
            if (CurrentFinalTradeAvg > 0 && tmpResult[VALUE_POSITION] > CurrentFinalTradeAvg
                                         * (decimal)JTDsHisReader.AboveDetectLevel)
                ProcessCheckDuplicateLargeTrade(currentControl, tmpResult);

            // The side trackers are updated only after the threshold check, which compares the
            // level size with CurrentFinalTradeAvg times AboveDetectLevel. While the average is
            // still 0, that check never fires.
            if (currentControl.IsBid)
                lastBidTrade = currentControl;
            else
                lastAskTrade = currentControl;

            lastTrade = currentControl;
        }

        public void ProcessCheckDuplicateLargeTrade(TradePriceIndicator sTradeIndicator, decimal[] sTradeResult)
        {
            // The source total is the level's own size plus the opposite-side volume it absorbed,
            // each truncated to int.
            int sourceTotalOrderValue = (int)sTradeResult[VALUE_POSITION] + (int)sTradeResult[OTHER_SIDE_TRADE_POSITION];
            //Check larger trades on both side in the near prices
            double minLookUpPrice = 0;
            double maxLookUpPrice = 0;
            // The search window reaches four ticks toward the other side. With tickSize 0.25, a
            // bid at 100.00 spans 100.00 to 101.00, and an ask at 100.00 spans 99.00 to 100.00.
            if (sTradeIndicator.IsBid)
            {
                minLookUpPrice = sTradeIndicator.Price;
                maxLookUpPrice = sTradeIndicator.Price + tickSize * 4;
            }
            else
            {
                minLookUpPrice = sTradeIndicator.Price - tickSize * 4;
                maxLookUpPrice = sTradeIndicator.Price;
            }

            // Candidates are live opposite-side levels already flagged large, excluding the same
            // price. The query is deferred, so Any and OrderByDescending each enumerate the
            // dictionary again.
            var potentialResult = tradeCollector.Where(
                x => x.Value[IS_FINAL_POSITION] == 1
                        && x.Key.IsBid == !sTradeIndicator.IsBid
                        && x.Key.Price != sTradeIndicator.Price
                        && x.Key.Price >= minLookUpPrice
                        && x.Key.Price <= maxLookUpPrice);

            if (potentialResult.Any())
            {
                KeyValuePair<TradePriceIndicator, decimal[]> largerResult = potentialResult.OrderByDescending(
                    t => t.Value[VALUE_POSITION] + t.Value[OTHER_SIDE_TRADE_POSITION]).First();
                var largerResultValue = largerResult.Value[VALUE_POSITION]
                                        + largerResult.Value[OTHER_SIDE_TRADE_POSITION];
                // Source larger: the matched level takes the source's own size as its
                // opposite-side volume and is reported again with a fresh timestamp, while the
                // source is not flagged here. Equal totals fall through with no event.
                if (sourceTotalOrderValue > largerResultValue)
                {
                    //found source larger than dup, update source detail first
                    var result = largerResult.Value;
                    // The lookup by source key relies on RecordTrade having just created or
                    // updated that level.
                    result[OTHER_SIDE_TRADE_POSITION] = tradeCollector[sTradeIndicator][VALUE_POSITION];
                    AddToFinalTrade(largerResult.Key.Price, (int)result[VALUE_POSITION],
                            (int)result[OTHER_SIDE_TRADE_POSITION], result[OTHER_SIDE_AVG_POSITION],
                            (int)result[INSTANCE_POSITION], largerResult.Key.IsBid);
                    result[IS_FINAL_POSITION] = 1;
                    result[FINAL_TIMER_POSITION] = Convert.ToDecimal(DateTime.Now.Ticks);
                }
                else if (sourceTotalOrderValue < largerResultValue)
                {
                    //Found dup larger than source, keep the dup.
                    return;
                }
            }
            else
            {
                // No nearby large level: the source is reported and flagged, so later checks and
                // TriggerCurrentLargeTrade see it. This repeats on every qualifying trade and
                // refreshes the timestamp each time.
                AddToFinalTrade(sTradeIndicator.Price, (int)sTradeResult[VALUE_POSITION],
                    (int)sTradeResult[OTHER_SIDE_TRADE_POSITION], sTradeResult[OTHER_SIDE_AVG_POSITION],
                    (int)sTradeResult[INSTANCE_POSITION], sTradeIndicator.IsBid);
                sTradeResult[IS_FINAL_POSITION] = 1;
                sTradeResult[FINAL_TIMER_POSITION] = Convert.ToDecimal(DateTime.Now.Ticks);
            }
        }

        /// <summary>
        /// Returns the level's array after stacking onto it or resetting it in place as a new
        /// instance. A missing level is created.
        /// </summary>
        private decimal[] ProcessStackedOrder(int tradeSize, TradePriceIndicator currentControl, bool isStackPrice)
        {
            decimal[] tmpResult;
            decimal[] result;
            if (tradeCollector.ContainsKey(currentControl))
            {
                if (isStackPrice)//stack order
                {
                    result = tradeCollector[currentControl];
                    result[VALUE_POSITION] = result[VALUE_POSITION] + tradeSize;
                    result[TIME_POSITION] = (decimal)(int)tradeTimmer.ElapsedMilliseconds;
                    result[OTHER_SIDE_AVG_POSITION] = CurrentFinalTradeAvg;
                    tmpResult = result;
                }
                else// bk the history one, create new order
                {
                    // A reset keeps the same key and array but assigns a new instance id and
                    // clears opposite volume and the large flags. FIRST_TIME_POSITION keeps the
                    // original first trade time.
                    if (tradeCollector.ContainsKey(currentControl))
                    {
                        result = tradeCollector[currentControl];
                        result[VALUE_POSITION] = tradeSize;
                        result[TIME_POSITION] = (decimal)(int)tradeTimmer.ElapsedMilliseconds;
                        result[INSTANCE_POSITION] = orderCounter++;
                        result[OTHER_SIDE_TRADE_POSITION] = 0;
                        result[OTHER_SIDE_AVG_POSITION] = CurrentFinalTradeAvg;
                        result[IS_FINAL_POSITION] = 0;
                        result[FINAL_TIMER_POSITION] = 0;
                        tmpResult = result;
                    }
                    else
                        tmpResult = AddToTradeCollector(currentControl, tradeSize);
                }
            }
            else
            {
                tmpResult = AddToTradeCollector(currentControl, tradeSize);
            }

            return tmpResult;
        }

        /// <summary>
        /// Dictionary.Add throws on an existing key, so callers check ContainsKey first.
        /// temporaryUsed seeds slot 3, the opposite-side volume, and defaults to 0.
        /// </summary>
        private decimal[] AddToTradeCollector(TradePriceIndicator currentControl, int tradeSize, decimal temporaryUsed = 0)
        {

            int currentTs = (int)tradeTimmer.ElapsedMilliseconds;
            decimal otherSideTadeAvg = CurrentFinalTradeAvg;

            // The order must follow the *_POSITION indexes: size, time, id, opposite volume,
            // average, first time, flag, mark ticks.
            decimal[] tradesAndTime =
            {
                tradeSize, currentTs, orderCounter++, temporaryUsed, otherSideTadeAvg, currentTs, 0, 0
            };
            tradeCollector.Add(currentControl, tradesAndTime);
            return tradesAndTime;
        }

        /// <summary>
        /// Finalizes levels that have gone idle, reports each one through FinalTrade, and moves it
        /// from the live dictionary into temporaryFinalTrade.
        /// </summary>
        public void ProcessFinal()
        {
            var currentTimer = tradeTimmer.ElapsedMilliseconds;
            List<TradePriceIndicator> finalTrandeIndicators = new List<TradePriceIndicator>();
            foreach (var t in tradeCollector)
            {
                // Only levels idle longer than TRADE_TIME_LIMIT and holding volume qualify.
                if ((decimal)currentTimer - t.Value[TIME_POSITION] > (decimal)TRADE_TIME_LIMIT
                    && t.Value[VALUE_POSITION] > 0)
                {
                    // The level matching the latest trade on its side stays live even when idle.
                    // Nothing on a side is finalized until that side has traded at least once.
                    if (t.Key.IsBid)
                    {
                        if (lastBidTrade == null || t.Key.Price == lastBidTrade.Price)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (lastAskTrade == null || t.Key.Price == lastAskTrade.Price)
                        {
                            continue;
                        }
                    }

                    // The level's total is compared with recently finalized opposite-side levels
                    // before this level joins that list.
                    string[] tmp = CheckAndMarkFinalTrade(t.Key, t.Value[VALUE_POSITION] + t.Value[OTHER_SIDE_TRADE_POSITION], this.tickSize,t.Value[TIME_POSITION]);
                    string additionalInfoStr = tmp[2];
                    // Status and id are written onto the key object itself, which is the instance
                    // first stored in the dictionary.
                    t.Key.DuplicateStatus = tmp[0];
                    if (!string.IsNullOrEmpty(tmp[1]))
                        t.Key.DuplicateInstanceId = int.Parse(tmp[1]);

                    // FinalTrade receives the message text from tmp[2] as its status message, with
                    // the X/Y/S code passed separately.
                    AddToFinalTrade((int)t.Value[INSTANCE_POSITION], t.Key.Price, t.Key.IsBid, (int)t.Value[FIRST_TIME_POSITION],
                        (int)t.Value[TIME_POSITION], (int)t.Value[VALUE_POSITION], (int)t.Value[OTHER_SIDE_TRADE_POSITION],
                        t.Value[OTHER_SIDE_AVG_POSITION], additionalInfoStr, tmp[0], tmp[1]);
                    finalTrandeIndicators.Add(t.Key);
                    t.Key.MarkFinalTime = DateTime.Now.Ticks;
                    // The same key and array move to temporaryFinalTrade, where PruneStaleTrades
                    // and later CheckAndMarkFinalTrade calls read them.
                    temporaryFinalTrade.Add(t);
                }
            }
            // Removal waits until after the loop, because changing a Dictionary while enumerating
            // it throws InvalidOperationException.
            foreach (var finalTrandeIndicator in finalTrandeIndicators)
                tradeCollector.Remove(finalTrandeIndicator);
        }

        /// <summary>
        /// Returns a status code, the instance id of the largest nearby opposite-side final, and a
        /// message. A source total of 120 against a largest match of 80 gives X, against 150 gives
        /// Y, and against 120 gives S.
        /// </summary>
        private string[] CheckAndMarkFinalTrade(TradePriceIndicator sTradeIndicator, decimal sTradeValue, double tickSize, decimal sourceTradeTime)
        {
            //Check larger trades on both side in the near prices
            double minLookUpPrice = 0;
            double maxLookUpPrice = 0;
            if (sTradeIndicator.IsBid)
            {
                minLookUpPrice = sTradeIndicator.Price;
                maxLookUpPrice = sTradeIndicator.Price + tickSize * 4;
            }
            else
            {
                minLookUpPrice = sTradeIndicator.Price - tickSize * 4;
                maxLookUpPrice = sTradeIndicator.Price;
            }
            string[] result = new string[3];
            // Matches must be on the other side, within four ticks, and have last traded no more
            // than DEPTH_TIME_LIMIT ms before the source's last trade. There is no lower bound on
            // that difference, so later matches also count.
            var potentialResult = temporaryFinalTrade.Where(x =>
                                x.Key.IsBid == !sTradeIndicator.IsBid
                                && x.Key.Price != sTradeIndicator.Price
                                && x.Key.Price >= minLookUpPrice
                                && x.Key.Price <= maxLookUpPrice
                                && sourceTradeTime - x.Value[TIME_POSITION] <= DEPTH_TIME_LIMIT);
            if (potentialResult.Any())
            {
                KeyValuePair<TradePriceIndicator, decimal[]> largerResult = potentialResult.OrderByDescending(
                    t => t.Value[VALUE_POSITION] + t.Value[OTHER_SIDE_TRADE_POSITION]).First();
                var largerResultValue = largerResult.Value[VALUE_POSITION]
                                        + largerResult.Value[OTHER_SIDE_TRADE_POSITION];
                if (sTradeValue > largerResultValue)
                {
                    //this trade could larger than the previous add as duplicate.
                    result[0] = "X";
                    result[1] = largerResult.Value[INSTANCE_POSITION].ToString();
                    result[2] = string.Format("Final X i-{0}", largerResult.Value[INSTANCE_POSITION], sTradeValue,
                        largerResultValue);
                }
                else if (sTradeValue < largerResultValue)
                {
                    //this trade is less than the previous add as duplicate and mark this trade as duplicate.
                    result[0] = "Y";
                    result[1] = largerResult.Value[INSTANCE_POSITION].ToString();
                    result[2] = string.Format("Final Y i-{0}", largerResult.Value[INSTANCE_POSITION], sTradeValue,
                        largerResultValue);
                }
                else if (sTradeValue == largerResultValue)
                {
                    //same trade
                    result[0] = "S";
                    result[1] = largerResult.Value[INSTANCE_POSITION].ToString();
                    result[2] = string.Format("Final same i-{0}", largerResult.Value[INSTANCE_POSITION], sTradeValue,
                        largerResultValue);

                }
            }
            else
            {
                // When nothing matches, the code and id are left empty, and ProcessFinal then
                // skips parsing the id.
                result[0] = string.Empty;
                result[1] = string.Empty;
                result[2] = string.Format("Final");
            }
            return result;
        }

        /// <summary>
        /// Averages only slot 0 sizes, not opposite-side volume. Remaining sizes of 100, 200 and
        /// 300 give 200, rounded to as many decimals as tickSize has. If nothing remains, the
        /// average keeps its previous value.
        /// </summary>
        internal void PruneStaleTrades()
        {
            int largerTradeVolumeValue = 0;
            int larderTradeVolumeCounter = 0;
            var currentTimer = tradeTimmer.ElapsedMilliseconds;
            List<KeyValuePair<TradePriceIndicator, decimal[]>> needRemove = new List<KeyValuePair<TradePriceIndicator, decimal[]>>();
            foreach (var t in temporaryFinalTrade)
            {
                // Age is measured from the level's last trade time, not from when it was
                // finalized.
                if (((decimal)currentTimer - t.Value[TIME_POSITION]) > TEMP_TRADE_TIME_LIMIT)
                {
                    needRemove.Add(t);
                }
                else
                {
                    largerTradeVolumeValue += (int)t.Value[VALUE_POSITION];
                    larderTradeVolumeCounter += 1;
                }
            }

            // Removal happens after the loop, since a List cannot change while it is being
            // enumerated.
            foreach (var keyValuePair in needRemove)
                temporaryFinalTrade.Remove(keyValuePair);
            if (larderTradeVolumeCounter > 0)
                CurrentFinalTradeAvg = Math.Round((decimal)largerTradeVolumeValue * 1 / ((decimal)larderTradeVolumeCounter * 1), MathCalculationExtensions.GetTickSizeDecimals((decimal)tickSize));
        }
        /// <summary>
        /// Writes a per-level summary only while the level is still live in tradeCollector;
        /// otherwise nothing is written.
        /// </summary>
        private void AddToWriteSaveDetailHistory(TradePriceIndicator tradePriceIndicator, string additionalInfo)
        {
            if (tradeCollector.ContainsKey(tradePriceIndicator))
            {
                var t = tradeCollector[tradePriceIndicator];
                dzhw.WriteTradeSummary(DateTime.Now, tradePriceIndicator.Price, tradePriceIndicator.IsBid, (int)t[FIRST_TIME_POSITION],
                    (int)t[TIME_POSITION], (int)t[INSTANCE_POSITION], (int)t[VALUE_POSITION],
                    t[OTHER_SIDE_TRADE_POSITION],
                    t[OTHER_SIDE_AVG_POSITION], additionalInfo);
            }
        }
        private void AddToWriteSaveDetailHistory(bool isBid, double price, int tradeSize)
        {
            dzhw.WriteTradeLine(DateTime.Now, isBid, price, tradeSize);
        }

        /// <summary>
        /// Forwards to RaiseFinalTrade with the arguments reordered. firstTradeTime is accepted,
        /// but only time is passed on, as LastUpdateTime.
        /// </summary>
        private void AddToFinalTrade(int instanceId, double price, bool isBid, int firstTradeTime, int time, int trade,
            int otherSideTrade, decimal otherSideAvg, string finalTradeStatus, string duplicateStatus, string duplicateInstanceId)
        {
            RaiseFinalTrade(price, trade, otherSideTrade, otherSideAvg, instanceId, isBid, finalTradeStatus, duplicateStatus,
                duplicateInstanceId, time);
        }

        /// <summary>
        /// This overload, used by the large-trade check, raises TradeAboveAvg rather than
        /// FinalTrade.
        /// </summary>
        private void AddToFinalTrade(double price, int trade, int otherSideTrade, decimal otherPriceAvg, int instanceId, bool isBid)
        {
            if (TradeAboveAvg != null)
            {
                TradeAboveAvg(this, new LargeTradeData()
                {
                    Price = price,
                    Trade = trade,
                    OtherSideTrade = otherSideTrade,
                    OtherPriceAvg = otherPriceAvg,
                    InstanceId = instanceId,
                    IsBid = isBid
                });
            }
        }

        private void RaiseFinalTrade(double price, int trade, int otherSideTrade, decimal otherSideAvg, int instanceId, bool isBid,
            string finalTradeStatus, string duplicateStatus, string duplicateInstanceId, int time)
        {
            // The null check skips building the payload when there are no subscribers.
            if (FinalTrade != null)
            {
                FinalTrade(this, new FinalTradeData()
                {
                    Price = price,
                    Trade = trade,
                    OtherSideTrade = otherSideTrade,
                    OtherPriceAvg = otherSideAvg,
                    InstanceId = instanceId.ToString(),
                    IsBid = isBid,
                    DuplicateStatusMsg =  finalTradeStatus,
                    DuplicateStatus = duplicateStatus,
                    DuplicateInstanceId = duplicateInstanceId,
                    LastUpdateTime = time
                });
            }
        }

        /// <summary>
        /// Starts at 0 and is set by PruneStaleTrades or UpdateCurrentFinalTradeAvg. RecordTrade
        /// stores it on each level and uses it as the base of the large-trade threshold.
        /// </summary>
        public decimal CurrentFinalTradeAvg { get; private set; }

        /// <summary>
        /// Overrides the computed average until the next PruneStaleTrades call that still has
        /// entries.
        /// </summary>
        public void UpdateCurrentFinalTradeAvg(decimal finalTradeAvg)
        {
            CurrentFinalTradeAvg = finalTradeAvg;
        }

        /// <summary>
        /// Snapshot of live levels currently flagged large. Slot 7 holds DateTime ticks, so it
        /// converts straight back to a DateTime. Levels already moved by ProcessFinal are not
        /// included.
        /// </summary>
        public List<LargeTradeData> TriggerCurrentLargeTrade()
        {
            var currentResult = new List<RalraVia.Charts.DepthHistoryChart.LargeTradeData>();
            foreach (var t in tradeCollector)
            {
                if (t.Value[IS_FINAL_POSITION] == 1 && t.Value[FINAL_TIMER_POSITION] > 0)
                {
                    currentResult.Add(new LargeTradeData()
                    {
                        Price = t.Key.Price,
                        Trade = (int)t.Value[VALUE_POSITION],
                        OtherSideTrade = (int)t.Value[OTHER_SIDE_TRADE_POSITION],
                        OtherPriceAvg = t.Value[OTHER_SIDE_AVG_POSITION],
                        InstanceId = (int)t.Value[INSTANCE_POSITION],
                        IsBid = t.Key.IsBid,
                        LargeTradeTime = new DateTime((long)t.Value[FINAL_TIMER_POSITION])
                    });
                }
            }
            return currentResult;
        }
    }

    /// <summary>
    /// Key for a level. Price and IsBid must not change while an instance is a dictionary key,
    /// because the comparer hashes them.
    /// </summary>
    public class TradePriceIndicator
    {
        public double Price { get; set; }
        public bool IsBid { get; set; }
        public RalraVia.QualaVia.TradePriceIndicator OtherSideTradeIndicator { get; set; }
        public long? MarkFinalTime { get; set; }
        public string DuplicateStatus { get; set; }
        public int? DuplicateInstanceId { get; set; }
    }

    public class TradePriceIndicatorComparer : IEqualityComparer<TradePriceIndicator>
    {
        /// <summary>
        /// Uses exact double equality, so a price must be bit-identical to match an existing level.
        /// </summary>
        public bool Equals(TradePriceIndicator x, TradePriceIndicator y)
        {
            return (x.Price == y.Price) && (x.IsBid == y.IsBid);
        }

        /// <summary>
        /// Adds the price hash and the bool hash. Equal keys always produce equal hashes, which is
        /// what the dictionary requires.
        /// </summary>
        public int GetHashCode(TradePriceIndicator obj)
        {
            return obj.Price.GetHashCode()
                   + obj.IsBid.GetHashCode();
        }
    }
}
