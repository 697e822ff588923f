/*
 * Event handlers for a settings form that edits how a depth grid looks and behaves. Each color
 * button opens the shared colorDialog and, once the user confirms a color, repaints its own
 * swatch, shows the color's name from GetColorName in a label, applies the color to depthGrid, and
 * finally assigns depthGrid.Data to depthGrid.JtPersistence.CurrentAppearance. The check box,
 * numeric and combo handlers write their control's value into the grid or its Data in the same way
 * and end with the same assignment. These handlers do nothing while isModified is set. The depth
 * handlers keep snapshot depth at or below market depth, and the scheme handlers switch, overwrite
 * or save named schemes, checking names against depthGrid.GridSchemes.
 */
#region Using declarations
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using RalraVia.QualaVia;
#endregion

namespace RalraVia.QualaVia
{
	public partial class JTDSParameters : System.Windows.Forms.Form
	{
		#region Button Clicks
		
		/// <summary>
		/// Unlike most color handlers here, this one writes the new color in two places: the grid
		/// property and the matching entry in depthGrid.Data. Data is what gets assigned to
		/// CurrentAppearance, so setting only the grid property would store the old color.
		/// </summary>
		private void bidCurrentHighlightColorButton_Click(object sender, System.EventArgs e)
		{
			// Cancelling or closing the dialog changes nothing. Choosing the color already in use
			// also skips the block, so no label update or persistence assignment happens for a
			// no-op choice.
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.BidCurrentHighlight != colorDialog.Color)
				{
					bidCurrentHighlightColorButton.BackColor = colorDialog.Color;
					bidCurrentHighlightColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.BidCurrentHighlight = colorDialog.Color;
					depthGrid.Data.BidCurrentHighlight.SetColor(colorDialog.Color);
					// Runs last so that the Data handed over already holds the new color. Every
					// handler in this form ends with this assignment after its change.
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}
		
