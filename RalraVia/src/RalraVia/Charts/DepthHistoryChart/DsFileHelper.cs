/*
 * Locates per-symbol, per-day depth-history CSV files under the user's Personal folder and
 * converts the HHmmss time strings found in them into DateTime values.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RalraVia.Charts.DepthHistoryChart
{
    public class DsFileHelper
    {
        /// <summary>
        /// The field is public and mutable, and each helper copies it when constructed, so a later
        /// change only affects helpers created afterwards.
        /// </summary>
        public static string DATA_FOLDER = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"RalraVia\DepthHistory");
        private string _dataFolder;

        public DsFileHelper()
        {
            _dataFolder = DATA_FOLDER;
        }

        public string GetDataFileName(DateTime fileDate, string symbol)
        {
            // Names follow symbol_yyyy-MM-dd.csv and use only the date part of fileDate.
            return Path.Combine(_dataFolder, string.Format("{0}_{1}.csv", symbol, fileDate.ToString("yyyy-MM-dd")));
        }

        /// <summary>
        /// Round the time down to a multiple of the span
        /// </summary>
        public DateTime RoundDown(DateTime dt, TimeSpan span)
        {
            // Ticks count from DateTime.MinValue, so spans that divide a day evenly round to clock
            // boundaries: 10:07:45 with a 5-minute span becomes 10:05:00, with the Kind kept.
            long extraTicks = dt.Ticks % span.Ticks;
            return new DateTime(dt.Ticks - extraTicks, dt.Kind);
        }

        /// <summary>
        /// Combine Date and TimeValue  in HHmmss with format HHmmss ex: 100020, 153023, 085555
        /// </summary>
        public DateTime CombineDateAndTime(DateTime date, string timeValue)
        {
            // The date part comes from date and the seconds are whole; hours outside 0-23 or
            // minutes and seconds outside 0-59 make the DateTime constructor throw.
            var value = ParseFormatTimeValue(timeValue);
            DateTime dateTime = new DateTime(date.Year, date.Month, date.Day,value[0], value[1], value[2]);
            return dateTime;
        }

        private int[] ParseFormatTimeValue(string strod)
        {
            if (string.IsNullOrEmpty(strod))
                return new int[3];

            int[] r = new int[3];
            int rCtr = r.Length - 1;

            // Digits are taken in pairs from the right into seconds, minutes and hours, so a time
            // that lost its leading zero still works: 93045 yields 45, 30 and a lone 9. Empty
            // input gives midnight, and more than six digits run past index 0 and throw.
            for (int i = strod.Length - 1, k = 0; i >= 0; --i)
            {
                k++;
                if (k == 2 || i == 0)
                {
                    int val = int.Parse(strod.Substring(i, k));
                    r[rCtr--] = val;
                    k = 0;
                }
            }

            return r;
        }
    }
}
