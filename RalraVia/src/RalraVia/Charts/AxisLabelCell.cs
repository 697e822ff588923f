#define SELECT_FINALTRADE
#define TRACE_DATA
#define TRACE_LEVEL_ONE
using System;
using System.Drawing;
using System.Windows.Forms;


using Point = System.Drawing.Point;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;


namespace RalraVia.Charts
{
	/// <summary>
	/// Axis label cell: draws only background when Content is null or empty, otherwise background,
	/// axis line and text.
	/// </summary>
	public class AxisLabelCell: JTDrawAbleCell
	{
		public int NuberOfColumnsInScale;


		/// <summary>
		/// Ctor mit Koordinaten
		/// </summary>
		/// <param name="xStart"></param>
		/// <param name="yStart"></param>
		/// <param name="xEnd"></param>
		/// <param name="yEnd"></param>
		public AxisLabelCell(float xStart, float yStart, float xEnd, float yEnd)
			: base(xStart, yStart, xEnd, yEnd)
			{
			}

		/// <summary>
		/// Text der Beschriftung
		/// </summary>
		public string Content { get; set; }

		#region Public Properties
		/// <summary>
		/// Font für die Beschriftung
		/// </summary>
		public Font TickFont { get; set; }

		/// <summary>
		/// Axis Pen
		/// </summary>
		public Pen AxisPen { get; set; }


		public PointF LineStartPoint { get; set; }
		public PointF LineEndPoint { get; set; }


		/// <summary>
		/// Axis line brush
		/// </summary>
		public SolidBrush AxisLineBrush { get; set; }


		public DateTime? DateTime { get; set; }

		/// <summary>
		/// Background
		/// </summary>
		public SolidBrush BackgroundBrush { get; set; }


		/// <summary>
		/// Column on the RectangleScaleChart
		/// </summary>
		public int ColumnOnChart { get; set; }
		#endregion

		/// <summary>
		/// Zeichnet die Zelle
		/// </summary>
		/// <param name="g">Grapchis</param>
		public override void Draw(Graphics g)
			{
			// An empty label still fills the background so stale pixels from a previous draw are
			// covered.
			if (string.IsNullOrEmpty(Content))
				{
				g.FillRectangle(BackgroundBrush, DrawArea);
				}
			else
				{
				g.FillRectangle(BackgroundBrush, DrawArea);     // Background Color

				// Line points are set separately from DrawArea, so they must be assigned before
				// Draw or the line falls outside the cell.
				g.DrawLine(AxisPen, LineStartPoint, LineEndPoint);

				// Text is anchored at the top-left corner of the cell with no clipping, so long
				// labels can spill into the next cell.
				g.DrawString(Content, TickFont, AxisLineBrush, this.DrawArea.X, this.DrawArea.Y);
				}
			}
		}


	}
