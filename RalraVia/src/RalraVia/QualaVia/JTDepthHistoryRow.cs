/*
 * A depth row that adds optional inside-bid/ask, side and log text fields, and compares two rows
 * by price, volume and inside-bid/ask value.
 */
#region Using declarations

using System;

#endregion

namespace RalraVia.QualaVia
{
	public class JTDepthHistoryRow : JTDepthRow, IEquatable<JTDepthHistoryRow>
	{
		public JTDepthHistoryRow(double price, long volume) : base(price, volume) { }

		public JTDepthHistoryRow(double price, long volume, int level) : base(price, volume, level) { }

		#region Debugging

		public int? InSideBidAsk { get; set; }
		public bool? IsAskSide { get; set; }
		public string LogText { get; set; }

		#endregion

		#region IEquatable<JTDepthHistoryRow> Members

		/// <summary>
		/// IsAskSide and LogText take no part in equality; two rows whose InSideBidAsk are both
		/// null match when price and volume match.
		/// </summary>
		public bool Equals(JTDepthHistoryRow other) { return Price == other.Price && Volume == other.Volume && InSideBidAsk == other.InSideBidAsk; }

		#endregion
	}
}
