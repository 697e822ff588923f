/*
 * Base class for a chart that paints into an off-screen bitmap and then copies that bitmap onto
 * the target Graphics. Draw recomputes the plot rectangle and recreates the bitmap only when
 * IsRequireCalculatePlotArea is set. That flag is set at construction, on owner resize, on axis
 * property changes and through ReInitializeChartArea. Axes are repainted onto the bitmap only when
 * IsRequireDrawAxies is set, while data points and the current-line annotation are painted on
 * every call. Subclasses supply per-point drawing and react to data-series collection changes
 * through the abstract Prepare methods, and axis values map to pixels linearly through Point2D
 * (float) and ConvertToPlotPoint (decimal).
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace RalraVia.Charts
{
    public abstract class ChartArea : IDisposable
    {
        /// <summary>
        /// Starts true, so the first Draw computes the layout and creates the buffer before
        /// anything reads PlotArea or VerticalScaleHeight.
        /// </summary>
        private bool isRequireCalculatePlotArea;
        private Color timeLineColor;
        private Color gridLineColor;
        private Color axisColor;
        private Color backgroundColor;
        private RectangleF plotArea;
        private SizeF labelTextSize;
        private SizeF titleTextSize;
        /// <summary>
        /// The buffer persists between Draw calls and is cleared to the background only when
        /// recreated, so each draw paints over whatever earlier draws left on it.
        /// </summary>
        private Graphics bufferGraphics;
        private ChartControl owner;
        private SizeF tickTextSize;
        private SolidBrush axisLineBrush;
        private DataSeries dataSeries;
        private HorizontalAxis horizontalAxis;
        private VerticalAxis verticalAxis;
        private Font labelFont;
        private Font titleFont;
        private Font tickFont;
        private StringFormat scaleFormat;
        private Bitmap bufferBitmap;
        private string title;
        private System.Drawing.Rectangle chartRect;
        private bool isRequireDrawGridLine;
        private bool isRequireDrawAxies;
        private bool isRequireDrawAxiesLabel;
        private Padding margin;
        /// <summary>
        /// Pixel height of one major vertical tick. CalculateChartRect sets it, and
        /// DrawVerticalAxis uses it as its step.
        /// </summary>
        private float verticalScaleHeight;
        /// <summary>
        /// Pixel distance between the first two horizontal ticks, recomputed each time
        /// DrawHorizontalAxis runs.
        /// </summary>
        private float horizontalScaleWidth;
        private int maxDataPointCount;
        private RectangleF chartControlRect;
        private bool isRequireRedrawAllDatapoint;
        private SolidBrush backgroundBrush;
        private Pen axisPen;
        private Pen timeLinePen;
        private SolidBrush timeLineBrush;
        private bool isShowGridLine;
        private Pen gridLinePen;
        private SolidBrush gridLineBrush;
        private float topMargin;

        public event EventHandler PlotAreaChanged;

        public ChartArea()
        {
            // These three fonts are released in Dispose along with any replacements assigned later
            // through the font properties.
            labelFont = new Font("Arial", 10, FontStyle.Regular);
            titleFont = new Font("Arial", 12, FontStyle.Regular);
            tickFont = new Font("Arial", 8, FontStyle.Regular);
            IsRequireDrawGridLine = true;
            IsRequireDrawAxies = true;
            IsRequireDrawAxiesLabel = true;

            // Far alignment right-aligns vertical tick labels against the x passed to DrawString,
            // so DrawVerticalAxis can end every label at the same point left of the axis whatever
            // its width.
            StringFormat scaleFormatter = new StringFormat();
            scaleFormatter.Alignment = StringAlignment.Far;
            scaleFormat = scaleFormatter;
            IsRequireCalculatePlotArea = true;

            // White differs from the default empty Color, so the GridLineColor setter builds
            // GridLinePen and GridLineBrush right away.
            GridLineColor = Color.White;
        }



        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public Rectangle ChartRect
        {
            get { return chartRect; }
            set { chartRect = value; }
        }

        public bool IsRequireDrawGridLine
        {
            get { return isRequireDrawGridLine; }
            set { isRequireDrawGridLine = value; }
        }

        public bool IsRequireDrawAxies
        {
            get { return isRequireDrawAxies; }
            set { isRequireDrawAxies = value; }
        }

        public bool IsRequireDrawAxiesLabel
        {
            get { return isRequireDrawAxiesLabel; }
            set { isRequireDrawAxiesLabel = value; }
        }

        public Padding Margin
        {
            get { return margin; }
            set { margin = value; }
        }

        public ChartControl Owner
        {
            get { return owner; }
            set 
            {
                // Moves the SizeChanged subscription from the old owner to the new one, so a
                // replaced owner no longer triggers layout recalculation.
                if (owner != null)
                    owner.SizeChanged -= new EventHandler(OwnerSizeChanged);

                owner = value;

                if (owner != null)
                    owner.SizeChanged += new EventHandler(OwnerSizeChanged);
            }         
        }

        /// <summary>
        /// Only flags the layout; the buffer is rebuilt at the next Draw, not here.
        /// </summary>
        private void OwnerSizeChanged(object sender, EventArgs e)
        {
            IsRequireCalculatePlotArea = true;
        }

        public HorizontalAxis HorizontalAxies
        {
            get { return horizontalAxis; }
            set
            {
                // Identical assignments are skipped, so the handler is never attached twice to the
                // same axis; the same guard protects VerticalAxies and DataSeries.
                if (horizontalAxis != value)
                {
                    if (horizontalAxis != null)
                        horizontalAxis.PropertyChanged -= new PropertyChangedEventHandler(HorizontalAxisPropertyChanged);

                    horizontalAxis = value;

                    if (horizontalAxis != null)
                        horizontalAxis.PropertyChanged += new PropertyChangedEventHandler(HorizontalAxisPropertyChanged);
                }
            }
        }

        public float VerticalScaleHeight
        {   get { return verticalScaleHeight; }
            set { verticalScaleHeight = value; }
        }

        public float HorizontalScaleWidth
        {
            get { return horizontalScaleWidth; }
            set { horizontalScaleWidth = value; }
        }

        public VerticalAxis VerticalAxies
        {
            get { return verticalAxis; }
            set
            {
                if (verticalAxis != value)
                {
                    if (verticalAxis != null)
                        verticalAxis.PropertyChanged -= new PropertyChangedEventHandler(VerticalAxiesPropertyChanged);

                    verticalAxis = value;

                    if (verticalAxis != null)
                        verticalAxis.PropertyChanged += new PropertyChangedEventHandler(VerticalAxiesPropertyChanged);
                }
            }
        }

        public int MaxDataPointCount
        {
            get { return maxDataPointCount; }
            set { maxDataPointCount = value; }
        }

        public virtual DataSeries DataSeries
        {
            get { return dataSeries; }
            set
            {
                if (dataSeries != value)
                {
                    if (dataSeries != null)
                        dataSeries.DataPoint.CollectionChanged -= new NotifyCollectionChangedEventHandler(DataSeriesDataPointChanged);

                    dataSeries = value;

                    if (dataSeries != null)
                        dataSeries.DataPoint.CollectionChanged += new NotifyCollectionChangedEventHandler(DataSeriesDataPointChanged);
                }
            }
        }

        /// <summary>
        /// Add passes the new items and their start index, Remove only signals removal, and Replace
        /// signals removal first and then the additions. Move and Reset actions reach neither
        /// method.
        /// </summary>
        protected void DataSeriesDataPointChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)            
                PrepareDrawingNewData(e.NewItems, e.NewStartingIndex);
            else if (e.Action == NotifyCollectionChangedAction.Remove)
                PrepareDrawingRemovedData();
            else if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                PrepareDrawingRemovedData();
                PrepareDrawingNewData(e.NewItems, e.NewStartingIndex);
            }
        }

        protected void HorizontalAxisPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PrepareDrawingHorizontalAxisChaged();
        }

        protected void VerticalAxiesPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PrepareDrawingVerticalAxisChaged();
        }

        /// <summary>
        /// Set to the bounds passed to Draw on each layout recalculation.
        /// </summary>
        public RectangleF ChartControlRect
        {
            get { return chartControlRect; }
            set { chartControlRect = value; }
        }

        public RectangleF PlotArea
        {
            get { return plotArea; }
            set
            {
                // PlotAreaChanged fires only when the rectangle differs, so recomputing an
                // identical layout raises nothing.
                if (plotArea != value)
                {
                    plotArea = value;
                    OnPlotAreaChanged();
                }
            }
        }

        public Font LabelFont
        {
            get { return labelFont; }
            set { labelFont = value; }
        }

        public Font TickFont
        {
            get { return tickFont; }
            set { tickFont = value; }
        }

        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value; }
        }

        public bool IsRequireCalculatePlotArea
        {
            get { return isRequireCalculatePlotArea; }
            set { isRequireCalculatePlotArea = value; }
        }

        public bool IsRequireRedrawAllDatapoint
        {
            get { return isRequireRedrawAllDatapoint; }
            set { isRequireRedrawAllDatapoint = value; }
        }

        protected void OnPlotAreaChanged()
        {
            if (this.PlotAreaChanged != null)
            {
                this.PlotAreaChanged(this, EventArgs.Empty);
            }
        }

        
        protected abstract void PrepareDrawingRemovedData();

        protected abstract void PrepareDrawingNewData(IList newItems, int startingIndex);

        public Color BackgroundColor
        {
            get
            {
                return backgroundColor;
            }
            set
            {
                // Owner must be assigned before this setter runs because it calls
                // Owner.Invalidate. This setter is the only place in this class that gives
                // BackgroundBrush a value, and Draw fills each new buffer with it.
                IsRequireCalculatePlotArea = true;
                IsRequireDrawAxies = true;
                IsRequireRedrawAllDatapoint = true;
                backgroundColor = value;
                BackgroundBrush = new SolidBrush(backgroundColor);
                Owner.Invalidate();
            }
        }

        public System.Drawing.SolidBrush BackgroundBrush
        {
            get
            {
                return backgroundBrush;
            }
            set
            {
                backgroundBrush = value;
            }
        }

        public Color AxisColor
        {
            get
            {
                return axisColor;
            }
            set
            {
                axisColor = value;
                // AxisPen and AxisLineBrush are built only here and are used by the axis and
                // border drawing, so AxisColor needs a value before the first Draw; Owner must be
                // set for the Invalidate call.
                AxisPen = new Pen(axisColor);
                AxisLineBrush = new SolidBrush(axisColor);
                IsRequireDrawAxies = true;
                Owner.Invalidate();
            }
        }

        public Pen AxisPen
        {
            get
            {
                return axisPen;
            }
            set
            {
                axisPen = value;
            }
        }

        public System.Drawing.SolidBrush AxisLineBrush
        {
            get
            {
                return axisLineBrush;
            }
            set
            {
                axisLineBrush = value;
            }
        }
        public Color TimeLineColor
        {
            get
            {
                return timeLineColor;
            }
            set
            {
                // Pen and brush are rebuilt only when the color changes, so assigning the default
                // empty color while the field still holds it leaves both null.
                if (timeLineColor != value)
                {
                    timeLineColor = value;
                    TimeLinePen = new Pen(timeLineColor, 0.5f);
                    TimeLineBrush = new SolidBrush(timeLineColor);
                }
            }
        }

        public System.Drawing.Pen TimeLinePen
        {
            get
            {
                return timeLinePen;
            }
            set
            {
                timeLinePen = value;
            }
        }

        public System.Drawing.SolidBrush TimeLineBrush
        {
            get
            {
                return timeLineBrush;
            }
            set
            {
                timeLineBrush = value;
            }
        }

        public bool IsShowGridLine
        {
            get { return isShowGridLine; }
            set { isShowGridLine = value; }
        }

        public Color GridLineColor
        {
            get
            {
                return this.gridLineColor;
            }
            set
            {
                if (gridLineColor != value)
                {
                    this.gridLineColor = value;
                    this.GridLinePen = new Pen(this.gridLineColor, 0.5f);
                    this.GridLineBrush = new SolidBrush(this.gridLineColor);
                }
            }
        }        

        public Pen GridLinePen
        {
            get
            {
                return gridLinePen;
            }
            set
            {
                gridLinePen = value;
            }
        }

        public SolidBrush GridLineBrush
        {
            get
            {
                return gridLineBrush;
            }
            set
            {
                gridLineBrush = value;
            }
        }

        public float TopMargin
        {
            get
            {
                return topMargin;
            }
            set
            {
                topMargin = value;
            }
        }

        /// <summary>
        /// Axis range or tick changes only flag a layout recalculation; overrides can add more
        /// work.
        /// </summary>
        protected virtual void PrepareDrawingHorizontalAxisChaged()
        {
            IsRequireCalculatePlotArea = true;
        }

        protected virtual void PrepareDrawingVerticalAxisChaged()
        {
            IsRequireCalculatePlotArea = true;
        }

        protected abstract void DrawCurrentLineAnnotation(Graphics graphics);

        protected abstract void DrawDataPoint(Graphics graphics, DataPoint dataPoint);

        internal virtual void Draw(Graphics graphics, System.Drawing.Rectangle bounds)
        {
            if (IsRequireCalculatePlotArea)
            {
                // This must run before the buffer is created and before DrawAxies, since both
                // depend on the PlotArea, VerticalScaleHeight and tick text size that it sets.
                CalculateChartRect(graphics, bounds);

                // The old Graphics is disposed before the bitmap it draws on, and both are
                // replaced whenever the layout is recomputed, so the buffer always matches the
                // latest bounds.
                if (bufferGraphics != null)
                {
                    bufferGraphics.Dispose();
                    bufferGraphics = null;
                }

                if (bufferBitmap != null)
                {
                    bufferBitmap.Dispose();
                    bufferBitmap = null;
                }
                // A new bitmap matches bounds exactly; bounds with zero width or height make the
                // Bitmap constructor throw. 32 bits per pixel: Mono does not draw a 24-bit image
                // into a double-buffered control.
                bufferBitmap = new System.Drawing.Bitmap(bounds.Width, bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                bufferGraphics = System.Drawing.Graphics.FromImage(bufferBitmap);
                bufferGraphics.SmoothingMode = SmoothingMode.Default;
                // Background is painted only here, on a fresh buffer, which holds no axes yet.
                bufferGraphics.FillRectangle(BackgroundBrush, bounds);
                IsRequireCalculatePlotArea = false;
                // Forces the axes onto the fresh buffer in the block below.
                IsRequireDrawAxies = true;
            }

            // Axes are drawn once per flag onto the buffer; recreating the buffer sets this flag
            // so the axes are drawn again.
            if (IsRequireDrawAxies)
            {
                DrawAxies(bufferGraphics);
                DrawPlotAreaBorder(bufferGraphics);
                IsRequireDrawAxies = false;
            }

            // Data points are drawn on every call, after the axes, so they appear on top of them.
            if (dataSeries != null)
                DrawDataSeries(bufferGraphics);

            
            // The annotation is painted last, over the data points.
            this.DrawCurrentLineAnnotation(bufferGraphics);


            graphics.SmoothingMode = bufferGraphics.SmoothingMode;
            // Copies the whole buffer to the target's top-left corner at its native size.
            graphics.DrawImage(bufferBitmap, 0, 0, bufferBitmap.Width, bufferBitmap.Height);
        }

        protected virtual void DrawPlotAreaBorder(Graphics graphics)
        {
            // Draws only the left edge of the plot area, from its top to its bottom.
            graphics.DrawLine(AxisPen, PlotArea.X, PlotArea.Y, PlotArea.X, PlotArea.Y + PlotArea.Height);
        }

        protected virtual void DrawDataSeries(Graphics graphics)
        {
            // Walks from the last point to the first, so earlier points are painted later and
            // cover later ones where they overlap.
            for (int i = DataSeries.DataPoint.Count - 1; i >= 0; i--)
                DrawDataPoint(graphics, DataSeries.DataPoint[i]);
        }

        protected virtual void DrawAxies(Graphics graphics)
        {            
            DrawVerticalAxis(graphics);
            DrawHorizontalAxis(graphics);
        }

        protected virtual void DrawHorizontalAxis(Graphics graphics)
        {
            PointF p1 = PointF.Empty;
            
            PointF p2 = PointF.Empty;

            // MajorTick must be positive or this loop never ends, and while MaxValue is null the
            // comparison is false and no tick is drawn. Example: MinValue 0, MaxValue 10 and
            // MajorTick 2 give ticks at 0, 2, 4, 6, 8 and 10.
            for (decimal x = HorizontalAxies.MinValue; x <= HorizontalAxies.MaxValue; x += HorizontalAxies.MajorTick)
            {
                // Each tick sits on the bottom edge of the plot, at the vertical axis minimum.
                PointF point = Point2D(new PointF((float)x, (float)VerticalAxies.MinValue), HorizontalAxies, VerticalAxies);
                // The tick mark rises 5 pixels from the bottom edge into the plot.
                graphics.DrawLine(Pens.Black, point.X, point.Y, point.X, point.Y - 5);
                SizeF textMeasure = graphics.MeasureString(x.ToString(), TickFont);
                graphics.DrawString(x.ToString(), TickFont, AxisLineBrush, point.X + textMeasure.Width / 2, point.Y + 4);

                if(x == HorizontalAxies.MinValue)
                    p1 = point;

                // p1 and p2 capture the first two ticks so their gap gives HorizontalScaleWidth.
                // With PlotArea X 50, width 400 and range 0 to 10 in steps of 2, p1.X is 50 and
                // p2.X is 130, giving 80.
                if (x == HorizontalAxies.MinValue + HorizontalAxies.MajorTick)
                    p2 = point;
            }

            // If the range holds a single tick, p2 stays PointF.Empty and this yields -p1.X.
            this.HorizontalScaleWidth = p2.X - p1.X;
        }

        protected virtual void DrawVerticalAxis(Graphics graphics)
        {
            ///text should be centered in vertical direction; text size height / 2
            float height = tickTextSize.Height / 2;
            // Starts one step below the bottom edge because the loop subtracts a step before
            // drawing, so the first tick lands exactly on the plot's bottom.
            float offset = PlotArea.Y + PlotArea.Height;
            offset += this.VerticalScaleHeight; 
            //5 = padding
            float startX = PlotArea.X - 5;
            ///8 = padding + line height + valuelable padding
            float TextX = PlotArea.X - 8;

            System.Collections.Generic.List<decimal> results = new List<decimal>();
            ///lowest value ~ highest value
            for (decimal i = VerticalAxies.MinValue; i <= VerticalAxies.MaxValue; i += VerticalAxies.MajorTick)
            {                
                // Each step moves up by VerticalScaleHeight. With a 200-pixel plot, range 0 to 100
                // and MajorTick 20, that is 40 pixels, giving six ticks from the bottom edge to
                // the top edge.
                offset -= VerticalScaleHeight;
                graphics.DrawLine(AxisPen, PlotArea.X, offset, startX, offset);
                graphics.DrawString(i.ToString(), TickFont, AxisLineBrush, TextX, offset - height, scaleFormat);
                results.Add(i);
            }

            // Publishes the drawn tick values, lowest first, to the vertical axis.
            VerticalAxies.ScaleValue = results.ToArray();
        }

        protected virtual void CalculateChartRect(Graphics graphics, System.Drawing.Rectangle bounds)
        {
            ChartControlRect = bounds;

            // Measuring a single letter gives a line height and a per-character width for each
            // font; DrawVerticalAxis later uses the tick height to centre its labels.
            labelTextSize = graphics.MeasureString("A", LabelFont);
            titleTextSize = graphics.MeasureString("A", TitleFont);

            // ToUpper makes the NO TITLE comparison case-insensitive, so any casing of it gets the
            // same 8 by 8 size as an empty title.
            if (string.IsNullOrEmpty(this.Title) || this.Title.ToUpper() == "NO TITLE")
            {
                titleTextSize.Width = 8;
                titleTextSize.Height = 8;
            }

            float verticalValueWidth;
            tickTextSize = graphics.MeasureString("A", TickFont);
            float paddingHorizontalBetweenData = 10f;
            // Finds the widest vertical tick label by measuring every value the axis will draw,
            // starting from MinValue; that width is the room reserved left of the plot.
            SizeF sizeF = graphics.MeasureString(VerticalAxies.MinValue.ToString(), TickFont);
            for (decimal i = VerticalAxies.MinValue; i <= VerticalAxies.MaxValue; i += VerticalAxies.MajorTick)
            {                
                SizeF sizeF2 = graphics.MeasureString(i.ToString(), TickFont);
                if (sizeF.Width < sizeF2.Width)
                    sizeF = sizeF2;
            }
            ///only when the axies title is displayed, calculate the space for title
            verticalValueWidth = 0;
            if (VerticalAxies.IsShowTitle && string.IsNullOrEmpty(this.VerticalAxies.Title))
                verticalValueWidth = labelTextSize.Width;
            // left margin for y        VerticalAxies title width
            //                                  |    y axies labels width
            //                                  |         |   space between y labels and y axies line
            float x = verticalValueWidth + sizeF.Width + paddingHorizontalBetweenData;

            float top = this.TopMargin;
            float bottom = 0f;

            int chartArea_ScrollBar_Height = 0;
            // Owner must be set before the first Draw. A visible scroll bar's height is taken off
            // the bottom of the plot.
            if (Owner.ChartScrollBar != null)
            {
                if (Owner.ChartScrollBar.Visible)
                    chartArea_ScrollBar_Height = Owner.ChartScrollBar.Height;
            }

            // Offsets are truncated to whole pixels. Example: bounds 0,0,500,300, widest label
            // 24.6, no axis title space and TopMargin 20 give x 34.6. PlotArea is then X 34, Y 20,
            // width 466, and height 280 minus any visible scroll bar height.
            float x1 = chartControlRect.X + (int)x;
            float y1 = chartControlRect.Y + (int)top;
            float width = chartControlRect.Width - (int)x - 2 * (int)bottom;
            float height = chartControlRect.Height - (int)top - chartArea_ScrollBar_Height;

            // PlotArea is assigned before the conversion below, which reads it, and this may raise
            // PlotAreaChanged.
            this.PlotArea = new RectangleF(x1, y1, width, height);

            // Only the Y of this point is used, to get the pixel height of one major tick. With a
            // 280-pixel plot, range 0 to 100 and MajorTick 20, the value 20 sits 56 pixels above
            // the bottom. If MinValue plus MajorTick exceeds MaxValue, ConvertToPlotPoint
            // substitutes 0,0 first.
            PointF chartAreaHorizontalAxiaPoint2D = ConvertToPlotPoint(HorizontalAxies.MinValue, VerticalAxies.MinValue + VerticalAxies.MajorTick, HorizontalAxies, VerticalAxies);
            VerticalScaleHeight = PlotArea.Y + PlotArea.Height - chartAreaHorizontalAxiaPoint2D.Y;

        }

        /// <summary>
        /// set current left bottom point as 0,0
        /// </summary>
        protected PointF Point2D(PointF value, Axis xAxis, Axis yAxis)
        {
            PointF result = new PointF();

            // Values outside either axis range become NaN, so both coordinates of the result are
            // NaN.
            if (value.X < (float)xAxis.MinValue || value.X > (float)xAxis.MaxValue || value.Y < (float)yAxis.MinValue || value.Y > (float)yAxis.MaxValue)
            {
                value.X = float.NaN;
                value.Y = float.NaN;
            }
            
            //map axies with PlotArea
            RectangleF rectangle = PlotArea;
            // Linear mapping with y flipped so larger values sit higher. Example: PlotArea X 50,
            // width 400 and x range 0 to 10 map value 5 to X 250; bottom 300, height 200 and y
            // range 0 to 100 map 25 to Y 250. A null MaxValue throws on the float cast, while
            // equal Min and Max give infinite or NaN coordinates instead of an exception.
            result.X = rectangle.X + ((value.X - (float)xAxis.MinValue) * rectangle.Width) / (float)((float)xAxis.MaxValue - (float)xAxis.MinValue);
            result.Y = rectangle.Bottom - ((value.Y - (float)yAxis.MinValue) * rectangle.Height) / (float)((float)yAxis.MaxValue - (float)yAxis.MinValue);

            return result;
        }
     

        /// <summary>
        /// Point Converison
        /// </summary>
        protected PointF ConvertToPlotPoint(decimal x, decimal y, Axis xAxis, Axis yAxis)
        {
            PointF result = new PointF();

            #region  ensure xy axies
            // Out-of-range inputs are replaced with 0,0 rather than NaN, so they map to wherever
            // zero falls on the axes, which can lie outside PlotArea.
            if (x < xAxis.MinValue || x > xAxis.MaxValue || y < yAxis.MinValue || y > yAxis.MaxValue)
            {
                x = 0;
                y = 0;
            }
            #endregion


            RectangleF recrtangle = PlotArea;
            // The mapping matches Point2D but runs in decimal, so equal Min and Max throw
            // DivideByZeroException. A null MaxValue throws when unwrapped by .Value or by the
            // final float cast.
            result.X = (float)(
                            (decimal)recrtangle.X +
                            (
                             (x - xAxis.MinValue) * (decimal)recrtangle.Width / (xAxis.MaxValue.Value - xAxis.MinValue)
                            )
                        );
            result.Y = (float)
                        (
                            (decimal)recrtangle.Bottom -
                            (
                             ((y - yAxis.MinValue) * (decimal)recrtangle.Height) / (yAxis.MaxValue - yAxis.MinValue)
                            )
                        );       

            return result;
        }

        

        
        public virtual void ReInitializeChartArea()
        {
            // Only sets flags; the next Draw recomputes the layout, recreates the buffer and
            // repaints the axes.
            IsRequireCalculatePlotArea = true;
            IsRequireDrawAxies = true;
        }

        public virtual void Dispose()
        {
            // Releases whatever fonts the three font properties hold at this moment, including
            // fonts assigned from outside.
            if (labelFont != null)
                labelFont.Dispose();
            if (tickFont != null)
                tickFont.Dispose();
            if (titleFont != null)
                titleFont.Dispose();
        }

        /// <summary>
        /// Empty hooks that subclasses can override to respond to viewport changes and scrolling.
        /// </summary>
        internal virtual void OnViewportChanged(int start, int end)
        {
        }

        internal virtual void OnScroll(ScrollEventArgs e)
        {
        }

    }
}
