using System.IO;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Declaration order fixes the numeric values, with Error as zero.
    /// </summary>
    public enum LogEntryType { Error, Warning, Info, TradeInfo, ReportInfo, Debug, File }
}
