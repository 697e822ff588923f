using System.IO;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Declaration order fixes the numeric values, with Error as zero. FATAL sits below Error, so
    /// it passes every log level.
    /// </summary>
    public enum LogEntryType { FATAL = -1, Error, Warning, Info, TradeInfo, ReportInfo, Debug, File }
}
