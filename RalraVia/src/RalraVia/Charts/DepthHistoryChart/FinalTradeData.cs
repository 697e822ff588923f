using System;

namespace RalraVia.Charts.DepthHistoryChart
    {
    /// <summary>
    /// Argumente für den FinalTradeEvent
    /// </summary>
    public class FinalTradeData : EventArgs
        {
        /// <summary>
        /// Price
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// Trades
        /// </summary>
        public int Trade { get; set; }

        /// <summary>
        /// Trades Other Way
        /// </summary>
        public int OtherSideTrade { get; set; }

        /// <summary>
        /// OtherSide Avg Price
        /// </summary>
        public decimal OtherPriceAvg { get; set; }

        /// <summary>
        /// InstanceId
        /// </summary>
        public string InstanceId { get; set; }

        /// <summary>
        /// if the box is bid
        /// </summary>
        public bool IsBid { get; set; }

        /// <summary>
        /// Duplicate Status Message
        /// </summary>
        public string DuplicateStatusMsg { get; set; }

        /// <summary>
        /// DuplicationStatus
        /// </summary>
        public string DuplicateStatus { get; set; }

        /// <summary>
        /// Duplicate FinalTradeInstanceId
        /// </summary>
        public string DuplicateInstanceId { get; set; }

        /// <summary>
        /// Last Update bzw. Restart: Time
        /// </summary>
        public int LastUpdateTime { get; set; }
        }
    }
