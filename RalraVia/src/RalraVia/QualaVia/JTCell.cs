using NinjaTrader.Cbi;
namespace RalraVia.QualaVia
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Cell in depth and sales object
	/// </summary>
	public class JTCell : IDisposable
	{
		#region Instance Variables
		private int columnID = -1;

		private int rowID;

		private Rectangle coordinates;

		private Rectangle histogramCoordinates;

		private Rectangle orderOverviewHistogramBidCoordinates;

		private Rectangle orderOverviewHistogramAskCoordinates;

		private Rectangle splitTextCoordinatesUpper;

		private Rectangle splitTextCoordinatesLower;

		private Color foreColor;

		private Color backColor;

		private Color histogramColor;

		private Color bidTotalHistogramColor;

		private Color askTotalHistogramColor;

		private Color bidCurrentHistogramColor;

		private Color askCurrentHistogramColor;

		private Color valueAreaColor;

		private Color pointOfControlColor;

		private Color vwapColor;

		private Color bidDepthHistogramColor;

		private Color askDepthHistogramColor;

		private Color addOrdersHistogramColor;

		private Color pullOrdersHistogramColor;

		private SolidBrush foreBrush;

		private SolidBrush backBrush;

		private SolidBrush histogramBrush;

		private SolidBrush bidTotalHistogramBrush;

		private SolidBrush askTotalHistogramBrush;

		private SolidBrush bidCurrentHistogramBrush;

		private SolidBrush askCurrentHistogramBrush;

		private SolidBrush valueAreaBrush;

		private SolidBrush pointOfControlBrush;

		private SolidBrush vwapBrush;

		private SolidBrush bidDepthHistogramBrush;

		private SolidBrush askDepthHistogramBrush;

		private SolidBrush addOrdersHistogramBrush;

		private SolidBrush pullOrdersHistogramBrush;

		private float histogramRatio;

		private float bidDepthHistogramRatio;

		private float askDepthHistogramRatio;

		private float addOrdersHistogramRatio;

		private float pullOrdersHistogramRatio;

		private Pen gridPen;

		private StringFormat sf;

		private JTGrid dsO;

		private string itemContents = "";

		private string itemSplitContent = "";

		private long timeUpdated;

		private int quantityUpdated;

		private Font font;

		private bool toggleBackColor;

		private JTGrid.PaintBox pb;

		#endregion

		// private constructor, just in case...
		JTCell(){}		

		~JTCell()
		{
			
		}

		/// <summary>
		/// Constructor for cell with initial co-ordinates, sets up colors too
		/// </summary>
		public JTCell(int x, int y, int w, int cID, JTGrid depthAndSales)
		{
			pb = depthAndSales.JTGridPaintBox;
			columnID = cID;
			dsO = depthAndSales;
			coordinates.X = x;
			coordinates.Y = y;
			coordinates.Width = w;
			// The row is worked out once from the starting Y. ChangeWidth does not recompute it,
			// so the highlight colour choice keeps using this row.
			rowID = dsO.WorldYtoRow(coordinates.Y);
			coordinates.Height = dsO.CellHeight;
			if (columnID == (int)JTGrid.Column.VolumeHistogram)
			{
				// Only the starting X is set here. Draw recomputes the bar's X on every frame from
				// the current alignment setting.
				if (dsO.Data.JustifyHistogram)
					histogramCoordinates.X = x;

				histogramCoordinates.Y = y;
				histogramCoordinates.Height = dsO.CellHeight;
			}

			if (columnID == (int)JTGrid.Column.BidTotalHistogram)
			{
				if (dsO.Data.JustifyHistogram)
					histogramCoordinates.X = x;

				histogramCoordinates.Y = y;
				histogramCoordinates.Height = dsO.CellHeight;
			}

			if (columnID == (int)JTGrid.Column.AskTotalHistogram)
			{
				if (!dsO.Data.JustifyHistogram)
					histogramCoordinates.X = x;

				histogramCoordinates.Y = y;
				histogramCoordinates.Height = dsO.CellHeight;
			}

			if (columnID == (int)JTGrid.Column.BidCurrentHistogram)
			{
				if (dsO.Data.JustifyHistogram)
					histogramCoordinates.X = x;

				histogramCoordinates.Y = y;
				histogramCoordinates.Height = dsO.CellHeight;
			}			
			
			if (columnID == (int)JTGrid.Column.AskCurrentHistogram)
			{
				if (!dsO.Data.JustifyHistogram)
					histogramCoordinates.X = x;

				histogramCoordinates.Y = y;
				histogramCoordinates.Height = dsO.CellHeight;
			}

			if (columnID == (int)JTGrid.Column.OrderOverview)
			{
				if (dsO.Data.JustifyOrderBookHistogram)
					orderOverviewHistogramBidCoordinates.X =  orderOverviewHistogramAskCoordinates.X = x;

				orderOverviewHistogramBidCoordinates.Y =  orderOverviewHistogramAskCoordinates.Y = y;
				orderOverviewHistogramBidCoordinates.Height =  orderOverviewHistogramAskCoordinates.Height = dsO.CellHeight;
			}
			// two cells anyway, with either ladder set to cell or orderoverview column as yet not autosizing
			if (   (columnID == (int)JTGrid.Column.LadderPrice
					&& !dsO.Data.DisplayOrdersVertical
					&& dsO.Data.ReduceOrderFont)
				|| (dsO.Data.DisplayOrdersVertical 
					&& dsO.Data.ReduceOrderFont)
				)
				font = dsO.OrderDataFont;
			else
				font = dsO.DisplayFont;
           
			sf = dsO.Sf;
			gridPen = dsO.GridPen;
		}

		/// <summary>
		/// Positions the ask side histogram within the order overview cell
		/// </summary>
		void SetCoordinates()
		{
			// Despite its name this is a third of the cell height. With Height 18 it gives 6, so
			// the even branch makes the ask band 7 high starting at Y+6; with Height 19 it also
			// gives 6, so the odd branch makes it 6 high starting at Y+7. Either way the band sits
			// roughly in the middle third of the cell.
			int halfHeight = coordinates.Height/3;
			int runningSplit = coordinates.Y;
	
			if (coordinates.Height % 2 == 0)
			{
				orderOverviewHistogramAskCoordinates.Height = halfHeight + 1;		
				orderOverviewHistogramAskCoordinates.Y = runningSplit += halfHeight;
			}
			else
			{
				orderOverviewHistogramAskCoordinates.Height = halfHeight;
				orderOverviewHistogramAskCoordinates.Y = runningSplit += (halfHeight + 1);
			}
		}

		SolidBrush GetEffectiveHistogramBrush()
		{
			// Precedence is VWAP, then point of control, then value area, then the plain histogram
			// colour. A row that is both VWAP and point of control therefore gets the VWAP colour.
			SolidBrush returnBrush = histogramBrush;
			if (dsO.Data.VWAP && dsO.Data.PointOfControl
				&& rowID == dsO.VWAPRow && rowID == dsO.PointOfControlRow)
			{
				returnBrush = vwapBrush;
			}
			else if (dsO.Data.VWAP && rowID == dsO.VWAPRow)
			{
				returnBrush = vwapBrush;
			}
			else if (dsO.Data.PointOfControl && rowID == dsO.PointOfControlRow)
			{
				returnBrush = pointOfControlBrush;
			}
			else if (dsO.Data.ValueArea)
			{
				// Both bounds are inclusive, so the low and high rows of the value area use its
				// colour too.
				if (rowID >= dsO.ValueAreaLowRow && rowID <= dsO.ValueAreaHighRow)
					returnBrush = valueAreaBrush;
			}
			return returnBrush;
		}
		
		void SetLadderCoordinates()
		{
			// With a cell Height of 20, each half is 8 high, the upper half spans Y+2 to Y+10 and
			// the lower half spans Y+10 to Y+18. A Height below 4 would give the halves zero or
			// negative height.
			splitTextCoordinatesLower.X 
				= splitTextCoordinatesUpper.X 
				= coordinates.X;
			
			splitTextCoordinatesUpper.Y 
				= coordinates.Y + 2;
			
			splitTextCoordinatesUpper.Height 
				=  splitTextCoordinatesLower.Height 
				= coordinates.Height/2 - 2;
			
			splitTextCoordinatesLower.Y 
				= splitTextCoordinatesUpper.Y 
				+ splitTextCoordinatesUpper.Height;
			
			splitTextCoordinatesUpper.Width 
				= splitTextCoordinatesLower.Width 
				= coordinates.Width;
		}
		
		/// <summary>
		/// This is the one that is called to draw the cell, no flickering but a bit slow
		/// could perhaps do it directly to the paintbox at a future point, but it does not matter
		/// 
		/// We now calculate width of bar from x point anyway, so use rectangle! i.e. do not calculate
		/// width each draw cycle, recalculate cell width on change of Gif/rematrix adjustement of width,
		/// bar gets recalculated from the new starting point according to new width
		/// 
		/// Called to draw the cell
		/// </summary>
		public void Draw(Graphics g)
		{
			// The background must be filled first. The histogram bars are drawn over it, and the
			// border and text come last so they stay on top of the bars.
			if(backBrush != null)
				g.FillRectangle(backBrush, coordinates);
			
			// Each histogram is wrapped in its own try block, so an exception in one leaves the
			// others and the cell text still drawn.
			try
			{		
				float barlength;
				
				if ((dsO.Data.ColumnPositions[(int)JTGrid.Column.VolumeHistogram] != 0)
				&& (dsO.Data.VolumeHistogram)
				&& (columnID == (int)JTGrid.Column.VolumeHistogram))
				{
					SolidBrush effectiveHistogramBrush = GetEffectiveHistogramBrush();
					// HistogramRatio is a fraction of the cell width, where 1 fills the cell. For
					// example, a ratio of 0.25 on an 80 pixel cell gives a 20 pixel bar.
					barlength = histogramRatio * coordinates.Width;
					
					if(!dsO.Data.JustifyHistogram)
					{
						// float cast corrects for inaccuracies in double calc, if we want perfect right alignment!
						histogramCoordinates.X = (int)Math.Abs(coordinates.X + coordinates.Width - barlength);
					}
					else
						histogramCoordinates.X = coordinates.X;
					
					// A positive bar shorter than one pixel is widened to 1 so a nonzero value
					// stays visible. A zero or negative length draws nothing.
					if (barlength >= 1)
					{
						histogramCoordinates.Width = (int)Math.Abs(barlength);	
						g.FillRectangle(effectiveHistogramBrush, histogramCoordinates);
					}
					else if (barlength < 1 && barlength > 0)
					{
						histogramCoordinates.Width = 1;	
						g.FillRectangle(effectiveHistogramBrush, histogramCoordinates);
					}	
				}
				
			}
			catch(Exception)
			{
				// eat this exception, should be disposed and deleted
			}
						
			try
			{		
				float barlength;
				
				if ((dsO.Data.ColumnPositions[(int)JTGrid.Column.BidTotalHistogram] != 0)
					&& (dsO.Data.BidTotalHistogramState)
					&& (columnID == (int)JTGrid.Column.BidTotalHistogram))
				{
					SolidBrush effectiveHistogramBrush = pb.GetBrush(dsO.Data.BidTotalHistogram.GetColor());
					// Bid total bars are always right-aligned, whatever JustifyHistogram says. The
					// matching ask columns are always left-aligned.
					barlength = histogramRatio * coordinates.Width;
					// float cast corrects for inaccuracies in double calc, if we want perfect right alignment!
					histogramCoordinates.X = (int)Math.Abs(coordinates.X + coordinates.Width - barlength);

					if (barlength >= 1)
					{
						histogramCoordinates.Width = (int)Math.Abs(barlength);	
						g.FillRectangle(effectiveHistogramBrush, histogramCoordinates);
					}
					else if (barlength < 1 && barlength > 0)
					{
						histogramCoordinates.Width = 1;	
						g.FillRectangle(effectiveHistogramBrush, histogramCoordinates);
					}	
				}
				
			}
			catch(Exception)
			{
				// eat this exception, should be disposed and deleted
			}

			try
			{		
				float barlength;

				if ((dsO.Data.ColumnPositions[(int)JTGrid.Column.AskTotalHistogram] != 0)
					&& (dsO.Data.AskTotalHistogramState)
				    && (columnID == (int)JTGrid.Column.AskTotalHistogram))
				{
					SolidBrush effectiveHistogramBrush = pb.GetBrush(dsO.Data.AskTotalHistogram.GetColor());
					barlength = histogramRatio * coordinates.Width;

					// Ask bars always grow from the cell's left edge.
					histogramCoordinates.X = coordinates.X;
					
					if (barlength >= 1)
					{
						histogramCoordinates.Width = (int)Math.Abs(barlength);	
						g.FillRectangle(effectiveHistogramBrush, histogramCoordinates);
					}
					else if (barlength < 1 && barlength > 0)
					{
						histogramCoordinates.Width = 1;	
						g.FillRectangle(effectiveHistogramBrush, histogramCoordinates);
					}
				}
			}
			catch(Exception)
			{
				// eat this exception, should be disposed and deleted
			}
			
			try
			{		
				float barlength;
				
				if ((dsO.Data.ColumnPositions[(int)JTGrid.Column.BidCurrentHistogram] != 0)
					&& (dsO.Data.BidCurrentHistogramState)
					&& (columnID == (int)JTGrid.Column.BidCurrentHistogram))
				{
					SolidBrush effectiveHistogramBrush = pb.GetBrush(dsO.Data.BidCurrentHistogram.GetColor());
					barlength = histogramRatio * coordinates.Width;
					// float cast corrects for inaccuracies in double calc, if we want perfect right alignment!
					histogramCoordinates.X = (int)Math.Abs(coordinates.X + coordinates.Width - barlength);
					
					if (barlength >= 1)
					{
						histogramCoordinates.Width = (int)Math.Abs(barlength);	
						g.FillRectangle(effectiveHistogramBrush, histogramCoordinates);
					}
					else if (barlength < 1 && barlength > 0)
					{
						histogramCoordinates.Width = 1;	
						g.FillRectangle(effectiveHistogramBrush, histogramCoordinates);
					}	
				}
				
			}
			catch(Exception)
			{
				// eat this exception, should be disposed and deleted
			}

			try
			{		
				float barlength;

				if ((dsO.Data.ColumnPositions[(int)JTGrid.Column.AskCurrentHistogram] != 0)
					&& (dsO.Data.AskCurrentHistogramState)
					&& (columnID == (int)JTGrid.Column.AskCurrentHistogram))
				{
					SolidBrush effectiveHistogramBrush = pb.GetBrush(dsO.Data.AskCurrentHistogram.GetColor());
					barlength = histogramRatio * coordinates.Width;
					histogramCoordinates.X = coordinates.X;
					
					if (barlength >= 1)
					{
						histogramCoordinates.Width = (int)Math.Abs(barlength);	
						g.FillRectangle(effectiveHistogramBrush, histogramCoordinates);
					}
					else if (barlength < 1 && barlength > 0)
					{
						histogramCoordinates.Width = 1;	
						g.FillRectangle(effectiveHistogramBrush, histogramCoordinates);
					}
				}
			}
			catch(Exception)
			{
				// eat this exception, should be disposed and deleted
			}
			
			try
			{		
				if ((dsO.Data.ColumnPositions[(int)JTGrid.Column.BidDepthHistogram] != 0)
					&& (dsO.Data.BidDepthHistogram)
					&& (columnID == (int)JTGrid.Column.BidDepthHistogram))
				{
					SolidBrush effectiveHistogramBrush = pb.GetBrush(dsO.Data.BidDepthHighlight.GetColor());
					float barlength 
					= histogramRatio * coordinates.Width;
					// float cast corrects for inaccuracies in double calc, if we want perfect right alignment!
					
					histogramCoordinates.X = (int)Math.Abs(coordinates.X + coordinates.Width - barlength);
					// The depth columns reset Y and Height on every draw, because the constructor
					// and ChangeWidth do not set them for these columns.
					histogramCoordinates.Y = coordinates.Y;
					histogramCoordinates.Height = coordinates.Height;
					
					if (barlength >= 1)
					{
						histogramCoordinates.Width = (int)Math.Abs(barlength);	
						g.FillRectangle(effectiveHistogramBrush, histogramCoordinates);
					}
					else if (barlength < 1 && barlength > 0)
					{
						histogramCoordinates.Width = 1;	
						g.FillRectangle(effectiveHistogramBrush, histogramCoordinates);
					}	
				}
			}
			catch(Exception)
			{
				// eat this exception, should be disposed and deleted
			}

			try
			{		
				if ((dsO.Data.ColumnPositions[(int)JTGrid.Column.AskDepthHistogram] != 0)
					&& (dsO.Data.AskDepthHistogram)
					&& (columnID == (int)JTGrid.Column.AskDepthHistogram))
				{
					SolidBrush effectiveHistogramBrush = pb.GetBrush(dsO.Data.AskDepthHighlight.GetColor());
					float 				
						barlength 
						= histogramRatio * coordinates.Width;
					
					histogramCoordinates.X 			= coordinates.X;
					histogramCoordinates.Y 			= coordinates.Y;
					histogramCoordinates.Height 	= coordinates.Height;
					
					if (barlength >= 1)
					{
						histogramCoordinates.Width = (int)Math.Abs(barlength);	
						g.FillRectangle(effectiveHistogramBrush, histogramCoordinates);
					}
					else if (barlength < 1 && barlength > 0)
					{
						histogramCoordinates.Width = 1;	
						g.FillRectangle(effectiveHistogramBrush, histogramCoordinates);
					}
				}
			}
			catch(Exception)
			{
				// eat this exception, should be disposed and deleted
			}
			
			try
			{
				if  ((dsO.Data.ColumnPositions[(int)JTGrid.Column.OrderOverview] != 0)
					&& (columnID == (int)JTGrid.Column.OrderOverview)
					&& (   dsO.Data.OrderOverviewOrdersHistogram
						|| dsO.Data.OrderOverviewSnapshotHistogram
						)
					&& (   bidDepthHistogramRatio > 0
					    || askDepthHistogramRatio > 0
					    || pullOrdersHistogramRatio > 0
					    || addOrdersHistogramRatio > 0
					   ) 
				)
				{
					float 
						barlength1;
					
					SolidBrush 
						histogramBrush1;
					
					// An ask depth ratio above zero takes precedence over the bid one. The cell
					// therefore shows at most one depth bar, and it uses the bid ratio only when
					// the ask ratio is zero or negative.
					if (askDepthHistogramRatio > 0) {
						barlength1 = askDepthHistogramRatio * coordinates.Width;
						histogramBrush1 = askDepthHistogramBrush;
					}
					else {
						barlength1 = bidDepthHistogramRatio * coordinates.Width;
						histogramBrush1 = bidDepthHistogramBrush;
					}
					
					float 				
						barlength2;
					
					SolidBrush
						histogramBrush2;
					
					// The pull ratio takes precedence over the add ratio in the same way, so the
					// second bar is either pull or add and never both.
					if (pullOrdersHistogramRatio > 0) {
						barlength2 = pullOrdersHistogramRatio * coordinates.Width;
						histogramBrush2 = pullOrdersHistogramBrush;
					}
					else {
						barlength2 = addOrdersHistogramRatio * coordinates.Width;
						histogramBrush2 = addOrdersHistogramBrush;
					}
					
					if(!dsO.Data.JustifyOrderBookHistogram)
					{
						// float cast corrects for inaccuracies in double calc, if we want perfect right alignment!
						orderOverviewHistogramBidCoordinates.X = (int)Math.Abs(coordinates.X + coordinates.Width - barlength1);
						orderOverviewHistogramAskCoordinates.X = (int)Math.Abs(coordinates.X + coordinates.Width - barlength2);
					}
					else
					{
						orderOverviewHistogramBidCoordinates.X = coordinates.X;
						orderOverviewHistogramAskCoordinates.X = coordinates.X;
					}

					// The bid-side rectangle keeps the full cell height, while SetCoordinates
					// narrows only the ask-side one to the middle band. Because the second bar is
					// filled after the first, it paints over the middle of the first bar.
					SetCoordinates();
					
					if (barlength1 >= 1)
					{
						orderOverviewHistogramBidCoordinates.Width = (int)Math.Abs(barlength1);	
						g.FillRectangle(histogramBrush1, orderOverviewHistogramBidCoordinates);
					}
					else if (barlength1 < 1 && barlength1 > 0)
					{
						orderOverviewHistogramBidCoordinates.Width = 1;	
						g.FillRectangle(histogramBrush1, orderOverviewHistogramBidCoordinates);
					}	
					
					if (barlength2 >= 1)
					{
						orderOverviewHistogramAskCoordinates.Width = (int)Math.Abs(barlength2);	
						g.FillRectangle(histogramBrush2, orderOverviewHistogramAskCoordinates);
					}
					else if (barlength2 < 1 && barlength2 > 0)
					{
						orderOverviewHistogramAskCoordinates.Width = 1;	
						g.FillRectangle(histogramBrush2, orderOverviewHistogramAskCoordinates);
					}	
				}
				
			}
			catch(Exception)
			{
				// eat this exception, should be disposed and deleted
			}

			try
			{
				// The border and text are drawn after all bars so the bars never hide them.
				g.DrawRectangle(gridPen, coordinates);
				
				if ((dsO.Data.ColumnPositions[(int)JTGrid.Column.LadderPrice] != 0)
					&& (columnID == (int)JTGrid.Column.LadderPrice)
					&& (!dsO.Data.DisplayOrdersVertical)
					&& (dsO.Data.ReduceOrderFont)
				   )
				{
					g.DrawString
						( itemContents, 
						  dsO.OrderDataFont, 
						  foreBrush, 
						  coordinates, 
						  sf
						);
				}
				else if ((dsO.Data.ColumnPositions[(int)JTGrid.Column.LadderPrice] != 0)
						&& (columnID == (int)JTGrid.Column.LadderPrice)
						&& (dsO.Data.DisplayOrdersVertical)
						&& (!dsO.Data.ReduceOrderFont)
						)
				{
					// Vertical order display splits the cell into two text lines: Contents goes in
					// the upper half and LowerContents in the lower half.
					SetLadderCoordinates();
					
					g.DrawString
						( itemContents, 
						  dsO.DisplayFont,
						  foreBrush, 
						  splitTextCoordinatesUpper, 
						  sf
						);
					
					g.DrawString
						( itemSplitContent, 
						  dsO.DisplayFont, 
						  foreBrush, 
						  splitTextCoordinatesLower, 
						  sf
						);
				}
				else if ((dsO.Data.ColumnPositions[(int)JTGrid.Column.LadderPrice] != 0)
						&& (columnID == (int)JTGrid.Column.LadderPrice)
						&& (dsO.Data.DisplayOrdersVertical)
						&& (dsO.Data.ReduceOrderFont)
						)
				{
					SetLadderCoordinates();
					
					g.DrawString
						( itemContents, 
						  dsO.OrderDataFont,
						  foreBrush, 
						  splitTextCoordinatesUpper, 
						  sf
						);
					
					g.DrawString
						( itemSplitContent, 
						  dsO.OrderDataFont,
						  foreBrush, 
						  splitTextCoordinatesLower, 
						  sf
						);
				}
				else
					g.DrawString
						( itemContents, 
						  dsO.DisplayFont, 
						  foreBrush, 
						  coordinates, 
						  sf
						);
				
			}
			catch(Exception)
			{
				// eat this exception, should be disposed and deleted
			}
			
		}
		
		/// <summary>
		/// Used during size change only for this object, messy, but it works!
		/// </summary>
		public void ChangeWidth(int x, int y, int w, int cID)
		{
			columnID = cID;
			coordinates.X = x;
			coordinates.Y = y;
			coordinates.Width = w;
			coordinates.Height = dsO.CellHeight;
			if (columnID == (int)JTGrid.Column.VolumeHistogram)
			{
				if (dsO.Data.JustifyHistogram)
					histogramCoordinates.X = x;

				histogramCoordinates.Y = y;
				histogramCoordinates.Height = dsO.CellHeight;
			}

			// Here the expression X + Width - w reduces to x, because Width has just been set to
			// w.
			if (columnID == (int)JTGrid.Column.BidCurrentHistogram
				|| columnID == (int)JTGrid.Column.BidTotalHistogram)
			{
				histogramCoordinates.X = Math.Abs(coordinates.X+coordinates.Width - w);
				histogramCoordinates.Y = y;
				histogramCoordinates.Height = dsO.CellHeight;
			}

			if (columnID == (int)JTGrid.Column.AskCurrentHistogram
				|| columnID == (int)JTGrid.Column.AskTotalHistogram)
			{
				histogramCoordinates.X = x;
				histogramCoordinates.Y = y;
				histogramCoordinates.Height = dsO.CellHeight;
			}

			if (columnID == (int)JTGrid.Column.OrderOverview)
			{
				if (dsO.Data.JustifyOrderBookHistogram)
					orderOverviewHistogramBidCoordinates.X =  orderOverviewHistogramAskCoordinates.X = x;

				orderOverviewHistogramBidCoordinates.Y =  orderOverviewHistogramAskCoordinates.Y = y;
				orderOverviewHistogramBidCoordinates.Height =  orderOverviewHistogramAskCoordinates.Height = dsO.CellHeight;
			}
			
			// This resets the font field to the display font whatever the reduced-font setting is.
			font = dsO.DisplayFont;
			sf = dsO.Sf;
			gridPen = dsO.GridPen;
		}
		
		public JTCell GetReference()
		{
			return this;
		}

		#region Properties
		
		public void SwapColors()
		{
			// toggleBackColor records whether the fore and back colours are currently swapped.
			// Each call flips it, so two calls restore the original look.
			if(!toggleBackColor)
			{
				backBrush = pb.GetBrush(foreColor);
				foreBrush = pb.GetBrush(backColor);
				toggleBackColor = true;
			}
			else
			{
				backBrush = pb.GetBrush(backColor);
				foreBrush = pb.GetBrush(foreColor);
				toggleBackColor = false;
			}
			// Invalidating and then calling Update forces the changed area to repaint at once,
			// rather than on the next idle paint.
			dsO.GetInvalidateArea(coordinates);
			dsO.Invalidate(dsO.UpdateArea);
			dsO.Update();
		}

		public void ClearOrderbookOverviewHistograms()
		{
			// Setting all four ratios to zero stops the order overview bars from being drawn until
			// new ratios are set.
			bidDepthHistogramRatio = 0.0f;
			askDepthHistogramRatio = 0.0f;
			addOrdersHistogramRatio = 0.0f;
			pullOrdersHistogramRatio = 0.0f;
		}	
		
		/// <summary>
		/// Cell type, i.e. Ladder, Bid Vol etc or from public enum
		/// </summary>
		public int ColumnID
		{
			get { return columnID;}
			set {columnID = value;}
		}
		
		/// <summary>
		/// Cell RECT used for drawing and sizing the cell.
		/// </summary>
		public Rectangle Coordinates
		{
			get { return coordinates;}
		}
		
		/// <summary>
		/// Pen used to draw the cell border
		/// </summary>
		public Pen GridPen
		{	
			set {gridPen = value;}
		}
		
		/// <summary>
		/// Timeup of last value for fadeout, contains time
		/// last updated.
		/// </summary>
		public long TimeUpdated
		{
			get { return timeUpdated;}
			set {timeUpdated = value;}
		}
		
		/// <summary>
		/// This is the only way to add to the cell, quick!
		/// </summary>
		public string Contents
		{
			get { return itemContents;}
			set {itemContents = value;}
		}
		
		/// <summary>
		/// Second half of split cell "Contents" used for "split box" trades.
		/// </summary>
		public string LowerContents
		{
			get { return itemSplitContent;}
			set {itemSplitContent = value;}
		}		
		
		/// <summary>
		/// Used to update a cell directly
		/// </summary>
		public string ContentsDraw
		{
			set 
			{
				itemContents = value;
				coordinates.Y+= dsO.ClientYOffset;
				// Only this cell's rectangle is invalidated, and Update repaints it synchronously.
				dsO.Invalidate(coordinates);
				dsO.Update();
			}
		}
		
		/// <summary>
		/// Increments the current content of a cell. Used in volume at price, as thats all integer columns.
		/// </summary>
		public int UpdateContents
		{
			set 
			{
				int iTempCurC = 0;
				quantityUpdated = value;
				
				// An empty cell counts as zero. For example, contents "5" updated with 3 becomes
				// "8", and a negative value lowers the total.
				if (itemContents=="") iTempCurC = 0;
				else iTempCurC = Convert.ToInt32(itemContents); 
				
				iTempCurC+=quantityUpdated;				
				
				itemContents = iTempCurC.ToString();
			}
		}
		
		/// <summary>
		/// Colour of the text in the cell
		/// </summary>
		public Color ForeColor
		{
			get { return foreColor;}
			set 
			{
				// While the cell is swapped, a new fore colour goes to the background brush so
				// that the cell stays swapped.
				if (toggleBackColor) 
				{
					foreColor = value;
					backBrush = pb.GetBrush(foreColor);
				}
				else 
				{
					foreColor = value;
					foreBrush = pb.GetBrush(foreColor);
				}
			}
		}
		
		/// <summary>
		/// Colour of the background of the cell to start with
		/// </summary>
		public Color BackColor
		{
			get { return backColor;}
			set 
			{
				// While the cell is swapped, a new back colour goes to the text brush, mirroring
				// the ForeColor setter.
				if (toggleBackColor) 
				{
					backColor = value;
					foreBrush = pb.GetBrush(backColor);
				}
				else 
				{
					backColor = value;
					backBrush = pb.GetBrush(backColor);
				}
			}
		}
		
		/// <summary>
		/// Colour of the histogram for this cell
		/// </summary>
		public Color HistogramColor
		{
			get { return histogramColor;}
			set 
			{
				histogramColor = value;
				histogramBrush = pb.GetBrush(histogramColor);
			}
		}
		
		/// <summary>
		/// Colour of the total bid volume histogram
		/// </summary>
		public Color BidTotalHistogramColor
		{
			get { return bidTotalHistogramColor;}
			set 
			{
				bidTotalHistogramColor = value;
				bidTotalHistogramBrush = pb.GetBrush(bidTotalHistogramColor = value);
			}
		}
		
		/// <summary>
		/// Colour of the total ask volume histogram
		/// </summary>
		public Color AskTotalHistogramColor
		{
			get { return askTotalHistogramColor;}
			set 
			{
				askTotalHistogramColor= value;
				askTotalHistogramBrush = pb.GetBrush(askTotalHistogramColor = value);
			}
		}
		
		/// <summary>
		/// Colour of the current contributing bid volume histogram
		/// </summary>
		public Color BidCurrentHistogramColor
		{
			get { return bidCurrentHistogramColor;}
			set 
			{
				bidCurrentHistogramColor = value;
				bidCurrentHistogramBrush = pb.GetBrush(bidCurrentHistogramColor = value);
			}
		}
		
		/// <summary>
		/// Colour of the current contributing ask volume histogram
		/// </summary>
		public Color AskCurrentHistogramColor
		{
			get { return askCurrentHistogramColor;}
			set 
			{
				askCurrentHistogramColor = value;
				askCurrentHistogramBrush = pb.GetBrush(askCurrentHistogramColor = value);
			}
		}
		
		/// <summary>
		/// Colour of the value area histogram
		/// </summary>
		public Color ValueAreaColor
		{
			get { return valueAreaColor;}
			set 
			{
				valueAreaColor= value;
				valueAreaBrush = pb.GetBrush(valueAreaColor);
			}
		}
		
		/// <summary>
		/// Colour of the front POC row cell
		/// </summary>
		public Color PointOfControlColor
		{
			get { return pointOfControlColor;}
			set 
			{
				pointOfControlColor = value;
				pointOfControlBrush = pb.GetBrush(pointOfControlColor);
			}
		}
		
		/// <summary>
		/// Colour of the VWAP row cell when VWAP mode
		/// </summary>
		public Color VwapColor
		{
			get { return vwapColor;}
			set 
			{
				vwapColor = value;
				vwapBrush = pb.GetBrush(vwapColor);
			}
		}
		
		/// <summary>
		/// Colour of the bid side depth change "cumulative depth" histogram
		/// </summary>
		public Color BidDepthHistogramColor
		{
			get { return bidDepthHistogramColor;}
			set 
			{
				bidDepthHistogramColor = value;
				bidDepthHistogramBrush = pb.GetBrush(bidDepthHistogramColor);
			}
		}
		
		/// <summary>
		/// Colour of the ask side depth change "cumulative depth" histogram
		/// </summary>
		public Color AskDepthHistogramColor
		{
			get { return askDepthHistogramColor;}
			set 
			{
				askDepthHistogramColor = value;
				askDepthHistogramBrush = pb.GetBrush(askDepthHistogramColor);
			}
		}
		
		/// <summary>
		/// Colour of the Add order book histogram
		/// </summary>		
		public Color AddOrdersHistogramColor
		{
			get { return addOrdersHistogramColor;}
			set 
			{
				addOrdersHistogramColor = value;
				addOrdersHistogramBrush = pb.GetBrush(addOrdersHistogramColor);
			}
		}
		
		/// <summary>
		/// Colour of the Pull order book histogram
		/// </summary>
		public Color PullOrdersHistogramColor
		{
			get { return pullOrdersHistogramColor;}
			set 
			{
				pullOrdersHistogramColor = value;
				pullOrdersHistogramBrush = pb.GetBrush(pullOrdersHistogramColor);
			}
		}

		/// <summary>
		/// Percentage length in decimal of histogram, to be set in GIF via AddCell
		/// </summary>
		public float HistogramRatio
		{
			get { return histogramRatio;}
			set { histogramRatio = value;}
		}
		
		public float BidDepthHistogramRatio
		{
			set {bidDepthHistogramRatio = value;}
		}

		public float AskDepthHistogramRatio
		{
			set {askDepthHistogramRatio = value;}
		}

		public float AddOrdersHistogramRatio
		{
			set {addOrdersHistogramRatio = value;}
		}

		public float PullOrdersHistogramRatio
		{
			set {pullOrdersHistogramRatio = value;}
		}

		/// <summary>
		/// Font cell to be used
		/// </summary>
		public Font CellFont
		{
			set {font = value;}
		}

		#endregion

		#region IDisposable Members		
		/// <summary>
		/// One of the cases where it is required, this really must be called when depth and sales form stops drawing. Equally, originator should get rid of references for garbage pickup (should be done in dispose as well really.)
		/// </summary>
		public void Dispose()
		{
			// After this the grid reference is null, so any member that reads dsO fails once the
			// cell has been disposed.
			dsO = null;
			
			gridPen.Dispose(); 
			gridPen = null;
			
			sf.Dispose();
			sf = null;
			font.Dispose();
			font = null;
		}
		
		#endregion

	}
}
