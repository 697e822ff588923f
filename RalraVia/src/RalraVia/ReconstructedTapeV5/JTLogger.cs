/*
 * Appends timestamped lines to a per-day log file in a folder under the user's Personal folder. A
 * static lock serializes writers within the process. Each Log call resolves the folder, creates
 * the directory and file if they are missing, then appends one line.
 */
using System;
using System.IO;

namespace RalraVia.ReconstructedTapeV5
{
    public static class JTLogger
    {
        private static readonly object lockObj = new object();
        private static string personalFolderPath = null;

        // consts or readonly strings
        static readonly string fileDirectory = "\\Northwind Labs\\";
        static readonly string logFileName = "JTLogReconTest";

        private static void CreateDirectoryIfDoesntExist()
        {
            // Sets the shared personalFolderPath field, which Log reads to build the file path, so
            // this call must come first.
            personalFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!Directory.Exists(personalFolderPath + fileDirectory))
                Directory.CreateDirectory(personalFolderPath + fileDirectory);
        }

        public static void Log(string errorMsg)
        {
            //lock the Log file
            lock (lockObj)
            {
                CreateDirectoryIfDoesntExist();
                DateTime now = DateTime.Now;
                // The MM_dd suffix has no year, so the same month and day in different years reuse
                // one file.
                string path = personalFolderPath + fileDirectory + logFileName + now.ToString("MM_dd") + ".log";
                if (!File.Exists(path))
                {
                    FileStream fs=File.Create(path); 
                    fs.Close();
                }
                // Only the append is guarded. Failures while writing are swallowed, but failures
                // while creating the directory or file reach the caller.
                try
                {
                    StreamWriter sw = File.AppendText(path);
                    sw.WriteLine(now.ToShortTimeString() + ":- " + errorMsg);
                    sw.Flush();
                    sw.Close();
                }
                catch (Exception exceptionObj)
                {
                    exceptionObj.ToString();
                }
            }
        }

    }
}
