using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalraVia.Charts;
using RalraVia.Charts.DepthHistoryChart;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// The depth-history chart of one ladder: depth over time as a heat map, one column per
    /// collector interval. The columns left of the time line are read back from the history files
    /// (JTDsHisReader) and then follow the engine's history writes (AddHistoryColumn); the live column right
    /// of the time line follows the current depth (UpdateCurrentDepth). Opened by JTGrid.OpenDepthHistoryChart.
    /// </summary>
    public class JTDepthHistoryChart : Form
    {
        #region Instance Variables
        private JTGrid grid;
        private JTDepthAndSales depthAndSales;
        private DsDataCollector dataCollector;
        private JTDsHisReader hisReader;
        private DepthVolumeChartArea chartArea;
        private ChartControl chartControl;
        // the column the next history column is merged onto, as the reader merges each line
        private DSVolumeDataPoint lastColumn;
        #endregion

        public JTDepthHistoryChart(JTGrid grid, JTDepthAndSales depthAndSales, IJTDataInterface dataInterface, double centerPrice, decimal tick)
        {
            this.grid = grid;
            this.depthAndSales = depthAndSales;
            JTGridData data = grid.Data;

            dataCollector = data.ChartInterval > 0 ? new DsDataCollector(data.ChartInterval) : new DsDataCollector();
            hisReader = new JTDsHisReader(grid.Instrument, dataCollector);
            chartArea = new DepthVolumeChartArea(hisReader, dataCollector);
            if (data.ChartIntervalWidth > 0)
                chartArea.PixelWidthPerColumn = data.ChartIntervalWidth;

            Text = grid.Instrument + " Depth History";
            ClientSize = data.ChartSzie != null && data.ChartSzie.Length >= 2 ? new Size(data.ChartSzie[0], data.ChartSzie[1]) : new Size(800, 500);
            chartControl = new ChartControl();
            chartControl.Instrument = grid.Instrument;
            chartControl.Area = chartArea;
            Controls.Add(chartControl);

            // The price scale starts below the centre price by half the rows that fit; its top
            // follows from the rows on every layout.
            int rows = (int)(ClientSize.Height / chartArea.PixelHeightPerRow);
            decimal minPrice = (decimal)centerPrice - (rows / 2) * tick;
            chartArea.VerticalAxies = new VerticalAxis { MinValue = minPrice, MaxValue = minPrice + rows * tick, MajorTick = tick };
            decimal now = (decimal)DateTime.Now.ToOADate();
            chartArea.HorizontalAxies = new HorizontalAxis { MinValue = now, MaxValue = now + 1, MajorTick = 1m / 86400m, MinorTick = 1m / 86400m };
            DataSeries series = new DataSeries();
            series.CreateDatePoint();
            chartArea.DataSeries = series;

            chartArea.IsShowGridLine = true;
            chartArea.BackgroundColor = data.ChartBackgroundColor.GetColor();
            chartArea.AxisColor = data.ChartAxisColor.GetColor();
            chartArea.GridLineColor = data.ChartGridLineColor.GetColor();
            chartArea.TimeLineColor = data.ChartTimeLineColor.GetColor();
            chartArea.AskSideColor = data.ChartAskColor.GetColor();
            chartArea.BidSideColor = data.ChartBidColor.GetColor();
            chartArea.ExcludedLineColor = data.ExcludedLineColor.GetColor();
            chartArea.DataBreakColor = data.ChartDataBreakColor.GetColor();
            chartArea.SessionBreakColor = data.ChartSessionBreakColor.GetColor();

            chartArea.FormatBoundPrice = dataInterface.FormatBondPrice;
            chartArea.MergeHistoryData = delegate(DSVolumeDataPoint point)
            {
                if (point != null && !(point is DSDataBreakPoint) && !(point is TimeRangeDataPoint))
                    lastColumn = point;
            };
            chartArea.UpdateLastFinalTradeAvg = delegate(DSVolumeDataPoint point)
            {
                depthAndSales.TradeCollector.UpdateCurrentFinalTradeAvg(point.LargeFinalTradeAvg.Value);
            };
            chartArea.GetCurrentLargeTrade = delegate { return depthAndSales.TradeCollector.TriggerCurrentLargeTrade(); };
            chartArea.WriteLog = JTLogger.Log;

            // The live column's trade totals are kept only for an open chart; a new chart starts
            // them over.
            depthAndSales.ClearTradeTotals();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            grid.Data.ChartSzie = new int[] { ClientSize.Width, ClientSize.Height };
            base.OnFormClosed(e);
            chartArea.Dispose();
            hisReader.Dispose();
        }

        #region Data from the engine
        /// <summary>
        /// The live column: the current depth right of the time line.
        /// </summary>
        public void UpdateCurrentDepth(List<DepthSalesRecord> currentDepth)
        {
            chartArea.UpdataCurrentDepthArea(ToDataPoint(currentDepth, null, DateTime.Now, false));
        }

        /// <summary>
        /// One history column, as the engine has just written it, with the large trades of the
        /// interval. Levels the list does not hold keep their size from the column before.
        /// </summary>
        public void AddHistoryColumn(List<DepthSalesRecord> history, List<LargeTradeData> largeTrades, DateTime time)
        {
            DSVolumeDataPoint point = ToDataPoint(history, largeTrades, time, true);
            lastColumn = point;
            AddPoint(point);
        }

        /// <summary>
        /// A data break (the feed stopped or was idle).
        /// </summary>
        public void AddDataBreak(DateTime time)
        {
            AddPoint(new DSDataBreakPoint { StartTime = time, OaDate = (decimal)dataCollector.AdjustNearestTimeInterval(time).ToOADate() });
        }

        /// <summary>
        /// The end of a session.
        /// </summary>
        public void AddSessionEnd(DateTime time)
        {
            AddPoint(new TimeRangeDataPoint { StartTime = time, OaDate = (decimal)dataCollector.AdjustNearestTimeInterval(time).ToOADate() });
        }

        private void AddPoint(DSVolumeDataPoint point)
        {
            point.ColumnOnChart = chartArea.DataSeries.DataPoint.Count;
            chartArea.DataSeries.DataPoint.Add(point);
        }

        /// <summary>
        /// One column from the engine's records, in ascending price as the reader builds them, with
        /// the same volume statistics that colour the levels. A written level with no size left
        /// shows the size it had, as the writer records it.
        /// </summary>
        private DSVolumeDataPoint ToDataPoint(List<DepthSalesRecord> records, List<LargeTradeData> largeTrades, DateTime time, bool merge)
        {
            SortedDictionary<decimal, DepthSalesRecord> levels = new SortedDictionary<decimal, DepthSalesRecord>();
            if (merge && lastColumn != null && lastColumn.Price != null)
            {
                for (int i = 0; i < lastColumn.Price.Length; i++)
                    levels[lastColumn.Price[i].Value] = new DepthSalesRecord { Price = (double)lastColumn.Price[i].Value, Volume = (int)(lastColumn.Volume[i] ?? 0), IsBid = lastColumn.IsBid[i] ?? false, BidNumberOfContract = lastColumn.BidTradeData[i], AskNumberOfContract = lastColumn.AskTradeData[i] };
            }
            foreach (DepthSalesRecord record in records)
                levels[(decimal)record.Price] = new DepthSalesRecord { Price = record.Price, Volume = merge && record.Volume == 0 ? record.PreviousVolume : record.Volume, IsBid = record.IsBid, BidNumberOfContract = record.BidNumberOfContract, AskNumberOfContract = record.AskNumberOfContract };

            DSVolumeDataPoint point = new DSVolumeDataPoint();
            point.OaDate = (decimal)dataCollector.AdjustNearestTimeInterval(time).ToOADate();
            point.Price = levels.Keys.Select(x => (decimal?)x).ToArray();
            List<float?> levelVolumes = levels.Values.Select(x => (float?)x.Volume).ToList();
            List<bool?> isBids = levels.Values.Select(x => (bool?)x.IsBid).ToList();
            point.Volume = levelVolumes.ToArray();
            point.IsBid = isBids.ToArray();
            point.BidTradeData = levels.Values.Select(x => x.BidNumberOfContract).ToArray();
            point.AskTradeData = levels.Values.Select(x => x.AskNumberOfContract).ToArray();
            point.TotalBidTrade = records.Sum(x => x.BidNumberOfContract ?? 0);
            point.TotalAskTrade = records.Sum(x => x.AskNumberOfContract ?? 0);
            List<double> bidVolumes = new List<double>(), askVolumes = new List<double>();
            float maxBid = 0, minBid = int.MaxValue, maxAsk = 0, minAsk = int.MaxValue;
            for (int i = 0; i < levelVolumes.Count; i++)
                JTDsHisReader.GetBarMaxAndMin(levelVolumes, isBids, bidVolumes, askVolumes, ref maxBid, ref minBid, ref maxAsk, ref minAsk, i);
            point.MinBidVolume = (int)minBid;
            point.MaxBidVolume = (int)maxBid;
            point.MinAskVolume = (int)minAsk;
            point.MaxAskVolume = (int)maxAsk;
            List<double> volumes = bidVolumes.Concat(askVolumes).ToList();
            point.VolumeSdv = volumes.CalculateStdDev();
            point.VolumeAvg = volumes.Count > 0 ? volumes.Average() : 0;

            if (largeTrades != null)
            {
                foreach (LargeTradeData trade in largeTrades)
                {
                    point.LargeTradeDataList.Add(new LargeTradeData { Price = trade.Price, Trade = trade.Trade, OtherSideTrade = trade.OtherSideTrade, OtherPriceAvg = trade.OtherPriceAvg, InstanceId = trade.InstanceId, IsBid = trade.IsBid, LargeTradeTime = time });
                    point.LargeTradePrice = trade.Price;
                    point.LargeTradeTrade = trade.Trade;
                    point.LargeTradeOtherSideTrade = trade.OtherSideTrade;
                    point.LargeTradeInstanceId = trade.InstanceId;
                    point.LargeTradeIsBid = trade.IsBid;
                    point.LargeFinalTradeAvg = trade.OtherPriceAvg;
                }
            }
            return point;
        }
        #endregion

        #region Colours from the parameters dialog
        public void ChangeBackgroundColor(Color color)
        {
            chartArea.BackgroundColor = color;
            chartControl.ReInitializeChart();
        }

        public void ChangeAxisColor(Color color)
        {
            chartArea.AxisColor = color;
            chartControl.ReInitializeChart();
        }

        public void ChangeTimeLineColor(Color color)
        {
            chartArea.TimeLineColor = color;
            chartControl.ReInitializeChart();
        }

        /// <summary>
        /// The excluded line colour.
        /// </summary>
        public void SetExcludedLineColor(Color color)
        {
            chartArea.ExcludedLineColor = color;
            chartControl.ReInitializeChart();
        }

        /// <summary>
        /// The ask side colour.
        /// </summary>
        public void SetAskSideColor(Color color)
        {
            chartArea.AskSideColor = color;
            chartControl.ReInitializeChart();
        }

        /// <summary>
        /// The bid side colour.
        /// </summary>
        public void SetBidSideColor(Color color)
        {
            chartArea.BidSideColor = color;
            chartControl.ReInitializeChart();
        }

        public void SetChartDataBreakColor(Color color)
        {
            chartArea.DataBreakColor = color;
            chartControl.ReInitializeChart();
        }

        public void SetChartSessionBreakColor(Color color)
        {
            chartArea.SessionBreakColor = color;
            chartControl.ReInitializeChart();
        }
        #endregion
    }
}
