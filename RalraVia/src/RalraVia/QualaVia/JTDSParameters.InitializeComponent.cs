/*
 * Creates and lays out the settings form's tabbed color and option controls, and wires their event
 * handlers.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows;

namespace RalraVia.QualaVia
{
	public partial class JTDSParameters : System.Windows.Forms.Form
	{
		/// <summary>
		/// Layout is suspended before any properties are set, and setup continues in Part2 through
		/// Part5, called in order.
		/// </summary>
		private void InitializeComponent()
		{
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.simBackColorNameLabel = new System.Windows.Forms.Label();
            this.simBackButton = new System.Windows.Forms.Button();
            this.simBackLabel = new System.Windows.Forms.Label();
            this.orderGridLineColorNameLabel = new System.Windows.Forms.Label();
            this.orderGridLineButton = new System.Windows.Forms.Button();
            this.orderGridLineLabel = new System.Windows.Forms.Label();
            this.centerLineLabel = new System.Windows.Forms.Label();
            this.gridLineLabel = new System.Windows.Forms.Label();
            this.gridLineButton = new System.Windows.Forms.Button();
            this.gridLineColorNameLabel = new System.Windows.Forms.Label();
            this.centerLineButton = new System.Windows.Forms.Button();
            this.centerLineColorNameLabel = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.relativeHistogramScalingVolumeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.orderOverviewSnapshotCheckBox = new System.Windows.Forms.CheckBox();
            this.OrderOverviewGroupBox = new System.Windows.Forms.GroupBox();
            this.orderOverviewRightRadioButton = new System.Windows.Forms.RadioButton();
            this.orderOverviewLeftRadioButton = new System.Windows.Forms.RadioButton();
            this.orderOverviewHistogramCheckBox = new System.Windows.Forms.CheckBox();
            this.pullOrdersTrackBar = new System.Windows.Forms.TrackBar();
            this.pullOrdersHistogramColorNameLabel = new System.Windows.Forms.Label();
            this.pulledOrdersHistogramColorButton = new System.Windows.Forms.Button();
            this.pullOrdersHistogramLabel = new System.Windows.Forms.Label();
            this.addOrdersTrackBar = new System.Windows.Forms.TrackBar();
            this.addOrdersHistogramColorNameLabel = new System.Windows.Forms.Label();
            this.addOrdersHistogramButton = new System.Windows.Forms.Button();
            this.addOrderHistogramLabel = new System.Windows.Forms.Label();
            this.bidVolumeTrackBar = new System.Windows.Forms.TrackBar();
            this.bidOrderHistogramNameLabel = new System.Windows.Forms.Label();
            this.bidOrderHistogramButton = new System.Windows.Forms.Button();
            this.bidVolumeLabel = new System.Windows.Forms.Label();
            this.askOrderHistogramNameLabel = new System.Windows.Forms.Label();
            this.askVolumeTrackBar = new System.Windows.Forms.TrackBar();
            this.askOrderHistogramButton = new System.Windows.Forms.Button();
            this.askVolumeLabel = new System.Windows.Forms.Label();
            this.alertBackLabel = new System.Windows.Forms.Label();
            this.alertBackButton = new System.Windows.Forms.Button();
            this.alertBackColorNameLabel = new System.Windows.Forms.Label();
            this.alertForeLabel = new System.Windows.Forms.Label();
            this.alertForeButton = new System.Windows.Forms.Button();
            this.alertForeColorNamelabel = new System.Windows.Forms.Label();
            this.alertHighlightLlabel = new System.Windows.Forms.Label();
            this.alertHighlightButton = new System.Windows.Forms.Button();
            this.alertColorNameLabel = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.lastTradrdPriceBackLabel = new System.Windows.Forms.Label();
            this.lastTradedPriceBackButton = new System.Windows.Forms.Button();
            this.lastTradedPriceBackColorNameLabel = new System.Windows.Forms.Label();
            this.lastTradedPriceForeLabel = new System.Windows.Forms.Label();
            this.lastTradedPriceForeButton = new System.Windows.Forms.Button();
            this.lastTradedPriceFontColorNameLabel = new System.Windows.Forms.Label();
            this.nonTradrdPriceBackLabel = new System.Windows.Forms.Label();
            this.nonTradedPriceBackButton = new System.Windows.Forms.Button();
            this.nonTradedPriceBackColorNameLabel = new System.Windows.Forms.Label();
            this.nonTradrdPriceForeLabel = new System.Windows.Forms.Label();
            this.nonTradedPriceForeButton = new System.Windows.Forms.Button();
            this.nonTradedPriceFontColorNameLabel = new System.Windows.Forms.Label();
            this.tradedPriceBackLabel = new System.Windows.Forms.Label();
            this.tradedPriceBackButton = new System.Windows.Forms.Button();
            this.tradedPriceBackColorNameLabel = new System.Windows.Forms.Label();
            this.tradedPriceForeLabel = new System.Windows.Forms.Label();
            this.tradedPriceForeButton = new System.Windows.Forms.Button();
            this.tradedPriceFontColorNameLabel = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.bidTotalHistogramColorNameLabel = new System.Windows.Forms.Label();
            this.bidTotalHistogramColorButton = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.bidTotalHistogramStateCheckBox = new System.Windows.Forms.CheckBox();
            this.bidTotalBackLabel = new System.Windows.Forms.Label();
            this.bidTotalBackButton = new System.Windows.Forms.Button();
            this.totalTradesAtBidBackColorNameLabel = new System.Windows.Forms.Label();
            this.bidTotalForeLabel = new System.Windows.Forms.Label();
            this.bidTotalForeButton = new System.Windows.Forms.Button();
            this.totalTradesAtBidFontColorNameLabel = new System.Windows.Forms.Label();
            this.totalTradesAtBidHighlightColorLabel = new System.Windows.Forms.Label();
            this.totalTradesAtBidHighlightColorButton = new System.Windows.Forms.Button();
            this.totalTradesAtBidHighlightColorNameLabel = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.bidSnapshotBackLabel = new System.Windows.Forms.Label();
            this.bidSnapshotBackButton = new System.Windows.Forms.Button();
            this.bidSnapshotBackColorNameLabel = new System.Windows.Forms.Label();
            this.bidSnapshotForeLabel = new System.Windows.Forms.Label();
            this.bidSnapshotForeButton = new System.Windows.Forms.Button();
            this.bidSnapshotFontColorNameLabel = new System.Windows.Forms.Label();
            this.bidSnapshotInsideBackLabel = new System.Windows.Forms.Label();
            this.bidSnapshotInsideBackButton = new System.Windows.Forms.Button();
            this.insideBidSnapshotBackColorNameLabel = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.bidDepthHistogramCheckBox = new System.Windows.Forms.CheckBox();
            this.largeAskSizeLabel = new System.Windows.Forms.Label();
            this.largeBidSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.highlightLargeBidsCheckBox = new System.Windows.Forms.CheckBox();
            this.bidDepthBackLabel = new System.Windows.Forms.Label();
            this.bidDepthBackButton = new System.Windows.Forms.Button();
            this.bidDepthBackColorNameLabel = new System.Windows.Forms.Label();
            this.bidDepthForeLabel = new System.Windows.Forms.Label();
            this.bidDepthForeButton = new System.Windows.Forms.Button();
            this.bidDepthFontColorNameLabel = new System.Windows.Forms.Label();
            this.bidDepthTotalForeLabel = new System.Windows.Forms.Label();
            this.bidDepthTotalForeButton = new System.Windows.Forms.Button();
            this.bidTotalFontColorNameLabel = new System.Windows.Forms.Label();
            this.bidDepthHighlightColorLabel = new System.Windows.Forms.Label();
            this.bidDepthHighlightColorButton = new System.Windows.Forms.Button();
            this.bidDepthHighlightColorNameLabel = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.bidCurrentHistogramStateCheckBox = new System.Windows.Forms.CheckBox();
            this.bidCurrentHistogramColorNameLabel = new System.Windows.Forms.Label();
            this.bidCurrentHistogramColorButton = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.bidCurrentBackLabel = new System.Windows.Forms.Label();
            this.bidCurrentBackButton = new System.Windows.Forms.Button();
            this.currentTradesAtBidBackColorNameLabel = new System.Windows.Forms.Label();
            this.bidCurrentForeLabel = new System.Windows.Forms.Label();
            this.bidCurrentForeButton = new System.Windows.Forms.Button();
            this.currentTradesAtBidFontColorNameLabel = new System.Windows.Forms.Label();
            this.bidCurrentInsideBackLabel = new System.Windows.Forms.Label();
            this.bidCurrentInsideBackButton = new System.Windows.Forms.Button();
            this.currentTradesInsideBidBackColorNameLabel = new System.Windows.Forms.Label();
            this.bidCurrentHighlightColorLabel = new System.Windows.Forms.Label();
            this.bidCurrentHighlightColorNameLabel = new System.Windows.Forms.Label();
            this.bidCurrentHighlightColorButton = new System.Windows.Forms.Button();
            this.askCurrentColorsTabPage = new System.Windows.Forms.TabPage();
            this.askCurrentHistogramStateCheckBox = new System.Windows.Forms.CheckBox();
            this.askCurrentHistogramColorNameLabel = new System.Windows.Forms.Label();
            this.askCurrentHistogramColorButton = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.askCurrentBackLabel = new System.Windows.Forms.Label();
            this.askCurrentBackButton = new System.Windows.Forms.Button();
            this.currentTradesAtAskBackColorNameLabel = new System.Windows.Forms.Label();
            this.askCurrentForeLabel = new System.Windows.Forms.Label();
            this.askCurrentForeButton = new System.Windows.Forms.Button();
            this.currentTradesAtAskFontColorNameLabel = new System.Windows.Forms.Label();
            this.askCurrentInsideAskBackLabel = new System.Windows.Forms.Label();
            this.askCurrentInsideBackButton = new System.Windows.Forms.Button();
            this.currentTradesInsideAskBackColorNameLabel = new System.Windows.Forms.Label();
            this.askCurrentHighlightLabel = new System.Windows.Forms.Label();
            this.askCurrentHighlightColorNameLabel = new System.Windows.Forms.Label();
            this.askCurrentHighlightColorButton = new System.Windows.Forms.Button();
            this.askDepthColorsTabPage = new System.Windows.Forms.TabPage();
            this.askDepthHistogramCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.largeAskSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.highlightLargeAsksCheckBox = new System.Windows.Forms.CheckBox();
            this.askDepthBackLabel = new System.Windows.Forms.Label();
            this.askDepthBackButton = new System.Windows.Forms.Button();
            this.askDepthBackColorNameLabel = new System.Windows.Forms.Label();
            this.askDepthForeLabel = new System.Windows.Forms.Label();
            this.askDepthForeButton = new System.Windows.Forms.Button();
            this.askDepthFontColorNameLabel = new System.Windows.Forms.Label();
            this.askDepthHighlightColorLabel = new System.Windows.Forms.Label();
            this.askDepthHilightColorButton = new System.Windows.Forms.Button();
            this.askDepthHighlightColorNameLabel = new System.Windows.Forms.Label();
            this.askDepthTotalForeLabel = new System.Windows.Forms.Label();
            this.askDepthTotalForeButton = new System.Windows.Forms.Button();
            this.askDepthTotalFontColorNameLabel = new System.Windows.Forms.Label();
            this.askSnapshotColorsTabPage = new System.Windows.Forms.TabPage();
            this.askSnapshotBackLabel = new System.Windows.Forms.Label();
            this.askSnapshotBackButton = new System.Windows.Forms.Button();
            this.askSnapshotBackColorNameLabel = new System.Windows.Forms.Label();
            this.askSnapshotForeLabel = new System.Windows.Forms.Label();
            this.askSnapshotForeButton = new System.Windows.Forms.Button();
            this.askSnapshotFontColorNameLabel = new System.Windows.Forms.Label();
            this.askSnapshotInsideBackLabel = new System.Windows.Forms.Label();
            this.askSnapshotInsideBackButton = new System.Windows.Forms.Button();
            this.insideAskSnapshotBackColorNameLabel = new System.Windows.Forms.Label();
            this.askTotalColorsTabPage = new System.Windows.Forms.TabPage();
            this.askTotalHistogramStateCheckBox = new System.Windows.Forms.CheckBox();
            this.askTotalHistogramColorNameLabel = new System.Windows.Forms.Label();
            this.askTotalHistogramColorButton = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.askTotalBackLabel = new System.Windows.Forms.Label();
            this.askTotalBackButton = new System.Windows.Forms.Button();
            this.totalTradesAtAskBackColorNameLabel = new System.Windows.Forms.Label();
            this.askTotalForeLabel = new System.Windows.Forms.Label();
            this.askTotalForeButton = new System.Windows.Forms.Button();
            this.totalTradesAtAskFontColorNameLabel = new System.Windows.Forms.Label();
            this.totalTradesAtAskHighlightLabel = new System.Windows.Forms.Label();
            this.totalTradesAtAskHighlightButton = new System.Windows.Forms.Button();
            this.totalTradesAtAskHighlightColorNameLlabel = new System.Windows.Forms.Label();
            this.histogramColorsTabPage = new System.Windows.Forms.TabPage();
            this.vWAPColorNameLabel = new System.Windows.Forms.Label();
            this.vWAPColorButton = new System.Windows.Forms.Button();
            this.vwapHintLabel = new System.Windows.Forms.Label();
            this.valueAreaColorNameLabel = new System.Windows.Forms.Label();
            this.valueAreaColorButton = new System.Windows.Forms.Button();
            this.valueAreaLabel = new System.Windows.Forms.Label();
            this.pointOfControlColorNameLabel = new System.Windows.Forms.Label();
            this.pointOfControlColorButton = new System.Windows.Forms.Button();
            this.pocLabel = new System.Windows.Forms.Label();
            this.vWAPCheckBox = new System.Windows.Forms.CheckBox();
            this.valueAreaCheckBox = new System.Windows.Forms.CheckBox();
            this.pointOfControlCheckBox = new System.Windows.Forms.CheckBox();
            this.histogramColorNameLabel = new System.Windows.Forms.Label();
            this.histogramColorButton = new System.Windows.Forms.Button();
            this.histogramColorLabel = new System.Windows.Forms.Label();
            this.volumeProfileHistogramCheckBox = new System.Windows.Forms.CheckBox();
            this.histoOrientationGroupBox = new System.Windows.Forms.GroupBox();
            this.histRightRadioButton = new System.Windows.Forms.RadioButton();
            this.histLeftRadioButton = new System.Windows.Forms.RadioButton();
            this.volProfileForeLabel = new System.Windows.Forms.Label();
            this.volProfileHighlightColorNameLabel = new System.Windows.Forms.Label();
            this.volProfileHighlightButton = new System.Windows.Forms.Button();
            this.volProfileHighlightLabel = new System.Windows.Forms.Label();
            this.volProfileForeButton = new System.Windows.Forms.Button();
            this.volProfileBackButton = new System.Windows.Forms.Button();
            this.volProfileBackColorNameLabel = new System.Windows.Forms.Label();
            this.volProfileBackLabel = new System.Windows.Forms.Label();
            this.volProfileForeColorNameLabel = new System.Windows.Forms.Label();
            this.orderDataColorsTabPage = new System.Windows.Forms.TabPage();
            this.orderDataSellForeColorNameLabel = new System.Windows.Forms.Label();
            this.orderDataSellForeButton = new System.Windows.Forms.Button();
            this.orderDataSellForeLabel = new System.Windows.Forms.Label();
            this.orderDataSellBackColorNameLabel = new System.Windows.Forms.Label();
            this.orderDataSellBackButton = new System.Windows.Forms.Button();
            this.orderDataSellBackLabel = new System.Windows.Forms.Label();
            this.orderDataBuyForeColorNameLabel = new System.Windows.Forms.Label();
            this.orderDataBuyForeButton = new System.Windows.Forms.Button();
            this.orderDataBuyForeLabel = new System.Windows.Forms.Label();
            this.orderDataBuyBackColorNameLabel = new System.Windows.Forms.Label();
            this.orderDataBuyBackColorButton = new System.Windows.Forms.Button();
            this.orderDataBuyBackLabel = new System.Windows.Forms.Label();
            this.orderDataBackLabel = new System.Windows.Forms.Label();
            this.orderDataBackButton = new System.Windows.Forms.Button();
            this.orderDataBackColorNameLabel = new System.Windows.Forms.Label();
            this.orderDataHighlightLabel = new System.Windows.Forms.Label();
            this.orderDataHighlightButton = new System.Windows.Forms.Button();
            this.orderDataHighlightColorNameLabel = new System.Windows.Forms.Label();
            this.buttonColorsTabPage = new System.Windows.Forms.TabPage();
            this.cancelButtonForeLabel = new System.Windows.Forms.Label();
            this.cancelButtonForeButton = new System.Windows.Forms.Button();
            this.cancelButtonForeColorNameLabel = new System.Windows.Forms.Label();
            this.cancelButtonBackLabel = new System.Windows.Forms.Label();
            this.cancelButtonBackButton = new System.Windows.Forms.Button();
            this.cancelButtonBackColorNameLabel = new System.Windows.Forms.Label();
            this.flatButtonForeLabel = new System.Windows.Forms.Label();
            this.flatButtonForeButton = new System.Windows.Forms.Button();
            this.flatButtonForeColorNameLabel = new System.Windows.Forms.Label();
            this.flatButtonBackLabel = new System.Windows.Forms.Label();
            this.flatButtonBackButton = new System.Windows.Forms.Button();
            this.flatButtonBackColorNameLabel = new System.Windows.Forms.Label();
            this.sellButtonsForeLabel = new System.Windows.Forms.Label();
            this.sellButtonsForeButton = new System.Windows.Forms.Button();
            this.sellButtonsForeColorNameLabel = new System.Windows.Forms.Label();
            this.sellButtonsBackLabel = new System.Windows.Forms.Label();
            this.sellButtonsBackButton = new System.Windows.Forms.Button();
            this.sellButtonsBackColorNameLabel = new System.Windows.Forms.Label();
            this.buyButtonsForeLabel = new System.Windows.Forms.Label();
            this.buyButtonsForeButton = new System.Windows.Forms.Button();
            this.buyButtonsForeColorNameLabel = new System.Windows.Forms.Label();
            this.BuyButtonsBackLabel = new System.Windows.Forms.Label();
            this.buyButtonsBackButton = new System.Windows.Forms.Button();
            this.buyButtonsBackColorNameLabel = new System.Windows.Forms.Label();
            this.chartColorsTabPage = new System.Windows.Forms.TabPage();
            this.btnSessionBreakColor = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.lblSessionBreakColor = new System.Windows.Forms.Label();
            this.btnDataBreakColor = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.lblDataBreakColor = new System.Windows.Forms.Label();
            this.btnExcludedLineColor = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.lblExcludedLineColor = new System.Windows.Forms.Label();
            this.chkDsWriteData = new System.Windows.Forms.CheckBox();
            this.btnChartTimeLineColor = new System.Windows.Forms.Button();
            this.btnChartAxisColor = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.btnChartBidColor = new System.Windows.Forms.Button();
            this.lblChartBidSideColor = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnChartAskColor = new System.Windows.Forms.Button();
            this.lblChartAskSideColor = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnChartBackColor = new System.Windows.Forms.Button();
            this.lblChartBackgroundColor = new System.Windows.Forms.Label();
            this.lblChartAxisColor1 = new System.Windows.Forms.Label();
            this.lblChartAxisColor = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btnChartGridLineColor = new System.Windows.Forms.Button();
            this.lblChartGridLineColor = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblChartTimelineColor = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.deleteSchemeButton = new System.Windows.Forms.Button();
            this.schemeSaveAsButton = new System.Windows.Forms.Button();
            this.schemeSaveButton = new System.Windows.Forms.Button();
            this.displaySchemeComboBox = new System.Windows.Forms.ComboBox();
            this.fontButton = new System.Windows.Forms.Button();
            this.fontDescriptionLabel = new System.Windows.Forms.Label();
            this.fontLabel = new System.Windows.Forms.Label();
            this.displaySchemeLabel = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.scrollWheelSensitivityNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.scrollWheelCellsLabel = new System.Windows.Forms.Label();
            this.orderQtyStepLabel = new System.Windows.Forms.Label();
            this.orderQtyStepNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.updateIntervalPrintsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.updateIntervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.clearLevelNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.updateIntervalPrintsLabel = new System.Windows.Forms.Label();
            this.updateIntervalLabel = new System.Windows.Forms.Label();
            this.printOutlinersCheckBox = new System.Windows.Forms.CheckBox();
            this.clearTradesTimerLabel = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.orderColumnCheckBox = new System.Windows.Forms.CheckBox();
            this.volumeProfileCheckBox = new System.Windows.Forms.CheckBox();
            this.askCurrentColumnCheckBox = new System.Windows.Forms.CheckBox();
            this.askSnapshotColumnCheckBox = new System.Windows.Forms.CheckBox();
            this.askTotalColumnCheckBox = new System.Windows.Forms.CheckBox();
            this.bidCurrentColumnCheckBox = new System.Windows.Forms.CheckBox();
            this.bidSnapshotColumnCheckBox = new System.Windows.Forms.CheckBox();
            this.bidTotalColumnCheckBox = new System.Windows.Forms.CheckBox();
            this.alertColumnCheckBox = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.showDepthHistoryCheckBox = new System.Windows.Forms.CheckBox();
            this.resetBidAskProfilesCheckBox = new System.Windows.Forms.CheckBox();
            this.snapshotStyleLabel = new System.Windows.Forms.Label();
            this.snapshotStyleComboBox = new System.Windows.Forms.ComboBox();
            this.snaphotFilterLabel = new System.Windows.Forms.Label();
            this.snapshotFilterNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.snapshotDepthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.marketDepthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.snapshotDepthLabel = new System.Windows.Forms.Label();
            this.marketDepthLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.eSignalModeCheckBox = new System.Windows.Forms.CheckBox();
            this.resetSessionCheckBox = new System.Windows.Forms.CheckBox();
            this.ticksBeforeAutoCenterNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ticksBeforeAutoCenterLabel = new System.Windows.Forms.Label();
            this.autoCenterCheckBox = new System.Windows.Forms.CheckBox();
            this.centerLineCheckBox = new System.Windows.Forms.CheckBox();
            this.alwaysOnTopCheckBox = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.shortcutsTabPage = new System.Windows.Forms.TabPage();
            this.keysListView = new System.Windows.Forms.ListView();
            this.keyNameHeader = new System.Windows.Forms.ColumnHeader();
            this.keyActionHeader = new System.Windows.Forms.ColumnHeader();
            this.clearShortcutButton = new System.Windows.Forms.Button();
            this.changeShortcutsButton = new System.Windows.Forms.Button();
            this.largeOrderTabPage = new System.Windows.Forms.TabPage();
            this.panel11 = new System.Windows.Forms.Panel();
            this.displayOrdersVerticalCheckBox = new System.Windows.Forms.CheckBox();
            this.reduceOrderFontCheckBox = new System.Windows.Forms.CheckBox();
            this.queuePercentageLabel = new System.Windows.Forms.Label();
            this.pulledOrdersPercentageNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.pulledOrdersCheckBox = new System.Windows.Forms.CheckBox();
            this.queuePositionCheckBox = new System.Windows.Forms.CheckBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.hideAccountNameCheckBox = new System.Windows.Forms.CheckBox();
            this.hideAccountDigitsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.reCenterNewPositionAllWinCheckBox = new System.Windows.Forms.CheckBox();
            this.reCenterNewPositionCheckBox = new System.Windows.Forms.CheckBox();
            this.clearCurrentTradesNewPositionAllWinCheckBox = new System.Windows.Forms.CheckBox();
            this.clearCurrentTradesNewPositionCheckBox = new System.Windows.Forms.CheckBox();
            this.closeOurstandingOrdersCheckBox = new System.Windows.Forms.CheckBox();
            this.positionTabPage = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.bidAskLevelsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.snapshotLevelsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.panel8 = new System.Windows.Forms.Panel();
            this.resetNewPositionCheckBox = new System.Windows.Forms.CheckBox();
            this.resetClosePositionCheckBox = new System.Windows.Forms.CheckBox();
            this.activePositionOnCheckBox = new System.Windows.Forms.CheckBox();
            this.resetSMClearCurrentTradesCheckBox = new System.Windows.Forms.CheckBox();
            this.resetNewSessionCheckBox = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.snapshotStrengthMeterCheckBox = new System.Windows.Forms.CheckBox();
            this.levelsStrengthMeterCheckBox = new System.Windows.Forms.CheckBox();
            this.tradesStrengthMeterCheckBox = new System.Windows.Forms.CheckBox();
            this.meterTypesLabel = new System.Windows.Forms.Label();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.tabPage2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.relativeHistogramScalingVolumeNumericUpDown)).BeginInit();
            this.OrderOverviewGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pullOrdersTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addOrdersTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bidVolumeTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.askVolumeTrackBar)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.largeBidSizeNumericUpDown)).BeginInit();
            this.tabPage9.SuspendLayout();
            this.askCurrentColorsTabPage.SuspendLayout();
            this.askDepthColorsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.largeAskSizeNumericUpDown)).BeginInit();
            this.askSnapshotColorsTabPage.SuspendLayout();
            this.askTotalColorsTabPage.SuspendLayout();
            this.histogramColorsTabPage.SuspendLayout();
            this.histoOrientationGroupBox.SuspendLayout();
            this.orderDataColorsTabPage.SuspendLayout();
            this.buttonColorsTabPage.SuspendLayout();
            this.chartColorsTabPage.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scrollWheelSensitivityNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderQtyStepNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateIntervalPrintsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateIntervalNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearLevelNumericUpDown)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.snapshotFilterNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.snapshotDepthNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marketDepthNumericUpDown)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ticksBeforeAutoCenterNumericUpDown)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.shortcutsTabPage.SuspendLayout();
            this.largeOrderTabPage.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pulledOrdersPercentageNumericUpDown)).BeginInit();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hideAccountDigitsNumericUpDown)).BeginInit();
            this.panel2.SuspendLayout();
            this.positionTabPage.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bidAskLevelsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.snapshotLevelsNumericUpDown)).BeginInit();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // fontDialog
            // 
            this.fontDialog.Color = System.Drawing.SystemColors.ControlText;
            this.fontDialog.FontMustExist = true;
            this.fontDialog.ShowColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tabControl2);
            this.tabPage2.Controls.Add(this.panel6);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(622, 287);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "Appearance";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage9);
            this.tabControl2.Controls.Add(this.askCurrentColorsTabPage);
            this.tabControl2.Controls.Add(this.askDepthColorsTabPage);
            this.tabControl2.Controls.Add(this.askSnapshotColorsTabPage);
            this.tabControl2.Controls.Add(this.askTotalColorsTabPage);
            this.tabControl2.Controls.Add(this.histogramColorsTabPage);
            this.tabControl2.Controls.Add(this.orderDataColorsTabPage);
            this.tabControl2.Controls.Add(this.buttonColorsTabPage);
            this.tabControl2.Controls.Add(this.chartColorsTabPage);
            this.tabControl2.Location = new System.Drawing.Point(3, 48);
            this.tabControl2.Multiline = true;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(614, 243);
            this.tabControl2.TabIndex = 146;
            this.tabControl2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.tabControl2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.simBackColorNameLabel);
            this.tabPage3.Controls.Add(this.simBackButton);
            this.tabPage3.Controls.Add(this.simBackLabel);
            this.tabPage3.Controls.Add(this.orderGridLineColorNameLabel);
            this.tabPage3.Controls.Add(this.orderGridLineButton);
            this.tabPage3.Controls.Add(this.orderGridLineLabel);
            this.tabPage3.Controls.Add(this.centerLineLabel);
            this.tabPage3.Controls.Add(this.gridLineLabel);
            this.tabPage3.Controls.Add(this.gridLineButton);
            this.tabPage3.Controls.Add(this.gridLineColorNameLabel);
            this.tabPage3.Controls.Add(this.centerLineButton);
            this.tabPage3.Controls.Add(this.centerLineColorNameLabel);
            this.tabPage3.Location = new System.Drawing.Point(4, 40);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(606, 199);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Misc";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // simBackColorNameLabel
            // 
            this.simBackColorNameLabel.AutoSize = true;
            this.simBackColorNameLabel.Location = new System.Drawing.Point(273, 99);
            this.simBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.simBackColorNameLabel.Name = "simBackColorNameLabel";
            this.simBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.simBackColorNameLabel.TabIndex = 91;
            this.simBackColorNameLabel.Text = "label1";
            // 
            // simBackButton
            // 
            this.simBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.simBackButton.Location = new System.Drawing.Point(173, 99);
            this.simBackButton.Margin = new System.Windows.Forms.Padding(2);
            this.simBackButton.Name = "simBackButton";
            this.simBackButton.Size = new System.Drawing.Size(89, 13);
            this.simBackButton.TabIndex = 90;
            this.simBackButton.UseVisualStyleBackColor = true;
            this.simBackButton.Click += new System.EventHandler(this.simBackButton_Click);
            // 
            // simBackLabel
            // 
            this.simBackLabel.AutoSize = true;
            this.simBackLabel.Location = new System.Drawing.Point(5, 100);
            this.simBackLabel.Name = "simBackLabel";
            this.simBackLabel.Size = new System.Drawing.Size(155, 13);
            this.simBackLabel.TabIndex = 89;
            this.simBackLabel.Text = "Simulation Mode Warning Color";
            // 
            // orderGridLineColorNameLabel
            // 
            this.orderGridLineColorNameLabel.AutoSize = true;
            this.orderGridLineColorNameLabel.Location = new System.Drawing.Point(273, 72);
            this.orderGridLineColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.orderGridLineColorNameLabel.Name = "orderGridLineColorNameLabel";
            this.orderGridLineColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.orderGridLineColorNameLabel.TabIndex = 88;
            this.orderGridLineColorNameLabel.Text = "label1";
            // 
            // orderGridLineButton
            // 
            this.orderGridLineButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.orderGridLineButton.Location = new System.Drawing.Point(173, 72);
            this.orderGridLineButton.Margin = new System.Windows.Forms.Padding(2);
            this.orderGridLineButton.Name = "orderGridLineButton";
            this.orderGridLineButton.Size = new System.Drawing.Size(89, 13);
            this.orderGridLineButton.TabIndex = 87;
            this.orderGridLineButton.UseVisualStyleBackColor = true;
            this.orderGridLineButton.Click += new System.EventHandler(this.orderGridLineButton_Click);
            // 
            // orderGridLineLabel
            // 
            this.orderGridLineLabel.AutoSize = true;
            this.orderGridLineLabel.Location = new System.Drawing.Point(5, 73);
            this.orderGridLineLabel.Name = "orderGridLineLabel";
            this.orderGridLineLabel.Size = new System.Drawing.Size(105, 13);
            this.orderGridLineLabel.TabIndex = 86;
            this.orderGridLineLabel.Text = "Order Grid Line Color";
            // 
            // centerLineLabel
            // 
            this.centerLineLabel.AutoSize = true;
            this.centerLineLabel.Location = new System.Drawing.Point(5, 44);
            this.centerLineLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.centerLineLabel.Name = "centerLineLabel";
            this.centerLineLabel.Size = new System.Drawing.Size(88, 13);
            this.centerLineLabel.TabIndex = 15;
            this.centerLineLabel.Text = "Center Line Color";
            // 
            // gridLineLabel
            // 
            this.gridLineLabel.AutoSize = true;
            this.gridLineLabel.Location = new System.Drawing.Point(5, 15);
            this.gridLineLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gridLineLabel.Name = "gridLineLabel";
            this.gridLineLabel.Size = new System.Drawing.Size(76, 13);
            this.gridLineLabel.TabIndex = 1;
            this.gridLineLabel.Text = "Grid Line Color";
            // 
            // gridLineButton
            // 
            this.gridLineButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gridLineButton.Location = new System.Drawing.Point(173, 14);
            this.gridLineButton.Margin = new System.Windows.Forms.Padding(0);
            this.gridLineButton.Name = "gridLineButton";
            this.gridLineButton.Size = new System.Drawing.Size(89, 13);
            this.gridLineButton.TabIndex = 16;
            this.gridLineButton.UseVisualStyleBackColor = true;
            this.gridLineButton.Click += new System.EventHandler(this.gridLineButton_Click);
            this.gridLineButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.gridLineButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // gridLineColorNameLabel
            // 
            this.gridLineColorNameLabel.AutoSize = true;
            this.gridLineColorNameLabel.Location = new System.Drawing.Point(273, 14);
            this.gridLineColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gridLineColorNameLabel.Name = "gridLineColorNameLabel";
            this.gridLineColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.gridLineColorNameLabel.TabIndex = 84;
            this.gridLineColorNameLabel.Text = "label1";
            // 
            // centerLineButton
            // 
            this.centerLineButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.centerLineButton.Location = new System.Drawing.Point(173, 44);
            this.centerLineButton.Margin = new System.Windows.Forms.Padding(2);
            this.centerLineButton.Name = "centerLineButton";
            this.centerLineButton.Size = new System.Drawing.Size(89, 13);
            this.centerLineButton.TabIndex = 17;
            this.centerLineButton.UseVisualStyleBackColor = true;
            this.centerLineButton.Click += new System.EventHandler(this.centerLineButton_Click);
            this.centerLineButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.centerLineButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // centerLineColorNameLabel
            // 
            this.centerLineColorNameLabel.AutoSize = true;
            this.centerLineColorNameLabel.Location = new System.Drawing.Point(273, 44);
            this.centerLineColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.centerLineColorNameLabel.Name = "centerLineColorNameLabel";
            this.centerLineColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.centerLineColorNameLabel.TabIndex = 85;
            this.centerLineColorNameLabel.Text = "label1";
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Controls.Add(this.relativeHistogramScalingVolumeNumericUpDown);
            this.tabPage4.Controls.Add(this.orderOverviewSnapshotCheckBox);
            this.tabPage4.Controls.Add(this.OrderOverviewGroupBox);
            this.tabPage4.Controls.Add(this.orderOverviewHistogramCheckBox);
            this.tabPage4.Controls.Add(this.pullOrdersTrackBar);
            this.tabPage4.Controls.Add(this.pullOrdersHistogramColorNameLabel);
            this.tabPage4.Controls.Add(this.pulledOrdersHistogramColorButton);
            this.tabPage4.Controls.Add(this.pullOrdersHistogramLabel);
            this.tabPage4.Controls.Add(this.addOrdersTrackBar);
            this.tabPage4.Controls.Add(this.addOrdersHistogramColorNameLabel);
            this.tabPage4.Controls.Add(this.addOrdersHistogramButton);
            this.tabPage4.Controls.Add(this.addOrderHistogramLabel);
            this.tabPage4.Controls.Add(this.bidVolumeTrackBar);
            this.tabPage4.Controls.Add(this.bidOrderHistogramNameLabel);
            this.tabPage4.Controls.Add(this.bidOrderHistogramButton);
            this.tabPage4.Controls.Add(this.bidVolumeLabel);
            this.tabPage4.Controls.Add(this.askOrderHistogramNameLabel);
            this.tabPage4.Controls.Add(this.askVolumeTrackBar);
            this.tabPage4.Controls.Add(this.askOrderHistogramButton);
            this.tabPage4.Controls.Add(this.askVolumeLabel);
            this.tabPage4.Controls.Add(this.alertBackLabel);
            this.tabPage4.Controls.Add(this.alertBackButton);
            this.tabPage4.Controls.Add(this.alertBackColorNameLabel);
            this.tabPage4.Controls.Add(this.alertForeLabel);
            this.tabPage4.Controls.Add(this.alertForeButton);
            this.tabPage4.Controls.Add(this.alertForeColorNamelabel);
            this.tabPage4.Controls.Add(this.alertHighlightLlabel);
            this.tabPage4.Controls.Add(this.alertHighlightButton);
            this.tabPage4.Controls.Add(this.alertColorNameLabel);
            this.tabPage4.Location = new System.Drawing.Point(4, 40);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(606, 199);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Alert";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(436, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 13);
            this.label5.TabIndex = 176;
            this.label5.Text = "Histogram Scaling Volume";
            // 
            // relativeHistogramScalingVolumeNumericUpDown
            // 
            this.relativeHistogramScalingVolumeNumericUpDown.Location = new System.Drawing.Point(362, 68);
            this.relativeHistogramScalingVolumeNumericUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.relativeHistogramScalingVolumeNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.relativeHistogramScalingVolumeNumericUpDown.Name = "relativeHistogramScalingVolumeNumericUpDown";
            this.relativeHistogramScalingVolumeNumericUpDown.Size = new System.Drawing.Size(58, 20);
            this.relativeHistogramScalingVolumeNumericUpDown.TabIndex = 175;
            this.relativeHistogramScalingVolumeNumericUpDown.ValueChanged += new System.EventHandler(this.relativeHistogramScalingVolumeNumericUpDown_ValueChanged);
            // 
            // orderOverviewSnapshotCheckBox
            // 
            this.orderOverviewSnapshotCheckBox.AutoSize = true;
            this.orderOverviewSnapshotCheckBox.Location = new System.Drawing.Point(362, 34);
            this.orderOverviewSnapshotCheckBox.Name = "orderOverviewSnapshotCheckBox";
            this.orderOverviewSnapshotCheckBox.Size = new System.Drawing.Size(198, 17);
            this.orderOverviewSnapshotCheckBox.TabIndex = 173;
            this.orderOverviewSnapshotCheckBox.Text = "Order Overview Snapshot Histogram";
            this.orderOverviewSnapshotCheckBox.UseVisualStyleBackColor = true;
            this.orderOverviewSnapshotCheckBox.CheckedChanged += new System.EventHandler(this.orderOverviewSnapshotCheckBox_CheckedChanged);
            // 
            // OrderOverviewGroupBox
            // 
            this.OrderOverviewGroupBox.Controls.Add(this.orderOverviewRightRadioButton);
            this.OrderOverviewGroupBox.Controls.Add(this.orderOverviewLeftRadioButton);
            this.OrderOverviewGroupBox.Location = new System.Drawing.Point(439, 100);
            this.OrderOverviewGroupBox.Name = "OrderOverviewGroupBox";
            this.OrderOverviewGroupBox.Size = new System.Drawing.Size(124, 40);
            this.OrderOverviewGroupBox.TabIndex = 172;
            this.OrderOverviewGroupBox.TabStop = false;
            this.OrderOverviewGroupBox.Text = "Histogram Orientation";
            // 
            // orderOverviewRightRadioButton
            // 
            this.orderOverviewRightRadioButton.AutoSize = true;
            this.orderOverviewRightRadioButton.Location = new System.Drawing.Point(60, 19);
            this.orderOverviewRightRadioButton.Name = "orderOverviewRightRadioButton";
            this.orderOverviewRightRadioButton.Size = new System.Drawing.Size(50, 17);
            this.orderOverviewRightRadioButton.TabIndex = 1;
            this.orderOverviewRightRadioButton.TabStop = true;
            this.orderOverviewRightRadioButton.Text = "Right";
            this.orderOverviewRightRadioButton.UseVisualStyleBackColor = true;
            // 
            // orderOverviewLeftRadioButton
            // 
            this.orderOverviewLeftRadioButton.AutoSize = true;
            this.orderOverviewLeftRadioButton.Location = new System.Drawing.Point(6, 19);
            this.orderOverviewLeftRadioButton.Name = "orderOverviewLeftRadioButton";
            this.orderOverviewLeftRadioButton.Size = new System.Drawing.Size(43, 17);
            this.orderOverviewLeftRadioButton.TabIndex = 0;
            this.orderOverviewLeftRadioButton.TabStop = true;
            this.orderOverviewLeftRadioButton.Text = "Left";
            this.orderOverviewLeftRadioButton.UseVisualStyleBackColor = true;
            this.orderOverviewLeftRadioButton.CheckedChanged += new System.EventHandler(this.orderOverviewLeftRadioButton_CheckedChanged);
            // 
            // orderOverviewHistogramCheckBox
            // 
            this.orderOverviewHistogramCheckBox.AutoSize = true;
            this.orderOverviewHistogramCheckBox.Location = new System.Drawing.Point(362, 11);
            this.orderOverviewHistogramCheckBox.Name = "orderOverviewHistogramCheckBox";
            this.orderOverviewHistogramCheckBox.Size = new System.Drawing.Size(182, 17);
            this.orderOverviewHistogramCheckBox.TabIndex = 171;
            this.orderOverviewHistogramCheckBox.Text = "Order Overview Depth Histogram";
            this.orderOverviewHistogramCheckBox.UseVisualStyleBackColor = true;
            this.orderOverviewHistogramCheckBox.CheckedChanged += new System.EventHandler(this.orderOverviewHistogramCheckBox_CheckedChanged);
            // 
            // pullOrdersTrackBar
            // 
            this.pullOrdersTrackBar.AutoSize = false;
            this.pullOrdersTrackBar.BackColor = System.Drawing.Color.White;
            this.pullOrdersTrackBar.Location = new System.Drawing.Point(296, 215);
            this.pullOrdersTrackBar.Maximum = 255;
            this.pullOrdersTrackBar.Minimum = 5;
            this.pullOrdersTrackBar.Name = "pullOrdersTrackBar";
            this.pullOrdersTrackBar.Size = new System.Drawing.Size(108, 30);
            this.pullOrdersTrackBar.TabIndex = 170;
            this.pullOrdersTrackBar.Value = 127;
            this.pullOrdersTrackBar.Scroll += new System.EventHandler(this.pullOrdersTrackBar_Scroll);
            // 
            // pullOrdersHistogramColorNameLabel
            // 
            this.pullOrdersHistogramColorNameLabel.AutoSize = true;
            this.pullOrdersHistogramColorNameLabel.Location = new System.Drawing.Point(245, 215);
            this.pullOrdersHistogramColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.pullOrdersHistogramColorNameLabel.Name = "pullOrdersHistogramColorNameLabel";
            this.pullOrdersHistogramColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.pullOrdersHistogramColorNameLabel.TabIndex = 169;
            this.pullOrdersHistogramColorNameLabel.Text = "label1";
            // 
            // pulledOrdersHistogramColorButton
            // 
            this.pulledOrdersHistogramColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pulledOrdersHistogramColorButton.Location = new System.Drawing.Point(145, 215);
            this.pulledOrdersHistogramColorButton.Margin = new System.Windows.Forms.Padding(2);
            this.pulledOrdersHistogramColorButton.Name = "pulledOrdersHistogramColorButton";
            this.pulledOrdersHistogramColorButton.Size = new System.Drawing.Size(89, 13);
            this.pulledOrdersHistogramColorButton.TabIndex = 168;
            this.pulledOrdersHistogramColorButton.UseVisualStyleBackColor = true;
            this.pulledOrdersHistogramColorButton.Click += new System.EventHandler(this.pulledOrdersHistogramColorButton_Click);
            // 
            // pullOrdersHistogramLabel
            // 
            this.pullOrdersHistogramLabel.AutoSize = true;
            this.pullOrdersHistogramLabel.Location = new System.Drawing.Point(0, 215);
            this.pullOrdersHistogramLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.pullOrdersHistogramLabel.Name = "pullOrdersHistogramLabel";
            this.pullOrdersHistogramLabel.Size = new System.Drawing.Size(97, 13);
            this.pullOrdersHistogramLabel.TabIndex = 167;
            this.pullOrdersHistogramLabel.Text = "Pulled Orders Color";
            // 
            // addOrdersTrackBar
            // 
            this.addOrdersTrackBar.AutoSize = false;
            this.addOrdersTrackBar.BackColor = System.Drawing.Color.White;
            this.addOrdersTrackBar.Location = new System.Drawing.Point(295, 179);
            this.addOrdersTrackBar.Maximum = 255;
            this.addOrdersTrackBar.Minimum = 5;
            this.addOrdersTrackBar.Name = "addOrdersTrackBar";
            this.addOrdersTrackBar.Size = new System.Drawing.Size(109, 30);
            this.addOrdersTrackBar.TabIndex = 164;
            this.addOrdersTrackBar.Value = 127;
            this.addOrdersTrackBar.Scroll += new System.EventHandler(this.addOrdersTrackBar_Scroll);
            // 
            // addOrdersHistogramColorNameLabel
            // 
            this.addOrdersHistogramColorNameLabel.AutoSize = true;
            this.addOrdersHistogramColorNameLabel.Location = new System.Drawing.Point(245, 178);
            this.addOrdersHistogramColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.addOrdersHistogramColorNameLabel.Name = "addOrdersHistogramColorNameLabel";
            this.addOrdersHistogramColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.addOrdersHistogramColorNameLabel.TabIndex = 166;
            this.addOrdersHistogramColorNameLabel.Text = "label1";
            // 
            // addOrdersHistogramButton
            // 
            this.addOrdersHistogramButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addOrdersHistogramButton.Location = new System.Drawing.Point(145, 178);
            this.addOrdersHistogramButton.Margin = new System.Windows.Forms.Padding(2);
            this.addOrdersHistogramButton.Name = "addOrdersHistogramButton";
            this.addOrdersHistogramButton.Size = new System.Drawing.Size(89, 13);
            this.addOrdersHistogramButton.TabIndex = 165;
            this.addOrdersHistogramButton.UseVisualStyleBackColor = true;
            this.addOrdersHistogramButton.Click += new System.EventHandler(this.addOrdersHistogramButton_Click);
            // 
            // addOrderHistogramLabel
            // 
            this.addOrderHistogramLabel.AutoSize = true;
            this.addOrderHistogramLabel.Location = new System.Drawing.Point(0, 178);
            this.addOrderHistogramLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.addOrderHistogramLabel.Name = "addOrderHistogramLabel";
            this.addOrderHistogramLabel.Size = new System.Drawing.Size(99, 13);
            this.addOrderHistogramLabel.TabIndex = 164;
            this.addOrderHistogramLabel.Text = "Added Orders Color";
            // 
            // bidVolumeTrackBar
            // 
            this.bidVolumeTrackBar.AutoSize = false;
            this.bidVolumeTrackBar.BackColor = System.Drawing.Color.White;
            this.bidVolumeTrackBar.Location = new System.Drawing.Point(295, 143);
            this.bidVolumeTrackBar.Maximum = 255;
            this.bidVolumeTrackBar.Minimum = 5;
            this.bidVolumeTrackBar.Name = "bidVolumeTrackBar";
            this.bidVolumeTrackBar.Size = new System.Drawing.Size(109, 30);
            this.bidVolumeTrackBar.TabIndex = 163;
            this.bidVolumeTrackBar.Value = 127;
            this.bidVolumeTrackBar.Scroll += new System.EventHandler(this.bidVolumeTrackBar_Scroll);
            // 
            // bidOrderHistogramNameLabel
            // 
            this.bidOrderHistogramNameLabel.AutoSize = true;
            this.bidOrderHistogramNameLabel.Location = new System.Drawing.Point(245, 142);
            this.bidOrderHistogramNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.bidOrderHistogramNameLabel.Name = "bidOrderHistogramNameLabel";
            this.bidOrderHistogramNameLabel.Size = new System.Drawing.Size(35, 13);
            this.bidOrderHistogramNameLabel.TabIndex = 158;
            this.bidOrderHistogramNameLabel.Text = "label1";
            // 
            // bidOrderHistogramButton
            // 
            this.bidOrderHistogramButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bidOrderHistogramButton.Location = new System.Drawing.Point(145, 145);
            this.bidOrderHistogramButton.Margin = new System.Windows.Forms.Padding(2);
            this.bidOrderHistogramButton.Name = "bidOrderHistogramButton";
            this.bidOrderHistogramButton.Size = new System.Drawing.Size(89, 13);
            this.bidOrderHistogramButton.TabIndex = 157;
            this.bidOrderHistogramButton.UseVisualStyleBackColor = true;
            this.bidOrderHistogramButton.Click += new System.EventHandler(this.bidOrderHistogramButton_Click);
            // 
            // bidVolumeLabel
            // 
            this.bidVolumeLabel.AutoSize = true;
            this.bidVolumeLabel.Location = new System.Drawing.Point(-1, 145);
            this.bidVolumeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.bidVolumeLabel.Name = "bidVolumeLabel";
            this.bidVolumeLabel.Size = new System.Drawing.Size(87, 13);
            this.bidVolumeLabel.TabIndex = 156;
            this.bidVolumeLabel.Text = "Bid Volume Color";
            // 
            // askOrderHistogramNameLabel
            // 
            this.askOrderHistogramNameLabel.AutoSize = true;
            this.askOrderHistogramNameLabel.Location = new System.Drawing.Point(245, 109);
            this.askOrderHistogramNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.askOrderHistogramNameLabel.Name = "askOrderHistogramNameLabel";
            this.askOrderHistogramNameLabel.Size = new System.Drawing.Size(35, 13);
            this.askOrderHistogramNameLabel.TabIndex = 161;
            this.askOrderHistogramNameLabel.Text = "label1";
            // 
            // askVolumeTrackBar
            // 
            this.askVolumeTrackBar.AutoSize = false;
            this.askVolumeTrackBar.BackColor = System.Drawing.Color.White;
            this.askVolumeTrackBar.Location = new System.Drawing.Point(295, 110);
            this.askVolumeTrackBar.Maximum = 255;
            this.askVolumeTrackBar.Minimum = 5;
            this.askVolumeTrackBar.Name = "askVolumeTrackBar";
            this.askVolumeTrackBar.Size = new System.Drawing.Size(109, 30);
            this.askVolumeTrackBar.TabIndex = 162;
            this.askVolumeTrackBar.Value = 127;
            this.askVolumeTrackBar.Scroll += new System.EventHandler(this.askVolumeTrackBar_Scroll);
            // 
            // askOrderHistogramButton
            // 
            this.askOrderHistogramButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.askOrderHistogramButton.Location = new System.Drawing.Point(145, 109);
            this.askOrderHistogramButton.Margin = new System.Windows.Forms.Padding(2);
            this.askOrderHistogramButton.Name = "askOrderHistogramButton";
            this.askOrderHistogramButton.Size = new System.Drawing.Size(89, 13);
            this.askOrderHistogramButton.TabIndex = 160;
            this.askOrderHistogramButton.UseVisualStyleBackColor = true;
            this.askOrderHistogramButton.Click += new System.EventHandler(this.askOrderHistogramButton_Click);
            // 
            // askVolumeLabel
            // 
            this.askVolumeLabel.AutoSize = true;
            this.askVolumeLabel.Location = new System.Drawing.Point(-1, 109);
            this.askVolumeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.askVolumeLabel.Name = "askVolumeLabel";
            this.askVolumeLabel.Size = new System.Drawing.Size(90, 13);
            this.askVolumeLabel.TabIndex = 160;
            this.askVolumeLabel.Text = "Ask Volume Color";
            // 
            // alertBackLabel
            // 
            this.alertBackLabel.AutoSize = true;
            this.alertBackLabel.Location = new System.Drawing.Point(0, 12);
            this.alertBackLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.alertBackLabel.Name = "alertBackLabel";
            this.alertBackLabel.Size = new System.Drawing.Size(92, 13);
            this.alertBackLabel.TabIndex = 20;
            this.alertBackLabel.Text = "Background Color";
            // 
            // alertBackButton
            // 
            this.alertBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.alertBackButton.Location = new System.Drawing.Point(145, 15);
            this.alertBackButton.Margin = new System.Windows.Forms.Padding(2);
            this.alertBackButton.Name = "alertBackButton";
            this.alertBackButton.Size = new System.Drawing.Size(89, 13);
            this.alertBackButton.TabIndex = 21;
            this.alertBackButton.UseVisualStyleBackColor = true;
            this.alertBackButton.Click += new System.EventHandler(this.alertBackButton_Click);
            this.alertBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.alertBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // alertBackColorNameLabel
            // 
            this.alertBackColorNameLabel.AutoSize = true;
            this.alertBackColorNameLabel.Location = new System.Drawing.Point(245, 15);
            this.alertBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.alertBackColorNameLabel.Name = "alertBackColorNameLabel";
            this.alertBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.alertBackColorNameLabel.TabIndex = 86;
            this.alertBackColorNameLabel.Text = "label1";
            // 
            // alertForeLabel
            // 
            this.alertForeLabel.AutoSize = true;
            this.alertForeLabel.Location = new System.Drawing.Point(0, 45);
            this.alertForeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.alertForeLabel.Name = "alertForeLabel";
            this.alertForeLabel.Size = new System.Drawing.Size(55, 13);
            this.alertForeLabel.TabIndex = 22;
            this.alertForeLabel.Text = "Font Color";
            // 
            // alertForeButton
            // 
            this.alertForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.alertForeButton.Location = new System.Drawing.Point(145, 45);
            this.alertForeButton.Margin = new System.Windows.Forms.Padding(2);
            this.alertForeButton.Name = "alertForeButton";
            this.alertForeButton.Size = new System.Drawing.Size(89, 13);
            this.alertForeButton.TabIndex = 23;
            this.alertForeButton.UseVisualStyleBackColor = true;
            this.alertForeButton.Click += new System.EventHandler(this.alertForeButton_Click);
            this.alertForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.alertForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // alertForeColorNamelabel
            // 
            this.alertForeColorNamelabel.AutoSize = true;
            this.alertForeColorNamelabel.Location = new System.Drawing.Point(245, 45);
            this.alertForeColorNamelabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.alertForeColorNamelabel.Name = "alertForeColorNamelabel";
            this.alertForeColorNamelabel.Size = new System.Drawing.Size(35, 13);
            this.alertForeColorNamelabel.TabIndex = 87;
            this.alertForeColorNamelabel.Text = "label1";
            // 
            // alertHighlightLlabel
            // 
            this.alertHighlightLlabel.AutoSize = true;
            this.alertHighlightLlabel.Location = new System.Drawing.Point(0, 75);
            this.alertHighlightLlabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.alertHighlightLlabel.Name = "alertHighlightLlabel";
            this.alertHighlightLlabel.Size = new System.Drawing.Size(136, 13);
            this.alertHighlightLlabel.TabIndex = 116;
            this.alertHighlightLlabel.Text = "Highlight Background Color";
            // 
            // alertHighlightButton
            // 
            this.alertHighlightButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.alertHighlightButton.Location = new System.Drawing.Point(145, 75);
            this.alertHighlightButton.Margin = new System.Windows.Forms.Padding(2);
            this.alertHighlightButton.Name = "alertHighlightButton";
            this.alertHighlightButton.Size = new System.Drawing.Size(89, 13);
            this.alertHighlightButton.TabIndex = 117;
            this.alertHighlightButton.UseVisualStyleBackColor = true;
            this.alertHighlightButton.Click += new System.EventHandler(this.alertHighlightButton_Click);
            this.alertHighlightButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.alertHighlightButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // alertColorNameLabel
            // 
            this.alertColorNameLabel.AutoSize = true;
            this.alertColorNameLabel.Location = new System.Drawing.Point(245, 75);
            this.alertColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.alertColorNameLabel.Name = "alertColorNameLabel";
            this.alertColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.alertColorNameLabel.TabIndex = 118;
            this.alertColorNameLabel.Text = "label1";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.lastTradrdPriceBackLabel);
            this.tabPage5.Controls.Add(this.lastTradedPriceBackButton);
            this.tabPage5.Controls.Add(this.lastTradedPriceBackColorNameLabel);
            this.tabPage5.Controls.Add(this.lastTradedPriceForeLabel);
            this.tabPage5.Controls.Add(this.lastTradedPriceForeButton);
            this.tabPage5.Controls.Add(this.lastTradedPriceFontColorNameLabel);
            this.tabPage5.Controls.Add(this.nonTradrdPriceBackLabel);
            this.tabPage5.Controls.Add(this.nonTradedPriceBackButton);
            this.tabPage5.Controls.Add(this.nonTradedPriceBackColorNameLabel);
            this.tabPage5.Controls.Add(this.nonTradrdPriceForeLabel);
            this.tabPage5.Controls.Add(this.nonTradedPriceForeButton);
            this.tabPage5.Controls.Add(this.nonTradedPriceFontColorNameLabel);
            this.tabPage5.Controls.Add(this.tradedPriceBackLabel);
            this.tabPage5.Controls.Add(this.tradedPriceBackButton);
            this.tabPage5.Controls.Add(this.tradedPriceBackColorNameLabel);
            this.tabPage5.Controls.Add(this.tradedPriceForeLabel);
            this.tabPage5.Controls.Add(this.tradedPriceForeButton);
            this.tabPage5.Controls.Add(this.tradedPriceFontColorNameLabel);
            this.tabPage5.Location = new System.Drawing.Point(4, 40);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(606, 199);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "Price";
            this.tabPage5.UseVisualStyleBackColor = true;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
	}
}
