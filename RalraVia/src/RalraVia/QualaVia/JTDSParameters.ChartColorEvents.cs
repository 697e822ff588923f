/*
 * Lets the user pick the chart's data-break and session-break colors through a shared color
 * dialog, and disposes the form's components. Each handler updates the button and label, writes
 * the color into the grid's Data, stores that Data as the current appearance, then pushes the
 * color to the history chart if one exists.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;
using NinjaTrader.Cbi;

namespace RalraVia.QualaVia{
	public partial class JTDSParameters : Form{
		#region Private Methods
		private void btnDataBreakColor_Click(object sender, EventArgs e){
			// The dialog opens first; the color is applied only when OK is chosen and differs from
			// the color already in the current appearance.
			if ((this.colorDialog.ShowDialog() == DialogResult.OK)	&& 
				 (this.depthGrid.JtPersistence.CurrentAppearance.ChartDataBreakColor.GetColor() != this.colorDialog.Color)){
				this.btnDataBreakColor.BackColor = this.colorDialog.Color;
				this.lblDataBreakColor.Text = this.GetColorName(this.colorDialog.Color);
				this.depthGrid.Data.ChartDataBreakColor.SetColor(this.colorDialog.Color);
				this.depthGrid.JtPersistence.CurrentAppearance = this.depthGrid.Data;
				// The history chart may be absent, so live recoloring is skipped then.
				if (this.depthGrid.DepthHsitoryChart != null) 
					this.depthGrid.DepthHsitoryChart.SetChartDataBreakColor(this.colorDialog.Color);
			}
		}
		/// <summary>
		/// Same steps as the data-break handler, for the session-break color.
		/// </summary>
		private void btnSessionBreakColor_Click(object sender, EventArgs e){
			if ((this.colorDialog.ShowDialog() == DialogResult.OK)	&& 
				 (this.depthGrid.JtPersistence.CurrentAppearance.ChartSessionBreakColor.GetColor() != this.colorDialog.Color)){
				this.btnSessionBreakColor.BackColor = this.colorDialog.Color;
				this.lblSessionBreakColor.Text = this.GetColorName(this.colorDialog.Color);
				this.depthGrid.Data.ChartSessionBreakColor.SetColor(this.colorDialog.Color);
				this.depthGrid.JtPersistence.CurrentAppearance = this.depthGrid.Data;
				if (this.depthGrid.DepthHsitoryChart != null) 
					this.depthGrid.DepthHsitoryChart.SetChartSessionBreakColor(this.colorDialog.Color);
			}
		}
		protected override void Dispose(bool disposing){
			// Components are released only when disposing is true, not on the finalizer path.
			if (disposing && (this.components != null)){
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
