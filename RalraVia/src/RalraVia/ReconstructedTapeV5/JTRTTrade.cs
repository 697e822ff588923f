using System.Drawing;

namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// One tape line, or one 1-second slot of a turn power meter. A struct, because the meters
    /// write the fields of their array slots in place and a new array must hold empty slots
    /// (TradeTime 0), and the consolidator reuses one value for every line it adds.
    /// </summary>
    public struct JTRTTrade
    {
        public string TradeText;
        /// <summary>
        /// Running-stopwatch milliseconds when the line was added; display expiry and the meters
        /// compare against the same clock.
        /// </summary>
        public long TradeTime;
        public Color ForColor;
        public Color BackColor;
        public long Volume;
    }
}
