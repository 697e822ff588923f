using System;
using System.IO;

namespace RalraVia.QualaVia
{
    public static class JTLogger
    {
        private static readonly object log_lock = new object();
        private static String logpath = null;
        /// <summary>
        /// Leading and trailing backslashes let it be joined directly onto the Documents folder
        /// path.
        /// </summary>
        private static String logfolder = @"\Northwind Tools\";
        private static String logfile = "JTLog";

        /// <summary>
        /// Creates the log folder under the user's Documents folder if it isn't there yet.
        /// </summary>
        private static void initdir()
        {
            logpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            if (!Directory.Exists(logpath + logfolder))
                Directory.CreateDirectory(logpath + logfolder);
        }

        /// <summary>
        /// Appends a timestamped line to one log file per day (JTLogMM_dd.log) in the log folder;
        /// a failure to write is swallowed.
        /// </summary>
        public static void Log(String str)
        {
            lock (log_lock)
            {
                try
                {
                    initdir();
                    File.AppendAllText(logpath + logfolder + logfile + DateTime.Now.ToString("MM_dd") + ".log", DateTime.Now.ToShortTimeString() + ":- " + str + Environment.NewLine);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
