/*
 * Renders a price-by-time heatmap of order-book volume. Each column is one collection interval and
 * each row one price tick. Each cell takes a bid or ask brush chosen by how far its volume lies
 * from the point's average. CalculateChartRect sizes the grid, loads initial history once and
 * builds cells. DrawVerticalAxis fills ScaleValue and gridLineRects, which the volume drawing
 * passes use to match prices to rows. DrawDataSeries repaints incrementally from FirstDrawIndex
 * after restoring areas queued by PrepareDrawingNewData and RemoveStaleLargeTrades. Scrolling
 * reloads history through hisReader and replaces the whole series.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using RalraVia.Charts.DepthHistoryChart;

namespace RalraVia.Charts
{
    /// <summary>
    /// Overrides ChartArea's layout, axis, series-drawing and new-data hooks to paint the volume
    /// grid, its time line, side-change markers and large-trade boxes.
    /// </summary>
    public class DepthVolumeChartArea : ChartArea
    {   

         /// <summary>
         /// Raised at the end of CalculateChartRect once the grid has columns and a non-empty plot
         /// area, so listeners can redraw against the new cell layout.
         /// </summary>
         public event EventHandler ChartAreaRedraw;
        protected void OnChartAreaRedraw()
        {
            if(ChartAreaRedraw != null)
                ChartAreaRedraw(this,EventArgs.Empty );
        }
        #region Initialize parameters
		/// <summary>
		/// Field setup order matters. colorLevelCount and the shade range must be set before
		/// SetAskSideColorScales and SetBidSideColorScales build the brush arrays. The box-width
		/// and threshold arrays must be allocated before InitializeBoxWidths and
		/// InitializeThresholds fill them.
		/// </summary>
		public DepthVolumeChartArea(JTDsHisReader hisReader, DsDataCollector dataCollector)
        {
			realTimeMargin = 30f;
			// Empty makes the AskSideColor getter fall back to red on first use. bidSideColor is
			// left at its default, which equals Color.Empty, so BidSideColor falls back to blue.
			askSideColor = Color.Empty;
			_ExcludedLineColor = Color.Empty;
			isRealTimeMode = true;
			colorLevelCount = 8;
			minColorShade = -90;
			maxColorShade = 100;
			timeLineRects = new List<RectangleF>();
			clearedTimeLineRects = new List<RectangleF>();
			// Eleven box widths, one per large-trade level 0 to 10; see InitializeBoxWidths.
			largeTradeBoxWidths = new int[11];
			largeTradeBoxSize = 15f;
			// Thirteen deviation thresholds plus a parallel table mapping each threshold index to
			// one of the eight shade brushes; see InitializeThresholds.
			deviationThresholds = new decimal[13];
			thresholdBrushIndexes = new int[13];
			pendingLargeTradePoints = new List<DSVolumeDataPoint>();
            this.dataCollector = dataCollector;
            RequireLoadInitHistoryData = true;
            DateTimeFormat = "MM/dd/yyy HH:mm:ss";
            MinTimeScale = 1;
			// Right-aligned so vertical-axis labels end just left of their tick marks.
			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Far;
			rightAlignFormat = stringFormat;
            SetAskSideColorScales();
			SetBidSideColorScales();
			neutralBrush = new SolidBrush(Color.FromArgb(106, 103, 103));
            PixelWidthPerColumn = 1f;
            PixelHeightPerRow = 25f;
            VerticalScaleLabelFar = 4;
            AxisLabelCellList = new List<AxisLabelCell>();
            this.hisReader = hisReader;
			largeTradeCells = new List<JTDepthVolumeCell>();
			cellsToRedraw = new List<JTDepthVolumeCell>();
			markerCells = new List<JTDepthVolumeCell>();
			gridRectsToRestore = new List<RectangleF>();
			InitializeBoxWidths();
			InitializeThresholds();
			// Built last because it receives this area and the real-time margin; its rows are
			// filled later by BuildRows in CalculateChartRect.
			cellRowManager = new CellRowManager(this, realTimeMargin);
        }
        #endregion

        #region Fields
		/// <summary>
		/// Pixel Y of the top and bottom of the grid, set in DrawVerticalAxis and used for the time
		/// line and the left border.
		/// </summary>
		private float gridTopY;
		private float gridBottomY;
		/// <summary>
		/// Share of the visible columns, in percent, filled with history on the first load; the
		/// remaining columns stay free for live points.
		/// </summary>
		public static readonly int percentOfHisData = 75;
		/// <summary>
		/// Holds one renderer per row for the live depth snapshot drawn to the right of the time
		/// line.
		/// </summary>
		private CellRowManager cellRowManager;
		private Color sessionBreakColor;
		private Color dataBreakColor;
		private Color bidSideColor;
		private Color askSideColor;
		public Color _ExcludedLineColor;
		private SolidBrush neutralBrush;
		/// <summary>
		/// Horizontal grid-line strips collected bottom-up by DrawVerticalAxis. Index 1 serves as
		/// the lower cutoff for drawing markers. The strips are repainted wherever a time line or
		/// large-trade box erased them.
		/// </summary>
		private List<RectangleF> gridLineRects;
        /// <summary>
        /// True while the loaded data does not fill all columns. It adds realTimeMargin to the
        /// layout and keeps the collection-changed handler attached.
        /// </summary>
        private bool isRealTimeMode;
        private int numberOfColumns;
        private int numberOfRows;     
        private DateTime minHScrollTime;

        private RalraVia.Charts.DepthHistoryChart.JTDsHisReader hisReader;
        private readonly RalraVia.Charts.DepthHistoryChart.DsDataCollector dataCollector;

        private string[] columnTimeLabels;
        
        private DSVolumeDataPoint currentDepthPoint;

        /// <summary>
        /// Indexed [column, row]; row 0 is the bottom row and rows grow upward, one
        /// VerticalScaleHeight apart.
        /// </summary>
        private JTDepthVolumeCell[,] cells;

        private bool useBondPriceFormat;
		private StringFormat rightAlignFormat;
		private int colorLevelCount;
        /// <summary>
        /// Earlier time-line positions waiting to be erased on the next DrawDataSeries; entries are
        /// removed in DrawCurrentLineAnnotation after the erase.
        /// </summary>
        private List<RectangleF> timeLineRects;
		/// <summary>
		/// Rectangles erased during the current pass, so DrawCurrentLineAnnotation can redraw the
		/// axis labels they overlapped.
		/// </summary>
		private List<RectangleF> clearedTimeLineRects;
		/// <summary>
		/// Current one-pixel vertical line at the right edge of the newest column; Empty when no
		/// position is known.
		/// </summary>
		private RectangleF timeLineRect;
		/// <summary>
		/// Cells currently showing a large-trade box; their boxes are sized relative to one another
		/// in DrawLargeTradeIndicators.
		/// </summary>
		private List<JTDepthVolumeCell> largeTradeCells;
		/// <summary>
		/// Cells queued by RemoveStaleLargeTrades to be repainted before new points are drawn.
		/// </summary>
		private List<JTDepthVolumeCell> cellsToRedraw;
		/// <summary>
		/// Cells where the bid/ask side switched while drawing; their markers are drawn and the
		/// list emptied in DrawMarkerCells.
		/// </summary>
		private List<JTDepthVolumeCell> markerCells;
		/// <summary>
		/// Grid-line pieces covered by a removed large-trade box, refilled in RestoreClearedAreas.
		/// </summary>
		private List<RectangleF> gridRectsToRestore;
		private int[] largeTradeBoxWidths;
		private float largeTradeBoxSize;
		private decimal[] deviationThresholds;
		private int[] thresholdBrushIndexes;
		/// <summary>
		/// Points queued by UpdateRefreshLargeTrade and redrawn at the start of the next
		/// DrawDataSeries.
		/// </summary>
		private List<DSVolumeDataPoint> pendingLargeTradePoints;
		/// <summary>
		/// Pixels kept free at the right edge in real-time mode; CalculateChartRect folds the
		/// leftover width into a wider last column.
		/// </summary>
		private float realTimeMargin;
		/// <summary>
		/// Shade percentages handed to ShadeColor: negative values darken, positive values lighten
		/// toward white.
		/// </summary>
		private int minColorShade;
		private int maxColorShade;
		/// <summary>
		/// previousMarker chains markers built while drawing data columns; latestMarker chains
		/// markers for the live depth snapshot.
		/// </summary>
		private LargeTradeMarker previousMarker;
		private LargeTradeMarker latestMarker;

        #endregion

        #region Get/set properties

        /// <summary>
        /// One label per time-axis tick, rebuilt by DrawHorizontalAxis; the drawing passes fill,
        /// change or blank their text.
        /// </summary>
        public List<AxisLabelCell> AxisLabelCellList { get; set; }
        /// <summary>
        /// Formats prices when the major tick selects bond formatting; in that case it must be set
        /// before the vertical axis is drawn.
        /// </summary>
        public Func<double, string> FormatBoundPrice { get; set; }
        public string DateTimeFormat { get; set; }
        public bool IsRealTimeMode
        {
            get
            {
                return isRealTimeMode;
            }
        }
        public decimal MinTimeScale { get; set; }
        /// <summary>
        /// Eight brushes per side: index 0 is the lightest shade and index 7 the darkest, as built
        /// by the Set...ColorScales methods.
        /// </summary>
        public Brush[] AskLevelBrush { get; set; }
        public Brush[] BidLevelBrush { get; set; }        
        public float MajorHorizontalScaleWidth { get; set; }
        public float MinTimeHorizontalScaleWidth { get; set; }
        
        public int? CurrentColumnIndex { get; set; }

        /// <summary>
        /// Index of the first data point repainted by DrawDataSeries. It is set to the last drawn
        /// index after each pass and may be negative after ReInitializeChartArea.
        /// </summary>
        private int FirstDrawIndex { get; set; }

        /// <summary>
        /// When set, caps the last data-point index DrawDataSeries repaints.
        /// </summary>
        private int? DrawToIndex { get; set; }

        public int NumberOfColumns
        {
            get { return numberOfColumns; }
        }
        /// <summary>
        /// Set by ReInitializeChartArea and cleared at the end of each DrawDataSeries.
        /// </summary>
        public bool ResetDataPointColumnIndex { get; set; }

        /// <summary>
        /// The getter falls back to red when unset. The setter rebuilds the ask brush scale and
        /// requests a full redraw only on an actual change.
        /// </summary>
        public Color AskSideColor
        {
            get
            {
                if (askSideColor == Color.Empty)
                    askSideColor = Color.Red;
                return askSideColor;
            }
            set
            {
                if (!askSideColor.Equals(value))
                {
                    askSideColor = value;
                    SetAskSideColorScales();
                    IsRequireRedrawAllDatapoint = true;
                }
            }
        }
        /// <summary>
        /// Same pattern as AskSideColor, falling back to blue.
        /// </summary>
        public Color BidSideColor
        {
            get
            {
				if (bidSideColor == Color.Empty)
					bidSideColor = Color.Blue;
                return bidSideColor;
            }
            set
            {
                if (!bidSideColor.Equals(value))
                {
                    bidSideColor = value;
                    SetBidSideColorScales();
                    IsRequireRedrawAllDatapoint = true;
                }
            }
        }
        /// <summary>
        /// Falls back to black when unset. The setter also builds ExcludedLinePen, so the pen stays
        /// null until a color differing from the stored one is assigned.
        /// </summary>
        public Color ExcludedLineColor
        {
            get
            {
				if (_ExcludedLineColor == Color.Empty)
					_ExcludedLineColor = Color.Black;
                return _ExcludedLineColor;
            }
            set
            {
				if (!_ExcludedLineColor.Equals(value))
				{
					_ExcludedLineColor = value;
					ExcludedLinePen = new Pen(_ExcludedLineColor, 0.5f);
					IsRequireRedrawAllDatapoint = true;
				}
            }
        }

        public Pen ExcludedLinePen { set; get; }

        /// <summary>
        /// A brush is created only when the color changes, so DataBreakBrush stays null until a
        /// color other than the current one is assigned; SessionBreakColor follows the same rule.
        /// </summary>
        public Color DataBreakColor
        {
            set
            {
                if (dataBreakColor != value)
                {
                    dataBreakColor = value;
                    DataBreakBrush = new SolidBrush(dataBreakColor);
                }
            }
            get { return dataBreakColor; }
        }
        public SolidBrush DataBreakBrush{get; private set;}      
        
        public Color SessionBreakColor
        {
            get { return sessionBreakColor; }
            set
            {
                if (sessionBreakColor != value)
                {
                    sessionBreakColor = value;
                    SessionBreakBrush = new SolidBrush(sessionBreakColor);
                }
            }
        }
        public SolidBrush SessionBreakBrush { get; private set; }              
        
        public float CurrentTickWidth { get; set; }
        
        public float PixelWidthPerColumn { get; set; }

        public float PixelHeightPerRow { get; set; }

        /// <summary>
        /// When set, the Y of the bottom row's center line; otherwise the bottom row sits half a
        /// row above the plot bottom.
        /// </summary>
        public double? GridLastRowY { set; get; }

        /// <summary>
        /// Number of price ticks between labels on the vertical axis.
        /// </summary>
        public int VerticalScaleLabelFar { get; set; }
        /// <summary>
        /// When true, CalculateChartRect loads the initial history window once and then clears the
        /// flag.
        /// </summary>
        public bool RequireLoadInitHistoryData { get; set; }

        /// <summary>
        /// Receives the last history point after the initial load.
        /// </summary>
        public Action<DSVolumeDataPoint> MergeHistoryData { get; set; }

        public Action<DSVolumeDataPoint> UpdateLastFinalTradeAvg { get; set; }
        public Func<List<RalraVia.Charts.DepthHistoryChart.LargeTradeData>> GetCurrentLargeTrade { get; set; }

        public Action<string> WriteLog { get; set; }

        internal LargeTradeMarker GetPreviousMarker()
        {
            return previousMarker;
        }

        internal void SetPreviousMarker(LargeTradeMarker marker)
        {
            previousMarker = marker;
        }

        internal LargeTradeMarker GetLatestMarker()
        {
            return latestMarker;
        }

        internal void SetLatestMarker(LargeTradeMarker marker)
        {
            latestMarker = marker;
        }

        /// <summary>
        /// Set by ClearCurrentArea so the next DrawCurrentDepthArea fills every renderer with the
        /// background before drawing.
        /// </summary>
        public bool IsMarkToClear { get; set; }
        #endregion

        #region Other functions

         /// <summary>
         /// Fills widths 5, 7, 9 up to 25 pixels, so level n maps to 5 + 2n.
         /// </summary>
         void InitializeBoxWidths()
        {
            int width = 5;
            for (int i = 0; i < largeTradeBoxWidths.Length; i++)
            {
                largeTradeBoxWidths[i] = width;
                width += 2;
            }
        }

         /// <summary>
         /// Thresholds run from 4 down to -2 in steps of 0.5, so index 8 holds 0. The brush map
         /// sends indexes 0 and 1 to brush 0 and indexes 2 to 6 to brushes 1 to 5. Indexes 7 to 9
         /// (0.5 to -0.5 deviations) go to brush 6, and indexes 10 to 12 to brush 7.
         /// </summary>
         private void InitializeThresholds()
         {
             decimal threshold = 4;
             for (int i = 0; i < deviationThresholds.Length; i++)
             {
                 deviationThresholds[i] = threshold;
                 threshold -= 0.5m;
             }
             thresholdBrushIndexes[0] = 0;
             thresholdBrushIndexes[1] = 0;
             thresholdBrushIndexes[2] = 1;
             thresholdBrushIndexes[3] = 2;
             thresholdBrushIndexes[4] = 3;
             thresholdBrushIndexes[5] = 4;
             thresholdBrushIndexes[6] = 5;
             thresholdBrushIndexes[7] = 6;
             thresholdBrushIndexes[8] = 6;
             thresholdBrushIndexes[9] = 6;
             thresholdBrushIndexes[10] = 7;
             thresholdBrushIndexes[11] = 7;
             thresholdBrushIndexes[12] = 7;
         }
		 /// <summary>
		 /// Builds colorLevelCount shades of BidSideColor from minColorShade upward in integer
		 /// steps, then reverses them so index 0 is the lightest. colorLevelCount must be at least
		 /// 2 for the step division. With 8 levels over -90 to 100 the step is 190 / 7 = 27, giving
		 /// shades -90, -63, -36, -9, 18, 45, 72 and 99.
		 /// </summary>
		 private void SetBidSideColorScales()
		 {
			 Brush[] array = new Brush[colorLevelCount];
			 int step = (maxColorShade - minColorShade) / (colorLevelCount - 1);
			 int shade = minColorShade;
			 for (int i = 0; i < colorLevelCount; i++)
			 {
				 array[i] = new SolidBrush(ShadeColor(BidSideColor, (float)shade));
				 shade += step;
			 }
			 BidLevelBrush = Enumerable.Reverse(array).ToArray();
		 }
         /// <summary>
         /// Same construction as SetBidSideColorScales, using AskSideColor.
         /// </summary>
         private void SetAskSideColorScales()
		 {
             Brush[] array = new Brush[colorLevelCount];
			 int step = (maxColorShade - minColorShade) / (colorLevelCount - 1);
			 int shade = minColorShade;
			 for (int i = 0; i < colorLevelCount; i++)
			 {
                 array[i] = new SolidBrush(ShadeColor(AskSideColor, (float)shade));
				 shade += step;
			 }
             AskLevelBrush = Enumerable.Reverse(array).ToArray();
		 }

         /// <summary>
         /// A negative percent scales each channel toward black. A positive one moves each channel
         /// toward 255 by that share of the remaining distance. Alpha is kept. For pure red (255,
         /// 0, 0), -90 gives (25, 0, 0) and 99 gives (255, 252, 252).
         /// </summary>
         private Color ShadeColor(Color color, float percent)
		 {
			 float red = (float)color.R;
			 float green = (float)color.G;
			 float blue = (float)color.B;
			 float factor = 0.01f;
			 if (percent < 0f)
			 {
				 percent = 1f + percent * factor;
				 red *= percent;
				 green *= percent;
				 blue *= percent;
				 return Color.FromArgb((int)color.A, (int)red, (int)green, (int)blue);
			 }
			 red = (255f - red) * percent * factor + red;
			 green = (255f - green) * percent * factor + green;
			 blue = (255f - blue) * percent * factor + blue;
			 return Color.FromArgb((int)color.A, (int)red, (int)green, (int)blue);
		 }
		 /// <summary>
		 /// Converts the volume into a deviation count d = (volume - average) / deviation, rounded
		 /// to two places. It then walks deviationThresholds from index 8 (zero): toward index 0
		 /// while d exceeds the threshold for above-average volume, otherwise toward index 12 while
		 /// d is below it. The final index is returned through level and mapped to a brush.
		 /// Example: average 100, deviation 20 and volume 150 give d = 2.5, stopping at index 3,
		 /// brush 2; volume 80 gives d = -1, index 10, brush 7.
		 /// </summary>
		 private Brush GetVolumeBrush(bool isBid, decimal deviation, decimal volume, decimal average, ref int level)
		 {
			 int brushIndex = 8;
			 int i = 8;
			 // A zero deviation falls back to the average as the divisor.
			 if (deviation == 0m)
				 deviation = average;
			 decimal d = Math.Round((volume - average) / deviation, 2);
			 if (volume > average)
			 {
				 while (d > deviationThresholds[i])
				 {
					 if (i <= 0)
						 break;
					 i--;
				 }
			 }
			 else
			 {
				 while (d < deviationThresholds[i])
				 {
					 if (i >= deviationThresholds.Length - 1)
						 break;
					 i++;
				 }
			 }
			 level = i;
			 brushIndex = thresholdBrushIndexes[i];
			 // The clamps keep the index inside both the configured level count and the actual
			 // brush array.
			 if (brushIndex < 0)
				 brushIndex = 0;
			 if (brushIndex >= colorLevelCount)
				 brushIndex = colorLevelCount - 1;
			 if (isBid)
			 {
				 if (brushIndex >= BidLevelBrush.Length)
					 brushIndex = BidLevelBrush.Length - 1;
				 return BidLevelBrush[brushIndex];
			 }
			 else
			 {
				 if (brushIndex >= AskLevelBrush.Length)
					 brushIndex = AskLevelBrush.Length - 1;
				 return AskLevelBrush[brushIndex];
			 }
		 }
		 #endregion


		/// <summary>
		/// Any exception from the base drawing is caught and discarded, so a failing paint does not
		/// propagate to the caller.
		/// </summary>
		internal override void Draw(Graphics graphics, Rectangle rectangle)
		{
			try
			{
				base.Draw(graphics, rectangle);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Lays out the grid for the current plot size and rebuilds every cell, which discards all
		/// per-cell state; the queued redraw lists are cleared afterwards for the same reason.
		/// </summary>
		protected override void CalculateChartRect(Graphics graphics, Rectangle rectangle)
		{
			base.CalculateChartRect(graphics, rectangle);
			// Any of these four major-tick values switches vertical-axis labels to the
			// FormatBoundPrice delegate.
			if (VerticalAxies.MajorTick == 0.015625m || VerticalAxies.MajorTick == 0.0078125m || VerticalAxies.MajorTick == 0.625m || VerticalAxies.MajorTick == 0.03125m)
				useBondPriceFormat = true;
			VerticalScaleHeight = PixelHeightPerRow;
			// The top price is the number of rows, fractional rows included, that fit in the plot
			// height times the tick: a 500-pixel plot with 25-pixel rows spans 20 ticks above
			// MinValue.
			VerticalAxies.MaxValue = VerticalAxies.MinValue + (decimal)(float)(this.PlotArea.Height / VerticalScaleHeight) * VerticalAxies.MajorTick;
			MinTimeHorizontalScaleWidth = PixelWidthPerColumn;
			// Horizontal tick lengths are multiplied by 86400, the seconds in a day, before
			// scaling by the per-column width.
			MajorHorizontalScaleWidth = MinTimeHorizontalScaleWidth * (float)HorizontalAxies.MajorTick * 86400f;
			HorizontalScaleWidth = MinTimeHorizontalScaleWidth * (float)HorizontalAxies.MinorTick * 86400f;
			// Example: an 800-pixel plot in real-time mode with 1-pixel columns yields (800 - 30)
			// / 1 = 770 columns. The 30 leftover pixels then make lastColumnWidth positive, adding
			// a 771st column that is 30 pixels wide.
			numberOfColumns = (int)((base.PlotArea.Width - (IsRealTimeMode ? realTimeMargin : 0f)) / MinTimeHorizontalScaleWidth);
			// The row count is rounded to the nearest whole number plus one, so 500 / 25 gives 21
			// rows.
			numberOfRows = (int)Math.Round((double)(this.PlotArea.Height / VerticalScaleHeight)) + 1;
			float lastColumnWidth = this.PlotArea.Width - MinTimeHorizontalScaleWidth * (float)NumberOfColumns;
			if (lastColumnWidth > 0f)
				numberOfColumns++;
			// The initial load places history so it fills 75 percent of the columns and ends at
			// the latest scrollable line. With 771 columns that is 578 history columns. The start
			// line moves back 578 intervals (clamped at 0), and the scroll maximum leaves room for
			// the remaining 193 columns of intervals.
			if (this.RequireLoadInitHistoryData)
			{
                if (this.hisReader.HasHistoryDataFile())
                {
                    try
                    {
                        RalraVia.Charts.DepthHistoryChart.JTDsHisReader reader = this.hisReader;
                        DateTime now = DateTime.Now;
                        int scrollableDataLine = reader.GetScrollableDataLine(now.Date);
                        int historyColumns = percentOfHisData * NumberOfColumns / 100;
                        int firstLine = scrollableDataLine - historyColumns * this.dataCollector.Interval;
                        if (firstLine < 0)
                            firstLine = 0;
                        this.Owner.ChartScrollBar.Maximum = scrollableDataLine + (NumberOfColumns - historyColumns) * dataCollector.Interval;
                        DataPoint[] historyData = this.LoadHistoryData(firstLine, historyColumns);
                        this.Owner.ChartScrollBar.Enabled = true;
                        if (historyData != null)
                            MergeHistoryData((DSVolumeDataPoint)historyData.LastOrDefault());
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                    this.Owner.ChartScrollBar.Enabled = false;
				// Cleared even when the load threw, so a failed load is not retried on the next
				// layout.
				RequireLoadInitHistoryData = false;
			}
            // Replacing the array drops every cell instance, so lists that held old cells are
            // cleared further down.
            this.cells = new JTDepthVolumeCell[NumberOfColumns, numberOfRows];
			int column;
			float halfRowHeight = this.VerticalScaleHeight / 2f;
			float cellX = base.PlotArea.X + 1f;
			// Row 0 is centered on GridLastRowY when set, otherwise half a row above the plot
			// bottom, matching DrawVerticalAxis.
			float firstRowY = this.GridLastRowY.HasValue ? (float)this.GridLastRowY.Value : (base.PlotArea.Y + base.PlotArea.Height - halfRowHeight);
			float cellY = firstRowY;
			this.columnTimeLabels = new string[this.NumberOfColumns];

			for (column = 0; column < this.NumberOfColumns; column++)
			{
				// Column time is the axis minimum plus column × Interval × MinTimeScale, in the
				// axis's units; it only feeds columnTimeLabels.
				decimal columnTime = base.HorizontalAxies.MinValue + this.MinTimeScale * (decimal)this.dataCollector.Interval * (decimal)column;
				cellY = firstRowY;
                this.columnTimeLabels[column] = DateTime.FromOADate((double)columnTime).ToString("HH:mm:ss.ffff");
				float cellWidth = MinTimeHorizontalScaleWidth;
				// Only the last column takes the leftover width computed above.
				if (column == NumberOfColumns - 1 && lastColumnWidth > 0f)
					cellWidth = lastColumnWidth;
				cells[column, 0] = new JTDepthEmptyCell(cellX, cellY + 0.5f, cellWidth, halfRowHeight - 0.5f) { BackgroundBrush = base.BackgroundBrush, ColumnOnChart = column };
				this.cells[column, 0].PlotAreaMaxX = base.PlotArea.X + base.PlotArea.Width;
				this.cells[column, 0].RowNumber = 0;
				cellY -= this.VerticalScaleHeight;
				cells[column, 1] = new JTDepthEmptyCell(cellX, cellY + 0.5f, cellWidth, this.VerticalScaleHeight - 0.5f) { BackgroundBrush = base.BackgroundBrush, ColumnOnChart = column };
				this.cells[column, 1].PlotAreaMaxX = base.PlotArea.X + base.PlotArea.Width;
				this.cells[column, 1].RowNumber = 1;
				cellY -= this.VerticalScaleHeight;
                int row;
				// Rows are stacked upward from two rows above the bottom, each one
				// VerticalScaleHeight higher. Each row is trimmed by 0.5 pixel so grid lines stay
				// visible between rows.
				for (row = 0; row < this.numberOfRows; row++)
				{
					float rowTop = cellY + 0.5f;
                    cells[column, row] = new JTDepthVolumeCell(cellX, rowTop, cellWidth, this.VerticalScaleHeight - 0.5f) { ColumnOnChart = column };
					this.cells[column, row].PlotAreaMaxX = base.PlotArea.X + base.PlotArea.Width;
					this.cells[column, row].RowNumber = row;
					cellY -= this.VerticalScaleHeight;
				}
				cellX += MinTimeHorizontalScaleWidth;
			}
			// The time-line, large-trade, marker and redraw lists referred to the replaced cells,
			// so they are emptied along with the live snapshot.
			this.timeLineRect = RectangleF.Empty;
			this.timeLineRects.Clear();
			this.largeTradeCells.Clear();
			this.cellsToRedraw.Clear();
			this.gridRectsToRestore.Clear();
			this.pendingLargeTradePoints.Clear();
			this.markerCells.Clear();
			this.currentDepthPoint = null;
			AttachScrollHandler();
			// The row manager is built from the first column's cells, one per row, so renderers
			// share the grid's row positions; this loop walks dimension 1, the rows.
			List<JTDepthVolumeCell> list = new List<JTDepthVolumeCell>();
            for (column = 0; column < cells.GetLength(1); column++)
                list.Add(cells[0, column]);
            cellRowManager.BuildRows(list);
			// The redraw event fires only for a usable layout.
			if (NumberOfColumns != 0 && PlotArea != RectangleF.Empty)
				OnChartAreaRedraw();
		}
		/// <summary>
		/// Draws the bid brush scale as a strip of 10 × 25 swatches 100 pixels above the plot
		/// bottom, and the ask scale 50 pixels above it. Each swatch is outlined in white, with the
		/// lightest shade at the left.
		/// </summary>
		private void DrawBidAskSizeColor(Graphics graphics)
		{
			float x = base.PlotArea.X;
            float width = 10f;
            foreach (Brush brush in BidLevelBrush)
			{
				RectangleF rectangleF = new RectangleF(x, base.PlotArea.Y + base.PlotArea.Height - 100.0f, width, 25f);
				graphics.FillRectangle(brush, rectangleF);
				graphics.DrawRectangle(new Pen(Color.White), rectangleF.X, rectangleF.Y, rectangleF.Width, rectangleF.Height);
				x += width;
			}
			x = base.PlotArea.X;
            foreach (Brush brush in AskLevelBrush)
			{
				RectangleF rectangleF2 = new RectangleF(x, base.PlotArea.Y + base.PlotArea.Height - 50.0f, width, 25f);
				graphics.FillRectangle(brush, rectangleF2);
				graphics.DrawRectangle(new Pen(Color.White), rectangleF2.X, rectangleF2.Y, rectangleF2.Width, rectangleF2.Height);
				x += width;
			}
		}
		/// <summary>
		/// Returns the first column whose row-1 cell has an OtherPriceAverage at or beyond the
		/// point's OaDate minus half of MinTimeScale. Cells with no OtherPriceAverage never match,
		/// because the lifted comparison is false. Returns null for a null point or when no column
		/// qualifies.
		/// </summary>
		private int? FindColumnIndex(DSVolumeDataPoint point)
		{
			if (point != null)
			{
				decimal d = MinTimeScale / 2m;
				int? result = null;
				for (int i = 0; i < cells.GetLength(0); i++)
				{
					if (point.OaDate <= cells[i, 1].OtherPriceAverage + d)
					{
						result = new int?(i);
						break;
					}
				}
				return result;
			}
			return null;
		}
        /// <summary>
        /// Incremental paint: points from FirstDrawIndex through the last index are redrawn, and
        /// then FirstDrawIndex becomes that last index. The newest point is therefore repainted
        /// again on the next pass, when it no longer carries the current-point flag.
        /// </summary>
        protected override void DrawDataSeries(Graphics graphics)
		{
			int lastIndex = this.DataSeries.DataPoint.Count - 1;
			if (DrawToIndex.HasValue)
				lastIndex = DrawToIndex.Value;
			// A color change or similar request forces every point to be repainted from index 0.
			if (IsRequireRedrawAllDatapoint)
			{
				FirstDrawIndex = 0;
				IsRequireRedrawAllDatapoint = false;
			}
			clearedTimeLineRects.Clear();
			// Time lines left at earlier positions are wiped with the background and remembered,
			// so DrawCurrentLineAnnotation can restore the labels they covered. This is skipped
			// when FirstDrawIndex is below -1.
			if (FirstDrawIndex >= -1 && timeLineRects.Count > 0)
			{
                foreach (var rect in timeLineRects)
				{
					if (rect != RectangleF.Empty)
					{
						graphics.FillRectangle(BackgroundBrush, rect);
						clearedTimeLineRects.Add(rect);
					}
				}
			}
			// A negative start, set by ReInitializeChartArea when there are fewer points than
			// columns, means draw from the beginning.
			if (FirstDrawIndex < 0)
				FirstDrawIndex = 0;
			// Grid lines and cells damaged since the last pass are restored before new points
			// paint over them.
			RestoreClearedAreas(graphics);
			DrawPendingLargeTrades(graphics);
			int index;
            for (index = FirstDrawIndex; index <= lastIndex; index++)
			{
                if (this.DataSeries.DataPoint[index] != null)
				{
					if (lastIndex == index)
						this.DataSeries.DataPoint[index].IsCurrentDataPoint = true;
                    DSVolumeDataPoint volumePoint = (DSVolumeDataPoint)this.DataSeries.DataPoint[index];
					int length = this.cells.GetLength(0);
					// Labels whose tick line sits on the point's column take the point's own time.
					for (int i = 0; i < this.AxisLabelCellList.Count; i++)
					{
						if (volumePoint.ColumnOnChart.Value < length)
						{
							JTDepthVolumeCell cell = this.cells[volumePoint.ColumnOnChart.Value, 1];
							if (AxisLabelCellList[i].LineStartPoint.X == cell.DrawArea.X)
							{
								AxisLabelCellList[i].Content = volumePoint.DateTime.ToString(DateTimeFormat);
                                AxisLabelCellList[i].DateTime = volumePoint.DateTime;
								AxisLabelCellList[i].Draw(graphics);
								i++;
							}
						}
					}
					DrawDataPoint(graphics, this.DataSeries.DataPoint[index]);
					this.DataSeries.DataPoint[index].IsCurrentDataPoint = false;
				}
			}
			// The time line is positioned from the last index only if no earlier step set it.
			if (timeLineRect == RectangleF.Empty)
                UpdateTimeLineRect(lastIndex);
			// Overlays are drawn after the points so they stay on top: live depth, side-change
			// markers, large-trade boxes, then projected label times.
			DrawCurrentDepthArea(graphics);
			DrawMarkerCells(graphics);
			DrawLargeTradeIndicators(graphics);
			FillAxisLabelTimes(graphics);
			ResetDataPointColumnIndex = false;
			FirstDrawIndex = lastIndex;
		}

        /// <summary>
        /// Draws markers queued by DrawVolumePoint only for cells whose bottom lies above the
        /// second grid line from the bottom, then empties the queue. Needs at least two entries in
        /// gridLineRects.
        /// </summary>
        private void DrawMarkerCells(Graphics graphics)
        {
			RectangleF rectangleF = this.gridLineRects[1];
			float bottom = rectangleF.Bottom;
			foreach (var current in this.markerCells)
			{
				rectangleF = current.DrawArea;
				if (rectangleF.Y + rectangleF.Height < bottom)
					current.DrawLargeTradeMarker(graphics);
			}
			this.markerCells.Clear();
		}
		/// <summary>
		/// Draws the live depth snapshot into the row renderers just right of the time line, using
		/// the same row-matching walk as DrawVolumePoint. It requires both a current point and a
		/// known time line.
		/// </summary>
		private void DrawCurrentDepthArea(Graphics graphics)
		{
			if (this.IsMarkToClear)
			{
				foreach (CellRenderer current in this.cellRowManager.GetRenderers())
					current.FillDrawArea(graphics, this.BackgroundBrush);
				this.IsMarkToClear = false;
			}
			if (this.currentDepthPoint != null && this.timeLineRect != RectangleF.Empty)
			{
				DSVolumeDataPoint point = this.currentDepthPoint;
				int rows = this.numberOfRows;
				int priceIndex = 0;
				bool previousIsBid = true;
				// Row 0 is skipped. Scale prices ascend with the row index, and point.Price must
				// ascend too, since it is walked forward alongside them. When the row price is
				// above the current entry the entry index advances; when it is below, the row
				// advances. Example: rows 100.00, 100.25, 100.50 and prices 100.25, 100.50 match
				// row 1 to entry 0 and row 2 to entry 1.
				for (int i = 1; i < rows; i++)
				{
					if (point.Price != null && point.Price.Length > priceIndex && this.VerticalAxies.ScaleValue.Length > i && !this.IsSamePrice(this.VerticalAxies.ScaleValue[i], point.Price[priceIndex].Value))
					{
						if (this.VerticalAxies.ScaleValue[i] > point.Price[priceIndex])
						{
							while (priceIndex < point.Price.Length)
							{
								if (this.IsSamePrice(this.VerticalAxies.ScaleValue[i], point.Price[priceIndex].Value))
								{
									break;
								}
								if (!(this.VerticalAxies.ScaleValue[i] > point.Price[priceIndex]))
									break;
								priceIndex++;
							}
						}
						else
						{
							while (i < this.VerticalAxies.ScaleValue.Length)
							{
								if (this.IsSamePrice(this.VerticalAxies.ScaleValue[i], point.Price[priceIndex].Value))
								{
									break;
								}
								if (!(this.VerticalAxies.ScaleValue[i] < point.Price[priceIndex]))
									break;
								i++;
							}
						}
					}
					if (point.Price != null && point.Price.Length > priceIndex && this.cellRowManager.GetRenderers().Length > i)
					{
						CellRenderer renderer = this.cellRowManager.GetRenderers()[i];
						if (renderer != null && point.Price.Length > priceIndex && this.VerticalAxies.ScaleValue.Length > i && point.Price[priceIndex].HasValue && this.IsSamePrice(this.VerticalAxies.ScaleValue[i], point.Price[priceIndex].Value))
						{
							// Only positive volumes are painted here. The brush uses the standard
							// deviation, or the average when that is NaN.
							if (point.Volume[priceIndex].HasValue && point.Volume[priceIndex].Value > 0f)
							{
								bool isBid = point.IsBid[priceIndex].Value;
								int level = -1;
								Brush brush = this.GetVolumeBrush(isBid, double.IsNaN(point.VolumeSdv) ? ((decimal)point.VolumeAvg) : ((decimal)point.VolumeSdv), (decimal)point.Volume[priceIndex].Value, (decimal)point.VolumeAvg, ref level);
								renderer.VolumeBrush = brush;
								renderer.SetLargeTradeMarker(null);
								// The renderer is shifted so it starts at the time line's right
								// edge.
								renderer.MoveTo(timeLineRect.X + timeLineRect.Width);
								renderer.Draw(graphics);
								// Each switch between bid and ask gets a new marker linked to the
								// previous latest marker; since the flag starts as bid, a first
								// ask level also counts as a switch. Grid-line pixels under the
								// older marker are repainted first, and the new marker is drawn
								// only above the second grid line.
								if (previousIsBid != isBid)
								{
									if (GetLatestMarker() != null)
									{
										foreach (RectangleF current in gridLineRects)
										{
											RectangleF rectangleF = RectangleF.Intersect(current, GetLatestMarker().DrawArea);
											if (!rectangleF.IsEmpty)
												graphics.FillRectangle(GridLineBrush, rectangleF);
										}
									}
									LargeTradeMarker marker = new LargeTradeMarker(renderer, point.TotalBidTrade, point.TotalAskTrade, GetLatestMarker(), this.VerticalScaleHeight);
									SetLatestMarker(marker);
									renderer.SetLargeTradeMarker(marker);
                                    float bottom = this.gridLineRects[1].Bottom;
                                    RectangleF drawArea = marker.DrawArea;
                                    if (drawArea.Bottom < bottom)
										renderer.GetLargeTradeMarker().Draw(graphics);
								}
								previousIsBid = isBid;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Labels right of the last point that have no time get a projected one: the last point's
		/// time plus the column offset × Interval seconds. Example: a last point in column 100 at
		/// 10:00:00 with Interval 5 gives a label at column 150 the time 10:04:10. Skipped when the
		/// last point is a break.
		/// </summary>
		private void FillAxisLabelTimes(Graphics graphics)
		{
			DataPoint lastPoint = this.DataSeries.DataPoint.LastOrDefault<DataPoint>();
			if (lastPoint != null)
			{
				DSVolumeDataPoint lastVolumePoint = lastPoint as DSVolumeDataPoint;
				if (!(lastVolumePoint is TimeRangeDataPoint) && !(lastVolumePoint is DSDataBreakPoint))
				{
					foreach (AxisLabelCell current in this.AxisLabelCellList)
					{
						if (!current.DateTime.HasValue && current.ColumnOnChart > lastVolumePoint.ColumnOnChart)
						{
							int columnOffset = current.ColumnOnChart - lastVolumePoint.ColumnOnChart.Value;
							DateTime pointTime = lastVolumePoint.DateTime;
							DateTime labelTime = pointTime.AddSeconds((double)(columnOffset * this.dataCollector.Interval));
							current.DateTime = new DateTime?(labelTime);
							current.Content = labelTime.ToString(DateTimeFormat);
							current.Draw(graphics);
						}
					}
				}
			}
		}
		/// <summary>
		/// Restores damage from earlier steps: grid-line strips under erased time lines, grid
		/// pieces under removed large-trade boxes, and cells queued by RemoveStaleLargeTrades. The
		/// two queues are emptied; timeLineRects is left for DrawCurrentLineAnnotation.
		/// </summary>
		private void RestoreClearedAreas(Graphics graphics)
		{
			foreach (var current in this.timeLineRects)
			{
                foreach (var current2 in this.gridLineRects)
				{
					RectangleF rectangleF = RectangleF.Intersect(current2, current);
					if (!rectangleF.IsEmpty)
						graphics.FillRectangle(GridLineBrush, rectangleF);
				}
			}
			foreach (var current3 in this.gridRectsToRestore)
			{
				graphics.FillRectangle(GridLineBrush, current3);
			}
			this.gridRectsToRestore.Clear();
			if (this.cellsToRedraw.Count >= 0)
			{
				foreach (var current4 in this.cellsToRedraw)
					current4.ReDraw(graphics);
				this.cellsToRedraw.Clear();
			}
		}
		/// <summary>
		/// Redraws points queued by UpdateRefreshLargeTrade so their cells pick up the changed
		/// large-trade data, then empties the queue.
		/// </summary>
		private void DrawPendingLargeTrades(Graphics graphics)
		{
			foreach (var current in this.pendingLargeTradePoints)
				DrawVolumePoint(graphics, current);
			this.pendingLargeTradePoints.Clear();
		}
		/// <summary>
		/// Sizes every large-trade box relative to the others. Each cell's total of Trade and
		/// OtherSideTrade is compared with the mean and standard deviation over all boxes, giving a
		/// level from 0 to 10 and a width of 5 + 2 × level pixels. A NaN deviation keeps level 5, a
		/// 15-pixel box.
		/// </summary>
		private void DrawLargeTradeIndicators(Graphics graphics)
		{
			double? average = this.largeTradeCells.Average(cell => (int?)((cell.Trade ?? 0) + (cell.OtherSideTrade ?? 0)));
            double deviation = MathCalculationExtensions.CalculateStdDev(this.largeTradeCells.Select(cell => (double)((cell.Trade ?? 0) + (cell.OtherSideTrade ?? 0))).ToList());
			List<int> list = new List<int>();
			foreach (JTDepthVolumeCell current in this.largeTradeCells)
			{
				int level = 5;
				if (!double.IsNaN(deviation))
					level = MathCalculationExtensions.CalculateLevel((decimal)((current.Trade.HasValue ? current.Trade.Value : 0) + (current.OtherSideTrade.HasValue ? current.OtherSideTrade.Value : 0)), (decimal)deviation, (decimal)average.Value, 0.5m, 5);
				if (level >= this.largeTradeBoxWidths.Length)
					level = this.largeTradeBoxWidths.Length - 1;
				if (level < 0)
					level = 0;
				list.Add(this.largeTradeBoxWidths[level]);
				// When a box changes size, every cell under its old area is repainted first, so a
				// shrinking box leaves no remnants. This covers columns within the box span plus
				// one cell width, and rows from the bottom up to one row past the box top.
				if (current.LargeTradeBoxWidth != this.largeTradeBoxWidths[level])
				{
					for (int column = 0; column < this.cells.GetLength(0); column++)
					{
						if (this.cells[column, 1].DrawArea.X >= current.InternalLargeTradeDrawArea.X && this.cells[column, 1].DrawArea.X + this.cells[column, 1].DrawArea.Width <= current.InternalLargeTradeDrawArea.X + current.InternalLargeTradeDrawArea.Width + current.DrawArea.Width)
						{
							int row = 0;
							float y = this.cells[column, 0].DrawArea.Y;
							while (row < this.cells.GetLength(1) && y >= current.InternalLargeTradeDrawArea.Y)
							{
								y = this.cells[column, row].DrawArea.Y;
								this.cells[column, row].ReDraw(graphics);
								row++;
							}
							if (row < this.cells.GetLength(1))
								this.cells[column, row].ReDraw(graphics);
						}
					}
				}
			}
			for (int i = 0; i < this.largeTradeCells.Count; i++)
				this.largeTradeCells[i].DrawLargeTradeIndicator(graphics, list[i]);
		}
        /// <summary>
        /// Both break types are also accepted as DSVolumeDataPoint, so they must be tested before
        /// the volume fallback.
        /// </summary>
        protected override void DrawDataPoint(Graphics graphics, DataPoint dataPoint)
        {
            if (dataPoint is DSDataBreakPoint)
                DrawDataBreak(graphics, (DSDataBreakPoint)dataPoint);
            else if (dataPoint is TimeRangeDataPoint)
                DrawSessionBreak(graphics, (TimeRangeDataPoint)dataPoint);
            else
                DrawVolumePoint(graphics, (DSVolumeDataPoint)dataPoint);
            dataPoint.IsCurrentDataPoint = false;
        }
        /// <summary>
        /// Paints one data point into its column, matching each point.Price entry to a row by the
        /// same ascending walk as DrawCurrentDepthArea, and advancing to the next entry after each
        /// matched row. Every matched level with a volume, zero included, gets a shade brush, side
        /// and value. A bid/ask switch queues a marker, and prices with large trades become
        /// large-trade cells unless an equal trade is already shown.
        /// </summary>
        private void DrawVolumePoint(Graphics graphics, DSVolumeDataPoint point)
		{
			if (point != null)
			{
				int? column = point.ColumnOnChart;
				if (column.HasValue)
				{
					int rows = this.numberOfRows;
					int priceIndex = 0;
					bool previousIsBid = true;
					for (int row = 1; row < rows; row++)
					{
						if (point.Price != null && point.Price.Length > priceIndex && this.VerticalAxies.ScaleValue.Length > row && !this.IsSamePrice(this.VerticalAxies.ScaleValue[row], point.Price[priceIndex].Value))
						{
							if (this.VerticalAxies.ScaleValue[row] > point.Price[priceIndex])
							{
								while (priceIndex < point.Price.Length)
								{
									if (this.IsSamePrice(this.VerticalAxies.ScaleValue[row], point.Price[priceIndex].Value))
									{
										break;
									}
									if (!(this.VerticalAxies.ScaleValue[row] > point.Price[priceIndex]))
										break;
									priceIndex++;
								}
							}
							else
							{
								while (row < this.VerticalAxies.ScaleValue.Length)
								{
									if (this.IsSamePrice(this.VerticalAxies.ScaleValue[row], point.Price[priceIndex].Value))
									{
										break;
									}
									if (!(this.VerticalAxies.ScaleValue[row] < point.Price[priceIndex]))
										break;
									row++;
								}
							}
						}
						if (point.Price != null && column.Value < this.cells.GetLength(0) && point.Price.Length > priceIndex && this.cells.GetLength(1) > row)
						{
							JTDepthVolumeCell cell = this.cells[column.Value, row];
							if (cell != null && point.Price != null && point.Price.Length > priceIndex && this.VerticalAxies.ScaleValue.Length > row && point.Price[priceIndex].HasValue && this.IsSamePrice(this.VerticalAxies.ScaleValue[row], point.Price[priceIndex].Value))
							{
								if (point.Volume[priceIndex].HasValue && point.Volume[priceIndex].Value >= 0f)
								{
									bool isBid = point.IsBid[priceIndex].Value;
									int level = -1;
									Brush volumeBrush = this.GetVolumeBrush(isBid, double.IsNaN(point.VolumeSdv) ? ((decimal)point.VolumeAvg) : ((decimal)point.VolumeSdv), (decimal)point.Volume[priceIndex].Value, (decimal)point.VolumeAvg, ref level);
									cell.VolumeBrush = volumeBrush;
									cell.IsBid = isBid;
									cell.VolumeValue = point.Volume[priceIndex].Value;
									cell.IsCurrentDataPoint = point.IsCurrentDataPoint;
									cell.IsBreakColumn = false;
									cell.SetLargeTradeMarker(null);
									cell.Draw(graphics);
									// Markers created here are chained through previousMarker and
									// drawn later by DrawMarkerCells.
									if (previousIsBid != isBid)
									{
										this.markerCells.Add(cell);
										LargeTradeMarker marker = new LargeTradeMarker(cell, new int?(point.TotalBidTrade), new int?(point.TotalAskTrade), GetPreviousMarker(), this.VerticalScaleHeight);
										SetPreviousMarker(marker);
										cell.SetLargeTradeMarker(marker);
									}
									previousIsBid = isBid;
									// Large-trade handling applies only when some large trade in
									// the point has exactly this price.
									if (point.LargeTradeDataList.Count > 0 && point.Price[priceIndex].HasValue && point.LargeTradeDataList.Any(x => (decimal)x.Price == point.Price[priceIndex].Value))
									{
										bool severalPrices;
										// The combined branch is taken only for exactly two
										// entries at one shared price. One entry, two different
										// prices or more than two entries go to the per-entry
										// branch.
										if (point.LargeTradeDataList.Count == 2)
											severalPrices = point.LargeTradeDataList.Select(x => new { x.Price }).Distinct().Count() != 1;
										else
											severalPrices = true;
										if (!severalPrices)
										{
											LargeTradeData matchLargeTradePrice = point.LargeTradeDataList.FirstOrDefault(x => (decimal)x.Price == point.Price[priceIndex].Value);
											// The combined trade is shown when the instance id is
											// negative, or positive with no existing cell already
											// showing that price and id; an id of 0 is not shown
											// here. Trades on the matched side add to trade and
											// the other side's to otherSideTrade, swapped for
											// entries on the opposite side. Example: a bid entry
											// of 50/10 plus an ask entry of 30/5 at one price
											// gives trade 55 and otherSideTrade 40.
											if (matchLargeTradePrice.InstanceId < 0 || (matchLargeTradePrice.InstanceId > 0 && !this.largeTradeCells.Any(x => x.LargeTradePrice.HasValue && x.LargeTradePrice.Value == matchLargeTradePrice.Price && x.LargeTradeInstanceId == matchLargeTradePrice.InstanceId)))
											{
												cell.IsLargeTradeCell = true;
												int trade = 0;
												int otherSideTrade = 0;
												for (int i = 0; i < point.LargeTradeDataList.Count; i++)
												{
													if (matchLargeTradePrice.IsBid == point.LargeTradeDataList[i].IsBid)
													{
														trade += point.LargeTradeDataList[i].Trade;
														otherSideTrade += point.LargeTradeDataList[i].OtherSideTrade;
													}
													else
													{
														trade += point.LargeTradeDataList[i].OtherSideTrade;
														otherSideTrade += point.LargeTradeDataList[i].Trade;
													}
												}
												cell.SetLargeTradeData(point.LargeTradePrice, new int?(trade), new int?(otherSideTrade), new int?(matchLargeTradePrice.InstanceId), new bool?(matchLargeTradePrice.IsBid), this.largeTradeBoxSize);
												this.largeTradeCells.Add(cell);
											}
										}
										else
										{
											LargeTradeData[] matches = point.LargeTradeDataList.Where(x => (decimal)x.Price == point.Price[priceIndex].Value).ToArray();
											for (int i = 0; i < matches.Length; i++)
											{
												LargeTradeData matchLargeTradePrice = matches[i];
												bool alreadyDrawn;
												// Per entry: negative ids are always shown, id 0 is
												// treated as already drawn, and positive ids are
												// skipped when a cell already shows the same price,
												// id and Trade.
												if (matchLargeTradePrice.InstanceId >= 0)
												{
													if (matchLargeTradePrice.InstanceId > 0)
														alreadyDrawn = this.largeTradeCells.Any(x => x.LargeTradePrice.HasValue && x.LargeTradePrice.Value == matchLargeTradePrice.Price && x.LargeTradeInstanceId == matchLargeTradePrice.InstanceId && x.Trade == matchLargeTradePrice.Trade);
													else
														alreadyDrawn = true;
												}
												else
													alreadyDrawn = false;
												if (!alreadyDrawn)
												{
													cell.IsLargeTradeCell = true;
													cell.SetLargeTradeData(new double?(matchLargeTradePrice.Price), new int?(matchLargeTradePrice.Trade), new int?(matchLargeTradePrice.OtherSideTrade), new int?(matchLargeTradePrice.InstanceId), new bool?(matchLargeTradePrice.IsBid), this.largeTradeBoxSize);
													this.largeTradeCells.Add(cell);
												}
											}
										}
									}
									cell.IsCurrentDataPoint = false;
								}
								priceIndex++;
							}
						}
					}
				}
			}
		}

		private void DrawSessionBreak(Graphics graphics, DSVolumeDataPoint point)
		{
			this.DrawBreakColumn(graphics, point, this.SessionBreakBrush);
		}
		private void DrawDataBreak(Graphics graphics, DSVolumeDataPoint point)
		{
			this.DrawBreakColumn(graphics, point, this.DataBreakBrush);
		}
		/// <summary>
		/// Paints rows 1 and up of the break's column with the break brush, then blanks axis labels
		/// that have no time or a time later than the break. When the break is the last point,
		/// later columns lose their OtherPriceAverage, so FindColumnIndex no longer matches them,
		/// and labels right of it are blanked.
		/// </summary>
		private void DrawBreakColumn(Graphics graphics, DSVolumeDataPoint point, SolidBrush breakBrush)
		{
			int? column = point.ColumnOnChart;
            if (column.HasValue)
            {
                int columnIndex = column.Value;
                int rows = numberOfRows;
                for (int i = 1; i < rows; i++)
                {
                    if (columnIndex < cells.GetLength(0))
                    {
                        JTDepthVolumeCell cell = cells[columnIndex, i];
                        cell.IsBreakColumn = true;
                        cell.BreakBrush = breakBrush;
                        cell.Draw(graphics);
                    }
                }
            }
            foreach (AxisLabelCell current in AxisLabelCellList)
			{
                DateTime? dateTime = current.DateTime;
                if(!dateTime.HasValue || dateTime.GetValueOrDefault() > point.DateTime)
				{
					current.DateTime = null;
					current.Content = string.Empty;
					current.Draw(graphics);
				}
			}
            if (point == DataSeries.DataPoint.LastOrDefault())
			{
                column = point.ColumnOnChart;
                int nextColumn = column.Value + 1;
                for (; nextColumn < cells.GetLength(0); nextColumn++)
                    cells[nextColumn, 1].OtherPriceAverage = null;
                foreach (AxisLabelCell current2 in AxisLabelCellList)
	   			{
	   				if (current2.ColumnOnChart > point.ColumnOnChart)
	   				{
						current2.Content = string.Empty;
						current2.DateTime = null;
						current2.Draw(graphics);
	   				}
	   			}
			}
		}
        /// <summary>
        /// Treats prices within 0.00005 as equal, so 100.25 and 100.25004 match.
        /// </summary>
        private bool IsSamePrice(decimal first, decimal second)
        {
            if (first == second)
            {
                return true;
            }
            return Math.Abs(first - second) <= 0.00005m;
        }
		/// <summary>
		/// For each time-line rectangle erased this pass, restores the highest-index axis label
		/// that overlaps it and drops the rectangle from timeLineRects so it is not erased again.
		/// The current time line is then drawn with TimeLinePen. If no position is known yet, it is
		/// computed from the last point and drawn in green.
		/// </summary>
		protected override void DrawCurrentLineAnnotation(Graphics graphics)
		{
			foreach (var current in this.clearedTimeLineRects)
			{
				for (int i = this.AxisLabelCellList.Count - 1; i >= 0; i--)
				{
					if (this.AxisLabelCellList[i].DrawArea.IntersectsWith(current))
					{
						this.AxisLabelCellList[i].Draw(graphics);
						break;
					}
				}
				this.timeLineRects.Remove(current);
			}
			if (timeLineRect != RectangleF.Empty)
				graphics.DrawLine(TimeLinePen, timeLineRect.X, timeLineRect.Y, timeLineRect.X, timeLineRect.Bottom);
			else
			{
                DSVolumeDataPoint lastPoint = DataSeries.DataPoint.LastOrDefault() as DSVolumeDataPoint;
				if (lastPoint != null)
				{
					int? column = lastPoint.ColumnOnChart;
					UpdateTimeLineRect(column);
					graphics.DrawLine(Pens.Green, timeLineRect.X, timeLineRect.Y, timeLineRect.X, timeLineRect.Bottom);
				}
			}
		}
		/// <summary>
		/// Places a one-pixel line at the right edge of the column's bottom cell, spanning from
		/// gridTopY down to one pixel above gridBottomY. A null column, column 0 or an out-of-range
		/// column leaves the rectangle unchanged.
		/// </summary>
		private void UpdateTimeLineRect(int? column)
		{
            if (column.HasValue && column.Value > 0 && column.Value < cells.GetLength(0))
			{
				int columnIndex = column.Value;
				JTDepthVolumeCell cell = cells[columnIndex, 0];
				timeLineRect.X = cell.DrawArea.X + cell.DrawArea.Width;
				timeLineRect.Y = this.gridTopY;
				timeLineRect.Width = 1f;
				timeLineRect.Height = this.gridBottomY - this.gridTopY - 1f;
			}
		}
		/// <summary>
		/// Rebuilds the time-axis labels, one every columnsPerLabel columns, at the left edge of
		/// that column's row-1 cell. An 800-pixel plot with 60-pixel labels allows 800 / 60 / 2 = 6
		/// labels, so 771 columns give one label per 128 columns. Relies on gridLineRects and cells
		/// already being built.
		/// </summary>
		protected override void DrawHorizontalAxis(Graphics graphics)
		{
			AxisLabelCellList.Clear();
			SizeF labelSize = graphics.MeasureString("00 00:00:00", TickFont);
			float halfLabelWidth = labelSize.Width / 2f;
			float lineTop = gridLineRects[0].Y;
			float labelY = lineTop + 5f;
			int labelCount = (int)(PlotArea.Width / labelSize.Width / 2f);
            float lineBottom = lineTop + 5f;
            int columnsPerLabel = cells.GetLength(0) / labelCount;
            if (columnsPerLabel < 1)
                columnsPerLabel = 1;
            for (int i = 0; i < cells.GetLength(0); i += columnsPerLabel)
			{
				JTDepthVolumeCell cell = cells[i, 1];
				float x = cell.DrawArea.X;
				AxisLabelCell label = new AxisLabelCell(x - halfLabelWidth, labelY, labelSize.Width, labelSize.Height) { AxisLineBrush = this.AxisLineBrush, TickFont = TickFont, BackgroundBrush = this.BackgroundBrush, AxisPen = this.AxisPen, LineStartPoint = new PointF(x, lineTop), LineEndPoint = new PointF(x, lineBottom), NuberOfColumnsInScale = columnsPerLabel, ColumnOnChart = i };
				label.Draw(graphics);
				AxisLabelCellList.Add(label);
			}
		}
		/// <summary>
		/// Only the left border is drawn, between the grid's bottom and top.
		/// </summary>
		protected override void DrawPlotAreaBorder(Graphics graphics)
		{
			graphics.DrawLine(AxisPen, PlotArea.X, this.gridBottomY, PlotArea.X, this.gridTopY);
		}
		/// <summary>
		/// Builds the price scale bottom-up: one grid line per tick, labels every
		/// VerticalScaleLabelFar ticks, and ScaleValue holding every price but the first. With
		/// MinValue 100 and tick 0.25, prices start at 100.25 (not stored), ScaleValue[0] is
		/// 100.50, and labels fall on 100.75, 101.75 and so on. Sets gridBottomY to the first line
		/// and gridTopY to the plot top.
		/// </summary>
		protected override void DrawVerticalAxis(Graphics graphics)
		{
			float halfFontHeight = TickFont.Height / 2f;
			float halfRowHeight = this.VerticalScaleHeight / 2f;
            float rowY = this.GridLastRowY.HasValue ? (float)this.GridLastRowY.Value : (base.PlotArea.Y + base.PlotArea.Height - halfRowHeight);
			float tickEndX = base.PlotArea.X - 5f;
			float labelX = base.PlotArea.X - 8f;
			List<decimal> list = new List<decimal>();
			this.gridLineRects = new List<RectangleF>();
			int rowCount = 0;
			int firstLabelRow = 3;
			// Rows too short for the tick font plus the scroll bar start the grid two rows up
			// instead of one.
			if (this.VerticalScaleHeight <= TickFont.Height + 2 + Owner.ChartScrollBar.Height)
				rowY = rowY - this.VerticalScaleHeight - this.VerticalScaleHeight;
			else
				rowY -= this.VerticalScaleHeight;
			int tickSizeDecimals = MathCalculationExtensions.GetTickSizeDecimals(VerticalAxies.MajorTick);
			string format = string.Format("F{0}", tickSizeDecimals);
            // Each step is rounded to the tick's decimals so repeated addition does not drift and
            // the exact equality with nextLabelPrice keeps matching.
            decimal nextLabelPrice = Math.Round(VerticalAxies.MinValue + VerticalAxies.MajorTick * firstLabelRow, tickSizeDecimals);
            decimal price = Math.Round(VerticalAxies.MinValue + VerticalAxies.MajorTick * (firstLabelRow - 2), tickSizeDecimals);
			this.gridBottomY = rowY;
            while (price <= VerticalAxies.MaxValue + VerticalAxies.MajorTick)
			{
				if (price == nextLabelPrice)
				{
					// The label sits one and a half rows below the current grid line.
					float labelY = rowY + (float)VerticalScaleHeight * 2 - halfRowHeight;
					graphics.DrawLine(AxisPen, PlotArea.X, labelY, tickEndX, labelY);
					graphics.DrawString(FormatBondPrice(price, format), TickFont, AxisLineBrush, labelX, labelY - halfFontHeight + 2.5f, rightAlignFormat);
                    nextLabelPrice = Math.Round(nextLabelPrice + VerticalAxies.MajorTick * VerticalScaleLabelFar, tickSizeDecimals);
				}
                if (this.IsShowGridLine)
				{
					RectangleF rectangleF = new RectangleF(base.PlotArea.X, rowY, base.PlotArea.Width, this.GridLinePen.Width);
					this.gridLineRects.Add(rectangleF);
					graphics.DrawLine(this.GridLinePen, rectangleF.X, rectangleF.Y, rectangleF.X + rectangleF.Width, rectangleF.Y);
				}
				if (rowCount > 0)
					list.Add(price);
				rowY -= VerticalScaleHeight;
				rowCount++;
				price = Math.Round(price + VerticalAxies.MajorTick, tickSizeDecimals);
			}
			this.gridTopY = base.PlotArea.Y;
			VerticalAxies.ScaleValue = list.ToArray();
		}
		/// <summary>
		/// Bond formatting goes through the FormatBoundPrice delegate; otherwise the price is
		/// fixed-point with the tick's decimals.
		/// </summary>
		public string FormatBondPrice(decimal price, string format)
		{
            if (this.useBondPriceFormat)
                return FormatBoundPrice((double)price);
            return price.ToString(format);
		}
		protected override void PrepareDrawingRemovedData()
		{
		}
		/// <summary>
		/// For each new volume point, breaks included, while the owner is visible: drop superseded
		/// large-trade boxes and invalidate the point's cells. The old time-line position is kept
		/// for erasing and the line moves to the new column. Each point advances the scroll maximum
		/// and value by one Interval and tells hisReader the file grew by that many lines. Any
		/// exception skips the final invalidation.
		/// </summary>
		protected override void PrepareDrawingNewData(IList newItems, int startIndex)
        {
            if (this.Owner.Visible)
            {
                try
                {
                    Region region = new Region();
                    foreach (DSVolumeDataPoint current in newItems.OfType<DSVolumeDataPoint>())
                    {
                        current.IsCurrentDataPoint = true;
                        int? column = current.ColumnOnChart;
                        RemoveStaleLargeTrades(region, current);
                        if (current is DSDataBreakPoint || current is TimeRangeDataPoint)
                            InvalidateBreakPoint(current, column);
                        else
                            InvalidateVolumePoint(current, column);
                        if (this.timeLineRect != RectangleF.Empty)
                        {
                            RectangleF previousTimeLine = new RectangleF(this.timeLineRect.X, this.timeLineRect.Y, this.timeLineRect.Width, this.timeLineRect.Height);
                            this.timeLineRects.Add(previousTimeLine);
                            region.Union(previousTimeLine);
                        }
                        if (column.HasValue)
                        {
                            this.UpdateTimeLineRect(column);
                            region.Union(this.timeLineRect);
                        }
                        else
                        {
                            this.timeLineRect = RectangleF.Empty;
                        }
                        this.Owner.ChartScrollBar.Maximum += this.dataCollector.Interval;
                        this.Owner.ChartScrollBar.Value += this.dataCollector.Interval;
                        this.hisReader.UpdateCurrnetDataFileLineCount(this.dataCollector.Interval);
                    }
                    this.Owner.Invalidate(region);
                }
                catch
                {
                }
            }
		}
		/// <summary>
		/// Covers the area just right of the time line, one renderer wide plus the line width, at
		/// the time line's height; needs at least one renderer.
		/// </summary>
		private RectangleF GetCurrentDepthRect()
		{
            return new RectangleF(this.timeLineRect.X + this.timeLineRect.Width, this.timeLineRect.Y, this.cellRowManager.GetRenderers()[0].DrawArea.Width + this.timeLineRect.Width, this.timeLineRect.Height);
		}
        /// <summary>
        /// For each large trade on the new point, finds cells showing the same price, instance and
        /// side that belong to another data point, found by using the cell's column as the
        /// data-point index. Such cells have their box area queued for repaint, and their
        /// large-trade fields and the old point's matching entries cleared. Grid pieces under the
        /// box are queued for restore. Ends by invalidating the whole owner.
        /// </summary>
        private void RemoveStaleLargeTrades(Region region, DSVolumeDataPoint point)
        {
            if (point.LargeTradeDataList.Count > 0)
            {
                RalraVia.Charts.DepthHistoryChart.LargeTradeData[] array = point.LargeTradeDataList.ToArray();
                for (int i = 0; i < array.Length; i++)
                {
                    RalraVia.Charts.DepthHistoryChart.LargeTradeData largeTradeData = array[i];
                    JTDepthVolumeCell[] matchingCells = this.largeTradeCells.Where(x => x.LargeTradePrice.HasValue && x.LargeTradePrice.Value == largeTradeData.Price && x.LargeTradeInstanceId == largeTradeData.InstanceId && x.LargeTradeIsBid == largeTradeData.IsBid).ToArray();
                    for (int j = 0; j < matchingCells.Length; j++)
                    {
                        JTDepthVolumeCell cell = matchingCells[j];
                        if (cell.ColumnOnChart < this.DataSeries.DataPoint.Count)
                        {
                            DSVolumeDataPoint cellPoint = (DSVolumeDataPoint)this.DataSeries.DataPoint[cell.ColumnOnChart];
                             if (cellPoint != point)
                            {
                                for (int k = 0; k < this.cells.GetLength(0); k++)
                                {
                                    if (this.cells[k, 1].DrawArea.X >= cell.InternalLargeTradeDrawArea.X && this.cells[k, 1].DrawArea.X + this.cells[k, 1].DrawArea.Width <= cell.InternalLargeTradeDrawArea.X + cell.InternalLargeTradeDrawArea.Width + cell.DrawArea.Width)
                                    {
                                        int row = 0;
                                        float y = this.cells[k, 0].DrawArea.Y;
                                        while (row < this.cells.GetLength(1) && y >= cell.InternalLargeTradeDrawArea.Y)
                                        {
                                            y = this.cells[k, row].DrawArea.Y;
                                            this.cellsToRedraw.Add(this.cells[k, row]);
                                            row++;
                                        }
                                        if (row < this.cells.GetLength(1))
                                            this.cellsToRedraw.Add(this.cells[k, row]);
                                    }
                                }
                                cell.IsLargeTradeCell = false;
                                cell.LargeTradePrice = null;
                                cell.LargeTradeInstanceId = null;
                                cell.Trade = null;
                                cell.OtherSideTrade = null;
                                cellPoint.LargeTradeTrade = null;
                                cellPoint.LargeTradePrice = null;
                                cellPoint.LargeTradeInstanceId = null;
                                cellPoint.LargeTradeOtherSideTrade = null;
                                cellPoint.LargeTradeDataList.RemoveAll((RalraVia.Charts.DepthHistoryChart.LargeTradeData x) => x.Price == largeTradeData.Price && x.InstanceId == largeTradeData.InstanceId && x.IsBid == largeTradeData.IsBid);
                                this.largeTradeCells.Remove(cell);
                                foreach (RectangleF current in this.gridLineRects)
                                {
                                    if (current.IntersectsWith(cell.LargeTradeDrawArea))
                                    {
                                        RectangleF rectangleF = new RectangleF(cell.LargeTradeDrawArea.X, current.Y, cell.LargeTradeDrawArea.Width, current.Height);
                                        this.gridRectsToRestore.Add(rectangleF);
                                    }
                                }
                            }
                        }
                    }
                    foreach (JTDepthVolumeCell current2 in this.largeTradeCells)
                        region.Union(current2.InternalLargeTradeDrawArea);
                    foreach (JTDepthVolumeCell current3 in this.cellsToRedraw)
                        region.Union(current3.DrawArea);
                }
            }
            this.Owner.Invalidate();
        }
		/// <summary>
		/// Invalidates every row of the break's column. It then clears OtherPriceAverage for later
		/// columns and blanks and invalidates axis labels to the right, so projected times after a
		/// break disappear.
		/// </summary>
		private void InvalidateBreakPoint(DSVolumeDataPoint point, int? column)
        {
            if (column.HasValue)
			{
				int rows = this.numberOfRows;
                for (int i = 0; i < rows; i++)
				{
                    JTDepthVolumeCell cell = this.cells[column.Value, i];
					cell.IsCurrentDataPoint = point.IsCurrentDataPoint;
					cell.CurrentDataPointWidth = this.CurrentTickWidth;
					Region region = new Region(cell.DrawArea);
					try
					{
						this.Owner.Invalidate(region);
					}
					finally
					{
						if (region != null)
							((IDisposable)region).Dispose();
					}
				}
			}
            if (column.HasValue)
			{
                for (int i = column.Value + 1; i < cells.GetLength(0); i++)
                    cells[i, 1].OtherPriceAverage = null;
				foreach (AxisLabelCell current in this.AxisLabelCellList)
				{
					if (current.ColumnOnChart > point.ColumnOnChart)
					{
						current.Content = string.Empty;
						current.DateTime = null;
						Region region = new Region(current.DrawArea);
						try
						{
							this.Owner.Invalidate(region);
						}
						finally
						{
							if (region != null)
								((IDisposable)region).Dispose();
						}
					}
				}
			}
		}
        /// <summary>
        /// Invalidates only the cells whose row price matches one of the point's prices, using the
        /// same ascending walk as DrawVolumePoint but starting from row 0 and never invalidating
        /// row 0. Every axis label right of the column is also invalidated so projected times are
        /// repainted.
        /// </summary>
        private void InvalidateVolumePoint(DSVolumeDataPoint point, int? column)
        {
            if (column.HasValue && column.Value < this.cells.GetLength(0))
            {
                int priceIndex = 0;
                int rows = this.numberOfRows;
                for (int i = 0; i < rows; i++)
                {
                    JTDepthVolumeCell cell = this.cells[column.Value, i];
                    if (point.Price != null && point.Price.Length > priceIndex && this.VerticalAxies.ScaleValue.Length > i && !this.IsSamePrice(this.VerticalAxies.ScaleValue[i], point.Price[priceIndex].Value))
                    {
                        if (this.VerticalAxies.ScaleValue[i] > point.Price[priceIndex])
                        {
                            while (priceIndex < point.Price.Length)
                            {
                                if (this.IsSamePrice(this.VerticalAxies.ScaleValue[i], point.Price[priceIndex].Value))
                                {
                                    break;
                                }
                                if (!(this.VerticalAxies.ScaleValue[i] > point.Price[priceIndex]))
                                    break;
                                priceIndex++;
                            }
                        }
                        else
                        {
                            while (i < this.VerticalAxies.ScaleValue.Length)
                            {
                                if (this.IsSamePrice(this.VerticalAxies.ScaleValue[i], point.Price[priceIndex].Value))
                                {
                                    break;
                                }
                                if (!(this.VerticalAxies.ScaleValue[i] < point.Price[priceIndex]))
                                    break;
                                i++;
                            }
                        }
                    }
                    if (cell != null && point.Price != null && this.cells.GetLength(1) > i && i > 0 && point.Price.Length > priceIndex && this.VerticalAxies.ScaleValue.Length > i && this.IsSamePrice(this.VerticalAxies.ScaleValue[i], point.Price[priceIndex].Value))
                    {
                        cell = this.cells[column.Value, i];
                        cell.IsCurrentDataPoint = point.IsCurrentDataPoint;
                        cell.CurrentDataPointWidth = this.CurrentTickWidth;
                        Region region = new Region(cell.DrawArea);
                        try
                        {
                            this.Owner.Invalidate(region);
                            priceIndex++;
                        }
                        finally
                        {
                            if (region != null)
                                ((IDisposable)region).Dispose();
                        }
                    }
                }
                foreach (AxisLabelCell current in this.AxisLabelCellList)
                {
                    if (current.ColumnOnChart > point.ColumnOnChart)
                    {
                        Region region = new Region(current.DrawArea);
                        try
                        {
                            this.Owner.Invalidate(region);
                        }
                        finally
                        {
                            if (region != null)
                                ((IDisposable)region).Dispose();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Detaches the collection handler while resetting, sets FirstDrawIndex so only the last
        /// NumberOfColumns points are redrawn, forgets time-line positions and invalidates the
        /// owner. Example: 1000 points and 771 columns start drawing at 229; 500 points give -271,
        /// which DrawDataSeries treats as 0. Removing the handler before adding it in the finally
        /// block keeps repeated calls from attaching it twice.
        /// </summary>
        public override void ReInitializeChartArea()
        {
            base.ReInitializeChartArea();
            if (DataSeries != null)
            {
                try
                {
                    DataSeries.DataPoint.CollectionChanged -= DataSeriesDataPointChanged;
                    FirstDrawIndex = DataSeries.DataPoint.Count - NumberOfColumns;
                    ResetDataPointColumnIndex = true;
                    timeLineRect = RectangleF.Empty;
                    timeLineRects.Clear();
                    Owner.Invalidate();
                }
                finally
                {
                    DataSeries.DataPoint.CollectionChanged -= DataSeriesDataPointChanged;
                    DataSeries.DataPoint.CollectionChanged += DataSeriesDataPointChanged;
                }
            }
        }
        /// <summary>
        /// Sizes the scroll steps to the new column count: a large change of one screen of lines
        /// and a small change of a tenth of that, so 771 columns at Interval 1 give 771 and 77. The
        /// handler is subscribed in the finally block, and it is removed first only when the scroll
        /// bar is enabled.
        /// </summary>
        void AttachScrollHandler()
        {
            try
            {
                if (Owner.ChartScrollBar.Enabled)
                {
                    Owner.Scrolled -= OnOwnerScrolled;
                    Owner.ChartScrollBar.LargeChange = NumberOfColumns * dataCollector.Interval;
                    Owner.ChartScrollBar.SmallChange = (NumberOfColumns * dataCollector.Interval) / 10;
                }
            }
            finally
            {
                Owner.Scrolled += OnOwnerScrolled;
            }
        }
        private void OnOwnerScrolled(object sender, ScrollEventArgs e)
        {
            OnScroll(e);
        }
        /// <summary>
        /// Loads a full screen of history starting at the new scroll value for every scroll event
        /// except EndScroll.
        /// </summary>
        internal override void OnScroll(ScrollEventArgs e)
        {
            if (DataSeries != null && DataSeries.DataPoint != null && e.Type != ScrollEventType.EndScroll)
            {
                int newValue = e.NewValue;
                LoadHistoryData(newValue, NumberOfColumns);
            }
        }
        public void UpdateMinHScrollValue(DateTime dateTime)
        {
            this.minHScrollTime = dateTime;
        }
        /// <summary>
        /// Fetches columnCount columns from firstLine and moves the scroll thumb to firstLine
        /// whether or not data came back. It then attaches current large trades, replaces the
        /// series and recomputes real-time mode, so ApplyLargeTradeData sees the mode from the
        /// previous load.
        /// </summary>
        DataPoint[] LoadHistoryData(int firstLine, int columnCount)
		{
			RalraVia.Charts.DepthHistoryChart.DSHisReaderDataResult result = this.hisReader.LoadHisData(firstLine, columnCount);
			DataPoint[] data = result.Data;
			if (data != null)
				Owner.ChartScrollBar.Value = firstLine;
            else
                this.Owner.ChartScrollBar.Value = firstLine;
            ApplyLargeTradeData(result.LastFinalTrade, data);
            ReplaceDataPoints(data);
			UpdateRealTimeMode();
			return data;
		}
        /// <summary>
        /// Marshals to the UI thread with BeginInvoke, so a call from another thread returns before
        /// the series changes. The handler is detached during the bulk clear and add so no
        /// incremental drawing runs per point. A null array changes nothing.
        /// </summary>
        private void ReplaceDataPoints(DataPoint[] dataPoints)
        {
            if (Owner.InvokeRequired)
            {
                Owner.BeginInvoke(new MethodInvoker(delegate
                {
                    ReplaceDataPoints(dataPoints);
                }));
            }
            else if (dataPoints != null)
            {
                try
                {
                    this.DataSeries.DataPoint.CollectionChanged -= DataSeriesDataPointChanged;
                    this.DataSeries.DataPoint.Clear();
                    foreach (DataPoint dataPoint in dataPoints)
					{
                        this.DataSeries.DataPoint.Add(dataPoint);
					}
                    // A partly filled screen whose last point is more than two intervals older
                    // than now gets a data break one second after that point. Example: with
                    // Interval 1, a last point at 10:00:00 and now at 10:00:05, 5 > 2, so a break
                    // at 10:00:01 is appended with ColumnOnChart equal to its index.
                    if (this.DataSeries.DataPoint.Count < NumberOfColumns && this.DataSeries.DataPoint.Count > 0)
                    {
                        DateTime now = DateTime.Now;
                        DateTime time = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
                        DSVolumeDataPoint lastDataPoint = this.DataSeries.DataPoint.Last() as DSVolumeDataPoint;
                        if (lastDataPoint != null && time.Subtract(lastDataPoint.DateTime).TotalSeconds > (dataCollector.Interval * 2))
                        {
                            DateTime tempdate = lastDataPoint.DateTime;
                            DateTime item = new DateTime(tempdate.Year, tempdate.Month, tempdate.Day, tempdate.Hour, tempdate.Minute, tempdate.Second).AddSeconds(1);
                            this.DataSeries.DataPoint.Add(new DSDataBreakPoint() { OaDate = (decimal)item.ToOADate(), ColumnOnChart = this.DataSeries.DataPoint.Count });
                        }
                    }
                }
                finally
                {
                    this.DataSeries.DataPoint.CollectionChanged -= DataSeriesDataPointChanged;
                    this.DataSeries.DataPoint.CollectionChanged += DataSeriesDataPointChanged;
                }

                // Reinitializing after the swap resets FirstDrawIndex and the time line for the
                // new series.
                ReInitializeChartArea();
            }
        }
        /// <summary>
        /// Real-time mode means the series does not fill the columns. Only then is the handler
        /// attached, so newly added points are drawn as they arrive while a scrolled-back full
        /// screen stays fixed.
        /// </summary>
        void UpdateRealTimeMode()
        {
            if (Owner.InvokeRequired)
            {
                Owner.BeginInvoke(new MethodInvoker(UpdateRealTimeMode));
            }
            else
            {
                this.isRealTimeMode = (this.DataSeries.DataPoint.Count < NumberOfColumns);
                if (this.isRealTimeMode)
                {
                    this.DataSeries.DataPoint.CollectionChanged -= this.DataSeriesDataPointChanged;
                    this.DataSeries.DataPoint.CollectionChanged += this.DataSeriesDataPointChanged;
                }
                else
                    this.DataSeries.DataPoint.CollectionChanged -= this.DataSeriesDataPointChanged;
            }
        }

		/// <summary>
		/// The last final trade is passed on only in real-time mode with a handler set, when its
		/// average is positive and it is under 30 minutes old. In real-time mode, current large
		/// trades are also attached to points without a large-trade price, matched by
		/// CompareDateTime. Each match overwrites the point's single large-trade fields, so the
		/// last one wins, and is appended to LargeTradeDataList.
		/// </summary>
		private void ApplyLargeTradeData(DSVolumeDataPoint lastFinalTrade, DataPoint[] dataPoints)
        {
            if (UpdateLastFinalTradeAvg != null)
            {
                if (IsRealTimeMode)
                {
                    if (lastFinalTrade != null)
                    {
                        if (lastFinalTrade.LargeFinalTradeAvg.HasValue && lastFinalTrade.LargeFinalTradeAvg.Value > 0)
                        {
                            if (DateTime.Now.Subtract(lastFinalTrade.DateTime).TotalMinutes < 30)
                            {
                                UpdateLastFinalTradeAvg(lastFinalTrade);
                            }
                        }
                    }
                }
            }

            if (IsRealTimeMode && GetCurrentLargeTrade != null && dataPoints != null)
            {
                List<RalraVia.Charts.DepthHistoryChart.LargeTradeData> largeTradeDataList= GetCurrentLargeTrade();
                if(largeTradeDataList.Any())
                {
                    foreach(DataPoint point in dataPoints)
                    {
                        DSVolumeDataPoint dataPoint = point as DSVolumeDataPoint;
                        if (dataPoint != null)
                        {
                            if (!dataPoint.LargeTradePrice.HasValue)
                            {
                                RalraVia.Charts.DepthHistoryChart.LargeTradeData[] findLargeTradeData = largeTradeDataList.Where(x => CompareDateTime(x.LargeTradeTime, dataPoint.DateTime)).ToArray();
                                foreach (RalraVia.Charts.DepthHistoryChart.LargeTradeData largeTradeData in findLargeTradeData)
                                {
                                    if (largeTradeData != null)
                                    {
                                        dataPoint.LargeTradePrice = largeTradeData.Price;
                                        dataPoint.LargeTradeTrade = largeTradeData.Trade;
                                        dataPoint.LargeTradeOtherSideTrade = largeTradeData.OtherSideTrade;
                                        dataPoint.LargeTradeInstanceId = largeTradeData.InstanceId;
                                        dataPoint.LargeTradeIsBid = largeTradeData.IsBid;
                                        dataPoint.LargeFinalTradeAvg = largeTradeData.OtherPriceAvg;
                                        dataPoint.LargeTradeDataList.Add(new RalraVia.Charts.DepthHistoryChart.LargeTradeData { Price = dataPoint.LargeTradePrice.Value, Trade = dataPoint.LargeTradeTrade.Value, OtherSideTrade = dataPoint.LargeTradeOtherSideTrade.Value, OtherPriceAvg = dataPoint.LargeFinalTradeAvg.Value, InstanceId = dataPoint.LargeTradeInstanceId.Value, IsBid = dataPoint.LargeTradeIsBid.Value });
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With a 1-second interval, times must match to the second. Otherwise the signed
        /// difference must be from zero up to below the interval.
        /// </summary>
        public bool CompareDateTime(DateTime first, DateTime second)
        {
            // Example at Interval 5: 10:00:04 against 10:00:00 matches, while 10:00:05 and
            // 09:59:59 do not. At Interval 1, fractions of a second are ignored.
            if (dataCollector.Interval == 1)
                return first.Year == second.Year && first.Month == second.Month && first.Day == second.Day && first.Hour == second.Hour && first.Minute == second.Minute && first.Second == second.Second;
            else
                return first >= second && first.Subtract(second).TotalSeconds < dataCollector.Interval;

        }

        /// <summary>
        /// Queues the point so its cells are repainted at the start of the next DrawDataSeries, and
        /// clears boxes of the same trades shown in other columns.
        /// </summary>
        public void UpdateRefreshLargeTrade(DSVolumeDataPoint point)
        {
            using (Region region = new Region())
            {
                pendingLargeTradePoints.Add(point);
                RemoveStaleLargeTrades(region, point);
                Owner.Invalidate(region);
            }
        }
        /// <summary>
        /// Only points with a positive standard deviation are taken; NaN or zero leaves the
        /// previous snapshot. The invalidated rectangle is the current depth area shifted 50 pixels
        /// right at the same width.
        /// </summary>
        public void UpdataCurrentDepthArea(DSVolumeDataPoint point)
        {
            if (point.VolumeSdv > 0)
            {
                currentDepthPoint = point;
                using (Region region = new Region())
                {
                    RectangleF drawArea = GetCurrentDepthRect();
                    drawArea.X += 50;
                    region.Union(drawArea);
                    Owner.Invalidate(region);
                }
            }
        }

        /// <summary>
        /// Invalidates every renderer area and sets IsMarkToClear, so the next DrawCurrentDepthArea
        /// paints them with the background; with currentDepthPoint gone, nothing is drawn over it.
        /// </summary>
        public void ClearCurrentArea()
        {
            Region region = new Region();
            foreach (CellRenderer renderer in this.cellRowManager.GetRenderers())
                region.Union(renderer.DrawArea);
            this.currentDepthPoint = null;
            this.IsMarkToClear = true;
            this.Owner.Invalidate(region);
        }
    }
}
