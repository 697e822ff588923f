using System.Collections;
using System.Collections.Generic;

namespace RalraVia.SummaryTapeV5
{
    /// <summary>
    /// The rows of the tape, newest first, at most NumRows of them. The newest row is the open one:
    /// Append overwrites it while trades update it in place, and Add commits it and starts a new
    /// newest row from a copy, which the next Append then overwrites.
    /// </summary>
    public class JTCircularList : IEnumerable<JTCTTrade>
    {
        private readonly List<JTCTTrade> rows = new List<JTCTTrade>();
        private int numRows;

        public JTCircularList(int NumRows)
        {
            numRows = NumRows;
        }

        /// <summary>
        /// Changing the row count keeps the newest rows and drops the oldest beyond the new count.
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

        public int Count
        {
            get { return rows.Count; }
        }

        /// <summary>
        /// Writes the open row. An empty list gets its first row.
        /// </summary>
        public void Append(JTCTTrade trade)
        {
            if (rows.Count == 0)
                rows.Add(trade);
            else
                rows[0] = trade;
        }

        /// <summary>
        /// Starts a new open row from the given trade and drops the oldest rows beyond NumRows.
        /// </summary>
        public void Add(JTCTTrade trade)
        {
            rows.Insert(0, trade);
            Trim();
        }

        public JTCTTrade GetLastTrade()
        {
            return rows.Count > 0 ? rows[0] : new JTCTTrade();
        }

        /// <summary>
        /// Character count of the longest row text; the view measures that row to place the delta
        /// column.
        /// </summary>
        public int GetCharacters()
        {
            return Get().Length;
        }

        /// <summary>
        /// Text of the longest row.
        /// </summary>
        public string Get()
        {
            string longest = "";
            foreach (JTCTTrade row in rows)
                if (row.TickText != null && row.TickText.Length > longest.Length)
                    longest = row.TickText;
            return longest;
        }

        public IEnumerator<JTCTTrade> GetEnumerator()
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
