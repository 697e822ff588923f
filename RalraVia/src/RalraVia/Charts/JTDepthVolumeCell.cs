#define TRACE_DATA
#define TRACE_LEVEL_TWO
using System;
using System.Timers;
using System.Drawing;
using System.Windows.Forms;
using Action = System.Action;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;


namespace RalraVia.Charts
    {
    /// <summary>
    /// DrawAbleCell für den DepthVolume-Chart
    /// Zeigt die Volume Basierten LargeTrades an
    /// </summary>
    public class JTDepthVolumeCell : JTDrawAbleCell
        {
        #region protected
        float _MarginTop = 1F;
        #endregion

        #region public Ctor
        public JTDepthVolumeCell(float xStart, float yStart, float xEnd, float yEnd)
            :base(xStart, yStart, xEnd, yEnd)
            {
            LargeTradeBoxWidth = 15F;
            CurrentDataPointWidth = 5;
            }
        #endregion

        /// <summary>
        /// Bid true oben false unten
        /// </summary>
        public bool IsBid { get; set; }

        /// <summary>
        /// Wert für die Zelle
        /// </summary>
        public string Content { get; set; }


        /// <summary>
        /// Die Höhe bzw die Breite im Falle der Large-Box. Für beide Seiten
        /// </summary>
        public float LargeTradeBoxWidth { get; private set; }


        /// <summary>
        /// Durchschnittspreis der Gegenseite
        /// </summary>
        public decimal? OtherPriceAverage { get; set; }



        public System.Drawing.Brush VolumeBrush { get; set; }

        /// <summary>
        /// reverenzwert für volume wird errechnet beim Plotten
        /// </summary>
        public float VolumeValue { get; set; }

        /// <summary>
        /// Ist diese Zelle ein CurrentDataPoint
        /// </summary>
        public bool IsCurrentDataPoint { get; set; }



        /// <summary>
        /// gibt das Rechteckt für die innere Box (Bid) zurück
        /// Nur einsetzen wenn LargeTradeIsBid und LargeTradePrice gesetzt ist
        /// </summary>
        public RectangleF InternalLargeTradeDrawArea
            {
            get
                {
                var r = DrawArea;
                // Requires LargeTradeIsBid to have a value; a null throws
                // InvalidOperationException. Bid centres the square on the top edge, ask on the
                // bottom edge, so half the box lies outside the cell.
                if (LargeTradeIsBid.Value)
                    return new RectangleF(r.X + (r.Width / 2) - LargeTradeBoxWidth / 2, r.Y - LargeTradeBoxWidth / 2, LargeTradeBoxWidth, LargeTradeBoxWidth);
                else
                    return new RectangleF(r.X + (r.Width / 2) - LargeTradeBoxWidth / 2, (r.Y + r.Height) - LargeTradeBoxWidth / 2, LargeTradeBoxWidth, LargeTradeBoxWidth);


                }
            }

        /// <summary>
        /// eigenthliches Rechteck für die äußere Box
        /// muss separat gesetzt werden
        /// </summary>
        public RectangleF LargeTradeDrawArea { get; private set; }

        /// <summary>
        /// Obere Ende Grenze der Plotarea
        /// </summary>
        public float PlotAreaMaxX { get; set; }
 

        #region public helper methods
        /// <summary>
        /// zeichnet diese zelle neu (habe ich nur in den testing SRC - Areas benötigt)
        /// </summary>
        /// <param name="graphics"></param>
        public void ReDraw(Graphics graphics)
            {
            Draw(graphics);
            DrawLargeTradeMarker(graphics);
            }

        /// <summary>
        /// Requires LargeTradeIsBid, Trade and OtherSideTrade to be set; the box width passed in
        /// replaces the stored one before the rectangle is computed.
        /// </summary>
        internal void DrawLargeTradeIndicator(Graphics graphics, float boxWidth)
            {
            LargeTradeBoxWidth = boxWidth;

            var r = InternalLargeTradeDrawArea;
            // Summe der Prints
            var numOfTradesInBox = Trade.Value + OtherSideTrade.Value;

            // Höhe der Box, abzüglich des Zeichenbreite des Stifts
            var q = r.Height - _MarginTop / 2.0f;


            float blueHeight, redHeight;
            // On bid the blue segment's height is the Trade share, on ask the other-side share,
            // e.g. q 14.5, Trade 3 of 5: bid blueHeight = 8.7, ask blueHeight = 5.8.
            if (LargeTradeIsBid.Value)
                {
                // Anteil der Box in Pixel in Relation zur Höhe der Box
                blueHeight = (float)(q * ((float)Trade.Value / numOfTradesInBox));
                redHeight = q - blueHeight;
                }
            else
                {
                redHeight = (float)(q * ((float)Trade.Value / numOfTradesInBox));
                blueHeight = q - redHeight;
                }

            var radius = (float)(((double)r.Height) / 2.0);

            var r1 = InternalLargeTradeDrawArea;
            LargeTradeDrawArea = r1;

            // Angle of the chord dividing the circle at blueHeight from the top, in degrees. A
            // blueHeight equal to the radius gives 0, so the split is a horizontal diameter; one above
            // 2*radius makes Asin return NaN.
            var chordAngle = (float)((Math.Asin((double)((1f * (blueHeight - radius)) / radius)) / Math.PI) * 180.0);
            // Sweeps symmetrically around the top of the circle (270 degrees) so the chord stays
            // horizontal.
            var startAngle = 180f - chordAngle;
            var sweepAngle = 180f + (chordAngle * 2f);

            #region draw
            try
                {
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                    // Blue arc from startAngle sweeping 180 + 2*chordAngle degrees; AddArc closes the
                    // path with the chord.
                    path.AddArc(r1, startAngle, sweepAngle);
                    graphics.FillPath(Brushes.Blue, path);
                    using (Pen drawPen = new Pen(Brushes.White))
                        graphics.DrawPath(drawPen, path);
                    }

                // Rot halbkreis
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                    // Same start with a negative sweep of the remaining angle, so red fills the
                    // opposite side of the same chord.
                    path.AddArc(r1, startAngle, sweepAngle - 360);
                    graphics.FillPath(Brushes.Red, path);
                    using (Pen drawPen = new Pen(Brushes.White))
                        graphics.DrawPath(drawPen, path);
                    }

                }
            finally
                {
                // Restores default smoothing because the Graphics object is shared with the other
                // cells drawn afterwards.
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                }
            #endregion
            }



        /// <summary>
        /// Zeichnet den LargeTrade-Marker, falls vorhanden
        /// </summary>
        internal void DrawLargeTradeMarker(System.Drawing.Graphics graphics)
            {
            // The marker is optional; a cell without one draws nothing here.
            if (GetLargeTradeMarker() != null)
                {
                GetLargeTradeMarker().Draw(graphics);
                }
            }
        #endregion

        #region internal helper methods
        /// <summary>
        /// Zeichnet die Zelle
        /// </summary>
        /// <param name="g">Grapchis</param>
        public override void Draw(Graphics g)
            {
            var rect = DrawArea;

            // BreakColumn 
            if (IsBreakColumn)
                {
                g.FillRectangle(BreakBrush, rect.X, rect.Y, rect.Width, rect.Height);
                }
            else if (VolumeBrush != null)
                {
                // Normal zeichnen Volume
                g.FillRectangle(VolumeBrush, rect.X, rect.Y, rect.Width, rect.Height);
                // Drawing volume clears the current-data-point flag, so it must be set again
                // before each redraw that should show it.
                IsCurrentDataPoint = false;
                }
            }


		internal void FillDrawArea(Graphics graphics, SolidBrush brush)
			{
			var rect = DrawArea;
			graphics.FillRectangle(brush, rect.X, rect.Y, rect.Width, rect.Height);
			}
        #endregion

        #region public properties
        /// <summary>
        /// DateTime zur Zelle
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// Die Breite des CurrentDataPoint-Markers
        /// </summary>
        public float CurrentDataPointWidth { get; set; }

        /// <summary>
        /// ist BreakCell
        /// </summary>
        public bool IsBreakColumn { get; set; }


        /// <summary>
        /// Die aktuell zu zeichnende BreakColumn-Brush
        /// </summary>
        public SolidBrush BreakBrush { get; set; }


        /// <summary>
        /// ist LargeTradeCel / Spcialbox
        /// </summary>
        public bool IsLargeTradeCell { get; set; }

        #endregion

        /// <summary>
        /// Stores all large-trade fields at once so the indicator never draws with values from
        /// different trades.
        /// </summary>
        internal void SetLargeTradeData(Nullable<double> price, Nullable<int> trade, Nullable<int> otherSideTrade, int? instanceId, bool? isBid, float boxWidth)
            {
            LargeTradePrice = price;
            Trade = trade;
            OtherSideTrade = otherSideTrade;

            LargeTradeInstanceId = instanceId;
            LargeTradeIsBid = isBid;

            LargeTradeBoxWidth = boxWidth;
            }

        /// <summary>
        /// Number of Trades in that Volume level and direction
        /// </summary>
        public Nullable<int> Trade { get; set; }

        /// <summary>
        /// Number of other side trades in the same volume level and direction
        /// </summary>
        public Nullable<int> OtherSideTrade { get; set; }

        /// <summary>
        /// Fortlaufende ID für den LargeTrade
        /// </summary>
        public Nullable<int> LargeTradeInstanceId { get; set; }

        /// <summary>
        /// Column on the DepthVolumeChart
        /// </summary>
        public int ColumnOnChart { get; set; }

        /// <summary>
        /// Price of the LargeTrade level
        /// </summary>
        public Nullable<double> LargeTradePrice { get; set; }

        /// <summary>
        /// Information if the chart is bid
        /// </summary>
        public Nullable<bool> LargeTradeIsBid { get; set; }


        /// <summary>
        /// Index einer Row im DepthChart
        /// </summary>
        public int RowNumber { get; set; }

        LargeTradeMarker largeTradeMarker;

		internal LargeTradeMarker GetLargeTradeMarker()
			{
			return largeTradeMarker;
			}

		internal void SetLargeTradeMarker(LargeTradeMarker marker)
			{
			largeTradeMarker = marker;
			}
		}
	}
