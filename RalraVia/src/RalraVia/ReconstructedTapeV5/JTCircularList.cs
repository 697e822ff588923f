using System.Collections;
using System.Collections.Generic;

namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// The lines of the tape, newest first, at most NumRows of them. Add puts a line on top and
    /// drops the oldest beyond NumRows; RemoveOldPrints drops lines older than the display
    /// duration.
    /// </summary>
    public class JTCircularList : IEnumerable<JTRTTrade>
    {
        private readonly List<JTRTTrade> rows = new List<JTRTTrade>();
        private int numRows;

        public JTCircularList(int NumRows)
        {
            numRows = NumRows;
        }

        /// <summary>
        /// Changing the row count keeps the newest lines and drops the oldest beyond the new count.
        /// </summary>
        public int NumRows
        {
            get { return numRows; }
            set
            {
                numRows = value;
                Trim();
            }
        }

        public void Add(JTRTTrade trade)
        {
            rows.Insert(0, trade);
            Trim();
        }

        /// <summary>
        /// Drops every line whose TradeTime is below the cutoff. Lines are newest first, so the old
        /// ones are all at the end.
        /// </summary>
        public void RemoveOldPrints(long cutoff)
        {
            int keep = rows.Count;
            while (keep > 0 && rows[keep - 1].TradeTime < cutoff)
                keep--;
            rows.RemoveRange(keep, rows.Count - keep);
        }

        public IEnumerator<JTRTTrade> GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void Trim()
        {
            if (numRows >= 0 && rows.Count > numRows)
                rows.RemoveRange(numRows, rows.Count - numRows);
        }
    }
}
