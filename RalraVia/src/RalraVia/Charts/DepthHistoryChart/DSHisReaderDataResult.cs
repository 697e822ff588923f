using System.Linq.Expressions;
using System.Media;


namespace RalraVia.Charts.DepthHistoryChart
{
    /// <summary>
    /// Liefert Tick Daten aus den Rohdaten
    /// </summary>
    public class DSHisReaderDataResult
    {
        /// <summary>
        /// Tick data read from the raw history; nothing here fixes whether the array may be empty.
        /// </summary>
        public DataPoint[] Data { get; set; }
        public DSVolumeDataPoint LastFinalTrade { get; set; }
    }
}
