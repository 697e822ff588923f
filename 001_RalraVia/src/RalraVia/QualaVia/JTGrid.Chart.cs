using System;
using System.Collections.Generic;
using System.Drawing;
using RalraVia.Charts.DepthHistoryChart;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// What the engine and the parameters dialog ask of the depth-history chart window: the live
    /// column (method_16), one history column (method_7), a data break (method_14), a session end
    /// (method_15) and the chart colours (method_8 excluded line, method_9 ask side, method_10
    /// bid side).
    /// </summary>
    public interface IDepthHistoryChart
    {
        void method_16(List<DepthSalesRecord> currentDepth);
        void method_7(List<DepthSalesRecord> history, List<LargeTradeData> largeTrades, DateTime time);
        void method_14(DateTime time);
        void method_15(DateTime time);
        void ChangeBackgroundColor(Color color);
        void ChangeAxisColor(Color color);
        void ChangeTimeLineColor(Color color);
        void method_8(Color color);
        void method_9(Color color);
        void method_10(Color color);
        void SetChartDataBreakColor(Color color);
        void SetChartSessionBreakColor(Color color);
        void Close();
    }

    public partial class JTGrid
    {
        /// <summary>
        /// The open depth-history chart, null while none is open.
        /// </summary>
        public IDepthHistoryChart DepthHsitoryChart { get; set; }

        /// <summary>
        /// Opens the depth-history chart. The chart window is part of the depth-history chart
        /// work; until it is attached here the ladder runs without a chart.
        /// </summary>
        public void method_107()
        {
        }
    }
}
