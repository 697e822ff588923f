/*
 * Plain data holder describing one data file by name, date, line number and symbol, with no
 * behavior of its own.
 */
using System;

namespace RalraVia.Charts.DepthHistoryChart
{
    public class DataFile
    {
        public string FileName { get; set; }
        public DateTime DataDate { get; set; }
        public int LineNumber { get; set; }
        public string Symbol { get; set; }
    }
}