		/// <summary>
		/// The name goes to currentTradesInsideAskBackColorNameLabel. The grid is updated through
		/// one Change call rather than the two separate writes used for the current highlight
		/// colors.
		/// </summary>
		private void askCurrentInsideBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.AskCurrentInsideBack != colorDialog.Color)
				{
					askCurrentInsideBackButton.BackColor = colorDialog.Color;
					currentTradesInsideAskBackColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeAskCurrentInsideBackColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Ask-side twin of the bid current highlight handler: the grid property and the Data entry
		/// are both set, and they must be kept in step for the same reason.
		/// </summary>
		private void askCurrentHighlightColorButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.AskCurrentHighlight != colorDialog.Color)
				{
					askCurrentHighlightColorButton.BackColor = colorDialog.Color;
					askCurrentHighlightColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.AskCurrentHighlight = colorDialog.Color;
					depthGrid.Data.AskCurrentHighlight.SetColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Bid depth font color. The swatch and name label are updated before the grid so that the
		/// form shows the choice even while the grid repaints.
		/// </summary>
		private void bidDepthForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.BidDepthFore != colorDialog.Color)
				{
					bidDepthForeButton.BackColor = colorDialog.Color;
					bidDepthFontColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeBidDepthForeColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Ask depth font color, applied through ChangeAskDepthForeColor; its name is shown in
		/// askDepthFontColorNameLabel.
		/// </summary>
		private void askDepthForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.AskDepthFore != colorDialog.Color)
				{
					askDepthForeButton.BackColor = colorDialog.Color;
					askDepthFontColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeAskDepthForeColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Bid depth total font color. The guard compares against BidDepthTotalFore, the same value
		/// this handler changes.
		/// </summary>
		private void bidDepthTotalForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.BidDepthTotalFore != colorDialog.Color)
				{
					bidDepthTotalForeButton.BackColor = colorDialog.Color;
					bidTotalFontColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeBidDepthTotalForeColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Ask depth total font color; the name goes to askDepthTotalFontColorNameLabel.
		/// </summary>
		private void askDepthTotalForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.AskDepthTotalFore != colorDialog.Color)
				{
					askDepthTotalForeButton.BackColor = colorDialog.Color;
					askDepthTotalFontColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeAskDepthTotalForeColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Font color for traded prices. Its paired back color handler below follows the same steps
		/// with the back property.
		/// </summary>
		private void tradedPriceForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.TradedPriceFore != colorDialog.Color)
				{
					tradedPriceForeButton.BackColor = colorDialog.Color;
					tradedPriceFontColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeTradedPriceForeColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Background for traded prices, compared against TradedPriceBack before it is applied.
		/// </summary>
		private void tradedPriceBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.TradedPriceBack != colorDialog.Color)
				{
					tradedPriceBackButton.BackColor = colorDialog.Color;
					tradedPriceBackColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeTradedPriceBackColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Font color for non-traded prices, applied through ChangeNonTradedPriceForeColor.
		/// </summary>
		private void nonTradedPriceForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.NonTradedPriceFore != colorDialog.Color)
				{
					nonTradedPriceForeButton.BackColor = colorDialog.Color;
					nonTradedPriceFontColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeNonTradedPriceForeColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Background for non-traded prices; name shown in nonTradedPriceBackColorNameLabel.
		/// </summary>
		private void nonTradedPriceBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.NonTradedPriceBack != colorDialog.Color)
				{
					nonTradedPriceBackButton.BackColor = colorDialog.Color;
					nonTradedPriceBackColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeNonTradedPriceBackColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// The button and label are named lastTradedPrice, while the grid method called is
		/// ChangeLatestTradedPriceForeColor.
		/// </summary>
		private void lastTradedPriceForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.LastTradedPriceFore != colorDialog.Color)
				{
					lastTradedPriceForeButton.BackColor = colorDialog.Color;
					lastTradedPriceFontColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeLatestTradedPriceForeColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}
		/// <summary>
		/// Sets the sim background through ChangeSimBackColor and shows its name in
		/// simBackColorNameLabel.
		/// </summary>
		private void simBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.LastTradedPriceFore != colorDialog.Color)
				{
					simBackButton.BackColor = colorDialog.Color;
					simBackColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeSimBackColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}
		/// <summary>
		/// Background for the last traded price, applied through ChangeLatestTradedPriceBackColor.
		/// </summary>
		private void lastTradedPriceBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.LastTradedPriceBack != colorDialog.Color)
				{
					lastTradedPriceBackButton.BackColor = colorDialog.Color;
					lastTradedPriceBackColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeLatestTradedPriceBackColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Alert highlight color; the name is shown in alertColorNameLabel.
		/// </summary>
		private void alertHighlightButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.AlertHighlight != colorDialog.Color)
				{
					alertHighlightButton.BackColor = colorDialog.Color;
					alertColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeAlertHighlightColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Highlight color for order data, compared against OrderDataHighlight.
		/// </summary>
		private void orderDataHighlightButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.OrderDataHighlight != colorDialog.Color)
				{
					orderDataHighlightButton.BackColor = colorDialog.Color;
					orderDataHighlightColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeOrderDataHighlightColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Highlight for total trades at bid; the grid side is BidTotalHighlight, changed through
		/// ChangeBidTotalHighlightColor.
		/// </summary>
		private void totalTradesAtBidHighlightColorButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.BidTotalHighlight != colorDialog.Color)
				{
					totalTradesAtBidHighlightColorButton.BackColor = colorDialog.Color;
					totalTradesAtBidHighlightColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeBidTotalHighlightColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Bid depth highlight color.
		/// </summary>
		private void bidDepthHighlightColorButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.BidDepthHighlight != colorDialog.Color)
				{
					bidDepthHighlightColorButton.BackColor = colorDialog.Color;
					bidDepthHighlightColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeBidDepthHighlightColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Ask depth highlight. The button is spelled askDepthHilightColorButton, while the label
		/// and grid members use Highlight.
		/// </summary>
		private void askDepthHilightColorButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.AskDepthHighlight != colorDialog.Color)
				{
					askDepthHilightColorButton.BackColor = colorDialog.Color;
					askDepthHighlightColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeAskDepthHighlightColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Highlight for total trades at ask; the label field is
		/// totalTradesAtAskHighlightColorNameLlabel, spelled as it stands.
		/// </summary>
		private void totalTradesAtAskHighlightButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.AskTotalHighlight != colorDialog.Color)
				{
					totalTradesAtAskHighlightButton.BackColor = colorDialog.Color;
					totalTradesAtAskHighlightColorNameLlabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeAskTotalHighlightColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Volume profile font color, applied through ChangeVolumeProfileForeColor.
		/// </summary>
		private void volProfileForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.VolProfileFore != colorDialog.Color)
				{
					volProfileForeButton.BackColor = colorDialog.Color;
					volProfileForeColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeVolumeProfileForeColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Volume profile background color.
		/// </summary>
		private void volProfileBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.VolProfileBack != colorDialog.Color)
				{
					volProfileBackButton.BackColor = colorDialog.Color;
					volProfileBackColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeVolumeProfileBackColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Volume profile highlight color.
		/// </summary>
		private void volProfileHighlightButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.VolProfileHighlight != colorDialog.Color)
				{
					volProfileHighlightButton.BackColor = colorDialog.Color;
					volProfileHighlightColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeVolumeProfileHighlightColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// ChangeOrderDataBack takes a side flag. This passes true for the buy side, and the sell
		/// handler passes false, so one grid method serves both sides.
		/// </summary>
		private void orderDataBuyBackColorButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.OrderDataBuyBack != colorDialog.Color)
				{
					orderDataBuyBackColorButton.BackColor = colorDialog.Color;
					orderDataBuyBackColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeOrderDataBack(true, colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Buy-side order data font color: ChangeOrderDataFore with true. The sell-side handler
		/// calls it with false.
		/// </summary>
		private void orderDataBuyForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.OrderDataBuyFore != colorDialog.Color)
				{
					orderDataBuyForeButton.BackColor = colorDialog.Color;
					orderDataBuyForeColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeOrderDataFore(true, colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Sell-side twin of the buy back handler, with false as the side flag to
		/// ChangeOrderDataBack.
		/// </summary>
		private void orderDataSellBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.OrderDataSellBack != colorDialog.Color)
				{
					orderDataSellBackButton.BackColor = colorDialog.Color;
					orderDataSellBackColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeOrderDataBack(false, colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Sell-side order data font color, using ChangeOrderDataFore with false.
		/// </summary>
		private void orderDataSellForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.OrderDataSellFore != colorDialog.Color)
				{
					orderDataSellForeButton.BackColor = colorDialog.Color;
					orderDataSellForeColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeOrderDataFore(false, colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// The comparison is written the other way round from the handlers above, with the same
		/// effect: an unchanged color skips the update.
		/// </summary>
		private void buyButtonsBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (colorDialog.Color != depthGrid.BuyButtonBack)
				{
					buyButtonsBackButton.BackColor = colorDialog.Color;
					buyButtonsBackColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeBuyButtonsBackColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
		    	}
		}

		/// <summary>
		/// Font color of the buy buttons.
		/// </summary>
		private void buyButtonsForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (colorDialog.Color != depthGrid.BuyButtonFore)
				{
					buyButtonsForeButton.BackColor = colorDialog.Color;
					buyButtonsForeColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeBuyButtonsForeColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Background of the sell buttons.
		/// </summary>
		private void sellButtonsBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (colorDialog.Color != depthGrid.SellButtonBack)
				{
					sellButtonsBackButton.BackColor = colorDialog.Color;
					sellButtonsBackColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeSellButtonsBackColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Font color of the sell buttons.
		/// </summary>
		private void sellButtonsForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (colorDialog.Color != depthGrid.SellButtonFore)
				{
					sellButtonsForeButton.BackColor = colorDialog.Color;
					sellButtonsForeColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeSellButtonsForeColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Background of the flat button.
		/// </summary>
		private void flatButtonBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (colorDialog.Color != depthGrid.FlatButtonBack)
				{
					flatButtonBackButton.BackColor = colorDialog.Color;
					flatButtonBackColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeFlatButtonBackColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Font color of the flat button.
		/// </summary>
		private void flatButtonForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (colorDialog.Color != depthGrid.FlatButtonFore)
				{
					flatButtonForeButton.BackColor = colorDialog.Color;
					flatButtonForeColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeFlatButtonForeColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Background of the cancel button.
		/// </summary>
		private void cancelButtonBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (colorDialog.Color != depthGrid.CancelButtonBack)
				{
					cancelButtonBackButton.BackColor = colorDialog.Color;
					cancelButtonBackColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeCancelButtonBackColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Font color of the cancel button.
		/// </summary>
		private void cancelButtonForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (colorDialog.Color != depthGrid.CancelButtonFore)
				{
					cancelButtonForeButton.BackColor = colorDialog.Color;
					cancelButtonForeColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeCancelButtonForeColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Histogram color, compared against depthGrid.Histogram.
		/// </summary>
		private void histogramColorButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.Histogram != colorDialog.Color)
				{
					histogramColorButton.BackColor = colorDialog.Color;
					histogramColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeHistogramColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Order grid line color. The grid method called is ChangeOrderGridColor.
		/// </summary>
		private void orderGridLineButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.OrderGridLine != colorDialog.Color)
				{
					orderGridLineButton.BackColor = colorDialog.Color;
					orderGridLineColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeOrderGridColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Point of control color.
		/// </summary>
		private void pointOfControlColorButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.PointOfControlColor != colorDialog.Color)
				{
					pointOfControlColorButton.BackColor = colorDialog.Color;
					pointOfControlColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangePointOfControlColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}

		/// <summary>
		/// Value area color.
		/// </summary>
		private void valueAreaColorButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.ValueAreaColor != colorDialog.Color)
				{
					valueAreaColorButton.BackColor = colorDialog.Color;
					valueAreaColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeValueAreaColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}


		/// <summary>
		/// VWAP line color. The grid property read in the guard is VwapLineColor, and the method
		/// called is ChangeVWAPColor.
		/// </summary>
		private void vWAPColorButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
				if (depthGrid.VwapLineColor != colorDialog.Color)
				{
					vWAPColorButton.BackColor = colorDialog.Color;
					vWAPColorNameLabel.Text = GetColorName(colorDialog.Color);
					depthGrid.ChangeVWAPColor(colorDialog.Color);
					depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
				}
		}
		#endregion

		#region Check Box Checks
		/// <summary>
		/// Applies the setting to the grid and also to this form's own TopMost, so the settings
		/// form keeps the same on-top state as the grid.
		/// </summary>
		private void alwaysOnTopCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// While isModified is set, the handler does nothing. Programmatic changes to the check
			// box made during that time therefore don't reach the grid or the stored appearance.
			if (!isModified)
			{
				depthGrid.ChangeAlwaysOnTop(alwaysOnTopCheckBox.Checked);
				this.TopMost = alwaysOnTopCheckBox.Checked;
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		private void centerLineCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!isModified)
			{
				// Passes the new Checked state straight to the grid. Only Checked is read; sender
				// and e are ignored.
				depthGrid.ChangeCenterLine(centerLineCheckBox.Checked);
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		private void autoCenterCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!isModified)
			{
				// Auto-centering is switched through the grid's own method rather than by writing
				// Data directly.
				depthGrid.ChangeAutoCenter(autoCenterCheckBox.Checked);
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		private void eSignalModeCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!isModified)
			{
				// The mode and its factor are set together. Checked gives ESignalFactor 100 and
				// unchecked gives 1, so the factor always matches the mode after this handler
				// runs.
				depthGrid.Data.ESignalMode = eSignalModeCheckBox.Checked;
				if (depthGrid.Data.ESignalMode)
					depthGrid.Data.ESignalFactor = 100;
				else
					depthGrid.Data.ESignalFactor = 1;
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		private void printOutlinersCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!isModified)
			{
				// Written straight into Data with no grid method call, so it takes effect wherever
				// the grid reads Data.PrintOutliners.
				depthGrid.Data.PrintOutliners = printOutlinersCheckBox.Checked;
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		#endregion

		#region Value Changes
		private void ticksBeforeAutoCenterNumericUpDown_ValueChanged(object sender,
			System.EventArgs e)
		{
			if (!isModified)
			{
				// The limit of 20 applies only when HasNoAutoCenterLimit is false. Otherwise any
				// value the control allows is taken.
				if (!depthGrid.HasNoAutoCenterLimit)
					if (ticksBeforeAutoCenterNumericUpDown.Value > 20)
					{
						MessageBox.Show("Maximum allowed value is 20", "RalraVia",
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						// Setting Value here raises ValueChanged again. In that nested call 20 is
						// not above 20, so it stores 20 without another message. For example,
						// entering 25 shows the warning once, resets the control to 20 and leaves
						// TicksBeforeAutoCenter at 20.
						ticksBeforeAutoCenterNumericUpDown.Value = 20;
						depthGrid.Data.TicksBeforeAutoCenter = 20;
					}
					else depthGrid.Data.TicksBeforeAutoCenter = (int) ticksBeforeAutoCenterNumericUpDown.Value;
				else
					depthGrid.Data.TicksBeforeAutoCenter = (int) ticksBeforeAutoCenterNumericUpDown.Value;
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		private void scrollWheelSensitivityNumericUpDown_ValueChanged(object sender,
			System.EventArgs e)
		{
			if (!isModified)
			{
				// The (int) cast drops any fractional part of the decimal Value.
				depthGrid.Data.ScrollWheelCells = (int) scrollWheelSensitivityNumericUpDown.Value;
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		#endregion


		private void updateIntervalNumericUpDown_ValueChanged(object sender,
			System.EventArgs e)
		{
			if (!isModified)
			{
				// The grid value is stored first, and the timer then gets its interval read back
				// from Data, so both use the same number.
				depthGrid.Data.UpdateInterval = (int) updateIntervalNumericUpDown.Value;
				// Force the catch-up timer to change the same
				depthAndSales.ChangeCatchUpTimerInterval(depthGrid.Data.UpdateInterval);
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		private void updateIntervalPrintsNumericUpDown_ValueChanged(object sender,
			System.EventArgs e)
		{
			if (!isModified)
			{
				// Sets the update interval for prints, separate from the interval above, and
				// touches no timer.
				depthGrid.Data.UpdateIntervalPrints = (int) updateIntervalPrintsNumericUpDown.Value;
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		private void clearLevelNumericUpDown_ValueChanged(object sender,
			System.EventArgs e)
		{
			if (!isModified)
			{
				// The (int) cast truncates the decimal control value before it is stored as
				// ClearLevelInterval.
				depthGrid.Data.ClearLevelInterval = (int) clearLevelNumericUpDown.Value;
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		private void marketDepthNumericUpDown_ValueChanged(object sender,
			System.EventArgs e)
		{
			// Example: market 10, snapshot 8, user lowers market to 5. The stored snapshot 8 is
			// above 5, so the snapshot control is set to 5. That raises the snapshot handler,
			// which stores 5 and 5, and the lines below store them again. The result is snapshot
			// and market depth both 5.
			if (!isModified)
			{
				// Make sure that the marketDepthNumericUpDown is never less than the snapshotDepthNumericUpDown
				if (depthGrid.Data.SnapshotDepth > (int) marketDepthNumericUpDown.Value)
					snapshotDepthNumericUpDown.Value = marketDepthNumericUpDown.Value;
				// Both depths are written from the controls, so Data matches the two controls
				// whichever one changed.
				depthGrid.Data.MarketDepth = (int) marketDepthNumericUpDown.Value;
				depthGrid.Data.SnapshotDepth = (int) snapshotDepthNumericUpDown.Value;
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		private void snapshotDepthNumericUpDown_ValueChanged(object sender,
			System.EventArgs e)
		{
			// Example: market 10, user enters snapshot 12. 12 exceeds the stored MarketDepth, so
			// the control is reset to 10. The nested ValueChanged stores 10, and the outer call
			// stores 10 again.
			if (!isModified)
			{
				// Make sure that the snapshotDepthNumericUpDown is never more than the marketDepthNumericUpDown
				if ((int) snapshotDepthNumericUpDown.Value > depthGrid.Data.MarketDepth)
					snapshotDepthNumericUpDown.Value = marketDepthNumericUpDown.Value;
				// Written in the reverse order from the market handler, but both read the current
				// control values, so the outcome is the same.
				depthGrid.Data.SnapshotDepth = (int) snapshotDepthNumericUpDown.Value;
				depthGrid.Data.MarketDepth = (int) marketDepthNumericUpDown.Value;
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		private void snapshotFilterNumericUpDown_ValueChanged(object sender,
			System.EventArgs e)
		{
			if (!isModified)
			{
				// Unlike its neighbours, this handler writes a grid property, SnapShotFilter,
				// rather than a field of Data.
				depthGrid.SnapShotFilter = (int) snapshotFilterNumericUpDown.Value;
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		private void snapshotStyleComboBox_SelectedIndexChanged(object sender,
			System.EventArgs e)
		{
			if (!isModified)
			{
				// Only the exact text "Delta" turns the inside style on. Any other item, including
				// an empty selection, turns it off.
				if (snapshotStyleComboBox.Text == "Delta") depthGrid.InsideSnapshotStyle = true;
				else depthGrid.InsideSnapshotStyle = false;
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		private void displaySchemeComboBox_SelectedIndexChanged(object sender,
			System.EventArgs e)
		{
			if (!isModified)
			{
				// The grid switches to the named scheme before PopulateSettings runs, so
				// PopulateSettings sees the grid already in the new scheme. KeepWithinWorkingArea
				// runs after that.
				depthGrid.ChangeDisplayScheme(displaySchemeComboBox.Text);
				PopulateSettings();
				KeepWithinWorkingArea();
				depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
			}
		}

		private void schemeSaveButton_Click(object sender, System.EventArgs e)
		{
			if (!isModified)
			{
				// Nothing is saved unless the user confirms with OK. Cancel leaves the scheme and
				// the stored appearance untouched.
				DialogResult dummy = MessageBox.Show("Are you sure you want to save this scheme?",
					"RalraVia", MessageBoxButtons.OKCancel);
				if (dummy == DialogResult.OK)
				{
					// Defensive against possible user deletion of the default scheme
					if (depthGrid.GridSchemes.ContainsKey(displaySchemeComboBox.Text))
					{
						// The save overwrites the scheme whose name is shown in the combo box.
						// When that name is not a key in GridSchemes, nothing is saved and no
						// message is shown.
						depthGrid.SaveScheme(displaySchemeComboBox.Text);
						depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
					}
				}
			}
		}

		private void schemeSaveAsButton_Click(object sender, System.EventArgs e)
		{
			if (!isModified)
			{
				string name;
				string result = "";
				// ShowScheme returns a string, and only the exact value "OK" lets the save go
				// ahead.
				result = JTSaveAsDialog.ShowScheme();
				if (result == "OK")
				{
					// The name entered in the dialog is read from a static member of
					// JTSaveAsDialog after ShowScheme returns.
					name = JTSaveAsDialog.SchemeName;
					// An empty name only shows a message. The dialog is not reopened, so the user
					// has to click Save As again.
					if (name == "")
						MessageBox.Show("You must enter a name for the scheme", "RalraVia",
							MessageBoxButtons.OK);
					else
						// Ensure only unique names
					{
						// The existing-name check is an exact key lookup in GridSchemes, so names
						// that differ only in case are left to the dictionary's own comparer.
						if (depthGrid.GridSchemes.ContainsKey(name))
							MessageBox.Show("The scheme already exists; please enter a unique name",
								"RalraVia", MessageBoxButtons.OK);
						else
						{
							// Name does not presently exist, so save
							depthGrid.SaveSchemeAs(name);
							// PopulateSettings runs after SaveSchemeAs so the form is refreshed
							// once the new scheme has been saved.
							PopulateSettings();
							depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
						}
					}
				}
			}
		}
	}
}
