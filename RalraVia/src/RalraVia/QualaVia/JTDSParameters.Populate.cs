/*
 * Fills the settings form from the depth grid's current state and places the form on screen beside
 * the grid. PopulateSettings reads column positions, alpha levels, colors, font, numeric limits,
 * flags, scheme names and shortcuts from depthGrid, its Data and its JtPersistence appearance, and
 * copies them into the matching controls. Each color swatch is paired with a readable name from
 * GetColorName. Along the way it also writes a few values back into Data, such as the unlicensed
 * auto-center limits and the eSignal factor, and loads default shortcuts before PopulateShortcuts
 * fills the list. ShortcutValueExists scans the same shortcut dictionary that the list shows.
 */
namespace RalraVia.QualaVia
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
 	using System.Management;
  using System.Windows.Forms;
  using System.Xml.Serialization;

  public partial class JTDSParameters : Form
  {
    #region Form stuff

    // place the form beside the grid on whichever side has room
    private void KeepWithinWorkingArea()
    {
      // The two widths measure the free pixels between each side of the grid and the edge of the
      // working area. The working area belongs to the screen that Screen.FromControl picks for the
      // grid, and it leaves out taskbars and docked bars.
      int visibleWidthRight = 0;
      int visibleWidthLeft = 0;
      int x = this.depthGrid.Location.X;
      int y = this.depthGrid.Location.Y;
      int width = this.depthGrid.Size.Width;
      int workingAreaWidth = System.Windows.Forms.Screen.FromControl(this.depthGrid).WorkingArea.Size.Width;
      int workingAreaX = System.Windows.Forms.Screen.FromControl(this.depthGrid).WorkingArea.X;

      // A negative working-area X means the screen lies left of the primary one, so the gaps are
      // taken from absolute values. For example, with area X -1920 and width 1920, and the grid at
      // x -1500 with width 800, left = 1920 - 1500 = 420 and right = 700 - 0 = 700.
      if (workingAreaX < 0)
      {
        visibleWidthLeft = System.Math.Abs(workingAreaX) - System.Math.Abs(x);
        visibleWidthRight = System.Math.Abs(x + width) - System.Math.Abs(workingAreaX + workingAreaWidth);
      }
      else
      {
        // Example: with area X 0 and width 1920, and the grid at x 100 with width 800, left = 100
        // and right = 1920 - 900 = 1020.
        visibleWidthLeft = (x - workingAreaX);
        visibleWidthRight = (workingAreaX + workingAreaWidth) - (x + width);
      }

      // The right side is tried first, and the comparison is strict, so a gap exactly equal to the
      // form width does not count as room. If neither side has room, Location is left unchanged.
      // The top is always copied from the grid's y and is never checked against the screen's
      // height.
      if (visibleWidthRight > this.Size.Width)
        this.Location = new Point(x + width, y);
      else if (visibleWidthLeft > this.Size.Width)
        this.Location = new Point(x - this.Size.Width, y);
    }

	  #region Utility methods
 		/// <summary>
 		/// Returns a readable name for a color. It gives the first matching named color if there is
 		/// one, and otherwise a hex string of the RGB value.
 		/// </summary>
 		private string GetColorName(System.Drawing.Color color)
 		{
 		  // Alpha is dropped on both sides of the comparison, so a half-transparent red still
 		  // comes back as "Red" and the name never reflects transparency.
 		  int colorArgb = color.ToArgb() & 0xFFFFFF; // Mask the alpha
      // The search runs in KnownColor enum order and stops at the first hit. Where two names share
      // an RGB value, as Aqua and Cyan do, the one earlier in the enum wins.
      foreach (System.Drawing.KnownColor knownColor in System.Enum.GetValues(typeof(System.Drawing.KnownColor)))
      {
        System.Drawing.Color candidateColor = System.Drawing.Color.FromKnownColor(knownColor);
        // System colors are skipped because they follow the user's theme, so a name such as
        // "Window" would not describe a fixed RGB value.
        if (!candidateColor.IsSystemColor && (candidateColor.ToArgb() & 0xFFFFFF) == colorArgb)
          return candidateColor.Name;
      }
      // With no match, FromArgb on the masked value gives an unnamed color with alpha 0, and its
      // Name is the hex of that value. For example, 0x123456 returns "123456".
      return System.Drawing.Color.FromArgb(colorArgb).Name;
    }
    #endregion // Utility methods

    // load current settings to form
    private void PopulateSettings()
    {
      // Any exception stops the rest of the population at that step, so controls after the failing
      // line keep whatever values they had before.
      try
      {
        // isModified stays true only while controls are being filled. It is set back to false at
        // the end of the try block and also in the catch block.
        isModified = true;

        #region Columns
        // Each column checkbox follows the same rule: a stored position of 0 means the column is
        // off, and any other value means it is on. The (int) cast unboxes each entry, so an entry
        // that is not a boxed int throws and ends in the catch.
        if((int) this.depthGrid.Data.ColumnPositions[0] == 0)
          this.alertColumnCheckBox.Checked = false;
        else
          this.alertColumnCheckBox.Checked = true;

        if((int) this.depthGrid.Data.ColumnPositions[3] == 0)
          this.bidTotalColumnCheckBox.Checked = false;
        else                                             
          this.bidTotalColumnCheckBox.Checked = true;
        
        if((int) this.depthGrid.Data.ColumnPositions[4] == 0)
          this.bidSnapshotColumnCheckBox.Checked = false;
        else                                                
          this.bidSnapshotColumnCheckBox.Checked = true;
        
        if((int) this.depthGrid.Data.ColumnPositions[5] == 0)
          this.bidCurrentColumnCheckBox.Checked = false;
        else                                               
          this.bidCurrentColumnCheckBox.Checked = true;        
        
        if((int) this.depthGrid.Data.ColumnPositions[8] == 0)
          this.askCurrentColumnCheckBox.Checked = false;
        else                                                
          this.askCurrentColumnCheckBox.Checked = true;        
        
        if((int) this.depthGrid.Data.ColumnPositions[9] == 0)
          this.askSnapshotColumnCheckBox.Checked = false;
        else                                                
          this.askSnapshotColumnCheckBox.Checked = true;
        
        if((int) this.depthGrid.Data.ColumnPositions[10] == 0)
          this.askTotalColumnCheckBox.Checked = false;
        else                                               
          this.askTotalColumnCheckBox.Checked = true;
        
        if((int) this.depthGrid.Data.ColumnPositions[11] == 0)
          this.volumeProfileCheckBox.Checked = false;
        else                                              
          this.volumeProfileCheckBox.Checked = true;

        // Only indices 0, 2, 3, 4, 5, 8, 9, 10 and 11 are read here. The order column, at index 2,
        // is handled last.
        if((int) this.depthGrid.Data.ColumnPositions[2] == 0)
          this.orderColumnCheckBox.Checked = false;
        else                                                                          
          this.orderColumnCheckBox.Checked = true;
        #endregion // Columns

        #region Background
        // TrackBar.Value throws ArgumentOutOfRangeException when the stored alpha lies outside the
        // bar's Minimum and Maximum. That would skip every later step.
        this.askVolumeTrackBar.Value = this.depthGrid.Data.AskAlpha;
        this.bidVolumeTrackBar.Value = this.depthGrid.Data.BidAlpha;
        this.addOrdersTrackBar.Value = this.depthGrid.Data.AddAlpha;
        this.pullOrdersTrackBar.Value = this.depthGrid.Data.PullAlpha;
        #endregion // Background

        #region Grid Appearance Tab
        #region Color
        // From here on, each color gets a button whose BackColor acts as a swatch, paired with a
        // label that shows the name GetColorName returns for the same color.
        this.gridLineButton.BackColor = depthGrid.GridLineColor;
        this.gridLineColorNameLabel.Text = GetColorName(this.depthGrid.GridLineColor);
        
        this.centerLineButton.BackColor = this.depthGrid.CenterLineColor;
        this.centerLineColorNameLabel.Text = GetColorName(this.depthGrid.CenterLineColor);

        this.alertForeButton.BackColor = this.depthGrid.AlertFore;
        this.alertForeColorNamelabel.Text = GetColorName(this.depthGrid.AlertFore);
          
        this.alertBackButton.BackColor = this.depthGrid.AlertBack;
        this.alertBackColorNameLabel.Text = GetColorName(this.depthGrid.AlertBack);

        this.alertHighlightButton.BackColor = this.depthGrid.AlertHighlight;
        this.alertColorNameLabel.Text = GetColorName(this.depthGrid.AlertHighlight);

        this.tradedPriceForeButton.BackColor = this.depthGrid.TradedPriceFore;
        this.tradedPriceFontColorNameLabel.Text = GetColorName(this.depthGrid.TradedPriceFore);
       
        this.tradedPriceBackButton.BackColor = this.depthGrid.TradedPriceBack;
        this.tradedPriceBackColorNameLabel.Text = GetColorName(this.depthGrid.TradedPriceBack);

        this.lastTradedPriceForeButton.BackColor = this.depthGrid.LastTradedPriceFore;
        this.lastTradedPriceFontColorNameLabel.Text = GetColorName(this.depthGrid.LastTradedPriceFore);

        this.lastTradedPriceBackButton.BackColor = this.depthGrid.LastTradedPriceBack;
        this.lastTradedPriceBackColorNameLabel.Text = GetColorName(this.depthGrid.LastTradedPriceBack);

        this.nonTradedPriceForeButton.BackColor = this.depthGrid.NonTradedPriceFore;
        this.nonTradedPriceFontColorNameLabel.Text = GetColorName(this.depthGrid.NonTradedPriceFore);
        
        this.nonTradedPriceBackButton.BackColor = this.depthGrid.NonTradedPriceBack;
        this.nonTradedPriceBackColorNameLabel.Text = GetColorName(this.depthGrid.NonTradedPriceBack);

        this.bidTotalForeButton.BackColor = this.depthGrid.BidTotalFore;
        this.totalTradesAtBidFontColorNameLabel.Text = GetColorName(this.depthGrid.BidTotalFore);
        
        this.bidTotalBackButton.BackColor = this.depthGrid.BidTotalBack;
        this.totalTradesAtBidHighlightColorButton.BackColor = this.depthGrid.BidTotalHighlight;
        this.totalTradesAtBidHighlightColorNameLabel.Text = GetColorName(this.depthGrid.BidTotalHighlight);
        this.totalTradesAtBidBackColorNameLabel.Text = GetColorName(this.depthGrid.BidTotalBack);
        
        this.bidTotalHistogramColorButton.BackColor = this.depthGrid.BidTotalHistogram;
        this.bidTotalHistogramColorNameLabel.Text = GetColorName(this.depthGrid.BidTotalHistogram);

        this.bidSnapshotForeButton.BackColor = this.depthGrid.BidSnapshotFore;
        this.bidSnapshotFontColorNameLabel.Text = GetColorName(this.depthGrid.BidSnapshotFore);
        this.bidSnapshotBackButton.BackColor = this.depthGrid.BidSnapshotBack;
        this.bidSnapshotBackColorNameLabel.Text = GetColorName(this.depthGrid.BidSnapshotBack);
        this.bidSnapshotInsideBackButton.BackColor = this.depthGrid.BidSnapshotInsideBack;
        this.insideBidSnapshotBackColorNameLabel.Text = GetColorName(this.depthGrid.BidSnapshotInsideBack);

        this.bidDepthForeButton.BackColor = this.depthGrid.BidDepthFore;
        this.bidDepthFontColorNameLabel.Text = GetColorName(this.depthGrid.BidDepthFore);
        this.bidDepthBackButton.BackColor = this.depthGrid.BidDepthBack;
        this.bidDepthBackColorNameLabel.Text = GetColorName(this.depthGrid.BidDepthBack);
        this.bidDepthTotalForeButton.BackColor = this.depthGrid.BidDepthTotalFore;
        this.bidDepthHighlightColorButton.BackColor = this.depthGrid.BidDepthHighlight;
        this.bidDepthHighlightColorNameLabel.Text = GetColorName(this.depthGrid.BidDepthHighlight);
        this.bidTotalFontColorNameLabel.Text = GetColorName(this.depthGrid.BidDepthTotalFore);

        this.bidCurrentForeButton.BackColor = this.depthGrid.BidCurrentFore;
        this.currentTradesAtBidFontColorNameLabel.Text = GetColorName(this.depthGrid.BidCurrentFore);

        this.bidCurrentBackButton.BackColor = this.depthGrid.BidCurrentBack;
        this.currentTradesAtBidBackColorNameLabel.Text = GetColorName(this.depthGrid.BidCurrentBack);
        this.bidCurrentInsideBackButton.BackColor = this.depthGrid.BidCurrentInsideBack;
        this.currentTradesInsideBidBackColorNameLabel.Text = GetColorName(this.depthGrid.BidCurrentInsideBack);
        this.bidCurrentHighlightColorButton.BackColor = this.depthGrid.BidCurrentHighlight;
        this.bidCurrentHighlightColorNameLabel.Text = GetColorName(this.depthGrid.BidCurrentHighlight);
        this.bidCurrentHistogramColorButton.BackColor = this.depthGrid.BidCurrentHistogram;
        this.bidCurrentHistogramColorNameLabel.Text = GetColorName(this.depthGrid.BidCurrentHistogram);

        this.askCurrentForeButton.BackColor = this.depthGrid.AskCurrentFore;
        this.currentTradesAtAskFontColorNameLabel.Text = GetColorName(this.depthGrid.AskCurrentFore);
        this.askCurrentBackButton.BackColor = this.depthGrid.AskCurrentBack;
        this.currentTradesAtAskBackColorNameLabel.Text = GetColorName(this.depthGrid.AskCurrentBack);
        this.askCurrentInsideBackButton.BackColor = this.depthGrid.AskCurrentInsideBack;
        this.currentTradesInsideAskBackColorNameLabel.Text = GetColorName(this.depthGrid.AskCurrentInsideBack);
        this.askCurrentHighlightColorButton.BackColor = this.depthGrid.AskCurrentHighlight;
        this.askCurrentHighlightColorNameLabel.Text = GetColorName(this.depthGrid.AskCurrentHighlight);
        this.askCurrentHistogramColorButton.BackColor = this.depthGrid.AskCurrentHistogram;
        this.askCurrentHistogramColorNameLabel.Text = GetColorName(this.depthGrid.AskCurrentHistogram);

        this.askDepthForeButton.BackColor = this.depthGrid.AskDepthFore;
        this.askDepthFontColorNameLabel.Text = GetColorName(this.depthGrid.AskDepthFore);
        this.askDepthBackButton.BackColor = this.depthGrid.AskDepthBack;
        this.askDepthBackColorNameLabel.Text = GetColorName(this.depthGrid.AskDepthBack);
        this.askDepthTotalForeButton.BackColor = this.depthGrid.AskDepthTotalFore;
        this.askDepthTotalFontColorNameLabel.Text = GetColorName(this.depthGrid.AskDepthTotalFore);
        this.askTotalHistogramColorButton.BackColor = this.depthGrid.AskTotalHistogram;
        this.askTotalHistogramColorNameLabel.Text = GetColorName(this.depthGrid.AskTotalHistogram);
        this.askDepthHilightColorButton.BackColor = this.depthGrid.AskDepthHighlight;
        this.askDepthHighlightColorNameLabel.Text = GetColorName(this.depthGrid.AskDepthHighlight);

        this.askSnapshotForeButton.BackColor = this.depthGrid.AskSnapshotFore;
        this.askSnapshotFontColorNameLabel.Text = GetColorName(this.depthGrid.AskSnapshotFore);
        this.askSnapshotBackButton.BackColor = this.depthGrid.AskSnapshotBack;
        this.askSnapshotBackColorNameLabel.Text = GetColorName(this.depthGrid.AskSnapshotBack);
        this.askSnapshotInsideBackButton.BackColor = this.depthGrid.AskSnapshotInsideBack;
        this.insideAskSnapshotBackColorNameLabel.Text = GetColorName(this.depthGrid.AskSnapshotInsideBack);
        
        this.askTotalForeButton.BackColor = this.depthGrid.AskTotalFore;
        this.totalTradesAtAskFontColorNameLabel.Text = GetColorName(this.depthGrid.AskTotalFore);
        this.askTotalBackButton.BackColor = this.depthGrid.AskTotalBack;
        this.totalTradesAtAskBackColorNameLabel.Text = GetColorName(this.depthGrid.AskTotalBack);
        this.totalTradesAtAskHighlightButton.BackColor = this.depthGrid.AskTotalHighlight;
        this.totalTradesAtAskHighlightColorNameLlabel.Text = GetColorName(this.depthGrid.AskTotalHighlight);

        this.volProfileForeButton.BackColor = this.depthGrid.VolProfileFore;
        this.volProfileForeColorNameLabel.Text = GetColorName(this.depthGrid.VolProfileFore);
        this.volProfileBackButton.BackColor = this.depthGrid.VolProfileBack;
        this.volProfileBackColorNameLabel.Text = GetColorName(this.depthGrid.VolProfileBack);
        this.volProfileHighlightButton.BackColor = this.depthGrid.VolProfileHighlight;
        this.volProfileHighlightColorNameLabel.Text = GetColorName(this.depthGrid.VolProfileHighlight);

        this.histogramColorButton.BackColor = this.depthGrid.Histogram;
        this.histogramColorNameLabel.Text = GetColorName(this.depthGrid.Histogram);

        this.orderGridLineButton.BackColor = this.depthGrid.OrderGridLine;
        this.orderGridLineColorNameLabel.Text = GetColorName(this.depthGrid.OrderGridLine);
        this.orderDataBackButton.BackColor = this.depthGrid.OrderDataBack;
        this.orderDataBackColorNameLabel.Text = GetColorName(this.depthGrid.OrderDataBack);
        this.orderDataHighlightButton.BackColor = this.depthGrid.OrderDataHighlight;
        this.orderDataHighlightColorNameLabel.Text = GetColorName(this.depthGrid.OrderDataHighlight);

        this.orderDataBuyBackColorButton.BackColor = this.depthGrid.OrderDataBuyBack;
        this.orderDataBuyBackColorNameLabel.Text = GetColorName(this.depthGrid.OrderDataBuyBack);
        this.orderDataBuyForeButton.BackColor = this.depthGrid.OrderDataBuyFore;
        this.orderDataBuyForeColorNameLabel.Text = GetColorName(this.depthGrid.OrderDataBuyFore);
        this.orderDataSellBackButton.BackColor = this.depthGrid.OrderDataSellBack;
        this.orderDataSellBackColorNameLabel.Text = GetColorName(this.depthGrid.OrderDataSellBack);
        this.orderDataSellForeButton.BackColor = this.depthGrid.OrderDataSellFore;
        this.orderDataSellForeColorNameLabel.Text = GetColorName(this.depthGrid.OrderDataSellFore);

        this.buyButtonsBackButton.BackColor = this.depthGrid.BuyButtonBack;
        this.buyButtonsBackColorNameLabel.Text = GetColorName(this.depthGrid.BuyButtonBack);
        this.buyButtonsForeButton.BackColor = this.depthGrid.BuyButtonFore;
        this.buyButtonsForeColorNameLabel.Text = GetColorName(this.depthGrid.BuyButtonFore);
        this.sellButtonsBackButton.BackColor = this.depthGrid.SellButtonBack;
        this.sellButtonsBackColorNameLabel.Text = GetColorName(this.depthGrid.SellButtonBack);
        this.sellButtonsForeButton.BackColor = this.depthGrid.SellButtonFore;
        this.sellButtonsForeColorNameLabel.Text = GetColorName(this.depthGrid.SellButtonFore);
        this.flatButtonBackButton.BackColor = this.depthGrid.FlatButtonBack;
        this.flatButtonBackColorNameLabel.Text = GetColorName(this.depthGrid.FlatButtonBack);
        this.flatButtonForeButton.BackColor = this.depthGrid.FlatButtonFore;
        this.flatButtonForeColorNameLabel.Text = GetColorName(this.depthGrid.FlatButtonFore);
        this.cancelButtonBackButton.BackColor = this.depthGrid.CancelButtonBack;
        this.cancelButtonBackColorNameLabel.Text = GetColorName(this.depthGrid.CancelButtonBack);
        this.cancelButtonForeButton.BackColor = this.depthGrid.CancelButtonFore;
        this.cancelButtonForeColorNameLabel.Text = GetColorName(this.depthGrid.CancelButtonFore);

        this.simBackButton.BackColor = this.depthGrid.SimBackColor;
        this.simBackColorNameLabel.Text = GetColorName(this.depthGrid.SimBackColor);

        this.pointOfControlColorButton.BackColor = this.depthGrid.PointOfControlColor;
        this.pointOfControlColorNameLabel.Text = GetColorName(this.depthGrid.PointOfControlColor);
        this.valueAreaColorButton.BackColor = this.depthGrid.ValueAreaColor;
        this.valueAreaColorNameLabel.Text = GetColorName(this.depthGrid.ValueAreaColor);

        this.vWAPColorButton.BackColor = this.depthGrid.VwapLineColor;
        this.vWAPColorNameLabel.Text = GetColorName(this.depthGrid.VwapLineColor);

        // The four order histogram swatches combine the histogram color with the alpha stored for
        // the matching track bar. GetColorName masks alpha, so the label shows the same name
        // whatever the alpha.
        this.addOrdersHistogramButton.BackColor = WithAlpha(this.depthGrid.Data.AddAlpha, this.depthGrid.AddOrderHistogram);
        this.addOrdersHistogramColorNameLabel.Text = GetColorName(WithAlpha(this.depthGrid.Data.AddAlpha, this.depthGrid.AddOrderHistogram));

        this.pulledOrdersHistogramColorButton.BackColor = WithAlpha(this.depthGrid.Data.PullAlpha, this.depthGrid.PullOrderHistogram);
        this.pullOrdersHistogramColorNameLabel.Text = GetColorName(WithAlpha(this.depthGrid.Data.PullAlpha, this.depthGrid.PullOrderHistogram));
        this.askOrderHistogramButton.BackColor = WithAlpha(this.depthGrid.Data.AskAlpha, this.depthGrid.AskOrderHistogram);
        this.askOrderHistogramNameLabel.Text = GetColorName(WithAlpha(this.depthGrid.Data.AskAlpha, this.depthGrid.AskOrderHistogram));
        this.bidOrderHistogramButton.BackColor = WithAlpha(this.depthGrid.Data.BidAlpha, this.depthGrid.BidOrderHistogram);
        this.bidOrderHistogramNameLabel.Text = GetColorName(WithAlpha(this.depthGrid.Data.BidAlpha, this.depthGrid.BidOrderHistogram));

        // Chart colors come from the persisted appearance through GetColor(). Each label is then
        // named from the button's BackColor, so the label matches the color the button actually
        // holds.
        this.btnChartBackColor.BackColor = depthGrid.JtPersistence.CurrentAppearance.ChartBackgroundColor.GetColor();
        this.lblChartBackgroundColor.Text = GetColorName(this.btnChartBackColor.BackColor);

        this.btnChartAxisColor.BackColor = depthGrid.JtPersistence.CurrentAppearance.ChartAxisColor.GetColor();
        this.lblChartAxisColor.Text = GetColorName(this.btnChartAxisColor.BackColor);

        this.btnChartBidColor.BackColor = depthGrid.JtPersistence.CurrentAppearance.ChartBidColor.GetColor();
        this.lblChartBidSideColor.Text = GetColorName(this.btnChartBidColor.BackColor);

        this.btnChartAskColor.BackColor = depthGrid.JtPersistence.CurrentAppearance.ChartAskColor.GetColor();
        this.lblChartAskSideColor.Text = GetColorName(this.btnChartAskColor.BackColor);

        this.btnChartTimeLineColor.BackColor = depthGrid.JtPersistence.CurrentAppearance.ChartTimeLineColor.GetColor();
        this.lblChartTimelineColor.Text = GetColorName(this.btnChartTimeLineColor.BackColor);

        this.btnExcludedLineColor.BackColor = depthGrid.JtPersistence.CurrentAppearance.ExcludedLineColor.GetColor();
        this.lblExcludedLineColor.Text = GetColorName(this.btnExcludedLineColor.BackColor);


        
        // This checkbox reads from the same appearance object as the chart colors around it.
        this.chkDsWriteData.Checked = depthGrid.JtPersistence.CurrentAppearance.DsWriteData;

        this.btnDataBreakColor.BackColor = depthGrid.JtPersistence.CurrentAppearance.ChartDataBreakColor.GetColor();
        this.lblDataBreakColor.Text = GetColorName(this.btnDataBreakColor.BackColor);

        this.btnSessionBreakColor.BackColor = depthGrid.JtPersistence.CurrentAppearance.ChartSessionBreakColor.GetColor();
        this.lblSessionBreakColor.Text = GetColorName(this.btnSessionBreakColor.BackColor);



        #endregion // Color

        #region Font
        // The label joins the font's name, size and style with spaces. Arial at size 9 in bold
        // gives "Arial 9 Bold", and a combined style reads as "Bold, Italic".
        this.fontDescriptionLabel.Text = string.Format(this.depthGrid.DisplayFont.Name + " " + this.depthGrid.DisplayFont.Size + " " + this.depthGrid.DisplayFont.Style, new object[0]);
        #endregion // Font

        #region Snapshot

        // Maximum is int.MaxValue, the most an int setting holds. Raising Maximum before setting
        // Value keeps Value from throwing when the stored setting is above the designer's limit.
        // The same pattern repeats for every NumericUpDown below, and the Maximum line must stay
        // before its Value line.
        this.snapshotFilterNumericUpDown.Maximum = int.MaxValue;
        this.snapshotFilterNumericUpDown.Value = new Decimal(depthGrid.SnapShotFilter);

        // The combo box text is chosen from the flag: true shows "Delta" and false shows
        // "Original".
        if(this.depthGrid.InsideSnapshotStyle)
          this.snapshotStyleComboBox.Text = "Delta";
        else
          this.snapshotStyleComboBox.Text = "Original";

        #endregion // Snapshot

        #region Etc...
        if(this.depthGrid.Data.CenterLine)
          this.centerLineCheckBox.Checked = true;
        else
          this.centerLineCheckBox.Checked = false;

        // The chained assignment also makes the settings form itself TopMost, matching the stored
        // setting.
        this.alwaysOnTopCheckBox.Checked = this.TopMost = this.depthGrid.Data.AlwaysOnTop;
        this.autoCenterCheckBox.Checked = this.depthGrid.Data.AutoCenter;

        this.ticksBeforeAutoCenterNumericUpDown.Maximum = int.MaxValue;
        this.ticksBeforeAutoCenterNumericUpDown.Value = new Decimal(this.depthGrid.Data.TicksBeforeAutoCenter);

        this.orderQtyStepNumericUpDown.Maximum = int.MaxValue;
        this.orderQtyStepNumericUpDown.Value = new Decimal(this.depthGrid.Data.OrderQtyStep);

        // Without a license, auto-center is forced on and the checkbox is disabled. The change is
        // written into Data as well as the control, so simply opening the form changes the stored
        // settings.
        if(!this.depthGrid.IsLicensed)
        {
          this.autoCenterCheckBox.Checked = true;
          this.autoCenterCheckBox.Enabled = false;
          this.depthGrid.Data.AutoCenter = true;
          // The ticks value is capped at 20 in both Data and the control. For example, a stored 35
          // becomes 20, while a stored 12 is left as it is.
          if(this.depthGrid.Data.TicksBeforeAutoCenter > 20)
          {
            this.depthGrid.Data.TicksBeforeAutoCenter = 20;
            this.ticksBeforeAutoCenterNumericUpDown.Value = new Decimal(20);
          }
        }

        this.marketDepthNumericUpDown.Maximum = int.MaxValue;
        this.marketDepthNumericUpDown.Value = new Decimal((int) this.depthGrid.Data.MarketDepth);
        this.snapshotDepthNumericUpDown.Maximum = int.MaxValue;
        this.snapshotDepthNumericUpDown.Value = new Decimal((int) this.depthGrid.Data.SnapshotDepth);
        this.clearLevelNumericUpDown.Maximum = int.MaxValue;
        this.clearLevelNumericUpDown.Value = new Decimal((int) this.depthGrid.Data.ClearLevelInterval);
        this.updateIntervalNumericUpDown.Maximum = int.MaxValue;
        this.updateIntervalNumericUpDown.Value = new Decimal((int) this.depthGrid.Data.UpdateInterval);
        this.updateIntervalPrintsNumericUpDown.Maximum = int.MaxValue;
        this.updateIntervalPrintsNumericUpDown.Value = new Decimal((int) this.depthGrid.Data.UpdateIntervalPrints);
        this.orderQtyStepNumericUpDown.Maximum = int.MaxValue;
        this.orderQtyStepNumericUpDown.Value = new Decimal(this.depthGrid.Data.OrderQtyStep);
        this.printOutlinersCheckBox.Checked = this.depthGrid.Data.PrintOutliners;
        // This reads AutoCenter again after the license block has run, so for an unlicensed grid
        // it reads true and agrees with the forced state set above.
        this.autoCenterCheckBox.Checked = this.depthGrid.Data.AutoCenter;
        this.eSignalModeCheckBox.Checked = this.depthGrid.Data.ESignalMode;
        // ESignalFactor is derived from the mode here rather than loaded: it is 100 when eSignal
        // mode is on and 1 when it is off.
        if(this.depthGrid.Data.ESignalMode)
          this.depthGrid.Data.ESignalFactor = 100;
        else
          this.depthGrid.Data.ESignalFactor = 1;
        this.scrollWheelSensitivityNumericUpDown.Maximum = int.MaxValue;
        this.scrollWheelSensitivityNumericUpDown.Value = new Decimal((int) this.depthGrid.Data.ScrollWheelCells);
        this.closeOurstandingOrdersCheckBox.Checked = this.depthGrid.Data.CancelOutstandingOrders;
        // The list is cleared before it is refilled, so calling PopulateSettings again does not
        // add duplicate scheme names. The keys appear in dictionary enumeration order.
        this.displaySchemeComboBox.Items.Clear();
        foreach(KeyValuePair<string, JTGridData> gridScheme in this.depthGrid.GridSchemes)
          this.displaySchemeComboBox.Items.Add((object) gridScheme.Key);
        string displaySchemeName;
        this.displaySchemeComboBox.Text = displaySchemeName = this.depthGrid.DisplaySchemeName;

        // The built-in scheme names are compared case-sensitively. For "Default", Save and Delete
        // are both disabled. For any other name, such as "My Layout" or "default", both stay
        // enabled.
        bool isBuiltInScheme = displaySchemeName == "Factory" || displaySchemeName == "Default" || displaySchemeName == "Easy Eye"
          || displaySchemeName == "Train Station" || displaySchemeName == "Marisol" || displaySchemeName == "NoBS";
        this.schemeSaveButton.Enabled = !isBuiltInScheme;
        this.deleteSchemeButton.Enabled = !isBuiltInScheme;

        this.resetSessionCheckBox.Checked = this.depthGrid.Data.ResetNewSession;
        this.volumeProfileHistogramCheckBox.Checked = this.depthGrid.Data.VolumeHistogram;
        bidTotalHistogramStateCheckBox.Checked = this.depthGrid.Data.BidTotalHistogramState;
        askTotalHistogramStateCheckBox.Checked = this.depthGrid.Data.AskTotalHistogramState;
        bidCurrentHistogramStateCheckBox.Checked = this.depthGrid.Data.BidCurrentHistogramState;
        askCurrentHistogramStateCheckBox.Checked = this.depthGrid.Data.AskCurrentHistogramState;

        // Only the chosen radio button is set. The other one in each pair is cleared only by the
        // usual WinForms radio behavior when both share a container.
        if(this.depthGrid.Data.JustifyHistogram)
          this.histLeftRadioButton.Checked = true;
        else
          this.histRightRadioButton.Checked = true;
        if(this.depthGrid.Data.JustifyOrderBookHistogram)
          this.orderOverviewLeftRadioButton.Checked = true;
        else
          this.orderOverviewRightRadioButton.Checked = true;

        orderOverviewHistogramCheckBox.Checked = this.depthGrid.Data.OrderOverviewOrdersHistogram;
        orderOverviewSnapshotCheckBox.Checked = this.depthGrid.Data.OrderOverviewSnapshotHistogram;
        highlightLargeBidsCheckBox.Checked = this.depthGrid.Data.HighlightLargeBids;
        bidDepthHistogramCheckBox.Checked = this.depthGrid.Data.BidDepthHistogram;
        highlightLargeAsksCheckBox.Checked = this.depthGrid.Data.HighlightLargsAsks;
        askDepthHistogramCheckBox.Checked = this.depthGrid.Data.AskDepthHistogram;
        this.largeBidSizeNumericUpDown.Maximum = int.MaxValue;
        this.largeBidSizeNumericUpDown.Value = new Decimal(this.depthGrid.Data.LargeBidSize);
        this.largeAskSizeNumericUpDown.Maximum = int.MaxValue;
        this.largeAskSizeNumericUpDown.Value = new Decimal(this.depthGrid.Data.LargeAskSize);

        // An empty shortcut dictionary is filled with defaults before PopulateShortcuts runs later
        // in this method, so the list never starts empty. This is another write into Data.
        if (this.depthGrid.Data.ShortcutDictionary.Count == 0)
          depthGrid.LoadDefaultShortcuts(depthGrid.Data);

        this.resetNewPositionCheckBox.Checked = depthGrid.Data.ResetNewPosition;
        this.resetClosePositionCheckBox.Checked = depthGrid.Data.ResetClearPosition;
        this.activePositionOnCheckBox.Checked = depthGrid.Data.ActivePositionOn;
        this.resetNewSessionCheckBox.Checked = depthGrid.Data.ResetMeterNewSession;
        this.tradesStrengthMeterCheckBox.Checked = depthGrid.Data.StrengthMeterOn;
        this.levelsStrengthMeterCheckBox.Checked = depthGrid.Data.BidAskMeterOn;
        this.snapshotStrengthMeterCheckBox.Checked = depthGrid.Data.SnapshotMeterOn;
        this.bidAskLevelsNumericUpDown.Maximum = int.MaxValue;
        this.bidAskLevelsNumericUpDown.Value = new Decimal(depthGrid.Data.BidAskMeterLevels);
        this.snapshotLevelsNumericUpDown.Maximum = int.MaxValue;
        this.snapshotLevelsNumericUpDown.Value = new Decimal(depthGrid.Data.SnapshotMeterLevels);
        this.clearCurrentTradesNewPositionCheckBox.Checked = depthGrid.Data.ClearCurrentTradesNewPosition;
        this.clearCurrentTradesNewPositionAllWinCheckBox.Checked = depthGrid.Data.ClearCurrentTradesNewPositionAllWin;
        this.reCenterNewPositionCheckBox.Checked = depthGrid.Data.ReCenterNewPosition;
        this.reCenterNewPositionAllWinCheckBox.Checked = depthGrid.Data.ReCenterNewPositionAllWin;
        this.resetSMClearCurrentTradesCheckBox.Checked = depthGrid.Data.ResetSMClearCurrentTrades;
        this.hideAccountNameCheckBox.Checked = depthGrid.Data.HideAccountName;
        this.hideAccountDigitsNumericUpDown.Maximum = int.MaxValue;
        this.hideAccountDigitsNumericUpDown.Value = new Decimal(depthGrid.Data.HideAccountDigits);
        this.relativeHistogramScalingVolumeNumericUpDown.Maximum = int.MaxValue;
        this.relativeHistogramScalingVolumeNumericUpDown.Value = new Decimal(depthGrid.Data.RelativeHistogramScalingVolume);
        this.pointOfControlCheckBox.Checked = depthGrid.Data.PointOfControl;
        this.valueAreaCheckBox.Checked = depthGrid.Data.ValueArea;
        this.queuePositionCheckBox.Checked = depthGrid.Data.QueuePosition;
        this.vWAPCheckBox.Checked = depthGrid.Data.VWAP;
        this.pulledOrdersPercentageNumericUpDown.Value = new decimal(depthGrid.Data.PulledOrdersPercentage);
        this.pulledOrdersCheckBox.Checked = depthGrid.Data.PulledOrders;

        this.reduceOrderFontCheckBox.Checked = depthGrid.Data.ReduceOrderFont;
        this.displayOrdersVerticalCheckBox.Checked = depthGrid.Data.DisplayOrdersVertical;

        this.resetBidAskProfilesCheckBox.Checked = depthGrid.Data.ResetBidAskProfilesOnNewBar;
        this.showDepthHistoryCheckBox.Checked = depthGrid.Data.ShowDepthHistory;

        // Shortcuts are filled last, after the defaults check above, so the list shows the
        // dictionary as it stands at that point.
        PopulateShortcuts();

        #endregion // Etc...
        #endregion // Grid Appearance Tab
        // Clearing the flag after population means the values loaded above are not treated as user
        // edits.
        isModified = false;
      }
      catch(Exception exception)
      {
        // The flag is cleared here too, so a failed load does not leave the form marked as
        // modified. Controls after the failing step keep their earlier values.
        isModified = false;
        // The message includes the full exception text, stack trace included. Nothing is shown to
        // the user and nothing is rethrown.
        JTLogger.Log("Exception in PopulateSettings method in JTDSParameters: " + exception.ToString());
      }
    }


		#region Shortcut list methods
    // initial population of list
  	private void PopulateShortcuts() 
  	{
  		// Clearing first means the list mirrors the dictionary exactly, with no leftover rows from
  		// an earlier call.
  		this.keysListView.Items.Clear();
  		foreach (KeyValuePair<string, string> i in this.depthGrid.Data.ShortcutDictionary) 
  		{
  			// Each row shows the entry's key in the first column and its value in the second, in
  			// dictionary enumeration order.
  			ListViewItem listViewItem = new ListViewItem(new string[]{i.Key, i.Value});
  			this.keysListView.Items.Add(listViewItem);
  		}
    }

    // check to see if an action already has key shortcut
  	private bool ShortcutValueExists(string value) 
  	{
      // The method does a linear scan over the dictionary values and stops at the first match.
      var boolAnswer = false;
  		// The explicit enumerator sits in a using block, so it is disposed even when break leaves
  		// the loop early.
  		using (Dictionary<string, string>.Enumerator enumerator = this.depthGrid.Data.ShortcutDictionary.GetEnumerator()) 
  		{
  			while (enumerator.MoveNext()) 
  			{
  				KeyValuePair<string, string> current = enumerator.Current;
  				// An empty value never matches, so ShortcutValueExists("") is always false. For
  				// example, if one entry's value is "F5", ShortcutValueExists("F5") returns true.
  				// The non-short-circuit & evaluates both sides, which changes nothing here since
  				// neither side has side effects.
  				if (current.Value == value & value != "") 
  				{
            boolAnswer = true;
  					break;
  				}
  			}
  		}
      return boolAnswer;
    }
		#endregion // Shortcut list methods
    #endregion // Form stuff
  }
}
