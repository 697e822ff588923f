/*
 * Defines a Windows Forms dialog class that declares a large set of controls (tab pages, panels,
 * check boxes, numeric inputs, track bars, radio buttons, a list view and font and color dialogs)
 * and, through its constructor, builds them and then keeps three objects handed in by the caller:
 * a grid, a trading interface and a depth-and-sales object. Besides the controls, the form keeps
 * its own private state: a modified flag, three scheme-name strings, a captured shortcut key and a
 * capture flag. The constructor calls InitializeComponent before it stores any of the caller's
 * objects, so control setup runs while those three fields are still null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;
using System.Management;
using System.Xml.Serialization;

namespace RalraVia.QualaVia
{
	/// <summary>
	/// Summary description for JTDSParameters.
	/// </summary>
	public partial class JTDSParameters : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filled from the constructor's first argument, but only after InitializeComponent
		/// returns, so any code that runs while the controls are being built sees it as null.
		/// </summary>
		private JTGrid        depthGrid = null;
		/// <summary>
		/// Filled from the third constructor argument (gform), not the second; the constructor's
		/// argument order and the order of these fields differ, so check positions when adding a
		/// parameter.
		/// </summary>
		private TradingInterface tradingInterface = null;
		/// <summary>
		/// Starts false, so a newly built form reports no pending change until some code sets it.
		/// </summary>
		private bool          isModified = false;
		/// <summary>
		/// The three scheme names start with the same value, so an equality check between any two
		/// of them holds until one is assigned.
		/// </summary>
		private String        selectedSchemeName = "";
		private String        savedSchemeName = "";
		private String        defaultSchemeName = "";
		/// <summary>
		/// Starts as Keys.None, the zero value of the Keys flags enum; a key and its modifiers
		/// share one value, and the Keys.KeyCode and Keys.Modifiers masks separate them again (for
		/// example, Ctrl+S is Keys.Control | Keys.S).
		/// </summary>
		private System.Windows.Forms.Keys shortcutKey = System.Windows.Forms.Keys.None;
		/// <summary>
		/// Starts false, so a new form is not in the capturing state until some code sets this
		/// flag, and shortcutKey stays at Keys.None until then as well.
		/// </summary>
		private bool          isCapturingKey = false;

		/// <summary>
		/// Filled from the fourth constructor argument (ds_in), after InitializeComponent, so it is
		/// null during control setup just like depthGrid and tradingInterface.
		/// </summary>
		private JTDepthAndSales depthAndSales;
		/// <summary>
		/// Starts null; a null container holds nothing, so any disposal done through it must test
		/// for null before calling Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// None of the control fields has an initializer, so each one is null until assigned;
		/// calling a member on any of them before InitializeComponent has run throws
		/// NullReferenceException.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.ComboBox displaySchemeComboBox;
		private System.Windows.Forms.Button fontButton;
		private System.Windows.Forms.Label fontDescriptionLabel;
		private System.Windows.Forms.Label fontLabel;
		private System.Windows.Forms.Label displaySchemeLabel;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label updateIntervalPrintsLabel;
		private System.Windows.Forms.Label updateIntervalLabel;
		private System.Windows.Forms.CheckBox printOutlinersCheckBox;
		private System.Windows.Forms.Label clearTradesTimerLabel;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.CheckBox askCurrentColumnCheckBox;
		private System.Windows.Forms.CheckBox askSnapshotColumnCheckBox;
		private System.Windows.Forms.CheckBox askTotalColumnCheckBox;
		private System.Windows.Forms.CheckBox bidCurrentColumnCheckBox;
		private System.Windows.Forms.CheckBox bidSnapshotColumnCheckBox;
		private System.Windows.Forms.CheckBox bidTotalColumnCheckBox;
		private System.Windows.Forms.CheckBox alertColumnCheckBox;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label snapshotDepthLabel;
		private System.Windows.Forms.Label marketDepthLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label ticksBeforeAutoCenterLabel;
		private System.Windows.Forms.CheckBox autoCenterCheckBox;
		private System.Windows.Forms.CheckBox centerLineCheckBox;
		private System.Windows.Forms.CheckBox alwaysOnTopCheckBox;
		private System.Windows.Forms.TabControl tabControl1;
		/// <summary>
		/// NumericUpDown.Value is a decimal bounded by Minimum and Maximum, and setting it outside
		/// that range throws ArgumentOutOfRangeException, so any stored setting written back into
		/// one of these controls must lie inside the control's range.
		/// </summary>
		private System.Windows.Forms.NumericUpDown snapshotDepthNumericUpDown;
		private System.Windows.Forms.NumericUpDown marketDepthNumericUpDown;
		private System.Windows.Forms.NumericUpDown ticksBeforeAutoCenterNumericUpDown;
		private System.Windows.Forms.NumericUpDown updateIntervalPrintsNumericUpDown;
		private System.Windows.Forms.NumericUpDown updateIntervalNumericUpDown;
		private System.Windows.Forms.NumericUpDown clearLevelNumericUpDown;
		private System.Windows.Forms.Button schemeSaveButton;
		private System.Windows.Forms.Button schemeSaveAsButton;
		/// <summary>
		/// ShowDialog on these dialogs returns DialogResult.OK only when the user confirms; on
		/// Cancel, the Font or Color property keeps its previous value, so the result must be
		/// checked before that property is applied.
		/// </summary>
		private System.Windows.Forms.FontDialog fontDialog;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.CheckBox volumeProfileCheckBox;
		private System.Windows.Forms.Label snapshotStyleLabel;
		/// <summary>
		/// SelectedIndex is -1 when no item is selected, and setting it to a value at or above
		/// Items.Count throws ArgumentOutOfRangeException, so an index restored from saved settings
		/// must fit the current item list.
		/// </summary>
		private System.Windows.Forms.ComboBox snapshotStyleComboBox;
		private System.Windows.Forms.Label snaphotFilterLabel;
		private System.Windows.Forms.NumericUpDown snapshotFilterNumericUpDown;
		private System.Windows.Forms.CheckBox resetSessionCheckBox;
		private System.Windows.Forms.CheckBox orderColumnCheckBox;
		private System.Windows.Forms.TabPage shortcutsTabPage;
		private System.Windows.Forms.Button changeShortcutsButton;
		private System.Windows.Forms.Button clearShortcutButton;
		private System.Windows.Forms.Label orderQtyStepLabel;
		private System.Windows.Forms.NumericUpDown orderQtyStepNumericUpDown;
		private System.Windows.Forms.Label scrollWheelCellsLabel;
		private System.Windows.Forms.NumericUpDown scrollWheelSensitivityNumericUpDown;
		private System.Windows.Forms.Button deleteSchemeButton;
		/// <summary>
		/// With the list in Details view, each item's Text fills the first column and SubItems[1]
		/// fills the second, so every item needs at least one sub-item for the second column to
		/// show anything.
		/// </summary>
		private System.Windows.Forms.ListView keysListView;
		private System.Windows.Forms.ColumnHeader keyNameHeader;
		private System.Windows.Forms.ColumnHeader keyActionHeader;
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.TabPage tabPage3;
		/// <summary>
		/// Color settings are declared as a caption Label, a Button and a color-name Label, but the
		/// order varies (see the center-line and grid-line fields just below), so match controls by
		/// field name, not by position in this list.
		/// </summary>
		private System.Windows.Forms.Label simBackColorNameLabel;
		private System.Windows.Forms.Button simBackButton;
		private System.Windows.Forms.Label simBackLabel;
		private System.Windows.Forms.Label orderGridLineColorNameLabel;
		private System.Windows.Forms.Button orderGridLineButton;
		private System.Windows.Forms.Label orderGridLineLabel;
		private System.Windows.Forms.Label centerLineLabel;
		private System.Windows.Forms.Label gridLineLabel;
		private System.Windows.Forms.Button gridLineButton;
		private System.Windows.Forms.Label gridLineColorNameLabel;
		private System.Windows.Forms.Button centerLineButton;
		private System.Windows.Forms.Label centerLineColorNameLabel;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Label askOrderHistogramNameLabel;
		/// <summary>
		/// TrackBar.Value is an int bounded by Minimum and Maximum, and setting it outside that
		/// range throws ArgumentOutOfRangeException; the same holds for the other track bars
		/// declared further down.
		/// </summary>
		private System.Windows.Forms.TrackBar askVolumeTrackBar;
		private System.Windows.Forms.Button askOrderHistogramButton;
		private System.Windows.Forms.Label askVolumeLabel;
		private System.Windows.Forms.Label alertBackLabel;
		private System.Windows.Forms.Button alertBackButton;
		private System.Windows.Forms.Label alertBackColorNameLabel;
		private System.Windows.Forms.Label alertForeLabel;
		private System.Windows.Forms.Button alertForeButton;
		private System.Windows.Forms.Label alertForeColorNamelabel;
		private System.Windows.Forms.Label alertHighlightLlabel;
		private System.Windows.Forms.Button alertHighlightButton;
		private System.Windows.Forms.Label alertColorNameLabel;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.Label lastTradrdPriceBackLabel;
		private System.Windows.Forms.Button lastTradedPriceBackButton;
		private System.Windows.Forms.Label lastTradedPriceBackColorNameLabel;
		private System.Windows.Forms.Label lastTradedPriceForeLabel;
		private System.Windows.Forms.Button lastTradedPriceForeButton;
		private System.Windows.Forms.Label lastTradedPriceFontColorNameLabel;
		private System.Windows.Forms.Label nonTradrdPriceBackLabel;
		private System.Windows.Forms.Button nonTradedPriceBackButton;
		private System.Windows.Forms.Label nonTradedPriceBackColorNameLabel;
		private System.Windows.Forms.Label nonTradrdPriceForeLabel;
		private System.Windows.Forms.Button nonTradedPriceForeButton;
		private System.Windows.Forms.Label nonTradedPriceFontColorNameLabel;
		private System.Windows.Forms.Label tradedPriceBackLabel;
		private System.Windows.Forms.Button tradedPriceBackButton;
		private System.Windows.Forms.Label tradedPriceBackColorNameLabel;
		private System.Windows.Forms.Label tradedPriceForeLabel;
		private System.Windows.Forms.Button tradedPriceForeButton;
		private System.Windows.Forms.Label tradedPriceFontColorNameLabel;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.Label bidTotalBackLabel;
		private System.Windows.Forms.Button bidTotalBackButton;
		private System.Windows.Forms.Label totalTradesAtBidBackColorNameLabel;
		private System.Windows.Forms.Label bidTotalForeLabel;
		private System.Windows.Forms.Button bidTotalForeButton;
		private System.Windows.Forms.Label totalTradesAtBidFontColorNameLabel;
		private System.Windows.Forms.Label totalTradesAtBidHighlightColorLabel;
		private System.Windows.Forms.Button totalTradesAtBidHighlightColorButton;
		private System.Windows.Forms.Label totalTradesAtBidHighlightColorNameLabel;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.Label bidSnapshotBackLabel;
		private System.Windows.Forms.Button bidSnapshotBackButton;
		private System.Windows.Forms.Label bidSnapshotBackColorNameLabel;
		private System.Windows.Forms.Label bidSnapshotForeLabel;
		private System.Windows.Forms.Button bidSnapshotForeButton;
		private System.Windows.Forms.Label bidSnapshotFontColorNameLabel;
		private System.Windows.Forms.Label bidSnapshotInsideBackLabel;
		private System.Windows.Forms.Button bidSnapshotInsideBackButton;
		private System.Windows.Forms.Label insideBidSnapshotBackColorNameLabel;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.Label bidDepthBackLabel;
		private System.Windows.Forms.Button bidDepthBackButton;
		private System.Windows.Forms.Label bidDepthBackColorNameLabel;
		private System.Windows.Forms.Label bidDepthForeLabel;
		private System.Windows.Forms.Button bidDepthForeButton;
		private System.Windows.Forms.Label bidDepthFontColorNameLabel;
		private System.Windows.Forms.Label bidDepthTotalForeLabel;
		private System.Windows.Forms.Button bidDepthTotalForeButton;
		private System.Windows.Forms.Label bidTotalFontColorNameLabel;
		private System.Windows.Forms.Label bidDepthHighlightColorLabel;
		private System.Windows.Forms.Button bidDepthHighlightColorButton;
		private System.Windows.Forms.Label bidDepthHighlightColorNameLabel;
		private System.Windows.Forms.TabPage tabPage9;
		private System.Windows.Forms.Label bidCurrentBackLabel;
		private System.Windows.Forms.Button bidCurrentBackButton;
		private System.Windows.Forms.Label currentTradesAtBidBackColorNameLabel;
		private System.Windows.Forms.Label bidCurrentForeLabel;
		private System.Windows.Forms.Button bidCurrentForeButton;
		private System.Windows.Forms.Label currentTradesAtBidFontColorNameLabel;
		private System.Windows.Forms.Label bidCurrentInsideBackLabel;
		private System.Windows.Forms.Button bidCurrentInsideBackButton;
		private System.Windows.Forms.Label currentTradesInsideBidBackColorNameLabel;
		private System.Windows.Forms.Label bidCurrentHighlightColorLabel;
		private System.Windows.Forms.Label bidCurrentHighlightColorNameLabel;
		private System.Windows.Forms.Button bidCurrentHighlightColorButton;
		private System.Windows.Forms.TabPage askCurrentColorsTabPage;
		private System.Windows.Forms.Label askCurrentBackLabel;
		private System.Windows.Forms.Button askCurrentBackButton;
		private System.Windows.Forms.Label currentTradesAtAskBackColorNameLabel;
		private System.Windows.Forms.Label askCurrentForeLabel;
		private System.Windows.Forms.Button askCurrentForeButton;
		private System.Windows.Forms.Label currentTradesAtAskFontColorNameLabel;
		private System.Windows.Forms.Label askCurrentInsideAskBackLabel;
		private System.Windows.Forms.Button askCurrentInsideBackButton;
		private System.Windows.Forms.Label currentTradesInsideAskBackColorNameLabel;
		private System.Windows.Forms.Label askCurrentHighlightLabel;
		private System.Windows.Forms.Label askCurrentHighlightColorNameLabel;
		private System.Windows.Forms.Button askCurrentHighlightColorButton;
		private System.Windows.Forms.TabPage askDepthColorsTabPage;
		private System.Windows.Forms.Label askDepthBackLabel;
		private System.Windows.Forms.Button askDepthBackButton;
		private System.Windows.Forms.Label askDepthBackColorNameLabel;
		private System.Windows.Forms.Label askDepthForeLabel;
		private System.Windows.Forms.Button askDepthForeButton;
		private System.Windows.Forms.Label askDepthFontColorNameLabel;
		private System.Windows.Forms.Label askDepthHighlightColorLabel;
		private System.Windows.Forms.Button askDepthHilightColorButton;
		private System.Windows.Forms.Label askDepthHighlightColorNameLabel;
		private System.Windows.Forms.Label askDepthTotalForeLabel;
		private System.Windows.Forms.Button askDepthTotalForeButton;
		private System.Windows.Forms.Label askDepthTotalFontColorNameLabel;
		private System.Windows.Forms.TabPage askSnapshotColorsTabPage;
		private System.Windows.Forms.Label askSnapshotBackLabel;
		private System.Windows.Forms.Button askSnapshotBackButton;
		private System.Windows.Forms.Label askSnapshotBackColorNameLabel;
		private System.Windows.Forms.Label askSnapshotForeLabel;
		private System.Windows.Forms.Button askSnapshotForeButton;
		private System.Windows.Forms.Label askSnapshotFontColorNameLabel;
		private System.Windows.Forms.Label askSnapshotInsideBackLabel;
		private System.Windows.Forms.Button askSnapshotInsideBackButton;
		private System.Windows.Forms.Label insideAskSnapshotBackColorNameLabel;
		private System.Windows.Forms.TabPage askTotalColorsTabPage;
		private System.Windows.Forms.Label askTotalBackLabel;
		private System.Windows.Forms.Button askTotalBackButton;
		private System.Windows.Forms.Label totalTradesAtAskBackColorNameLabel;
		private System.Windows.Forms.Label askTotalForeLabel;
		private System.Windows.Forms.Button askTotalForeButton;
		private System.Windows.Forms.Label totalTradesAtAskFontColorNameLabel;
		private System.Windows.Forms.Label totalTradesAtAskHighlightLabel;
		private System.Windows.Forms.Button totalTradesAtAskHighlightButton;
		private System.Windows.Forms.Label totalTradesAtAskHighlightColorNameLlabel;
		private System.Windows.Forms.TabPage histogramColorsTabPage;
		private System.Windows.Forms.Label histogramColorNameLabel;
		private System.Windows.Forms.Button histogramColorButton;
		private System.Windows.Forms.Label histogramColorLabel;
		private System.Windows.Forms.CheckBox volumeProfileHistogramCheckBox;
		/// <summary>
		/// If both radio buttons sit in this group box with AutoCheck left on, checking one
		/// unchecks the other, so at most one of them is checked at a time.
		/// </summary>
		private System.Windows.Forms.GroupBox histoOrientationGroupBox;
		private System.Windows.Forms.RadioButton histRightRadioButton;
		private System.Windows.Forms.RadioButton histLeftRadioButton;
		private System.Windows.Forms.Label volProfileForeLabel;
		private System.Windows.Forms.Label volProfileHighlightColorNameLabel;
		private System.Windows.Forms.Button volProfileHighlightButton;
		private System.Windows.Forms.Label volProfileHighlightLabel;
		private System.Windows.Forms.Button volProfileForeButton;
		private System.Windows.Forms.Button volProfileBackButton;
		private System.Windows.Forms.Label volProfileBackColorNameLabel;
		private System.Windows.Forms.Label volProfileBackLabel;
		private System.Windows.Forms.Label volProfileForeColorNameLabel;
		private System.Windows.Forms.TabPage orderDataColorsTabPage;
		private System.Windows.Forms.Label orderDataSellForeColorNameLabel;
		private System.Windows.Forms.Button orderDataSellForeButton;
		private System.Windows.Forms.Label orderDataSellForeLabel;
		private System.Windows.Forms.Label orderDataSellBackColorNameLabel;
		private System.Windows.Forms.Button orderDataSellBackButton;
		private System.Windows.Forms.Label orderDataSellBackLabel;
		private System.Windows.Forms.Label orderDataBuyForeColorNameLabel;
		private System.Windows.Forms.Button orderDataBuyForeButton;
		private System.Windows.Forms.Label orderDataBuyForeLabel;
		private System.Windows.Forms.Label orderDataBuyBackColorNameLabel;
		private System.Windows.Forms.Button orderDataBuyBackColorButton;
		private System.Windows.Forms.Label orderDataBuyBackLabel;
		private System.Windows.Forms.Label orderDataBackLabel;
		private System.Windows.Forms.Button orderDataBackButton;
		private System.Windows.Forms.Label orderDataBackColorNameLabel;
		private System.Windows.Forms.Label orderDataHighlightLabel;
		private System.Windows.Forms.Button orderDataHighlightButton;
		private System.Windows.Forms.Label orderDataHighlightColorNameLabel;
		private System.Windows.Forms.TabPage buttonColorsTabPage;
		private System.Windows.Forms.Label cancelButtonForeLabel;
		private System.Windows.Forms.Button cancelButtonForeButton;
		private System.Windows.Forms.Label cancelButtonForeColorNameLabel;
		private System.Windows.Forms.Label cancelButtonBackLabel;
		private System.Windows.Forms.Button cancelButtonBackButton;
		private System.Windows.Forms.Label cancelButtonBackColorNameLabel;
		private System.Windows.Forms.Label flatButtonForeLabel;
		private System.Windows.Forms.Button flatButtonForeButton;
		private System.Windows.Forms.Label flatButtonForeColorNameLabel;
		private System.Windows.Forms.Label flatButtonBackLabel;
		private System.Windows.Forms.Button flatButtonBackButton;
		private System.Windows.Forms.Label flatButtonBackColorNameLabel;
		private System.Windows.Forms.Label sellButtonsForeLabel;
		private System.Windows.Forms.Button sellButtonsForeButton;
		private System.Windows.Forms.Label sellButtonsForeColorNameLabel;
		private System.Windows.Forms.Label sellButtonsBackLabel;
		private System.Windows.Forms.Button sellButtonsBackButton;
		private System.Windows.Forms.Label sellButtonsBackColorNameLabel;
		private System.Windows.Forms.Label buyButtonsForeLabel;
		private System.Windows.Forms.Button buyButtonsForeButton;
		private System.Windows.Forms.Label buyButtonsForeColorNameLabel;
		private System.Windows.Forms.Label BuyButtonsBackLabel;
		private System.Windows.Forms.Button buyButtonsBackButton;
		private System.Windows.Forms.Label buyButtonsBackColorNameLabel;
		private System.Windows.Forms.TrackBar addOrdersTrackBar;
		private System.Windows.Forms.TrackBar bidVolumeTrackBar;
		private System.Windows.Forms.Button bidOrderHistogramButton;
		private System.Windows.Forms.Label bidOrderHistogramNameLabel;
		private System.Windows.Forms.Label bidVolumeLabel;
		private System.Windows.Forms.Label pullOrdersHistogramColorNameLabel;
		private System.Windows.Forms.Button pulledOrdersHistogramColorButton;
		private System.Windows.Forms.Label pullOrdersHistogramLabel;
		private System.Windows.Forms.Label addOrdersHistogramColorNameLabel;
		private System.Windows.Forms.Button addOrdersHistogramButton;
		private System.Windows.Forms.Label addOrderHistogramLabel;
		private System.Windows.Forms.CheckBox orderOverviewHistogramCheckBox;
		private System.Windows.Forms.TrackBar pullOrdersTrackBar;
		private System.Windows.Forms.TabPage largeOrderTabPage;
		private System.Windows.Forms.CheckBox closeOurstandingOrdersCheckBox;
		private System.Windows.Forms.Label largeAskSizeLabel;
		private System.Windows.Forms.NumericUpDown largeBidSizeNumericUpDown;
		private System.Windows.Forms.CheckBox highlightLargeBidsCheckBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown largeAskSizeNumericUpDown;
		private System.Windows.Forms.CheckBox highlightLargeAsksCheckBox;
		private System.Windows.Forms.CheckBox eSignalModeCheckBox;
		private System.Windows.Forms.CheckBox orderOverviewSnapshotCheckBox;
		private System.Windows.Forms.TabPage positionTabPage;
		private System.Windows.Forms.CheckBox resetNewPositionCheckBox;
		private System.Windows.Forms.CheckBox resetNewSessionCheckBox;
		private System.Windows.Forms.CheckBox activePositionOnCheckBox;
		private System.Windows.Forms.CheckBox resetClosePositionCheckBox;
		private System.Windows.Forms.NumericUpDown bidAskLevelsNumericUpDown;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label meterTypesLabel;
		private System.Windows.Forms.NumericUpDown snapshotLevelsNumericUpDown;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox snapshotStrengthMeterCheckBox;
		private System.Windows.Forms.CheckBox levelsStrengthMeterCheckBox;
		private System.Windows.Forms.CheckBox tradesStrengthMeterCheckBox;
		private System.Windows.Forms.CheckBox reCenterNewPositionAllWinCheckBox;
		private System.Windows.Forms.CheckBox reCenterNewPositionCheckBox;
		private System.Windows.Forms.CheckBox clearCurrentTradesNewPositionAllWinCheckBox;
		private System.Windows.Forms.CheckBox clearCurrentTradesNewPositionCheckBox;
		private System.Windows.Forms.CheckBox resetSMClearCurrentTradesCheckBox;
		/// <summary>
		/// Value is a decimal, so storing it in an int needs an explicit cast, which truncates
		/// toward zero: a value of 3.9 becomes 3.
		/// </summary>
		private System.Windows.Forms.NumericUpDown hideAccountDigitsNumericUpDown;
		private System.Windows.Forms.CheckBox hideAccountNameCheckBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown relativeHistogramScalingVolumeNumericUpDown;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// The same rule as for the histogram orientation pair applies here: with both buttons
		/// inside this group box and AutoCheck on, checking one clears the other.
		/// </summary>
		private System.Windows.Forms.GroupBox OrderOverviewGroupBox;
		private System.Windows.Forms.RadioButton orderOverviewRightRadioButton;
		private System.Windows.Forms.RadioButton orderOverviewLeftRadioButton;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Label valueAreaColorNameLabel;
		private System.Windows.Forms.Button valueAreaColorButton;
		private System.Windows.Forms.Label valueAreaLabel;
		private System.Windows.Forms.Label pointOfControlColorNameLabel;
		private System.Windows.Forms.Button pointOfControlColorButton;
		private System.Windows.Forms.Label pocLabel;
		private System.Windows.Forms.CheckBox vWAPCheckBox;
		private System.Windows.Forms.CheckBox valueAreaCheckBox;
		private System.Windows.Forms.CheckBox pointOfControlCheckBox;
		private System.Windows.Forms.Label vWAPColorNameLabel;
		private System.Windows.Forms.Button vWAPColorButton;
		private System.Windows.Forms.Label vwapHintLabel;
		private System.Windows.Forms.Panel panel11;

		private System.Windows.Forms.Label queuePercentageLabel;
		/// <summary>
		/// The percentage comes back as a decimal, and an explicit int cast drops the fraction
		/// toward zero, so 12.7 is read as 12.
		/// </summary>
		private System.Windows.Forms.NumericUpDown pulledOrdersPercentageNumericUpDown;
		private System.Windows.Forms.CheckBox pulledOrdersCheckBox;
		private System.Windows.Forms.CheckBox queuePositionCheckBox;
		private System.Windows.Forms.CheckBox displayOrdersVerticalCheckBox;
		private System.Windows.Forms.CheckBox reduceOrderFontCheckBox;
		private System.Windows.Forms.CheckBox resetBidAskProfilesCheckBox;
		private System.Windows.Forms.Label bidTotalHistogramColorNameLabel;
		private System.Windows.Forms.Button bidTotalHistogramColorButton;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox bidTotalHistogramStateCheckBox;
		private System.Windows.Forms.Label bidCurrentHistogramColorNameLabel;
		private System.Windows.Forms.Button bidCurrentHistogramColorButton;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label askCurrentHistogramColorNameLabel;
		private System.Windows.Forms.Button askCurrentHistogramColorButton;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label askTotalHistogramColorNameLabel;
		private System.Windows.Forms.Button askTotalHistogramColorButton;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox askTotalHistogramStateCheckBox;
		private System.Windows.Forms.CheckBox bidCurrentHistogramStateCheckBox;
		private System.Windows.Forms.CheckBox askCurrentHistogramStateCheckBox;
		private System.Windows.Forms.CheckBox showDepthHistoryCheckBox;
		private System.Windows.Forms.CheckBox bidDepthHistogramCheckBox;
		private System.Windows.Forms.CheckBox askDepthHistogramCheckBox;
		private System.Windows.Forms.TabPage chartColorsTabPage;
		/// <summary>
		/// Chart colors follow the Label, Button, Label pattern only for the first three settings;
		/// the axis and timeline buttons are declared after their labels, so pair them by name.
		/// </summary>
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Button btnChartBidColor;
		private System.Windows.Forms.Label lblChartBidSideColor;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnChartAskColor;
		private System.Windows.Forms.Label lblChartAskSideColor;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnChartBackColor;
		private System.Windows.Forms.Label lblChartBackgroundColor;
		private System.Windows.Forms.Label lblChartAxisColor1;
		private System.Windows.Forms.Label lblChartAxisColor;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button btnChartGridLineColor;
		private System.Windows.Forms.Label lblChartGridLineColor;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label lblChartTimelineColor;
		private System.Windows.Forms.Button btnChartAxisColor;
		private System.Windows.Forms.Button btnChartTimeLineColor;
		private System.Windows.Forms.CheckBox chkDsWriteData;
		private System.Windows.Forms.Button btnExcludedLineColor;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label lblExcludedLineColor;
		private System.Windows.Forms.Button btnSessionBreakColor;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label lblSessionBreakColor;
		private System.Windows.Forms.Button btnDataBreakColor;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label lblDataBreakColor;

		/// <summary>
		/// Builds the controls first and then keeps the grid, the trading interface and the
		/// depth-and-sales object. Because these assignments follow InitializeComponent, anything
		/// that runs during control setup (for example, a change handler raised when an initial
		/// value is set) sees all three fields as null.
		/// </summary>
		public JTDSParameters(JTGrid jtgrid , String fileName , TradingInterface gform , JTDepthAndSales ds_in )
		{
			///
			/// Required for Windows Form Designer support
			///
			InitializeComponent();

			// The arguments are stored without null checks, so a null argument surfaces only
			// later, when a member is called on the stored field.
			depthGrid = jtgrid;
			depthAndSales = ds_in;
			tradingInterface = gform;
		}
	}
}
