/*
 * Serializable chart data points that carry nullable arrays of price, volume, bid/ask side and
 * trade counts, keyed by an OLE Automation date held as a decimal. They also hold bid and ask
 * volume bounds, a volume mean and standard deviation, and large-trade details. DSDataBreakPoint
 * adds a start time and an optional end time.
 */
#region Using declarations

using System;
using System.Collections.Generic;

#endregion


namespace RalraVia.Charts {

    [Serializable]
    public class DSVolumeDataPoint : DataPoint {
        private List<DepthHistoryChart.LargeTradeData> _LargeTradeDataList;

        public decimal OaDate { get; set; }
        public virtual decimal?[] Price { get; set; }
        public virtual float?[] Volume { get; set; }
        public virtual bool?[] IsBid { get; set; }
        public int?[] BidTradeData { get; set; }
        public int?[] AskTradeData { get; set; }
        /// <summary>
        /// Converts the decimal OaDate to double before calling DateTime.FromOADate. An OaDate
        /// outside the OLE Automation range makes this getter throw ArgumentException.
        /// </summary>
        public DateTime DateTime { get { return DateTime.FromOADate((double)OaDate); } }
        public int? ColumnOnChart { get; set; }

        public int MinBidVolume { get; set; }
        public int MaxBidVolume { get; set; }
        public int MinAskVolume { get; set; }
        public int MaxAskVolume { get; set; }
        public double VolumeSdv { get; set; }
        public double VolumeAvg { get; set; }
        public double? LargeTradePrice { get; set; }
        public int? LargeTradeTrade { get; set; }
        public int? LargeTradeOtherSideTrade { get; set; }
        public int? LargeTradeInstanceId { get; set; }
        public bool IsMarkRemoveLargeTrade { get; set; }
        public bool? LargeTradeIsBid { get; set; }
        public decimal? LargeFinalTradeAvg { get; set; }

        public List<DepthHistoryChart.LargeTradeData> LargeTradeDataList
        {
            get
            {
                // The list is created lazily on first read, so readers never get null. Setting the
                // property to null only resets it: the next read creates a new empty list.
                if (_LargeTradeDataList == null) _LargeTradeDataList = new List<DepthHistoryChart.LargeTradeData>();
                return _LargeTradeDataList;
            }
            set => _LargeTradeDataList = value;
        }


        public int TotalAskTrade { get; set; }
        public int TotalBidTrade { get; set; }

    }

    [Serializable]
    public class DSDataBreakPoint : DSVolumeDataPoint
    {
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
    }
}
