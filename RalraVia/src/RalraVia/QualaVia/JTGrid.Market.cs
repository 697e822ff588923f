using System;
using System.Collections.Generic;
using System.Drawing;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// Depth, snapshots, prints, totals and the values drawn from them.
    /// </summary>
    public partial class JTGrid
    {
        #region Market data
        // per row, row 0 at the top of the ladder
        private long[] bidCurrent;
        private long[] askCurrent;
        private long[] bidTotal;
        private long[] askTotal;
        private long[] volumeProfile;
        private int[] bidDepth;
        private int[] askDepth;
        // last size seen at a row while it was in the book
        private int[] bidDepthLast;
        private int[] askDepthLast;
        private int[] bidSnapshot;
        private int[] askSnapshot;
        // clearLevelTimer time at which a row stopped being the inside, 0 while never left
        private long[] bidLevelLeftAt;
        private long[] askLevelLeftAt;
        // order book overview ratios of the price column
        private float[] bidDepthRatio;
        private float[] askDepthRatio;
        private float[] addOrdersRatio;
        private float[] pullOrdersRatio;

        private List<JTDepthRow> bidBook = new List<JTDepthRow>();
        private List<JTDepthRow> askBook = new List<JTDepthRow>();
        private List<JTDepthRow> bidSnapshotBook = new List<JTDepthRow>();
        private List<JTDepthRow> askSnapshotBook = new List<JTDepthRow>();
        private int insideBidSnapshot;
        private int insideAskSnapshot;

        private double latestInsideBidPrice;
        private double latestInsideAskPrice;
        private double latestL1InsideBidPrice;
        private double latestL1InsideAskPrice;
        private double lastPrice;
        private double lastBidPrintPrice;
        private double lastAskPrintPrice;

        private long totalTradesAtBid;
        private long totalTradesAtAsk;
        private long bidLevelOrders;
        private long askLevelOrders;
        private long bidSnapshotTotals;
        private long askSnapshotTotals;

        // maxima for the histograms, worked out by CalculateVolumeVisuals
        private long maxVolume;
        private long maxBidTotal;
        private long maxAskTotal;
        private long maxBidCurrent;
        private long maxAskCurrent;
        private int bidDepthMax;
        private int askDepthMax;
        private int lowestBidDepthRow = -1;
        private int highestAskDepthRow = -1;

        private int pointOfControlRow = -1;
        private int vwapRow = -1;
        private int valueAreaHighRow = -1;
        private int valueAreaLowRow = -1;
        #endregion

        #region Prices
        public double LatestInsideBidPrice
        {
            get { return latestInsideBidPrice; }
        }

        public double LatestInsideAskPrice
        {
            get { return latestInsideAskPrice; }
        }

        public double LatestL1InsideBidPrice
        {
            get { return latestL1InsideBidPrice; }
        }

        public double LatestL1InsideAskPrice
        {
            get { return latestL1InsideAskPrice; }
        }

        private int lastPriceRow
        {
            get { return lastPrice != 0 ? RowOf(lastPrice) : -1; }
        }

        private int lastBidPrintRow
        {
            get { return lastBidPrintPrice != 0 ? RowOf(lastBidPrintPrice) : -1; }
            set { lastBidPrintPrice = value < 0 ? 0 : PriceOfRow(value); }
        }

        private int lastAskPrintRow
        {
            get { return lastAskPrintPrice != 0 ? RowOf(lastAskPrintPrice) : -1; }
            set { lastAskPrintPrice = value < 0 ? 0 : PriceOfRow(value); }
        }

        /// <summary>
        /// The inside from the depth feed.
        /// </summary>
        public void SetInsideBid(double price)
        {
            latestInsideBidPrice = price;
            KeepInLadder(price);
            repaintPending = true;
        }

        public void SetInsideAsk(double price)
        {
            latestInsideAskPrice = price;
            KeepInLadder(price);
            repaintPending = true;
        }

        /// <summary>
        /// The last traded price. The alerts between the previous and this price fire, and with
        /// auto-centre the ladder is centred again once the price is more than
        /// TicksBeforeAutoCenter rows from the middle.
        /// </summary>
        public void ChangePrice(double price)
        {
            price = CleanUpPrice(price);
            if (price <= 0)
                return;
            double previous = lastPrice;
            lastPrice = price;
            KeepInLadder(price);
            FireAlerts(previous, price);

            if (data.AutoCenter && Math.Abs(RowOf(price) - CenterRow) > data.TicksBeforeAutoCenter)
                AutoCenter();
            repaintPending = true;
        }
        #endregion

        #region Depth
        public void UpdateBidDepth(List<JTDepthRow> depth)
        {
            bidBook = new List<JTDepthRow>(depth);
            ApplyDepth(true);
            repaintPending = true;
        }

        public void UpdateAskDepth(List<JTDepthRow> depth)
        {
            askBook = new List<JTDepthRow>(depth);
            ApplyDepth(false);
            repaintPending = true;
        }

        /// <summary>
        /// Puts the first MarketDepth levels of a side into its rows. A price taken by the side
        /// drops the other side's remembered size there.
        /// </summary>
        private void ApplyDepth(bool isBid)
        {
            int[] depth = isBid ? bidDepth : askDepth;
            int[] last = isBid ? bidDepthLast : askDepthLast;
            int[] otherLast = isBid ? askDepthLast : bidDepthLast;
            List<JTDepthRow> book = isBid ? bidBook : askBook;
            int max = 0;
            int edgeRow = -1;

            Array.Clear(depth, 0, numberOfRows);
            for (int i = 0; i < book.Count && i < data.MarketDepth; i++)
            {
                int row = RowOf(book[i].Price);
                if (!IsRow(row) || book[i].Price <= 0)
                    continue;
                depth[row] = book[i].Volume;
                last[row] = book[i].Volume;
                otherLast[row] = 0;
                max = Math.Max(max, book[i].Volume);
                if (edgeRow < 0 || (isBid ? row > edgeRow : row < edgeRow))
                    edgeRow = row;
            }

            if (isBid)
            {
                bidDepthMax = max;
                lowestBidDepthRow = edgeRow;
            }
            else
            {
                askDepthMax = max;
                highestAskDepthRow = edgeRow;
            }
        }

        /// <summary>
        /// The book as it stood when the inside last moved (the snapshot columns).
        /// </summary>
        public void CopyBidDepthList(List<JTDepthRow> depth)
        {
            bidSnapshotBook = new List<JTDepthRow>(depth);
            ApplySnapshot(true);
            repaintPending = true;
        }

        public void CopyAskDepthList(List<JTDepthRow> depth)
        {
            askSnapshotBook = new List<JTDepthRow>(depth);
            ApplySnapshot(false);
            repaintPending = true;
        }

        private void ApplySnapshot(bool isBid)
        {
            int[] snapshot = isBid ? bidSnapshot : askSnapshot;
            List<JTDepthRow> book = isBid ? bidSnapshotBook : askSnapshotBook;

            Array.Clear(snapshot, 0, numberOfRows);
            for (int i = 0; i < book.Count && i < data.SnapshotDepth; i++)
            {
                int row = RowOf(book[i].Price);
                if (IsRow(row) && book[i].Price > 0)
                    snapshot[row] = book[i].Volume;
            }
        }

        /// <summary>
        /// The size at the inside when it last moved.
        /// </summary>
        public void UpdateInsideSnapshot(bool isBid, int volume)
        {
            if (isBid)
                insideBidSnapshot = volume;
            else
                insideAskSnapshot = volume;
            repaintPending = true;
        }

        /// <summary>
        /// The inside snapshot style decides what a snapshot cell shows: "Delta" (true) the change
        /// of the size since the snapshot, "Original" (false) the size of the snapshot.
        /// </summary>
        public bool InsideSnapshotStyle
        {
            get { return jtPersistence.InsideSnapshotStyle; }
            set
            {
                jtPersistence.InsideSnapshotStyle = value;
                repaintPending = true;
                Invalidate();
            }
        }

        /// <summary>
        /// Snapshot values smaller than this (in size) are not shown.
        /// </summary>
        public int SnapShotFilter
        {
            get { return jtPersistence.SnapshotFilter; }
            set
            {
                jtPersistence.SnapshotFilter = value;
                repaintPending = true;
                Invalidate();
            }
        }

        private bool IsSnapshotRow(bool isBid, int row)
        {
            if (!IsRow(row))
                return false;
            if (row == RowOf(isBid ? latestInsideBidPrice : latestInsideAskPrice))
                return true;
            return (isBid ? bidSnapshot[row] : askSnapshot[row]) != 0;
        }

        private long SnapshotValue(bool isBid, int row)
        {
            bool inside = row == RowOf(isBid ? latestInsideBidPrice : latestInsideAskPrice);
            long snapshot = inside ? (isBid ? insideBidSnapshot : insideAskSnapshot) : (isBid ? bidSnapshot[row] : askSnapshot[row]);
            if (!InsideSnapshotStyle)
                return snapshot;
            return (isBid ? bidDepth[row] : askDepth[row]) - snapshot;
        }
        #endregion

        #region Trades
        /// <summary>
        /// A print at the bid: the current and total trades at the bid and the volume profile at
        /// the price grow by the size. Returns the current trades at the price.
        /// </summary>
        public long UpdateBidCurrentTrades(double price, long volume)
        {
            int row = RowOf(CleanUpPrice(price));
            if (!IsRow(row))
                return 0;
            bidCurrent[row] += volume;
            bidTotal[row] += volume;
            volumeProfile[row] += volume;
            lastBidPrintRow = row;
            repaintPending = true;
            return bidCurrent[row];
        }

        public long UpdateAskCurrentTrades(double price, long volume)
        {
            int row = RowOf(CleanUpPrice(price));
            if (!IsRow(row))
                return 0;
            askCurrent[row] += volume;
            askTotal[row] += volume;
            volumeProfile[row] += volume;
            lastAskPrintRow = row;
            repaintPending = true;
            return askCurrent[row];
        }

        /// <summary>
        /// The level-one bid (or ask) moved to price. The level left is stamped with the time; a
        /// level coming back as the inside keeps its current trades if it left no longer than
        /// ClearLevelInterval ago, otherwise they start again from 0.
        /// </summary>
        public void CurrentTradeClearProcess(bool bidSide, double price)
        {
            price = CleanUpPrice(price);
            double previous = bidSide ? latestL1InsideBidPrice : latestL1InsideAskPrice;
            if (previous == price)
                return;
            if (bidSide)
                latestL1InsideBidPrice = price;
            else
                latestL1InsideAskPrice = price;

            long now = clearLevelTimer.ElapsedMilliseconds;
            long[] leftAt = bidSide ? bidLevelLeftAt : askLevelLeftAt;
            long[] current = bidSide ? bidCurrent : askCurrent;

            int oldRow = previous != 0 ? RowOf(previous) : -1;
            if (IsRow(oldRow))
                leftAt[oldRow] = now;

            int row = RowOf(price);
            if (IsRow(row))
            {
                if (leftAt[row] != 0 && now - leftAt[row] > data.ClearLevelInterval)
                    current[row] = 0;
                leftAt[row] = 0;
            }
            repaintPending = true;
        }

        public long TotalTradesAtBid
        {
            get { return totalTradesAtBid; }
            set { totalTradesAtBid = value; }
        }

        public long TotalTradesAtAsk
        {
            get { return totalTradesAtAsk; }
            set { totalTradesAtAsk = value; }
        }

        /// <summary>
        /// Session totals from the platform's history: a bid total when isBid, else the volume
        /// profile at the price. The value replaces what the live prints collected, because the
        /// history already holds them.
        /// </summary>
        public void ChangeBidTotals(bool isBid, double price, long volume)
        {
            int row = RowOf(CleanUpPrice(price));
            if (!IsRow(row))
                return;
            if (isBid)
                bidTotal[row] = volume;
            else
                volumeProfile[row] = volume;
            repaintPending = true;
        }

        /// <summary>
        /// A new bar: the bid and ask totals start again when ResetBidAskProfilesOnNewBar is set.
        /// </summary>
        public void ClearBidAskTotals()
        {
            if (!data.ResetBidAskProfilesOnNewBar)
                return;
            Array.Clear(bidTotal, 0, numberOfRows);
            Array.Clear(askTotal, 0, numberOfRows);
            totalsJustCleared = true;
            repaintPending = true;
        }

        private bool totalsJustCleared;

        /// <summary>
        /// After the totals were cleared for a new bar, the bar's last print goes back into them.
        /// </summary>
        public void RestoreLastTrade(bool atBid, long volume, double price)
        {
            if (!totalsJustCleared)
                return;
            totalsJustCleared = false;
            int row = RowOf(price);
            if (!IsRow(row) || price <= 0)
                return;
            if (atBid)
                bidTotal[row] += volume;
            else
                askTotal[row] += volume;
            repaintPending = true;
        }

        /// <summary>
        /// After the ladder was reset for a new session, the last price and print are shown again.
        /// </summary>
        public void RestoreLastTradeDetails(bool atBid, long volume, double price)
        {
            if (price <= 0)
                return;
            ChangePrice(price);
            if (atBid)
                lastBidPrintRow = RowOf(price);
            else
                lastAskPrintRow = RowOf(price);
            repaintPending = true;
        }

        /// <summary>
        /// all true clears the bid and ask totals as well as the current trades, false only the
        /// current trades.
        /// </summary>
        public void ClearTotalColumns(bool all)
        {
            Array.Clear(bidCurrent, 0, numberOfRows);
            Array.Clear(askCurrent, 0, numberOfRows);
            lastBidPrintRow = -1;
            lastAskPrintRow = -1;
            if (all)
            {
                Array.Clear(bidTotal, 0, numberOfRows);
                Array.Clear(askTotal, 0, numberOfRows);
            }
            if (data.ResetSMClearCurrentTrades && strengthMeter != null)
                strengthMeter.ResetTradeStrength();
            CalculateVolumeVisuals();
            Invalidate();
        }

        /// <summary>
        /// Clears the current trades above (up) or below the last traded price.
        /// </summary>
        public void ClearTempTotals(bool up)
        {
            ClearSide(up, bidCurrent);
            ClearSide(up, askCurrent);
            if (data.ResetSMClearCurrentTrades && strengthMeter != null)
                strengthMeter.ResetTradeStrength();
            CalculateVolumeVisuals();
            Invalidate();
        }

        /// <summary>
        /// Clears the bid and ask totals above (up) or below the last traded price.
        /// </summary>
        public void ClearTotalTradesUpDown(bool up)
        {
            ClearSide(up, bidTotal);
            ClearSide(up, askTotal);
            CalculateVolumeVisuals();
            Invalidate();
        }

        private void ClearSide(bool up, long[] values)
        {
            int row = lastPriceRow >= 0 ? lastPriceRow : CenterRow;
            if (up)
                Array.Clear(values, 0, Math.Min(row, numberOfRows));
            else if (row + 1 < numberOfRows)
                Array.Clear(values, row + 1, numberOfRows - row - 1);
        }

        public void ClearVolumeProfile()
        {
            Array.Clear(volumeProfile, 0, numberOfRows);
            CalculateVolumeVisuals();
            Invalidate();
        }
        #endregion

        #region Visuals
        public int PointOfControlRow
        {
            get { return pointOfControlRow; }
        }

        public int VWAPRow
        {
            get { return vwapRow; }
        }

        public int ValueAreaHighRow
        {
            get { return valueAreaHighRow; }
        }

        public int ValueAreaLowRow
        {
            get { return valueAreaLowRow; }
        }

        /// <summary>
        /// Works out the histogram scales, the point of control (the row with the most volume),
        /// the VWAP row and the value area: starting at the point of control, the side with more
        /// volume in its next row is added until 70% of the session volume is inside.
        /// Example: volume 10, 40, 30 on three rows gives the point of control on the middle row;
        /// it holds 50% of 80, so the next row added is the one with 30, and the area is complete.
        /// </summary>
        public void CalculateVolumeVisuals()
        {
            maxVolume = maxBidTotal = maxAskTotal = maxBidCurrent = maxAskCurrent = 0;
            pointOfControlRow = -1;
            long sessionVolume = 0;
            decimal priceVolume = 0;

            for (int r = 0; r < numberOfRows; r++)
            {
                if (volumeProfile[r] > maxVolume)
                {
                    maxVolume = volumeProfile[r];
                    pointOfControlRow = r;
                }
                maxBidTotal = Math.Max(maxBidTotal, bidTotal[r]);
                maxAskTotal = Math.Max(maxAskTotal, askTotal[r]);
                maxBidCurrent = Math.Max(maxBidCurrent, bidCurrent[r]);
                maxAskCurrent = Math.Max(maxAskCurrent, askCurrent[r]);
                sessionVolume += volumeProfile[r];
                priceVolume += (decimal)PriceOfRow(r) * volumeProfile[r];
            }

            vwapRow = sessionVolume > 0 ? RowOf(CleanUpPrice((double)(priceVolume / sessionVolume))) : -1;

            valueAreaHighRow = valueAreaLowRow = pointOfControlRow;
            if (pointOfControlRow >= 0)
            {
                long inside = volumeProfile[pointOfControlRow];
                long target = (long)Math.Ceiling(sessionVolume * 0.7);
                int high = pointOfControlRow, low = pointOfControlRow;
                while (inside < target && (high > 0 || low < numberOfRows - 1))
                {
                    long above = high > 0 ? volumeProfile[high - 1] : -1;
                    long below = low < numberOfRows - 1 ? volumeProfile[low + 1] : -1;
                    if (above >= below)
                        inside += volumeProfile[--high];
                    else
                        inside += volumeProfile[++low];
                }
                // the cells count the area from ValueAreaLowRow down to ValueAreaHighRow (rows
                // are numbered from the top, so the low row is the highest price)
                valueAreaLowRow = high;
                valueAreaHighRow = low;
            }
            repaintPending = true;
        }

        /// <summary>
        /// The order book overview behind the prices: the depth of each side (snapshot histogram)
        /// and the size added or pulled since the last snapshot (orders histogram), each as a part
        /// of RelativeHistogramScalingVolume, or of the largest size shown when that is 0.
        /// </summary>
        public void CalculateOrderBookHistograms(bool update)
        {
            Array.Clear(bidDepthRatio, 0, numberOfRows);
            Array.Clear(askDepthRatio, 0, numberOfRows);
            Array.Clear(addOrdersRatio, 0, numberOfRows);
            Array.Clear(pullOrdersRatio, 0, numberOfRows);

            if (data.OrderOverviewSnapshotHistogram || data.OrderOverviewOrdersHistogram)
            {
                float scale = data.RelativeHistogramScalingVolume > 0 ? data.RelativeHistogramScalingVolume : Math.Max(bidDepthMax, askDepthMax);
                if (scale > 0)
                {
                    for (int r = 0; r < numberOfRows; r++)
                    {
                        if (data.OrderOverviewSnapshotHistogram)
                        {
                            bidDepthRatio[r] = Math.Min(1f, bidDepth[r] / scale);
                            askDepthRatio[r] = Math.Min(1f, askDepth[r] / scale);
                        }
                        if (data.OrderOverviewOrdersHistogram && (bidSnapshot[r] != 0 || askSnapshot[r] != 0))
                        {
                            int change = (bidDepth[r] + askDepth[r]) - (bidSnapshot[r] + askSnapshot[r]);
                            if (change > 0)
                                addOrdersRatio[r] = Math.Min(1f, change / scale);
                            else
                                pullOrdersRatio[r] = Math.Min(1f, -change / scale);
                        }
                    }
                }
            }
            if (update)
                repaintPending = true;
        }

        /// <summary>
        /// Applies the large-size highlight of a depth side again after its settings changed.
        /// </summary>
        public void resetLargeQtyHighlight(bool fromBid)
        {
            repaintPending = true;
            Invalidate();
        }
        #endregion

        #region Strength
        public long BidLevelOrders
        {
            get { return bidLevelOrders; }
            set { bidLevelOrders = value; }
        }

        public long AskLevelOrders
        {
            get { return askLevelOrders; }
            set { askLevelOrders = value; }
        }

        public long BidSnapshotTotals
        {
            get { return bidSnapshotTotals; }
            set { bidSnapshotTotals = value; }
        }

        public long AskSnapshotTotals
        {
            get { return askSnapshotTotals; }
            set { askSnapshotTotals = value; }
        }

        public JTStrengthMeter StrengthMeter
        {
            get { return strengthMeter; }
            set { strengthMeter = value; }
        }

        public void CalculateTradeStrength()
        {
            if (strengthMeter != null)
                strengthMeter.CalculateTradeStrength();
        }

        /// <summary>
        /// Level strength: the sizes of the first BidAskMeterLevels levels of each side.
        /// </summary>
        public void CalculateLevelsStrength()
        {
            bidLevelOrders = SumLevels(bidBook, data.BidAskMeterLevels);
            askLevelOrders = SumLevels(askBook, data.BidAskMeterLevels);
            if (strengthMeter != null)
                strengthMeter.CalculateLevelStrength();
        }

        /// <summary>
        /// Snapshot strength: the snapshot sizes of the first SnapshotMeterLevels levels.
        /// </summary>
        public void CalculateSnapshotStrength()
        {
            bidSnapshotTotals = SumLevels(bidSnapshotBook, data.SnapshotMeterLevels);
            askSnapshotTotals = SumLevels(askSnapshotBook, data.SnapshotMeterLevels);
            if (strengthMeter != null)
                strengthMeter.CalculateSnapshotStrength();
        }

        private static long SumLevels(List<JTDepthRow> book, int levels)
        {
            long sum = 0;
            for (int i = 0; i < book.Count && i < levels; i++)
                sum += book[i].Volume;
            return sum;
        }

        public void ChangeMeterState()
        {
            if (strengthMeter != null)
            {
                strengthMeter.ChangeMeterState();
                strengthMeter.MyRefresh();
            }
        }
        #endregion

        #region Row rendering
        private static string Qty(long value)
        {
            return value != 0 ? value.ToString() : "";
        }

        private static float Ratio(long value, long max)
        {
            return max > 0 ? (float)value / max : 0f;
        }

        /// <summary>
        /// Writes one row's values and colours into its cells just before they are drawn.
        /// </summary>
        private void RenderRow(int r)
        {
            JTCell cell;
            int insideBidRow = latestInsideBidPrice != 0 ? RowOf(latestInsideBidPrice) : -1;
            int insideAskRow = latestInsideAskPrice != 0 ? RowOf(latestInsideAskPrice) : -1;
            int l1BidRow = latestL1InsideBidPrice != 0 ? RowOf(latestL1InsideBidPrice) : insideBidRow;
            int l1AskRow = latestL1InsideAskPrice != 0 ? RowOf(latestL1InsideAskPrice) : insideAskRow;

            // alert
            cell = cells[r, (int)Column.Alert];
            string alert;
            cell.Contents = data.AlertDictionary.TryGetValue(PriceOfRow(r), out alert) ? alert : "";
            cell.ForeColor = data.AlertFore.GetColor();
            cell.BackColor = firedAlerts.Contains(PriceOfRow(r)) ? data.AlertHighlight.GetColor() : data.AlertBack.GetColor();

            // price, with the order book overview
            cell = cells[r, (int)Column.OrderOverview];
            cell.Contents = FormatPrice(PriceOfRow(r));
            if (r == lastPriceRow)
            {
                cell.ForeColor = data.LastTradedPriceFore.GetColor();
                cell.BackColor = data.LastTradedPriceBack.GetColor();
            }
            else if (volumeProfile[r] > 0)
            {
                cell.ForeColor = data.TradedPriceFore.GetColor();
                cell.BackColor = data.TradedPriceBack.GetColor();
            }
            else
            {
                cell.ForeColor = data.NonTradedPriceFore.GetColor();
                cell.BackColor = data.NonTradedPriceBack.GetColor();
            }
            cell.BidDepthHistogramColor = WithAlpha(data.BidAlpha, data.BidOrderHistogram.GetColor());
            cell.AskDepthHistogramColor = WithAlpha(data.AskAlpha, data.AskOrderHistogram.GetColor());
            cell.AddOrdersHistogramColor = WithAlpha(data.AddAlpha, data.AddOrderHistogram.GetColor());
            cell.PullOrdersHistogramColor = WithAlpha(data.PullAlpha, data.PullOrderHistogram.GetColor());
            cell.BidDepthHistogramRatio = bidDepthRatio[r];
            cell.AskDepthHistogramRatio = askDepthRatio[r];
            cell.AddOrdersHistogramRatio = addOrdersRatio[r];
            cell.PullOrdersHistogramRatio = pullOrdersRatio[r];

            // own orders
            RenderOrderCell(r);

            // totals (the bid and ask profiles)
            cell = cells[r, (int)Column.BidTotalHistogram];
            cell.Contents = Qty(bidTotal[r]);
            cell.ForeColor = data.BidTotalFore.GetColor();
            cell.BackColor = r == lastBidPrintRow ? data.BidTotalHighlight.GetColor() : data.BidTotalBack.GetColor();
            cell.HistogramRatio = Ratio(bidTotal[r], maxBidTotal);

            cell = cells[r, (int)Column.AskTotalHistogram];
            cell.Contents = Qty(askTotal[r]);
            cell.ForeColor = data.AskTotalFore.GetColor();
            cell.BackColor = r == lastAskPrintRow ? data.AskTotalHighlight.GetColor() : data.AskTotalBack.GetColor();
            cell.HistogramRatio = Ratio(askTotal[r], maxAskTotal);

            // snapshots
            RenderSnapshotCell(cells[r, (int)Column.BidSnapshot], true, r, insideBidRow);
            RenderSnapshotCell(cells[r, (int)Column.AskSnapshot], false, r, insideAskRow);

            // current trades
            cell = cells[r, (int)Column.BidCurrentHistogram];
            cell.Contents = Qty(bidCurrent[r]);
            cell.ForeColor = data.BidCurrentFore.GetColor();
            if (r == lastBidPrintRow)
                cell.BackColor = data.BidCurrentHighlight.GetColor();
            else if (r == l1BidRow)
                cell.BackColor = data.BidCurrentInsideBack.GetColor();
            else
                cell.BackColor = data.BidCurrentBack.GetColor();
            cell.HistogramRatio = Ratio(bidCurrent[r], maxBidCurrent);

            cell = cells[r, (int)Column.AskCurrentHistogram];
            cell.Contents = Qty(askCurrent[r]);
            cell.ForeColor = data.AskCurrentFore.GetColor();
            if (r == lastAskPrintRow)
                cell.BackColor = data.AskCurrentHighlight.GetColor();
            else if (r == l1AskRow)
                cell.BackColor = data.AskCurrentInsideBack.GetColor();
            else
                cell.BackColor = data.AskCurrentBack.GetColor();
            cell.HistogramRatio = Ratio(askCurrent[r], maxAskCurrent);

            // depth
            RenderDepthCell(cells[r, (int)Column.BidDepthHistogram], true, r);
            RenderDepthCell(cells[r, (int)Column.AskDepthHistogram], false, r);

            // volume profile
            cell = cells[r, (int)Column.VolumeHistogram];
            cell.Contents = Qty(volumeProfile[r]);
            cell.ForeColor = data.VolProfileFore.GetColor();
            cell.BackColor = r == lastPriceRow ? data.VolProfileHighlight.GetColor() : data.VolProfileBack.GetColor();
            cell.HistogramColor = data.Histogram.GetColor();
            cell.PointOfControlColor = data.PointOfControlColor.GetColor();
            cell.ValueAreaColor = data.ValueAreaColor.GetColor();
            cell.VwapColor = data.VWAPColor.GetColor();
            cell.HistogramRatio = Ratio(volumeProfile[r], maxVolume);
        }

        private void RenderSnapshotCell(JTCell cell, bool isBid, int r, int insideRow)
        {
            cell.Contents = "";
            if (IsSnapshotRow(isBid, r))
            {
                long value = SnapshotValue(isBid, r);
                if (Math.Abs(value) >= SnapShotFilter)
                    cell.Contents = Qty(value);
            }
            cell.ForeColor = isBid ? data.BidSnapshotFore.GetColor() : data.AskSnapshotFore.GetColor();
            if (r == insideRow)
                cell.BackColor = isBid ? data.BidSnapshotInsideBack.GetColor() : data.AskSnapshotInsideBack.GetColor();
            else
                cell.BackColor = isBid ? data.BidSnapshotBack.GetColor() : data.AskSnapshotBack.GetColor();
        }

        /// <summary>
        /// A row in the book shows its size (large sizes highlighted while the histogram is off);
        /// the row past the last level shows the side's total in the total colour; with
        /// ShowDepthHistory the rows beyond keep the last size seen there.
        /// </summary>
        private void RenderDepthCell(JTCell cell, bool isBid, int r)
        {
            int[] depth = isBid ? bidDepth : askDepth;
            int[] last = isBid ? bidDepthLast : askDepthLast;
            int edgeRow = isBid ? lowestBidDepthRow : highestAskDepthRow;
            int totalRow = edgeRow < 0 ? -1 : (isBid ? edgeRow + 1 : edgeRow - 1);
            bool histogram = isBid ? data.BidDepthHistogram : data.AskDepthHistogram;
            bool highlightLarge = isBid ? data.HighlightLargeBids : data.HighlightLargsAsks;
            int largeSize = isBid ? data.LargeBidSize : data.LargeAskSize;
            Color back = isBid ? data.BidDepthBack.GetColor() : data.AskDepthBack.GetColor();

            cell.ForeColor = isBid ? data.BidDepthFore.GetColor() : data.AskDepthFore.GetColor();
            cell.HistogramRatio = 0f;

            if (depth[r] > 0)
            {
                cell.Contents = depth[r].ToString();
                if (histogram)
                    cell.HistogramRatio = Ratio(depth[r], isBid ? bidDepthMax : askDepthMax);
                else if (highlightLarge && depth[r] >= largeSize)
                    back = isBid ? data.BidDepthHighlight.GetColor() : data.AskDepthHighlight.GetColor();
            }
            else if (r == totalRow)
            {
                cell.Contents = SumLevels(isBid ? bidBook : askBook, data.MarketDepth).ToString();
                cell.ForeColor = isBid ? data.BidDepthTotalFore.GetColor() : data.AskDepthTotalFore.GetColor();
            }
            else if (data.ShowDepthHistory && edgeRow >= 0 && (isBid ? r > totalRow : r < totalRow))
                cell.Contents = Qty(last[r]);
            else
                cell.Contents = "";

            cell.BackColor = back;
        }
        #endregion
    }
}
