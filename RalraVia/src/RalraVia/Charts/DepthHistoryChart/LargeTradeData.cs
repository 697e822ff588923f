using System;

namespace RalraVia.Charts.DepthHistoryChart
    {
    /// <summary>
    /// DataObjectature für die Value des Events
    /// Wird im Chart erzeugt, und im Screener ereignet
    /// genutzt zum Übergeben von alle erforderlialen Informationen
    /// </summary>
    public class LargeTradeData : EventArgs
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
        /// Trades OtherWay
        /// </summary>
        public int OtherSideTrade { get; set; }

        /// <summary>
        /// OtherSide Avg Price
        /// </summary>
        public decimal OtherPriceAvg { get; set; }

        /// <summary>
        /// Instance Id
        /// </summary>
        public int InstanceId { get; set; }

        /// <summary>
        /// Ask or Bid
        /// </summary>
        public bool IsBid { get; set; }
        /// <summary>
        /// Zeit des LargeTrades wann er auftrat
        /// </summary>
        public DateTime LargeTradeTime { get; set; }
        }
    }
