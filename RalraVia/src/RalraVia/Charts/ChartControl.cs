/*
 * Hosts a chart in a WinForms control that fills its parent, paints through an attached ChartArea
 * and forwards scrolling from a horizontal scroll bar kept along its bottom edge. The ChartArea is
 * linked both ways: setting Area makes this control its Owner. Painting, resizing, zooming and
 * ReInitializeChart all hand off to the area and do nothing while no area is set. Scroll events
 * from the bar are raised again as Scrolled, with this control as the sender.
 */
using System;
using System.Windows.Forms;

namespace RalraVia.Charts
{
	public class ChartControl : Control
	{
		private ScrollBar scrollBar;
		private ChartArea chartArea;
		private System.ComponentModel.IContainer components;
		private string instrument;
		private bool requireLoadInitialHistoryData;
		private int topMargin;
    
		public ChartControl()
		{
			components = null;
			InitializeComponent();
			Dock = DockStyle.Fill;
			ResizeRedraw = true;
			DoubleBuffered = true;
			// The bar is created before the control has a parent, so the Top computed here uses
			// the initial Height; the Anchor set next keeps it on the bottom edge and stretched to
			// full width as the control resizes.
			scrollBar = new ChartScrollBar2();
			ChartScrollBar.Top = Height - ChartScrollBar.Height;
			ChartScrollBar.Left = 0;
			ChartScrollBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			ChartScrollBar.Width = Width;
			Controls.Add(ChartScrollBar);
			ChartScrollBar.Scroll += new ScrollEventHandler(OnScrollEventHandler);
		}

		public event ScrollEventHandler Scrolled;

		protected virtual void RaiseScroll(ScrollEventArgs e)
		{
			Scrolled?.Invoke(this, e);
		}
		/// <summary>
		/// Reached through the bar's Scroll event, so Scrolled fires once for each Scroll the bar
		/// raises.
		/// </summary>
		private void OnScrollEventHandler(object sender, ScrollEventArgs e)
		{
			RaiseScroll(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (Area != null)
			{
				  var graphics = e.Graphics;
				  Area.Draw(graphics, ClientRectangle);
			}
		}
		public void Zoom(int x, int y)
		{
			if (Area != null)
			{
				chartArea.OnViewportChanged(x, y);
			}
		}
		public ChartArea Area
		{
			get => chartArea;
            set
			{
				// The old area is detached before the new one is attached, so a replaced area
				// never keeps this control as its Owner; assigning the same instance again does
				// nothing.
				if (chartArea != value)
				{
					if (chartArea != null)
					{
						chartArea.Owner = null;
					}
					chartArea = value;
					if (chartArea != null)
					{
                        chartArea.Owner = this;
                    }
                }
			}
		}
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// The area is rebuilt on every size change, after the base handler has raised
			// SizeChanged.
			if (Area != null)
			{
				Area.ReInitializeChartArea();
			}
		}
		public void ReInitializeChart()
		{
			if (Area != null)
			{
				Area.ReInitializeChartArea();
			}
		}
		public ScrollBar ChartScrollBar => scrollBar;

        public string Instrument
		{
			get => instrument;
            set => instrument = value;
        }
		public bool RequireLoadInitialHistoryData
		{
			get => requireLoadInitialHistoryData;
            set => requireLoadInitialHistoryData = value;
        }
		public int TopMargin
		{
			get => topMargin;
            set => topMargin = value;
        }
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			SuspendLayout();
			ResumeLayout(false);
		}
   
		/// <summary>
		/// The empty OnValueChanged skips the base call, so ValueChanged subscribers are not
		/// notified; OnScroll keeps the base behavior, which raises the Scroll event this control
		/// listens to.
		/// </summary>
		private class ChartScrollBar2 : HScrollBar
		{
			protected override void OnValueChanged(EventArgs e)
			{
			}
			protected override void OnScroll(ScrollEventArgs se)
			{
				base.OnScroll(se);
				
			}
		}
	}
}
