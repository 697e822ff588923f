/*
 * A WinForms dialog that edits the reconstructed tape's settings. When it loads, it copies each
 * value from the consolidator's Data and colour properties into its controls. After that, it
 * writes each user change back as soon as the change is made. The loading flag separates these two
 * directions: while it is set, the change handlers return without touching anything. Every handler
 * that changes a setting assigns consolidator.Data to persistence.Settings, and closing the form
 * saves nothing. Some edits also call into the consolidator or the main view, such as the column
 * layout, filter bounds, fonts and TopMost, so the open tape updates at once. The form places
 * itself beside the main view on load and after a view font change, and it clears
 * mainView.Settings when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NinjaTrader.Cbi;
using System.IO;

namespace RalraVia.ReconstructedTapeV5
{
	/// <summary>
	/// Settings form for the reconstructed tape.
	/// </summary>
	public class JTRTSettings : System.Windows.Forms.Form
	{
		#region Fields
		/// <summary>
		/// Owns the live settings object, Data, plus the colour, font and layout operations the
		/// handlers call. Every read in LoadSettings and every write in a handler goes through this
		/// reference.
		/// </summary>
		private JTRTConsolidator	consolidator;
		/// <summary>
		/// Save target. Each change assigns the whole Data object to its Settings property, so the
		/// last assignment is what gets stored.
		/// </summary>
		private IJTRTPersistence	persistence;
		
		/// <summary>
		/// The tape window this dialog edits. It is used for placement, the display font, TopMost,
		/// and the Settings back-reference cleared on close.
		/// </summary>
		private JTRTMainView		mainView;
		/// <summary>
		/// Platform name compared with "Ninja" in LoadSettings and LoadAlgorithm. That comparison
		/// decides whether the session high/low option is offered and whether the algorithm is
		/// forced.
		/// </summary>
		private string				platform;
		/// <summary>
		/// True only while LoadSettings is copying stored values into controls. Every
		/// CheckedChanged and ValueChanged handler tests it, and the button Click handlers do not.
		/// </summary>
		private bool				loading;

		/// <summary>
		/// Dispose disposes this container only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox alwaysOnTopCheckBox;
		private System.Windows.Forms.Label numberOfRowsLabel;
		private System.Windows.Forms.NumericUpDown numberOfRowsNumericUpDown;
		private System.Windows.Forms.NumericUpDown displayDurationNumericUpDown;
		private System.Windows.Forms.Label blockTradeLabel;
		private System.Windows.Forms.NumericUpDown blockTradeNumericUpDown;
		private System.Windows.Forms.Label displayDurationLabel;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox algorithmGroupBox;
		private System.Windows.Forms.RadioButton fuzzyRadioButton;
		private System.Windows.Forms.RadioButton cmeSplitRadioButton;
		private System.Windows.Forms.GroupBox printModeGroupBox;
		private System.Windows.Forms.RadioButton SellOnlyRadioButton;
		private System.Windows.Forms.RadioButton buyOnlyRadioButton;
		private System.Windows.Forms.RadioButton printAllTradesRadioButton;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label columnSpacingLabel;
		private System.Windows.Forms.NumericUpDown columnSpacingNumericUpDown;
		private System.Windows.Forms.Label leastSignificantDigitsLabel;
		private System.Windows.Forms.NumericUpDown leastSignificantDigitsNumericUpDown;
		private System.Windows.Forms.CheckBox sweepColorsCheckBox;
		private System.Windows.Forms.CheckBox reverseHighLowCheckBox;
		private System.Windows.Forms.Panel panel4;
		/// <summary>
		/// Holds the names of columns whose stored position is 0. LoadColumns fills it in the fixed
		/// order Time, Price, Volume, Condition, Ask, Bid, and leftButton appends to its end.
		/// </summary>
		private System.Windows.Forms.ListBox hiddenColumnsListBox;
		private System.Windows.Forms.Label visibleColumnsLabel;
		private System.Windows.Forms.Label hiddenColumnsLabel;
		/// <summary>
		/// The order of this list is the column order. StoreColumnPositions turns each entry's
		/// index into its stored position.
		/// </summary>
		private System.Windows.Forms.ListBox visibleColumnsListBox;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label blockBackNameLabel;
		private System.Windows.Forms.Button blockBackButton;
		private System.Windows.Forms.Label blockBackLabel;
		private System.Windows.Forms.Label blockSellNameLabel;
		private System.Windows.Forms.Button blockSellButton;
		private System.Windows.Forms.Label blockSellLabel;
		private System.Windows.Forms.Label blockBuyNameLabel;
		private System.Windows.Forms.Button blockBuyButton;
		private System.Windows.Forms.Label blockBuyLabel;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.CheckBox blockTradeAlertMarkerCheckBox;
		private System.Windows.Forms.CheckBox blockTradeAlertCheckBox;
		private System.Windows.Forms.GroupBox blockSellAudioGroupBox;
		private System.Windows.Forms.RadioButton blockSellCustomRadioButton;
		private System.Windows.Forms.RadioButton blockSellDefaultRadioButton;
		private System.Windows.Forms.RadioButton blockSellNoneRadioButton;
		private System.Windows.Forms.Label blockSellAudioLabel;
		private System.Windows.Forms.Button blockSellAudioButton;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label fontDescriptionLabel;
		private System.Windows.Forms.Button fontButton;
		private System.Windows.Forms.Label FontLabel;
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.TabPage tabPage9;
		private System.Windows.Forms.TabPage tabPage10;
		private System.Windows.Forms.Label atBidBackNameLabel;
		private System.Windows.Forms.Button atBidBackButton;
		private System.Windows.Forms.Label atBidBackLabel;
		private System.Windows.Forms.Label atBidForeNameLabel;
		private System.Windows.Forms.Button atBidForeButton;
		private System.Windows.Forms.Label atBidForeLabel;
		private System.Windows.Forms.Label atAskBackNameLabel;
		private System.Windows.Forms.Button atAskBackButton;
		private System.Windows.Forms.Label atAskBackLabel;
		private System.Windows.Forms.Label astAskForeNameLabel;
		private System.Windows.Forms.Button atAskForeButton;
		private System.Windows.Forms.Label atAskForeLabel;
		private System.Windows.Forms.Label sweepAskBackNameLabel;
		private System.Windows.Forms.Button sweepAskBackButton;
		private System.Windows.Forms.Label sweepAskBackLabel;
		private System.Windows.Forms.Label sweepAskForeNameLabel;
		private System.Windows.Forms.Button sweepAskForeButton;
		private System.Windows.Forms.Label sweepAskForeLabel;
		private System.Windows.Forms.Label sweepBidBackNameLabel;
		private System.Windows.Forms.Button sweepBidBackButton;
		private System.Windows.Forms.Label sweepBidBackLabel;
		private System.Windows.Forms.Label sweepBidForeNameLabel;
		private System.Windows.Forms.Button sweepBidForeButton;
		private System.Windows.Forms.Label sweepBidForeLabel;
		private System.Windows.Forms.Label blockAskBackNameLabel;
		private System.Windows.Forms.Button blockAskBackButton;
		private System.Windows.Forms.Label blockAskBackLabel;
		private System.Windows.Forms.Label blockAskForeNameLabel;
		private System.Windows.Forms.Button blockAskForeButton;
		private System.Windows.Forms.Label blockAskForeLabel;
		private System.Windows.Forms.Label blockBidBackNameLabel;
		private System.Windows.Forms.Button blockBidBackButton;
		private System.Windows.Forms.Label blockBidBackLabel;
		private System.Windows.Forms.Label blockBidForeNameLabel;
		private System.Windows.Forms.Button blockBidForeButton;
		private System.Windows.Forms.Label blockBidForeLabel;
		private System.Windows.Forms.Label aboveAskBackNameLabel;
		private System.Windows.Forms.Button aboveAskBackButton;
		private System.Windows.Forms.Label aboveAskBackLabel;
		private System.Windows.Forms.Label aboveAskForeNameLabel;
		private System.Windows.Forms.Button aboveAskForeButton;
		private System.Windows.Forms.Label aboveAskForeLabel;
		private System.Windows.Forms.Label belowBidBackNameLabel;
		private System.Windows.Forms.Button belowBidBackButton;
		private System.Windows.Forms.Label belowBidBackLabel;
		private System.Windows.Forms.Label belowBidForeNameLabel;
		private System.Windows.Forms.Button belowBidForeButton;
		private System.Windows.Forms.Label belowBidForeLabel;
		private System.Windows.Forms.Label betweenBackNameLabel;
		private System.Windows.Forms.Button betweenBackButton;
		private System.Windows.Forms.Label betweenBackLabel;
		private System.Windows.Forms.Label betweenForeNameLabel;
		private System.Windows.Forms.Button betweenForeButton;
		private System.Windows.Forms.Label betweenForeLabel;
		/// <summary>
		/// One font dialog is shared by the view font and the power meter font buttons, so it opens
		/// showing whichever font was last chosen in either.
		/// </summary>
		private System.Windows.Forms.FontDialog fontDialog;
		/// <summary>
		/// One colour dialog serves every colour button, so it opens on the colour last picked
		/// anywhere on the form, not on the colour of the slot being edited.
		/// </summary>
		private System.Windows.Forms.ColorDialog colorDialog;
		/// <summary>
		/// Shared by the block buy and block sell sound buttons. The designer limits it to WAV
		/// files.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.CheckBox tickUpDownColorsCheckBox;
		private System.Windows.Forms.GroupBox blockBuyAudioGroupBox;
		private System.Windows.Forms.Label blockBuyAudioLabel;
		private System.Windows.Forms.Button blockBuyAudioButton;
		private System.Windows.Forms.RadioButton blockBuyAudioCustomRadioButton;
		private System.Windows.Forms.RadioButton blockBuyAudioDefaultRadioButton;
		private System.Windows.Forms.RadioButton blockBuyAudioNoneRadioButton;
		/// <summary>
		/// Starts disabled and checked from the designer. Only LoadSettings enables it, and only on
		/// the "Ninja" platform.
		/// </summary>
		private System.Windows.Forms.CheckBox hLSessionCheckBox;
		private System.Windows.Forms.Button downButton;
		private System.Windows.Forms.Button upButton;
		private System.Windows.Forms.Button leftButton;
		private System.Windows.Forms.Button rightButton;
		private System.Windows.Forms.TabPage tabPage11;
		private System.Windows.Forms.CheckBox resetNewSessionCheckBox;
		private System.Windows.Forms.Label strengthMeterFontNameLabel;
		private System.Windows.Forms.Button strengthMeterFontButton;
		private System.Windows.Forms.Label strengthMeterFontLabel;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.TabPage tabPage12;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Label tradesAtBidBackColorLabel;
		private System.Windows.Forms.Label tradesAtBidBackColorNameLabel;
		private System.Windows.Forms.Button tradesAtBidBackColorButton;
		private System.Windows.Forms.Label tradesAtAskBackColorLabel;
		private System.Windows.Forms.Button tradesAtAskColorButton;
		private System.Windows.Forms.Label tradesAtAskColorNameLabel;
		private System.Windows.Forms.Button strengthMeterTextColorButton;
		private System.Windows.Forms.Label strengthMeterTextColorLabel;
		private System.Windows.Forms.Label strengthMeterTextColorNameLabel;
		private System.Windows.Forms.NumericUpDown toNumericUpDown;
		private System.Windows.Forms.Label toLabel;
		private System.Windows.Forms.NumericUpDown fromNumericUpDown;
		private System.Windows.Forms.Label fromLabel;
		private System.Windows.Forms.CheckBox reconstructTradesCheckBox;
		private System.Windows.Forms.Label sizeFilterLabel;
		private System.Windows.Forms.Label maxPrintsLabel;
		private System.Windows.Forms.NumericUpDown maxPrintsNumericUpDown;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// This button has no CheckedChanged handler. The stored choice changes through the All
		/// Trades button's handler, because the two buttons share a group box.
		/// </summary>
		private System.Windows.Forms.RadioButton shortTermStrengthMeterFilterTrade;
		private System.Windows.Forms.RadioButton shortTermStrengthMeterAllTrade;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.CheckBox shortTermStrengthMeterCheckBox;
		private System.Windows.Forms.CheckBox tradesStrengthMeterCheckBox;
		private System.Windows.Forms.Label meterTypesLabel;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown longTermStrengthMeterSecond;
		private System.Windows.Forms.RadioButton longTermStrengthMeterFilterTrade;
		private System.Windows.Forms.CheckBox longTermStrengthMeterCheckBox;
		private System.Windows.Forms.RadioButton longTermStrengthMeterAllTrade;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown shortTermStrengthMeterSecond;
		#endregion
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the JTRTSettings class
        /// </summary>
		public JTRTSettings(JTRTConsolidator jtrtConsolidator, IJTRTPersistence jtrtPersistence, JTRTMainView jtrtMainView, string version, string platformName)
		{
			//
			// Required for Windows Form Designer support
			//
			loading = false;
			components = null;
			// Designer values such as the 70 rows are set before each handler is attached, so
			// building the form raises no handler while consolidator is still null.
			InitializeComponent();
			// The references are stored after InitializeComponent. Nothing reads them until the
			// Load event runs LoadSettings.
			consolidator = jtrtConsolidator;
			persistence = jtrtPersistence;
			mainView = jtrtMainView;
			platform = platformName;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Copies the stored settings into the controls. The loading flag is raised first so the
		/// change handlers fired by these assignments do not write the values straight back to the
		/// consolidator and persistence.
		/// </summary>
		private void LoadSettings()
		{
			try
			{
				// Raised inside the try so that the catch can always lower it again, whatever step
				// fails.
				loading = true;
				// Changing Checked raises CheckedChanged at once. The handler sees loading set and
				// returns without saving.
				alwaysOnTopCheckBox.Checked = consolidator.Data.AlwaysOnTop;
				// Maximum is raised before the stored value is applied, so a value above the
				// smaller designer limit loads; the control accepts anything up to int.MaxValue.
				numberOfRowsNumericUpDown.Maximum = int.MaxValue;
				// NumericUpDown rejects values outside Minimum..Maximum by throwing. A stored row
				// count below the designer Minimum of 1 therefore jumps straight to the catch, and
				// the controls after it keep their designer values.
				numberOfRowsNumericUpDown.Value = consolidator.Data.NumRows;
				blockTradeNumericUpDown.Maximum = int.MaxValue;
				blockTradeNumericUpDown.Value = consolidator.Data.BlockTrade;
				displayDurationNumericUpDown.Maximum = int.MaxValue;
				displayDurationNumericUpDown.Value = consolidator.Data.DisplayDuration;
				reconstructTradesCheckBox.Checked = consolidator.Data.ReconstructTrades;
				fromNumericUpDown.Maximum = int.MaxValue;
				fromNumericUpDown.Value = consolidator.Data.FilterFrom;
				toNumericUpDown.Maximum = int.MaxValue;
				toNumericUpDown.Value = consolidator.Data.FilterTo;
				maxPrintsNumericUpDown.Maximum = int.MaxValue;
				maxPrintsNumericUpDown.Value = consolidator.Data.MaxPrints;
				// Runs after both size filter bounds are in the controls, so the consolidator can
				// reconcile From and To as one pair.
				consolidator.AdjustFilterValues();
				// Both helpers check a radio button. Their handlers are suppressed here, so
				// nothing is saved as a side effect.
				LoadPrintMode();
				// LoadAlgorithm can write Algorithm into Data without saving it. The forced value
				// reaches persistence only when a later handler assigns Settings.
				LoadAlgorithm();
				reverseHighLowCheckBox.Checked = consolidator.Data.ReverseHighLow;
				sweepColorsCheckBox.Checked = consolidator.Data.SweepColors;
				// Unlike the counts above, the digits and spacing controls keep their designer
				// limits: 0 to 100 for digits and 1 to 10000 for spacing. A stored value outside
				// these limits throws into the catch.
				leastSignificantDigitsNumericUpDown.Value = consolidator.Data.LeastSignificantDigits;
				columnSpacingNumericUpDown.Value = consolidator.Data.ColumnSpacing;
				tickUpDownColorsCheckBox.Checked = consolidator.Data.TickUpDownColors;
				// The session high/low option is only offered on the "Ninja" platform. On any
				// other platform the checkbox keeps its designer state: disabled and checked.
				if (platform == "Ninja")
				{
					hLSessionCheckBox.Enabled = true;
					hLSessionCheckBox.Checked = consolidator.Data.HlSession;
				}
				// LoadColumns appends to both list boxes without clearing them, so it depends on
				// LoadSettings running once per form instance.
				LoadColumns();
				blockTradeAlertCheckBox.Checked = consolidator.Data.BlockTradeAlert;
				blockTradeAlertMarkerCheckBox.Checked = consolidator.Data.BlockTradeAlertMarker;
				// Block alert colours are read from consolidator properties rather than from Data.
				// The click handlers write them back through ChangeAlertColors.
				blockBuyButton.BackColor = consolidator.BlockBuyColor;
				blockBuyNameLabel.Text = GetColorName(consolidator.BlockBuyColor);
				blockSellButton.BackColor = consolidator.BlockSellColor;
				blockSellNameLabel.Text = GetColorName(consolidator.BlockSellColor);
				blockBackButton.BackColor = consolidator.BlockBackColor;
				blockBackNameLabel.Text = GetColorName(consolidator.BlockBackColor);
				LoadAudioSettings();
				// Shows the font name and point size separated by a space. For example, Arial at
				// 9.75 points reads "Arial 9.75".
				fontDescriptionLabel.Text = string.Format(mainView.DisplayFont.Name + " " + mainView.DisplayFont.Size);
				// Each index pairs one ForeColor slot with one BackColor slot. The click handlers
				// pass the same index to SetArrayColors.
				atAskForeButton.BackColor = consolidator.ForeColor[0];
				astAskForeNameLabel.Text = GetColorName(consolidator.ForeColor[0]);
				atAskBackButton.BackColor = consolidator.BackColor[0];
				atAskBackNameLabel.Text = GetColorName(consolidator.BackColor[0]);
				atBidForeButton.BackColor = consolidator.ForeColor[1];
				atBidForeNameLabel.Text = GetColorName(consolidator.ForeColor[1]);
				atBidBackButton.BackColor = consolidator.BackColor[1];
				atBidBackNameLabel.Text = GetColorName(consolidator.BackColor[1]);
				betweenForeButton.BackColor = consolidator.ForeColor[2];
				betweenForeNameLabel.Text = GetColorName(consolidator.ForeColor[2]);
				betweenBackButton.BackColor = consolidator.BackColor[2];
				betweenBackNameLabel.Text = GetColorName(consolidator.BackColor[2]);
				aboveAskForeButton.BackColor = consolidator.ForeColor[3];
				aboveAskForeNameLabel.Text = GetColorName(consolidator.ForeColor[3]);
				aboveAskBackButton.BackColor = consolidator.BackColor[3];
				aboveAskBackNameLabel.Text = GetColorName(consolidator.BackColor[3]);
				belowBidForeButton.BackColor = consolidator.ForeColor[4];
				belowBidForeNameLabel.Text = GetColorName(consolidator.ForeColor[4]);
				belowBidBackButton.BackColor = consolidator.BackColor[4];
				belowBidBackNameLabel.Text = GetColorName(consolidator.BackColor[4]);
				sweepAskForeButton.BackColor = consolidator.ForeColor[5];
				sweepAskForeNameLabel.Text = GetColorName(consolidator.ForeColor[5]);
				sweepAskBackButton.BackColor = consolidator.BackColor[5];
				sweepAskBackNameLabel.Text = GetColorName(consolidator.BackColor[5]);
				sweepBidForeButton.BackColor = consolidator.ForeColor[6];
				sweepBidForeNameLabel.Text = GetColorName(consolidator.ForeColor[6]);
				sweepBidBackButton.BackColor = consolidator.BackColor[6];
				sweepBidBackNameLabel.Text = GetColorName(consolidator.BackColor[6]);
				blockAskForeButton.BackColor = consolidator.ForeColor[7];
				blockAskForeNameLabel.Text = GetColorName(consolidator.ForeColor[7]);
				blockAskBackButton.BackColor = consolidator.BackColor[7];
				blockAskBackNameLabel.Text = GetColorName(consolidator.BackColor[7]);
				blockBidForeButton.BackColor = consolidator.ForeColor[8];
				blockBidForeNameLabel.Text = GetColorName(consolidator.ForeColor[8]);
				blockBidBackButton.BackColor = consolidator.BackColor[8];
				blockBidBackNameLabel.Text = GetColorName(consolidator.BackColor[8]);
				resetNewSessionCheckBox.Checked = consolidator.Data.ResetMeterNewSession;
				// Shows the power meter font with the same name-then-size format as the view font.
				strengthMeterFontNameLabel.Text = string.Format(consolidator.StrengthMeterTextFont.Name + " " + consolidator.StrengthMeterTextFont.Size);
				tradesAtBidBackColorButton.BackColor = consolidator.TradesAtBidBackColor;
				tradesAtBidBackColorNameLabel.Text = GetColorName(consolidator.TradesAtBidBackColor);
				tradesAtAskColorButton.BackColor = consolidator.TradesAtAskBackColor;
				tradesAtAskColorNameLabel.Text = GetColorName(consolidator.TradesAtAskBackColor);
				strengthMeterTextColorButton.BackColor = consolidator.StrengthMeterTextColor;
				strengthMeterTextColorNameLabel.Text = GetColorName(consolidator.StrengthMeterTextColor);
				tradesStrengthMeterCheckBox.Checked = consolidator.Data.StrengthMeterOn;
				shortTermStrengthMeterCheckBox.Checked = consolidator.Data.ShortTermTurnPowerMeterOn;
				// The seconds control keeps its designer maximum of 100000000, so a larger stored
				// value throws into the catch.
				shortTermStrengthMeterSecond.Value = consolidator.Data.ShortTermTurnPowerMeterSecond;
				// Both buttons are set explicitly. Setting one radio button's Checked to false
				// does not check its sibling, so a stored false still leaves Filtered Trades
				// selected.
				shortTermStrengthMeterAllTrade.Checked = consolidator.Data.ShortTermTurnPowerMeterShowAllTrade;
				shortTermStrengthMeterFilterTrade.Checked = !consolidator.Data.ShortTermTurnPowerMeterShowAllTrade;
				// When the short term meter is off, its seconds and trade-type controls start
				// disabled. The checkbox handler enables them again when the meter is switched on.
				if (!consolidator.Data.ShortTermTurnPowerMeterOn)
				{
					shortTermStrengthMeterSecond.Enabled = false;
					shortTermStrengthMeterAllTrade.Enabled = false;
					shortTermStrengthMeterFilterTrade.Enabled = false;
				}
				longTermStrengthMeterCheckBox.Checked = consolidator.Data.LongTermTurnPowerMeterOn;
				longTermStrengthMeterSecond.Value = consolidator.Data.LongTermTurnPowerMeterSecond;
				longTermStrengthMeterAllTrade.Checked = consolidator.Data.LongTermTurnPowerMeterShowAllTrade;
				longTermStrengthMeterFilterTrade.Checked = !consolidator.Data.LongTermTurnPowerMeterShowAllTrade;
				// Same enabling rule for the long term meter as for the short term one above.
				if (!consolidator.Data.LongTermTurnPowerMeterOn)
				{
					longTermStrengthMeterSecond.Enabled = false;
					longTermStrengthMeterAllTrade.Enabled = false;
					longTermStrengthMeterFilterTrade.Enabled = false;
				}
				// Lowered only after the last control is filled, so user edits made after loading
				// reach the handlers.
				loading = false;
			}
			catch (Exception)
			{
				// Any exception stops the copy at the failing line. Controls after that line keep
				// their designer values, and the flag is still lowered so later edits are saved.
				loading = false;
			}
		}

		/// <summary>
		/// Moves this form next to the main view, trying the right side first and then the left. If
		/// neither side has more free width than this form, the form stays where it is. For
		/// example, with a working area at X 0 and width 1920 and the view at X 100 with width 600,
		/// spaceRight is 1920 - 700 = 1220.
		/// </summary>
		private void PlaceBesideMainView()
		{
			int spaceRight = 0;
			int spaceLeft = 0;
			int viewX = 0;
			int viewY = 0;
			int viewWidth = 0;
			int screenWidth = 0;
			viewX = mainView.Location.X;
			viewY = mainView.Location.Y;
			viewWidth = mainView.Size.Width;
			// Screen.FromControl returns the monitor that holds the largest part of the main view.
			// Its working area excludes the taskbar.
			screenWidth = System.Windows.Forms.Screen.FromControl(mainView).WorkingArea.Size.Width;
			int screenX = System.Windows.Forms.Screen.FromControl(mainView).WorkingArea.X;
			// A negative working-area X means the view sits on a monitor placed left of the
			// primary one, so the free space is worked out from absolute values.
			if (screenX < 0)
			{
				spaceLeft = Math.Abs(screenX) - Math.Abs(viewX);
				spaceRight = Math.Abs(viewX + viewWidth) - Math.Abs(screenX + screenWidth);
			}
			else
			{
				spaceLeft = viewX - screenX;
				spaceRight = screenX + screenWidth - (viewX + viewWidth);
			}
			// Uses this form's current outer Size. At Load that is the designer size, 533 by 252
			// client pixels plus borders.
			if (spaceRight > Size.Width)
			{
				// The top edge is aligned with the main view, and the right side wins whenever
				// both sides fit.
				Location = new Point(viewX + viewWidth, viewY);
				return;
			}
			// Left-side example: with a working area at X 0 and width 1920 and the view at X 1400
			// with width 500, spaceRight is 1920 - 1900 = 20 and spaceLeft is 1400. If 1400 is
			// wider than the form, the form goes to X 1400 minus its width.
			if (spaceLeft > Size.Width)
			{
				Location = new Point(viewX - Size.Width, viewY);
			}
		}

		/// <summary>
		/// Returns a readable name for a colour, ignoring alpha. Only non-system known colours are
		/// matched. When several known colours share an RGB value, the first one in KnownColor enum
		/// order wins.
		/// </summary>
		private string GetColorName(Color color)
		{
			// 16777215 is 0xFFFFFF; the mask drops the alpha byte so a colour matches regardless
			// of its transparency.
			int rgb = color.ToArgb() & 16777215;
			// Enum.GetValues returns the values in numeric order, which sets which name wins when
			// RGB values are equal.
			foreach (KnownColor knownColor in Enum.GetValues(typeof(KnownColor)))
			{
				Color known = Color.FromKnownColor(knownColor);
				// System colours such as Window or ControlText are skipped, so a plain white or
				// black gets a colour name like White or Black rather than a UI role name. For
				// example, opaque 0xFF0000 matches Red.
				if (!known.IsSystemColor && (known.ToArgb() & 16777215) == rgb)
				{
					// Transparent has the same RGB bits as White once alpha is masked away, so it
					// is reported as White.
					if (known.Name == "Transparent")
					{
						return "White";
					}
					return known.Name;
				}
			}
			// With no named match, the name is the hex form of the masked value. For example, RGB
			// 0x102030 is shown as "102030".
			return Color.FromArgb(rgb).Name;
		}

		/// <summary>
		/// PMode 1 = all trades, 2 = buy only, 3 = sell only. Any other value leaves all three
		/// buttons unchecked.
		/// </summary>
		private void LoadPrintMode()
		{
			// A value outside 1 to 3 falls through with no case. All three buttons then keep their
			// designer state, which is unchecked.
			switch (consolidator.Data.PMode)
			{
			case 1:
				printAllTradesRadioButton.Checked = true;
				break;
			case 2:
				buyOnlyRadioButton.Checked = true;
				break;
			case 3:
				SellOnlyRadioButton.Checked = true;
				break;
			}
		}

		/// <summary>
		/// On the "Ninja" platform the algorithm is forced to 1 (CME Split) until the user has
		/// picked one. After that, AlgorithmChanged preserves the user's choice.
		/// </summary>
		private void LoadAlgorithm()
		{
			// The override is skipped once AlgorithmChanged is true, or on any other platform, so
			// the stored value is shown as it is.
			if (!consolidator.Data.AlgorithmChanged && platform == "Ninja")
			{
				consolidator.Data.Algorithm = 1;
			}
			// Only 1 selects CME Split. Any other stored value, including 0, shows Fuzzy checked.
			if (consolidator.Data.Algorithm == 1)
			{
				cmeSplitRadioButton.Checked = true;
			}
			else
			{
				fuzzyRadioButton.Checked = true;
			}
		}

		/// <summary>
		/// Fills both column lists from the stored positions. A position of 0 means the column is
		/// hidden. Visible columns are expected to hold positions 1..N with no gaps. For example,
		/// with two columns hidden, positions 1 to 4 are read in order.
		/// </summary>
		private void LoadColumns()
		{
			// Counts the columns with position 0, so the remaining columns can be read back by
			// position.
			int hiddenCount = 0;
			if (consolidator.Data.TimePosition == 0)
			{
				hiddenColumnsListBox.Items.Add("Time");
				hiddenCount++;
			}
			if (consolidator.Data.PricePosition == 0)
			{
				hiddenColumnsListBox.Items.Add("Price");
				hiddenCount++;
			}
			if (consolidator.Data.VolPosition == 0)
			{
				hiddenColumnsListBox.Items.Add("Volume");
				hiddenCount++;
			}
			if (consolidator.Data.CondPosition == 0)
			{
				hiddenColumnsListBox.Items.Add("Condition");
				hiddenCount++;
			}
			if (consolidator.Data.AskPosition == 0)
			{
				hiddenColumnsListBox.Items.Add("Ask");
				hiddenCount++;
			}
			if (consolidator.Data.BidPosition == 0)
			{
				hiddenColumnsListBox.Items.Add("Bid");
				hiddenCount++;
			}
			// When all six columns are hidden, the visible list stays empty.
			if (hiddenCount != 6)
			{
				int visibleCount = 6 - hiddenCount;
				for (int i = 1; i <= visibleCount; i++)
				{
					// If the stored positions skip a number, GetColumnAtPosition returns an empty
					// string and that row is added as a blank entry.
					visibleColumnsListBox.Items.Add(GetColumnAtPosition(i));
				}
			}
		}

		/// <summary>
		/// Returns the column stored at a 1-based position, or an empty string if no column holds
		/// it.
		/// </summary>
		private string GetColumnAtPosition(int position)
		{
			// The checks run in the fixed order Time, Price, Volume, Condition, Ask, Bid, so if
			// two columns share a position only the first of them is returned.
			string result = "";
			if (consolidator.Data.TimePosition == position)
			{
				result = "Time";
			}
			else if (consolidator.Data.PricePosition == position)
			{
				result = "Price";
			}
			else if (consolidator.Data.VolPosition == position)
			{
				result = "Volume";
			}
			else if (consolidator.Data.CondPosition == position)
			{
				result = "Condition";
			}
			else if (consolidator.Data.AskPosition == position)
			{
				result = "Ask";
			}
			else if (consolidator.Data.BidPosition == position)
			{
				result = "Bid";
			}
			return result;
		}

		/// <summary>
		/// Rewrites every column position from the visible list order. Position = list index + 1,
		/// so the top entry becomes column 1.
		/// </summary>
		private void StoreColumnPositions()
		{
			// Clearing first makes any column that is no longer in the visible list end up with
			// position 0, which means hidden.
			ClearColumnPositions();
			// Example: a visible list of Price, Time, Bid gives Price 1, Time 2 and Bid 3, while
			// Volume, Condition and Ask stay at 0 from the clear above.
			for (int i = 0; i < visibleColumnsListBox.Items.Count; i++)
			{
				// The strings compared here must match exactly the names LoadColumns puts into the
				// lists. An entry matching none of them is given no position.
				if ((string)visibleColumnsListBox.Items[i] == "Time")
				{
					consolidator.Data.TimePosition = i + 1;
				}
				else if ((string)visibleColumnsListBox.Items[i] == "Price")
				{
					consolidator.Data.PricePosition = i + 1;
				}
				else if ((string)visibleColumnsListBox.Items[i] == "Volume")
				{
					consolidator.Data.VolPosition = i + 1;
				}
				else if ((string)visibleColumnsListBox.Items[i] == "Condition")
				{
					consolidator.Data.CondPosition = i + 1;
				}
				else if ((string)visibleColumnsListBox.Items[i] == "Ask")
				{
					consolidator.Data.AskPosition = i + 1;
				}
				else if ((string)visibleColumnsListBox.Items[i] == "Bid")
				{
					consolidator.Data.BidPosition = i + 1;
				}
			}
			// Called only after all positions are written, so the view is rearranged once with a
			// complete layout.
			consolidator.AdjustColumns();
		}

		/// <summary>
		/// Sets all six column positions to 0, which marks every column hidden until
		/// StoreColumnPositions writes the visible ones back.
		/// </summary>
		private void ClearColumnPositions()
		{
			consolidator.Data.TimePosition = 0;
			consolidator.Data.PricePosition = 0;
			consolidator.Data.VolPosition = 0;
			consolidator.Data.CondPosition = 0;
			consolidator.Data.BidPosition = 0;
			consolidator.Data.AskPosition = 0;
		}

		/// <summary>
		/// The audio setting is one of "none" or "default"; any other stored value is shown as
		/// custom with the file picker visible.
		/// </summary>
		private void LoadAudioSettings()
		{
			// The comparisons are exact and case-sensitive, so a stored "None" counts as custom.
			if (consolidator.Data.BlockBuyAudio == "none")
			{
				blockBuyAudioNoneRadioButton.Checked = true;
				ShowBlockBuyAudioFile(false);
			}
			else if (consolidator.Data.BlockBuyAudio == "default")
			{
				blockBuyAudioDefaultRadioButton.Checked = true;
				ShowBlockBuyAudioFile(false);
			}
			else
			{
				blockBuyAudioCustomRadioButton.Checked = true;
				ShowBlockBuyAudioFile(true);
			}
			// The sell part returns early from each branch instead of using else, which gives the
			// same result as the buy part.
			if (consolidator.Data.BlockSellAudio == "none")
			{
				blockSellNoneRadioButton.Checked = true;
				ShowBlockSellAudioFile(false);
				return;
			}
			if (consolidator.Data.BlockSellAudio == "default")
			{
				blockSellDefaultRadioButton.Checked = true;
				ShowBlockSellAudioFile(false);
				return;
			}
			blockSellCustomRadioButton.Checked = true;
			ShowBlockSellAudioFile(true);
		}

		/// <summary>
		/// Shows or hides the custom file picker for the block buy sound. The file label is
		/// refreshed only when the picker is shown.
		/// </summary>
		private void ShowBlockBuyAudioFile(bool visible)
		{
			// The picker button is both disabled and hidden, so it cannot be triggered while a
			// preset sound is chosen.
			blockBuyAudioButton.Enabled = visible;
			blockBuyAudioButton.Visible = visible;
			blockBuyAudioLabel.Visible = visible;
			if (visible)
			{
				blockBuyAudioLabel.Text = GetAudioFileName(consolidator.Data.BlockBuyAudioFile);
			}
		}

		/// <summary>
		/// Sell-side twin of ShowBlockBuyAudioFile. It toggles the same three properties and
		/// refreshes the label from BlockSellAudioFile.
		/// </summary>
		private void ShowBlockSellAudioFile(bool visible)
		{
			blockSellAudioButton.Enabled = visible;
			blockSellAudioButton.Visible = visible;
			blockSellAudioLabel.Visible = visible;
			if (visible)
			{
				blockSellAudioLabel.Text = GetAudioFileName(consolidator.Data.BlockSellAudioFile);
			}
		}

		/// <summary>
		/// Shows just the file name. An empty path, or a path whose file no longer exists, is shown
		/// as "No File Selected".
		/// </summary>
		private string GetAudioFileName(string fileName)
		{
			// A null path passes the empty-string check, and File.Exists returns false for null,
			// so null also yields "No File Selected".
			string result = "No File Selected";
			if (fileName != "")
			{
				if (File.Exists(fileName))
				{
					// Only the last path segment is kept. For example, sounds\alert.wav is shown
					// as "alert.wav".
					result = Path.GetFileName(fileName);
				}
			}
			return result;
		}
		#endregion
		#region Event handlers
		/// <summary>
		/// The form is placed before the settings are loaded, so placement uses the designer size.
		/// </summary>
		private void JTRTSettings_Load(System.Object sender, System.EventArgs e)
		{
			PlaceBesideMainView();
			// Runs in Load rather than in the constructor, so the controls exist and consolidator,
			// persistence and mainView are already set.
			LoadSettings();
		}

		/// <summary>
		/// Clears the main view's reference to this dialog when it closes.
		/// </summary>
		private void JTRTSettings_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Runs on every close, however the dialog is closed.
			mainView.Settings = null;
		}

		private void alwaysOnTopCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.AlwaysOnTop = alwaysOnTopCheckBox.Checked;
				// The main view's TopMost changes at once, as well as the stored flag.
				mainView.TopMost = alwaysOnTopCheckBox.Checked;
				// The strength meter window may not exist, so it is only updated when present.
				if (mainView.StrengthMeter != null)
				{
					mainView.StrengthMeter.TopMost = alwaysOnTopCheckBox.Checked;
				}
				// Each handler saves the whole settings object right after the change; there is no
				// separate save step.
				persistence.Settings = consolidator.Data;
			}
		}

		private void numberOfRowsNumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				// The cast from decimal is exact, because the control uses the default of zero
				// decimal places.
				consolidator.Data.NumRows = (int)numberOfRowsNumericUpDown.Value;
				// The row count is pushed to the live display list as well as the stored data, so
				// the tape resizes without reloading.
				consolidator.DisplayList.NumRows = (int)numberOfRowsNumericUpDown.Value;
				persistence.Settings = consolidator.Data;
			}
		}

		private void blockTradeNumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				// Stored only. No consolidator method is called, so the new block size is picked
				// up wherever Data.BlockTrade is next read.
				consolidator.Data.BlockTrade = (int)blockTradeNumericUpDown.Value;
				persistence.Settings = consolidator.Data;
			}
		}

		private void displayDurationNumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.DisplayDuration = (int)displayDurationNumericUpDown.Value;
				persistence.Settings = consolidator.Data;
			}
		}

		/// <summary>
		/// Shared by all three print-mode buttons. The mode is read from whichever button is
		/// currently checked, so the two events raised by one switch (uncheck, then check) store
		/// the same result.
		/// </summary>
		private void printAllTradesRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				// One switch raises CheckedChanged on the button losing the check and on the
				// button gaining it. Each call reads the final state, so both store the same mode.
				int pMode;
				if (printAllTradesRadioButton.Checked)
				{
					pMode = 1;
				}
				else if (buyOnlyRadioButton.Checked)
				{
					pMode = 2;
				}
				else
				{
					// Reached when Sell Only is checked, and also when no button in the group is
					// checked.
					pMode = 3;
				}
				consolidator.Data.PMode = pMode;
				persistence.Settings = consolidator.Data;
			}
		}

		/// <summary>
		/// Shared by the CME Split and Fuzzy buttons: 1 = CME Split, 2 = Fuzzy.
		/// </summary>
		private void cmeSplitRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Starts at 2 (Fuzzy) and becomes 1 only if CME Split is the checked button. Like the
			// print mode, the value is read from the current state, not from sender.
			int algorithm = 2;
			if (!loading)
			{
				if (cmeSplitRadioButton.Checked)
				{
					algorithm = 1;
				}
				consolidator.Data.Algorithm = algorithm;
				// Marks the algorithm as chosen by the user, so LoadAlgorithm no longer forces it
				// on the "Ninja" platform.
				consolidator.Data.AlgorithmChanged = true;
				// The AlgorithmChanged flag is saved in the same write as the algorithm itself.
				persistence.Settings = consolidator.Data;
			}
		}

		private void reconstructTradesCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.ReconstructTrades = reconstructTradesCheckBox.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		private void fromNumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.FilterFrom = (int)fromNumericUpDown.Value;
				// The filter bounds are reconciled after each edit, before saving.
				consolidator.AdjustFilterValues();
				persistence.Settings = consolidator.Data;
			}
		}

		private void toNumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.FilterTo = (int)toNumericUpDown.Value;
				// The To bound goes through the same reconciliation as From, so the two bounds are
				// settled before the save.
				consolidator.AdjustFilterValues();
				persistence.Settings = consolidator.Data;
			}
		}

		private void maxPrintsNumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				// Stored only. The control is labelled Update Interval Prints.
				consolidator.Data.MaxPrints = (int)maxPrintsNumericUpDown.Value;
				persistence.Settings = consolidator.Data;
			}
		}

		private void reverseHighLowCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.ReverseHighLow = reverseHighLowCheckBox.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		private void hLSessionCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				// The handler can run only after LoadSettings has enabled the checkbox, which
				// happens on the "Ninja" platform.
				consolidator.Data.HlSession = hLSessionCheckBox.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		private void sweepColorsCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.SweepColors = sweepColorsCheckBox.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		private void leastSignificantDigitsNumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.LeastSignificantDigits = (int)leastSignificantDigitsNumericUpDown.Value;
				// The price format depends on the digit count, so it is rebuilt right away.
				consolidator.GenerateFormatString(consolidator.OutputPrice);
				persistence.Settings = consolidator.Data;
			}
		}

		private void columnSpacingNumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.ColumnSpacing = (int)columnSpacingNumericUpDown.Value;
				// Spacing is applied before the columns are adjusted, because the adjustment uses
				// the new spacing.
				consolidator.SetColumnSpacing();
				consolidator.AdjustColumns();
				persistence.Settings = consolidator.Data;
			}
		}

		private void tickUpDownColorsCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				// Stored only. No recolouring call is made here.
				consolidator.Data.TickUpDownColors = tickUpDownColorsCheckBox.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		/// <summary>
		/// Moves the selected hidden column to the end of the visible list, which makes it the last
		/// column. These buttons are never fired by LoadSettings, so no loading check is needed.
		/// </summary>
		private void rightButton_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, so a click with no selection does
			// nothing.
			if (hiddenColumnsListBox.SelectedIndex != -1)
			{
				// The item is added before it is removed, because the removal reads SelectedItem
				// again and needs the selection to still point at it.
				visibleColumnsListBox.Items.Add(hiddenColumnsListBox.SelectedItem);
				hiddenColumnsListBox.Items.Remove(hiddenColumnsListBox.SelectedItem);
				StoreColumnPositions();
				persistence.Settings = consolidator.Data;
			}
		}

		/// <summary>
		/// Hides the selected visible column. The remaining visible columns are renumbered from 1.
		/// </summary>
		private void leftButton_Click(object sender, System.EventArgs e)
		{
			// The column is appended to the end of the hidden list, so the hidden order can differ
			// from the fixed order used by LoadColumns.
			if (visibleColumnsListBox.SelectedIndex != -1)
			{
				hiddenColumnsListBox.Items.Add(visibleColumnsListBox.SelectedItem);
				visibleColumnsListBox.Items.Remove(visibleColumnsListBox.SelectedItem);
				StoreColumnPositions();
				persistence.Settings = consolidator.Data;
			}
		}

		/// <summary>
		/// Moves the selected column up one place. The top entry wraps to the bottom. The item is
		/// re-selected so repeated clicks keep moving the same column.
		/// </summary>
		private void upButton_Click(object sender, System.EventArgs e)
		{
			if (visibleColumnsListBox.SelectedItems.Count > 0)
			{
				object selectedItem = visibleColumnsListBox.SelectedItem;
				// Column names are unique in the list, so IndexOf finds the selected entry itself.
				int index = visibleColumnsListBox.Items.IndexOf(selectedItem);
				int count = visibleColumnsListBox.Items.Count;
				if (index == 0)
				{
					visibleColumnsListBox.Items.Remove(selectedItem);
					// Example with 4 columns: the top entry is removed, leaving 3, and inserting
					// at index 3 (count - 1) appends it, so it becomes column 4.
					visibleColumnsListBox.Items.Insert(count - 1, selectedItem);
					visibleColumnsListBox.SetSelected(count - 1, true);
				}
				else
				{
					visibleColumnsListBox.Items.Remove(selectedItem);
					visibleColumnsListBox.Items.Insert(index - 1, selectedItem);
					// Example: the entry at index 2 is removed and reinserted at index 1, swapping
					// places with the entry above it.
					visibleColumnsListBox.SetSelected(index - 1, true);
				}
				StoreColumnPositions();
				persistence.Settings = consolidator.Data;
			}
		}

		/// <summary>
		/// Moves the selected column down one place. The bottom entry wraps to the top.
		/// </summary>
		private void downButton_Click(object sender, System.EventArgs e)
		{
			if (visibleColumnsListBox.SelectedItems.Count > 0)
			{
				object selectedItem = visibleColumnsListBox.SelectedItem;
				int index = visibleColumnsListBox.Items.IndexOf(selectedItem);
				int count = visibleColumnsListBox.Items.Count;
				// Example with 4 columns: the entry at index 3 is removed and inserted at 0, so it
				// becomes column 1 and every other column shifts down one.
				if (index == count - 1)
				{
					visibleColumnsListBox.Items.Remove(selectedItem);
					visibleColumnsListBox.Items.Insert(0, selectedItem);
					visibleColumnsListBox.SetSelected(0, true);
				}
				else
				{
					visibleColumnsListBox.Items.Remove(selectedItem);
					visibleColumnsListBox.Items.Insert(index + 1, selectedItem);
					// Inserting at index + 1 after the removal places the entry one step below its
					// old place. For example, index 1 goes to 2.
					visibleColumnsListBox.SetSelected(index + 1, true);
				}
				StoreColumnPositions();
				persistence.Settings = consolidator.Data;
			}
		}

		private void blockTradeAlertCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.BlockTradeAlert = blockTradeAlertCheckBox.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		private void blockTradeAlertMarkerCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.BlockTradeAlertMarker = blockTradeAlertMarkerCheckBox.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		/// <summary>
		/// Alert colour slots: 0 = block buy, 1 = block sell, 2 = block background.
		/// </summary>
		private void blockBuyButton_Click(object sender, System.EventArgs e)
		{
			// Cancelling the dialog leaves the button, the label and the stored colour unchanged.
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				blockBuyButton.BackColor = colorDialog.Color;
				blockBuyNameLabel.Text = GetColorName(colorDialog.Color);
				// The colour change goes through ChangeAlertColors rather than a direct write to
				// Data, and the save follows it.
				consolidator.ChangeAlertColors(0, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void blockSellButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				blockSellButton.BackColor = colorDialog.Color;
				blockSellNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.ChangeAlertColors(1, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void blockBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				blockBackButton.BackColor = colorDialog.Color;
				blockBackNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.ChangeAlertColors(2, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		/// <summary>
		/// Shared by the three block buy audio buttons. The stored value is one of "none",
		/// "default" or "custom", matching what LoadAudioSettings expects.
		/// </summary>
		private void blockBuyAudioNoneRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Shared by the None, Default and Custom buttons. The branch is chosen from which
			// button is checked now, not from sender.
			if (!loading)
			{
				if (blockBuyAudioNoneRadioButton.Checked)
				{
					consolidator.Data.BlockBuyAudio = "none";
					ShowBlockBuyAudioFile(false);
				}
				else if (blockBuyAudioDefaultRadioButton.Checked)
				{
					consolidator.Data.BlockBuyAudio = "default";
					ShowBlockBuyAudioFile(false);
				}
				else
				{
					// Choosing custom keeps any previously chosen BlockBuyAudioFile. The label
					// then shows it, or "No File Selected" if that path is empty or its file is
					// missing.
					consolidator.Data.BlockBuyAudio = "custom";
					ShowBlockBuyAudioFile(true);
				}
				persistence.Settings = consolidator.Data;
			}
		}

		private void blockSellNoneRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				if (blockSellNoneRadioButton.Checked)
				{
					consolidator.Data.BlockSellAudio = "none";
					ShowBlockSellAudioFile(false);
				}
				else if (blockSellDefaultRadioButton.Checked)
				{
					consolidator.Data.BlockSellAudio = "default";
					ShowBlockSellAudioFile(false);
				}
				else
				{
					consolidator.Data.BlockSellAudio = "custom";
					ShowBlockSellAudioFile(true);
					blockSellAudioLabel.Text = GetAudioFileName(consolidator.Data.BlockSellAudioFile);
				}
				persistence.Settings = consolidator.Data;
			}
		}

		/// <summary>
		/// The label shows the chosen file's name, while the stored value keeps the full path.
		/// </summary>
		private void blockBuyAudioButton_Click(object sender, System.EventArgs e)
		{
			// Cancelling keeps the current file. On OK, the label shows just the file name.
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				blockBuyAudioLabel.Text = GetAudioFileName(openFileDialog.FileName);
				// The full path is stored so that GetAudioFileName can check the file still exists
				// on the next load.
				consolidator.Data.BlockBuyAudioFile = openFileDialog.FileName;
				persistence.Settings = consolidator.Data;
			}
		}

		private void blockSellAudioButton_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				blockSellAudioLabel.Text = GetAudioFileName(openFileDialog.FileName);
				consolidator.Data.BlockSellAudioFile = openFileDialog.FileName;
				persistence.Settings = consolidator.Data;
			}
		}

		/// <summary>
		/// The main view font changes first, and then this form is placed again, because the view's
		/// size may change with the font.
		/// </summary>
		private void fontButton_Click(object sender, System.EventArgs e)
		{
			if (fontDialog.ShowDialog() == DialogResult.OK)
			{
				fontDescriptionLabel.Text = string.Format(fontDialog.Font.Name + " " + fontDialog.Font.Size);
				// The font is stored into Data.TextFontJT first, so ChangeFont reads the new font
				// when it rebuilds the view.
				consolidator.Data.TextFontJT.StoreFont(fontDialog.Font);
				mainView.ChangeFont();
				persistence.Settings = consolidator.Data;
				PlaceBesideMainView();
			}
		}

		/// <summary>
		/// Colour array slots, used with true for foreground and false for background: 0 at ask, 1
		/// at bid, 2 between, 3 above ask, 4 below bid, 5 sweep ask, 6 sweep bid, 7 block ask, 8
		/// block bid. LoadSettings reads the same indices.
		/// </summary>
		private void atAskForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				atAskForeButton.BackColor = colorDialog.Color;
				astAskForeNameLabel.Text = GetColorName(colorDialog.Color);
				// The first argument chooses foreground (true) or background (false). The second
				// argument is the colour slot index.
				consolidator.SetArrayColors(true, 0, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void atAskBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				atAskBackButton.BackColor = colorDialog.Color;
				atAskBackNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(false, 0, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void atBidForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				atBidForeButton.BackColor = colorDialog.Color;
				atBidForeNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(true, 1, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void atBidBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				atBidBackButton.BackColor = colorDialog.Color;
				atBidBackNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(false, 1, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void betweenForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				betweenForeButton.BackColor = colorDialog.Color;
				betweenForeNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(true, 2, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void betweenBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				betweenBackButton.BackColor = colorDialog.Color;
				betweenBackNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(false, 2, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void aboveAskForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				aboveAskForeButton.BackColor = colorDialog.Color;
				aboveAskForeNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(true, 3, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void aboveAskBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				aboveAskBackButton.BackColor = colorDialog.Color;
				aboveAskBackNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(false, 3, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void belowBidForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				belowBidForeButton.BackColor = colorDialog.Color;
				belowBidForeNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(true, 4, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void belowBidBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				belowBidBackButton.BackColor = colorDialog.Color;
				belowBidBackNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(false, 4, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void sweepAskForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				sweepAskForeButton.BackColor = colorDialog.Color;
				sweepAskForeNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(true, 5, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void sweepAskBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				sweepAskBackButton.BackColor = colorDialog.Color;
				sweepAskBackNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(false, 5, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void sweepBidForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				sweepBidForeButton.BackColor = colorDialog.Color;
				sweepBidForeNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(true, 6, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void sweepBidBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				sweepBidBackButton.BackColor = colorDialog.Color;
				sweepBidBackNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(false, 6, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void blockAskForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				blockAskForeButton.BackColor = colorDialog.Color;
				blockAskForeNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(true, 7, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void blockAskBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				blockAskBackButton.BackColor = colorDialog.Color;
				blockAskBackNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(false, 7, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void blockBidForeButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				blockBidForeButton.BackColor = colorDialog.Color;
				blockBidForeNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(true, 8, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void blockBidBackButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				blockBidBackButton.BackColor = colorDialog.Color;
				blockBidBackNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.SetArrayColors(false, 8, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		/// <summary>
		/// Strength meter colour slots: 0 = trades at bid, 1 = trades at ask, 2 = text.
		/// </summary>
		private void tradesAtBidBackColorButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				tradesAtBidBackColorButton.BackColor = colorDialog.Color;
				tradesAtBidBackColorNameLabel.Text = GetColorName(colorDialog.Color);

				// The argument order is colour first, then slot, which is the reverse of
				// SetArrayColors.
				consolidator.ChangeStrengthMeterColors(colorDialog.Color, 0);
				persistence.Settings = consolidator.Data;
			}
		}

		private void tradesAtAskColorButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				tradesAtAskColorButton.BackColor = colorDialog.Color;
				tradesAtAskColorNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.ChangeStrengthMeterColors(colorDialog.Color, 1);
				persistence.Settings = consolidator.Data;
			}
		}

		private void strengthMeterTextColorButton_Click(object sender, System.EventArgs e)
		{
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				strengthMeterTextColorButton.BackColor = colorDialog.Color;
				strengthMeterTextColorNameLabel.Text = GetColorName(colorDialog.Color);
				consolidator.ChangeStrengthMeterColors(colorDialog.Color, 2);
				persistence.Settings = consolidator.Data;
			}
		}

		private void strengthMeterFontButton_Click(object sender, System.EventArgs e)
		{
			if (fontDialog.ShowDialog() == DialogResult.OK)
			{
				strengthMeterFontNameLabel.Text = string.Format(fontDialog.Font.Name + " " + fontDialog.Font.Size);
				// Only the power meter font changes here. The main view is neither resized nor
				// re-placed.
				consolidator.ChangeStrengthMeterFont(fontDialog.Font);
				persistence.Settings = consolidator.Data;
			}
		}

		private void resetNewSessionCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.ResetMeterNewSession = resetNewSessionCheckBox.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		private void tradesStrengthMeterCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				// Stored only. No meter window is opened or closed from this form.
				consolidator.Data.StrengthMeterOn = tradesStrengthMeterCheckBox.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		/// <summary>
		/// Switching the short term meter on or off also enables or disables its seconds and
		/// trade-type controls.
		/// </summary>
		private void shortTermStrengthMeterCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.ShortTermTurnPowerMeterOn = shortTermStrengthMeterCheckBox.Checked;
				persistence.Settings = consolidator.Data;
				// The three dependent controls follow the checkbox, so they can be edited only
				// while this meter is on.
				shortTermStrengthMeterAllTrade.Enabled = shortTermStrengthMeterCheckBox.Checked;
				shortTermStrengthMeterFilterTrade.Enabled = shortTermStrengthMeterCheckBox.Checked;
				shortTermStrengthMeterSecond.Enabled = shortTermStrengthMeterCheckBox.Checked;
			}
		}

		/// <summary>
		/// Only the All Trades button is wired. Checking Filtered Trades unchecks this one, which
		/// fires this handler and stores false.
		/// </summary>
		private void shortTermStrengthMeterAllTrade_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.ShortTermTurnPowerMeterShowAllTrade = shortTermStrengthMeterAllTrade.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		private void shortTermStrengthMeterSecond_ValueChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				// The seconds value is saved even while the meter is off, although the control is
				// then disabled for input.
				consolidator.Data.ShortTermTurnPowerMeterSecond = (int)shortTermStrengthMeterSecond.Value;
				persistence.Settings = consolidator.Data;
			}
		}

		/// <summary>
		/// Same enabling rule as the short term meter.
		/// </summary>
		private void longTermStrengthMeterCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				consolidator.Data.LongTermTurnPowerMeterOn = longTermStrengthMeterCheckBox.Checked;
				persistence.Settings = consolidator.Data;
				// The long-term seconds and trade-type controls are enabled or disabled together
				// with this checkbox.
				longTermStrengthMeterAllTrade.Enabled = longTermStrengthMeterCheckBox.Checked;
				longTermStrengthMeterFilterTrade.Enabled = longTermStrengthMeterCheckBox.Checked;
				longTermStrengthMeterSecond.Enabled = longTermStrengthMeterCheckBox.Checked;
			}
		}

		private void longTermStrengthMeterAllTrade_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				// As on the short-term side, only the All Trades button of this pair has a
				// handler, so selecting Filtered Trades stores false through this method.
				consolidator.Data.LongTermTurnPowerMeterShowAllTrade = longTermStrengthMeterAllTrade.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		private void longTermStrengthMeterSecond_ValueChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				// The cast from decimal is exact, because the control keeps the default of zero
				// decimal places.
				consolidator.Data.LongTermTurnPowerMeterSecond = (int)longTermStrengthMeterSecond.Value;
				persistence.Settings = consolidator.Data;
			}
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Disposes the designer component container when the form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed resources are released only when disposing is true. The base class then
			// disposes the child controls it owns.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control, sets its designer values, and attaches each handler after those
		/// values are set. Several buttons share one handler: the three print modes, the two
		/// algorithms, and each group of three audio buttons. The Load and FormClosing handlers are
		/// attached last.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JTRTSettings));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.algorithmGroupBox = new System.Windows.Forms.GroupBox();
			this.fuzzyRadioButton = new System.Windows.Forms.RadioButton();
			this.cmeSplitRadioButton = new System.Windows.Forms.RadioButton();
			this.printModeGroupBox = new System.Windows.Forms.GroupBox();
			this.SellOnlyRadioButton = new System.Windows.Forms.RadioButton();
			this.buyOnlyRadioButton = new System.Windows.Forms.RadioButton();
			this.printAllTradesRadioButton = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.maxPrintsLabel = new System.Windows.Forms.Label();
			this.maxPrintsNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.sizeFilterLabel = new System.Windows.Forms.Label();
			this.toLabel = new System.Windows.Forms.Label();
			this.toNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.fromLabel = new System.Windows.Forms.Label();
			this.displayDurationLabel = new System.Windows.Forms.Label();
			this.displayDurationNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.fromNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.blockTradeLabel = new System.Windows.Forms.Label();
			this.blockTradeNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.reconstructTradesCheckBox = new System.Windows.Forms.CheckBox();
			this.numberOfRowsLabel = new System.Windows.Forms.Label();
			this.numberOfRowsNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.alwaysOnTopCheckBox = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.panel4 = new System.Windows.Forms.Panel();
			this.downButton = new System.Windows.Forms.Button();
			this.upButton = new System.Windows.Forms.Button();
			this.leftButton = new System.Windows.Forms.Button();
			this.rightButton = new System.Windows.Forms.Button();
			this.visibleColumnsLabel = new System.Windows.Forms.Label();
			this.hiddenColumnsLabel = new System.Windows.Forms.Label();
			this.visibleColumnsListBox = new System.Windows.Forms.ListBox();
			this.hiddenColumnsListBox = new System.Windows.Forms.ListBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.hLSessionCheckBox = new System.Windows.Forms.CheckBox();
			this.tickUpDownColorsCheckBox = new System.Windows.Forms.CheckBox();
			this.columnSpacingLabel = new System.Windows.Forms.Label();
			this.columnSpacingNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.leastSignificantDigitsLabel = new System.Windows.Forms.Label();
			this.leastSignificantDigitsNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.sweepColorsCheckBox = new System.Windows.Forms.CheckBox();
			this.reverseHighLowCheckBox = new System.Windows.Forms.CheckBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.panel7 = new System.Windows.Forms.Panel();
			this.blockSellAudioGroupBox = new System.Windows.Forms.GroupBox();
			this.blockSellAudioLabel = new System.Windows.Forms.Label();
			this.blockSellAudioButton = new System.Windows.Forms.Button();
			this.blockSellCustomRadioButton = new System.Windows.Forms.RadioButton();
			this.blockSellDefaultRadioButton = new System.Windows.Forms.RadioButton();
			this.blockSellNoneRadioButton = new System.Windows.Forms.RadioButton();
			this.blockBuyAudioGroupBox = new System.Windows.Forms.GroupBox();
			this.blockBuyAudioLabel = new System.Windows.Forms.Label();
			this.blockBuyAudioButton = new System.Windows.Forms.Button();
			this.blockBuyAudioCustomRadioButton = new System.Windows.Forms.RadioButton();
			this.blockBuyAudioDefaultRadioButton = new System.Windows.Forms.RadioButton();
			this.blockBuyAudioNoneRadioButton = new System.Windows.Forms.RadioButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.blockBackNameLabel = new System.Windows.Forms.Label();
			this.blockBackButton = new System.Windows.Forms.Button();
			this.blockBackLabel = new System.Windows.Forms.Label();
			this.blockSellNameLabel = new System.Windows.Forms.Label();
			this.blockSellButton = new System.Windows.Forms.Button();
			this.blockSellLabel = new System.Windows.Forms.Label();
			this.blockBuyNameLabel = new System.Windows.Forms.Label();
			this.blockBuyButton = new System.Windows.Forms.Button();
			this.blockBuyLabel = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.blockTradeAlertMarkerCheckBox = new System.Windows.Forms.CheckBox();
			this.blockTradeAlertCheckBox = new System.Windows.Forms.CheckBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.atBidBackNameLabel = new System.Windows.Forms.Label();
			this.atBidBackButton = new System.Windows.Forms.Button();
			this.atBidBackLabel = new System.Windows.Forms.Label();
			this.atBidForeNameLabel = new System.Windows.Forms.Label();
			this.atBidForeButton = new System.Windows.Forms.Button();
			this.atBidForeLabel = new System.Windows.Forms.Label();
			this.atAskBackNameLabel = new System.Windows.Forms.Label();
			this.atAskBackButton = new System.Windows.Forms.Button();
			this.atAskBackLabel = new System.Windows.Forms.Label();
			this.astAskForeNameLabel = new System.Windows.Forms.Label();
			this.atAskForeButton = new System.Windows.Forms.Button();
			this.atAskForeLabel = new System.Windows.Forms.Label();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.aboveAskBackNameLabel = new System.Windows.Forms.Label();
			this.aboveAskBackButton = new System.Windows.Forms.Button();
			this.aboveAskBackLabel = new System.Windows.Forms.Label();
			this.aboveAskForeNameLabel = new System.Windows.Forms.Label();
			this.aboveAskForeButton = new System.Windows.Forms.Button();
			this.aboveAskForeLabel = new System.Windows.Forms.Label();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.belowBidBackNameLabel = new System.Windows.Forms.Label();
			this.belowBidBackButton = new System.Windows.Forms.Button();
			this.belowBidBackLabel = new System.Windows.Forms.Label();
			this.belowBidForeNameLabel = new System.Windows.Forms.Label();
			this.belowBidForeButton = new System.Windows.Forms.Button();
			this.belowBidForeLabel = new System.Windows.Forms.Label();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.betweenBackNameLabel = new System.Windows.Forms.Label();
			this.betweenBackButton = new System.Windows.Forms.Button();
			this.betweenBackLabel = new System.Windows.Forms.Label();
			this.betweenForeNameLabel = new System.Windows.Forms.Label();
			this.betweenForeButton = new System.Windows.Forms.Button();
			this.betweenForeLabel = new System.Windows.Forms.Label();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.sweepAskBackNameLabel = new System.Windows.Forms.Label();
			this.sweepAskBackButton = new System.Windows.Forms.Button();
			this.sweepAskBackLabel = new System.Windows.Forms.Label();
			this.sweepAskForeNameLabel = new System.Windows.Forms.Label();
			this.sweepAskForeButton = new System.Windows.Forms.Button();
			this.sweepAskForeLabel = new System.Windows.Forms.Label();
			this.sweepBidBackNameLabel = new System.Windows.Forms.Label();
			this.sweepBidBackButton = new System.Windows.Forms.Button();
			this.sweepBidBackLabel = new System.Windows.Forms.Label();
			this.sweepBidForeNameLabel = new System.Windows.Forms.Label();
			this.sweepBidForeButton = new System.Windows.Forms.Button();
			this.sweepBidForeLabel = new System.Windows.Forms.Label();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.blockAskBackNameLabel = new System.Windows.Forms.Label();
			this.blockAskBackButton = new System.Windows.Forms.Button();
			this.blockAskBackLabel = new System.Windows.Forms.Label();
			this.blockAskForeNameLabel = new System.Windows.Forms.Label();
			this.blockAskForeButton = new System.Windows.Forms.Button();
			this.blockAskForeLabel = new System.Windows.Forms.Label();
			this.blockBidBackNameLabel = new System.Windows.Forms.Label();
			this.blockBidBackButton = new System.Windows.Forms.Button();
			this.blockBidBackLabel = new System.Windows.Forms.Label();
			this.blockBidForeNameLabel = new System.Windows.Forms.Label();
			this.blockBidForeButton = new System.Windows.Forms.Button();
			this.blockBidForeLabel = new System.Windows.Forms.Label();
			this.tabPage12 = new System.Windows.Forms.TabPage();
			this.panel10 = new System.Windows.Forms.Panel();
			this.strengthMeterTextColorNameLabel = new System.Windows.Forms.Label();
			this.strengthMeterTextColorButton = new System.Windows.Forms.Button();
			this.strengthMeterTextColorLabel = new System.Windows.Forms.Label();
			this.tradesAtAskColorNameLabel = new System.Windows.Forms.Label();
			this.tradesAtAskColorButton = new System.Windows.Forms.Button();
			this.tradesAtAskBackColorLabel = new System.Windows.Forms.Label();
			this.tradesAtBidBackColorNameLabel = new System.Windows.Forms.Label();
			this.tradesAtBidBackColorButton = new System.Windows.Forms.Button();
			this.tradesAtBidBackColorLabel = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.strengthMeterFontNameLabel = new System.Windows.Forms.Label();
			this.strengthMeterFontButton = new System.Windows.Forms.Button();
			this.strengthMeterFontLabel = new System.Windows.Forms.Label();
			this.fontDescriptionLabel = new System.Windows.Forms.Label();
			this.fontButton = new System.Windows.Forms.Button();
			this.FontLabel = new System.Windows.Forms.Label();
			this.tabPage11 = new System.Windows.Forms.TabPage();
			this.panel9 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.shortTermStrengthMeterFilterTrade = new System.Windows.Forms.RadioButton();
			this.shortTermStrengthMeterAllTrade = new System.Windows.Forms.RadioButton();
			this.panel12 = new System.Windows.Forms.Panel();
			this.resetNewSessionCheckBox = new System.Windows.Forms.CheckBox();
			this.panel11 = new System.Windows.Forms.Panel();
			this.shortTermStrengthMeterCheckBox = new System.Windows.Forms.CheckBox();
			this.tradesStrengthMeterCheckBox = new System.Windows.Forms.CheckBox();
			this.meterTypesLabel = new System.Windows.Forms.Label();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.label1 = new System.Windows.Forms.Label();
			this.shortTermStrengthMeterSecond = new System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.longTermStrengthMeterSecond = new System.Windows.Forms.NumericUpDown();
			this.longTermStrengthMeterFilterTrade = new System.Windows.Forms.RadioButton();
			this.longTermStrengthMeterCheckBox = new System.Windows.Forms.CheckBox();
			this.longTermStrengthMeterAllTrade = new System.Windows.Forms.RadioButton();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.algorithmGroupBox.SuspendLayout();
			this.printModeGroupBox.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxPrintsNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.displayDurationNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fromNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.blockTradeNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numberOfRowsNumericUpDown)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.columnSpacingNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leastSignificantDigitsNumericUpDown)).BeginInit();
			this.tabPage3.SuspendLayout();
			this.panel7.SuspendLayout();
			this.blockSellAudioGroupBox.SuspendLayout();
			this.blockBuyAudioGroupBox.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.tabPage9.SuspendLayout();
			this.tabPage10.SuspendLayout();
			this.tabPage12.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel8.SuspendLayout();
			this.tabPage11.SuspendLayout();
			this.panel9.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.shortTermStrengthMeterSecond)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.longTermStrengthMeterSecond)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage11);
			this.tabControl1.Location = new System.Drawing.Point(-5, -2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(538, 257);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.panel2);
			this.tabPage1.Controls.Add(this.panel1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(530, 231);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Settings";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.algorithmGroupBox);
			this.panel2.Controls.Add(this.printModeGroupBox);
			this.panel2.Location = new System.Drawing.Point(6, 108);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(516, 117);
			this.panel2.TabIndex = 1;
			// 
			// algorithmGroupBox
			// 
			this.algorithmGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.algorithmGroupBox.Controls.Add(this.fuzzyRadioButton);
			this.algorithmGroupBox.Controls.Add(this.cmeSplitRadioButton);
			this.algorithmGroupBox.Location = new System.Drawing.Point(3, 61);
			this.algorithmGroupBox.Name = "algorithmGroupBox";
			this.algorithmGroupBox.Size = new System.Drawing.Size(508, 50);
			this.algorithmGroupBox.TabIndex = 2;
			this.algorithmGroupBox.TabStop = false;
			this.algorithmGroupBox.Text = "Algorithm";
			// 
			// fuzzyRadioButton
			// 
			this.fuzzyRadioButton.AutoSize = true;
			this.fuzzyRadioButton.Location = new System.Drawing.Point(109, 23);
			this.fuzzyRadioButton.Name = "fuzzyRadioButton";
			this.fuzzyRadioButton.Size = new System.Drawing.Size(52, 17);
			this.fuzzyRadioButton.TabIndex = 1;
			this.fuzzyRadioButton.Text = "Fuzzy";
			this.fuzzyRadioButton.UseVisualStyleBackColor = true;
			this.fuzzyRadioButton.CheckedChanged += new System.EventHandler(this.cmeSplitRadioButton_CheckedChanged);
			// 
			// cmeSplitRadioButton
			// 
			this.cmeSplitRadioButton.AutoSize = true;
			this.cmeSplitRadioButton.Location = new System.Drawing.Point(6, 23);
			this.cmeSplitRadioButton.Name = "cmeSplitRadioButton";
			this.cmeSplitRadioButton.Size = new System.Drawing.Size(71, 17);
			this.cmeSplitRadioButton.TabIndex = 0;
			this.cmeSplitRadioButton.Text = "CME Split";
			this.cmeSplitRadioButton.UseVisualStyleBackColor = true;
			this.cmeSplitRadioButton.CheckedChanged += new System.EventHandler(this.cmeSplitRadioButton_CheckedChanged);
			// 
			// printModeGroupBox
			// 
			this.printModeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.printModeGroupBox.Controls.Add(this.SellOnlyRadioButton);
			this.printModeGroupBox.Controls.Add(this.buyOnlyRadioButton);
			this.printModeGroupBox.Controls.Add(this.printAllTradesRadioButton);
			this.printModeGroupBox.Location = new System.Drawing.Point(3, 3);
			this.printModeGroupBox.Name = "printModeGroupBox";
			this.printModeGroupBox.Size = new System.Drawing.Size(512, 58);
			this.printModeGroupBox.TabIndex = 1;
			this.printModeGroupBox.TabStop = false;
			this.printModeGroupBox.Text = "Print Mode";
			// 
			// SellOnlyRadioButton
			// 
			this.SellOnlyRadioButton.AutoSize = true;
			this.SellOnlyRadioButton.Location = new System.Drawing.Point(176, 24);
			this.SellOnlyRadioButton.Name = "SellOnlyRadioButton";
			this.SellOnlyRadioButton.Size = new System.Drawing.Size(66, 17);
			this.SellOnlyRadioButton.TabIndex = 2;
			this.SellOnlyRadioButton.Text = "Sell Only";
			this.SellOnlyRadioButton.UseVisualStyleBackColor = true;
			this.SellOnlyRadioButton.CheckedChanged += new System.EventHandler(this.printAllTradesRadioButton_CheckedChanged);
			// 
			// buyOnlyRadioButton
			// 
			this.buyOnlyRadioButton.AutoSize = true;
			this.buyOnlyRadioButton.Location = new System.Drawing.Point(93, 23);
			this.buyOnlyRadioButton.Name = "buyOnlyRadioButton";
			this.buyOnlyRadioButton.Size = new System.Drawing.Size(67, 17);
			this.buyOnlyRadioButton.TabIndex = 1;
			this.buyOnlyRadioButton.Text = "Buy Only";
			this.buyOnlyRadioButton.UseVisualStyleBackColor = true;
			this.buyOnlyRadioButton.CheckedChanged += new System.EventHandler(this.printAllTradesRadioButton_CheckedChanged);
			// 
			// printAllTradesRadioButton
			// 
			this.printAllTradesRadioButton.AutoSize = true;
			this.printAllTradesRadioButton.Location = new System.Drawing.Point(6, 23);
			this.printAllTradesRadioButton.Name = "printAllTradesRadioButton";
			this.printAllTradesRadioButton.Size = new System.Drawing.Size(72, 17);
			this.printAllTradesRadioButton.TabIndex = 0;
			this.printAllTradesRadioButton.Text = "All Trades";
			this.printAllTradesRadioButton.UseVisualStyleBackColor = true;
			this.printAllTradesRadioButton.CheckedChanged += new System.EventHandler(this.printAllTradesRadioButton_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.maxPrintsLabel);
			this.panel1.Controls.Add(this.maxPrintsNumericUpDown);
			this.panel1.Controls.Add(this.sizeFilterLabel);
			this.panel1.Controls.Add(this.toLabel);
			this.panel1.Controls.Add(this.toNumericUpDown);
			this.panel1.Controls.Add(this.fromLabel);
			this.panel1.Controls.Add(this.displayDurationLabel);
			this.panel1.Controls.Add(this.displayDurationNumericUpDown);
			this.panel1.Controls.Add(this.fromNumericUpDown);
			this.panel1.Controls.Add(this.blockTradeLabel);
			this.panel1.Controls.Add(this.blockTradeNumericUpDown);
			this.panel1.Controls.Add(this.reconstructTradesCheckBox);
			this.panel1.Controls.Add(this.numberOfRowsLabel);
			this.panel1.Controls.Add(this.numberOfRowsNumericUpDown);
			this.panel1.Controls.Add(this.alwaysOnTopCheckBox);
			this.panel1.Location = new System.Drawing.Point(6, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(516, 98);
			this.panel1.TabIndex = 0;
			// 
			// maxPrintsLabel
			// 
			this.maxPrintsLabel.AutoSize = true;
			this.maxPrintsLabel.Location = new System.Drawing.Point(392, 43);
			this.maxPrintsLabel.Name = "maxPrintsLabel";
			this.maxPrintsLabel.Size = new System.Drawing.Size(109, 13);
			this.maxPrintsLabel.TabIndex = 11;
			this.maxPrintsLabel.Text = "Update Interval Prints";
			// 
			// maxPrintsNumericUpDown
			// 
			this.maxPrintsNumericUpDown.Location = new System.Drawing.Point(324, 38);
			this.maxPrintsNumericUpDown.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
			this.maxPrintsNumericUpDown.Name = "maxPrintsNumericUpDown";
			this.maxPrintsNumericUpDown.Size = new System.Drawing.Size(62, 20);
			this.maxPrintsNumericUpDown.TabIndex = 10;
			this.maxPrintsNumericUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.maxPrintsNumericUpDown.ValueChanged += new System.EventHandler(this.maxPrintsNumericUpDown_ValueChanged);
			// 
			// sizeFilterLabel
			// 
			this.sizeFilterLabel.AutoSize = true;
			this.sizeFilterLabel.Location = new System.Drawing.Point(6, 69);
			this.sizeFilterLabel.Name = "sizeFilterLabel";
			this.sizeFilterLabel.Size = new System.Drawing.Size(52, 13);
			this.sizeFilterLabel.TabIndex = 9;
			this.sizeFilterLabel.Text = "Size Filter";
			// 
			// toLabel
			// 
			this.toLabel.AutoSize = true;
			this.toLabel.Location = new System.Drawing.Point(392, 69);
			this.toLabel.Name = "toLabel";
			this.toLabel.Size = new System.Drawing.Size(20, 13);
			this.toLabel.TabIndex = 3;
			this.toLabel.Text = "To";
			// 
			// toNumericUpDown
			// 
			this.toNumericUpDown.Location = new System.Drawing.Point(324, 67);
			this.toNumericUpDown.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
			this.toNumericUpDown.Name = "toNumericUpDown";
			this.toNumericUpDown.Size = new System.Drawing.Size(62, 20);
			this.toNumericUpDown.TabIndex = 4;
			this.toNumericUpDown.ValueChanged += new System.EventHandler(this.toNumericUpDown_ValueChanged);
			// 
			// fromLabel
			// 
			this.fromLabel.AutoSize = true;
			this.fromLabel.Location = new System.Drawing.Point(211, 69);
			this.fromLabel.Name = "fromLabel";
			this.fromLabel.Size = new System.Drawing.Size(30, 13);
			this.fromLabel.TabIndex = 1;
			this.fromLabel.Text = "From";
			// 
			// displayDurationLabel
			// 
			this.displayDurationLabel.AutoSize = true;
			this.displayDurationLabel.Location = new System.Drawing.Point(392, 9);
			this.displayDurationLabel.Name = "displayDurationLabel";
			this.displayDurationLabel.Size = new System.Drawing.Size(84, 13);
			this.displayDurationLabel.TabIndex = 8;
			this.displayDurationLabel.Text = "Display Duration";
			// 
			// displayDurationNumericUpDown
			// 
			this.displayDurationNumericUpDown.Location = new System.Drawing.Point(324, 7);
			this.displayDurationNumericUpDown.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
			this.displayDurationNumericUpDown.Name = "displayDurationNumericUpDown";
			this.displayDurationNumericUpDown.Size = new System.Drawing.Size(62, 20);
			this.displayDurationNumericUpDown.TabIndex = 7;
			this.displayDurationNumericUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.displayDurationNumericUpDown.ValueChanged += new System.EventHandler(this.displayDurationNumericUpDown_ValueChanged);
			// 
			// fromNumericUpDown
			// 
			this.fromNumericUpDown.Location = new System.Drawing.Point(143, 67);
			this.fromNumericUpDown.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
			this.fromNumericUpDown.Name = "fromNumericUpDown";
			this.fromNumericUpDown.Size = new System.Drawing.Size(62, 20);
			this.fromNumericUpDown.TabIndex = 2;
			this.fromNumericUpDown.ValueChanged += new System.EventHandler(this.fromNumericUpDown_ValueChanged);
			// 
			// blockTradeLabel
			// 
			this.blockTradeLabel.AutoSize = true;
			this.blockTradeLabel.Location = new System.Drawing.Point(211, 38);
			this.blockTradeLabel.Name = "blockTradeLabel";
			this.blockTradeLabel.Size = new System.Drawing.Size(65, 13);
			this.blockTradeLabel.TabIndex = 6;
			this.blockTradeLabel.Text = "Block Trade";
			// 
			// blockTradeNumericUpDown
			// 
			this.blockTradeNumericUpDown.Location = new System.Drawing.Point(143, 36);
			this.blockTradeNumericUpDown.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.blockTradeNumericUpDown.Name = "blockTradeNumericUpDown";
			this.blockTradeNumericUpDown.Size = new System.Drawing.Size(62, 20);
			this.blockTradeNumericUpDown.TabIndex = 5;
			this.blockTradeNumericUpDown.ValueChanged += new System.EventHandler(this.blockTradeNumericUpDown_ValueChanged);
			// 
			// reconstructTradesCheckBox
			// 
			this.reconstructTradesCheckBox.AutoSize = true;
			this.reconstructTradesCheckBox.Location = new System.Drawing.Point(8, 39);
			this.reconstructTradesCheckBox.Name = "reconstructTradesCheckBox";
			this.reconstructTradesCheckBox.Size = new System.Drawing.Size(120, 17);
			this.reconstructTradesCheckBox.TabIndex = 0;
			this.reconstructTradesCheckBox.Text = "Reconstruct Trades";
			this.reconstructTradesCheckBox.UseVisualStyleBackColor = true;
			this.reconstructTradesCheckBox.CheckedChanged += new System.EventHandler(this.reconstructTradesCheckBox_CheckedChanged);
			// 
			// numberOfRowsLabel
			// 
			this.numberOfRowsLabel.AutoSize = true;
			this.numberOfRowsLabel.Location = new System.Drawing.Point(211, 11);
			this.numberOfRowsLabel.Name = "numberOfRowsLabel";
			this.numberOfRowsLabel.Size = new System.Drawing.Size(88, 13);
			this.numberOfRowsLabel.TabIndex = 2;
			this.numberOfRowsLabel.Text = "Number Of Rows";
			// 
			// numberOfRowsNumericUpDown
			// 
			this.numberOfRowsNumericUpDown.Location = new System.Drawing.Point(143, 7);
			this.numberOfRowsNumericUpDown.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.numberOfRowsNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numberOfRowsNumericUpDown.Name = "numberOfRowsNumericUpDown";
			this.numberOfRowsNumericUpDown.Size = new System.Drawing.Size(62, 20);
			this.numberOfRowsNumericUpDown.TabIndex = 1;
			this.numberOfRowsNumericUpDown.Value = new decimal(new int[] { 70, 0, 0, 0 });
			this.numberOfRowsNumericUpDown.ValueChanged += new System.EventHandler(this.numberOfRowsNumericUpDown_ValueChanged);
			// 
			// alwaysOnTopCheckBox
			// 
			this.alwaysOnTopCheckBox.AutoSize = true;
			this.alwaysOnTopCheckBox.Location = new System.Drawing.Point(8, 10);
			this.alwaysOnTopCheckBox.Name = "alwaysOnTopCheckBox";
			this.alwaysOnTopCheckBox.Size = new System.Drawing.Size(98, 17);
			this.alwaysOnTopCheckBox.TabIndex = 0;
			this.alwaysOnTopCheckBox.Text = "Always On Top";
			this.alwaysOnTopCheckBox.UseVisualStyleBackColor = true;
			this.alwaysOnTopCheckBox.CheckedChanged += new System.EventHandler(this.alwaysOnTopCheckBox_CheckedChanged);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.panel4);
			this.tabPage2.Controls.Add(this.panel3);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(530, 231);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Display";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// panel4
			// 
			this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.downButton);
			this.panel4.Controls.Add(this.upButton);
			this.panel4.Controls.Add(this.leftButton);
			this.panel4.Controls.Add(this.rightButton);
			this.panel4.Controls.Add(this.visibleColumnsLabel);
			this.panel4.Controls.Add(this.hiddenColumnsLabel);
			this.panel4.Controls.Add(this.visibleColumnsListBox);
			this.panel4.Controls.Add(this.hiddenColumnsListBox);
			this.panel4.Location = new System.Drawing.Point(4, 86);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(495, 142);
			this.panel4.TabIndex = 1;
			// 
			// downButton
			// 
			this.downButton.Image = ((System.Drawing.Image)(resources.GetObject("downButton.Image")));
			this.downButton.Location = new System.Drawing.Point(441, 93);
			this.downButton.Name = "downButton";
			this.downButton.Size = new System.Drawing.Size(36, 23);
			this.downButton.TabIndex = 7;
			this.downButton.UseVisualStyleBackColor = true;
			this.downButton.Click += new System.EventHandler(this.downButton_Click);
			// 
			// upButton
			// 
			this.upButton.Image = ((System.Drawing.Image)(resources.GetObject("upButton.Image")));
			this.upButton.Location = new System.Drawing.Point(441, 48);
			this.upButton.Name = "upButton";
			this.upButton.Size = new System.Drawing.Size(36, 23);
			this.upButton.TabIndex = 6;
			this.upButton.UseVisualStyleBackColor = true;
			this.upButton.Click += new System.EventHandler(this.upButton_Click);
			// 
			// leftButton
			// 
			this.leftButton.Image = ((System.Drawing.Image)(resources.GetObject("leftButton.Image")));
			this.leftButton.Location = new System.Drawing.Point(198, 93);
			this.leftButton.Name = "leftButton";
			this.leftButton.Size = new System.Drawing.Size(36, 23);
			this.leftButton.TabIndex = 5;
			this.leftButton.UseVisualStyleBackColor = true;
			this.leftButton.Click += new System.EventHandler(this.leftButton_Click);
			// 
			// rightButton
			// 
			this.rightButton.Image = ((System.Drawing.Image)(resources.GetObject("rightButton.Image")));
			this.rightButton.Location = new System.Drawing.Point(198, 48);
			this.rightButton.Name = "rightButton";
			this.rightButton.Size = new System.Drawing.Size(36, 23);
			this.rightButton.TabIndex = 4;
			this.rightButton.UseVisualStyleBackColor = true;
			this.rightButton.Click += new System.EventHandler(this.rightButton_Click);
			// 
			// visibleColumnsLabel
			// 
			this.visibleColumnsLabel.AutoSize = true;
			this.visibleColumnsLabel.Location = new System.Drawing.Point(267, 13);
			this.visibleColumnsLabel.Name = "visibleColumnsLabel";
			this.visibleColumnsLabel.Size = new System.Drawing.Size(80, 13);
			this.visibleColumnsLabel.TabIndex = 3;
			this.visibleColumnsLabel.Text = "Visible Columns";
			// 
			// hiddenColumnsLabel
			// 
			this.hiddenColumnsLabel.AutoSize = true;
			this.hiddenColumnsLabel.Location = new System.Drawing.Point(8, 13);
			this.hiddenColumnsLabel.Name = "hiddenColumnsLabel";
			this.hiddenColumnsLabel.Size = new System.Drawing.Size(84, 13);
			this.hiddenColumnsLabel.TabIndex = 2;
			this.hiddenColumnsLabel.Text = "Hidden Columns";
			// 
			// visibleColumnsListBox
			// 
			this.visibleColumnsListBox.AllowDrop = true;
			this.visibleColumnsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.visibleColumnsListBox.FormattingEnabled = true;
			this.visibleColumnsListBox.Location = new System.Drawing.Point(270, 29);
			this.visibleColumnsListBox.Name = "visibleColumnsListBox";
			this.visibleColumnsListBox.Size = new System.Drawing.Size(150, 108);
			this.visibleColumnsListBox.TabIndex = 1;
			// 
			// hiddenColumnsListBox
			// 
			this.hiddenColumnsListBox.AllowDrop = true;
			this.hiddenColumnsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.hiddenColumnsListBox.FormattingEnabled = true;
			this.hiddenColumnsListBox.Location = new System.Drawing.Point(9, 29);
			this.hiddenColumnsListBox.Name = "hiddenColumnsListBox";
			this.hiddenColumnsListBox.Size = new System.Drawing.Size(150, 108);
			this.hiddenColumnsListBox.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.hLSessionCheckBox);
			this.panel3.Controls.Add(this.tickUpDownColorsCheckBox);
			this.panel3.Controls.Add(this.columnSpacingLabel);
			this.panel3.Controls.Add(this.columnSpacingNumericUpDown);
			this.panel3.Controls.Add(this.leastSignificantDigitsLabel);
			this.panel3.Controls.Add(this.leastSignificantDigitsNumericUpDown);
			this.panel3.Controls.Add(this.sweepColorsCheckBox);
			this.panel3.Controls.Add(this.reverseHighLowCheckBox);
			this.panel3.Location = new System.Drawing.Point(3, 3);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(496, 75);
			this.panel3.TabIndex = 0;
			// 
			// hLSessionCheckBox
			// 
			this.hLSessionCheckBox.AutoSize = true;
			this.hLSessionCheckBox.Checked = true;
			this.hLSessionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.hLSessionCheckBox.Enabled = false;
			this.hLSessionCheckBox.Location = new System.Drawing.Point(10, 46);
			this.hLSessionCheckBox.Name = "hLSessionCheckBox";
			this.hLSessionCheckBox.Size = new System.Drawing.Size(139, 17);
			this.hLSessionCheckBox.TabIndex = 7;
			this.hLSessionCheckBox.Text = "High/Low From Session";
			this.hLSessionCheckBox.UseVisualStyleBackColor = true;
			this.hLSessionCheckBox.CheckedChanged += new System.EventHandler(this.hLSessionCheckBox_CheckedChanged);
			// 
			// tickUpDownColorsCheckBox
			// 
			this.tickUpDownColorsCheckBox.AutoSize = true;
			this.tickUpDownColorsCheckBox.Location = new System.Drawing.Point(350, 12);
			this.tickUpDownColorsCheckBox.Name = "tickUpDownColorsCheckBox";
			this.tickUpDownColorsCheckBox.Size = new System.Drawing.Size(138, 17);
			this.tickUpDownColorsCheckBox.TabIndex = 6;
			this.tickUpDownColorsCheckBox.Text = "Tick Up/Down Coloring";
			this.tickUpDownColorsCheckBox.UseVisualStyleBackColor = true;
			this.tickUpDownColorsCheckBox.CheckedChanged += new System.EventHandler(this.tickUpDownColorsCheckBox_CheckedChanged);
			// 
			// columnSpacingLabel
			// 
			this.columnSpacingLabel.AutoSize = true;
			this.columnSpacingLabel.Location = new System.Drawing.Point(221, 45);
			this.columnSpacingLabel.Name = "columnSpacingLabel";
			this.columnSpacingLabel.Size = new System.Drawing.Size(84, 13);
			this.columnSpacingLabel.TabIndex = 5;
			this.columnSpacingLabel.Text = "Column Spacing";
			// 
			// columnSpacingNumericUpDown
			// 
			this.columnSpacingNumericUpDown.Location = new System.Drawing.Point(153, 43);
			this.columnSpacingNumericUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.columnSpacingNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.columnSpacingNumericUpDown.Name = "columnSpacingNumericUpDown";
			this.columnSpacingNumericUpDown.Size = new System.Drawing.Size(62, 20);
			this.columnSpacingNumericUpDown.TabIndex = 4;
			this.columnSpacingNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.columnSpacingNumericUpDown.ValueChanged += new System.EventHandler(this.columnSpacingNumericUpDown_ValueChanged);
			// 
			// leastSignificantDigitsLabel
			// 
			this.leastSignificantDigitsLabel.AutoSize = true;
			this.leastSignificantDigitsLabel.Location = new System.Drawing.Point(221, 13);
			this.leastSignificantDigitsLabel.Name = "leastSignificantDigitsLabel";
			this.leastSignificantDigitsLabel.Size = new System.Drawing.Size(114, 13);
			this.leastSignificantDigitsLabel.TabIndex = 3;
			this.leastSignificantDigitsLabel.Text = "Least Significant Digits";
			// 
			// leastSignificantDigitsNumericUpDown
			// 
			this.leastSignificantDigitsNumericUpDown.Location = new System.Drawing.Point(153, 9);
			this.leastSignificantDigitsNumericUpDown.Name = "leastSignificantDigitsNumericUpDown";
			this.leastSignificantDigitsNumericUpDown.Size = new System.Drawing.Size(62, 20);
			this.leastSignificantDigitsNumericUpDown.TabIndex = 2;
			this.leastSignificantDigitsNumericUpDown.ValueChanged += new System.EventHandler(this.leastSignificantDigitsNumericUpDown_ValueChanged);
			// 
			// sweepColorsCheckBox
			// 
			this.sweepColorsCheckBox.AutoSize = true;
			this.sweepColorsCheckBox.Location = new System.Drawing.Point(350, 46);
			this.sweepColorsCheckBox.Name = "sweepColorsCheckBox";
			this.sweepColorsCheckBox.Size = new System.Drawing.Size(91, 17);
			this.sweepColorsCheckBox.TabIndex = 1;
			this.sweepColorsCheckBox.Text = "Sweep Colors";
			this.sweepColorsCheckBox.UseVisualStyleBackColor = true;
			this.sweepColorsCheckBox.CheckedChanged += new System.EventHandler(this.sweepColorsCheckBox_CheckedChanged);
			// 
			// reverseHighLowCheckBox
			// 
			this.reverseHighLowCheckBox.AutoSize = true;
			this.reverseHighLowCheckBox.Location = new System.Drawing.Point(10, 12);
			this.reverseHighLowCheckBox.Name = "reverseHighLowCheckBox";
			this.reverseHighLowCheckBox.Size = new System.Drawing.Size(114, 17);
			this.reverseHighLowCheckBox.TabIndex = 0;
			this.reverseHighLowCheckBox.Text = "Reverse High Low";
			this.reverseHighLowCheckBox.UseVisualStyleBackColor = true;
			this.reverseHighLowCheckBox.CheckedChanged += new System.EventHandler(this.reverseHighLowCheckBox_CheckedChanged);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.panel7);
			this.tabPage3.Controls.Add(this.panel6);
			this.tabPage3.Controls.Add(this.panel5);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(530, 231);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Alerts";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// panel7
			// 
			this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel7.Controls.Add(this.blockSellAudioGroupBox);
			this.panel7.Controls.Add(this.blockBuyAudioGroupBox);
			this.panel7.Location = new System.Drawing.Point(9, 140);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(490, 88);
			this.panel7.TabIndex = 2;
			// 
			// blockSellAudioGroupBox
			// 
			this.blockSellAudioGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.blockSellAudioGroupBox.Controls.Add(this.blockSellAudioLabel);
			this.blockSellAudioGroupBox.Controls.Add(this.blockSellAudioButton);
			this.blockSellAudioGroupBox.Controls.Add(this.blockSellCustomRadioButton);
			this.blockSellAudioGroupBox.Controls.Add(this.blockSellDefaultRadioButton);
			this.blockSellAudioGroupBox.Controls.Add(this.blockSellNoneRadioButton);
			this.blockSellAudioGroupBox.Location = new System.Drawing.Point(245, 4);
			this.blockSellAudioGroupBox.Name = "blockSellAudioGroupBox";
			this.blockSellAudioGroupBox.Size = new System.Drawing.Size(240, 79);
			this.blockSellAudioGroupBox.TabIndex = 1;
			this.blockSellAudioGroupBox.TabStop = false;
			this.blockSellAudioGroupBox.Text = "Block Sell Audio";
			// 
			// blockSellAudioLabel
			// 
			this.blockSellAudioLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.blockSellAudioLabel.Location = new System.Drawing.Point(126, 22);
			this.blockSellAudioLabel.Name = "blockSellAudioLabel";
			this.blockSellAudioLabel.Size = new System.Drawing.Size(100, 23);
			this.blockSellAudioLabel.TabIndex = 21;
			this.blockSellAudioLabel.Text = "Test";
			this.blockSellAudioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// blockSellAudioButton
			// 
			this.blockSellAudioButton.Location = new System.Drawing.Point(126, 56);
			this.blockSellAudioButton.Margin = new System.Windows.Forms.Padding(2);
			this.blockSellAudioButton.Name = "blockSellAudioButton";
			this.blockSellAudioButton.Size = new System.Drawing.Size(100, 20);
			this.blockSellAudioButton.TabIndex = 20;
			this.blockSellAudioButton.Text = "Select";
			this.blockSellAudioButton.UseVisualStyleBackColor = true;
			this.blockSellAudioButton.Click += new System.EventHandler(this.blockSellAudioButton_Click);
			// 
			// blockSellCustomRadioButton
			// 
			this.blockSellCustomRadioButton.AutoSize = true;
			this.blockSellCustomRadioButton.Location = new System.Drawing.Point(6, 58);
			this.blockSellCustomRadioButton.Name = "blockSellCustomRadioButton";
			this.blockSellCustomRadioButton.Size = new System.Drawing.Size(60, 17);
			this.blockSellCustomRadioButton.TabIndex = 5;
			this.blockSellCustomRadioButton.TabStop = true;
			this.blockSellCustomRadioButton.Text = "Custom";
			this.blockSellCustomRadioButton.UseVisualStyleBackColor = true;
			this.blockSellCustomRadioButton.CheckedChanged += new System.EventHandler(this.blockSellNoneRadioButton_CheckedChanged);
			// 
			// blockSellDefaultRadioButton
			// 
			this.blockSellDefaultRadioButton.AutoSize = true;
			this.blockSellDefaultRadioButton.Location = new System.Drawing.Point(6, 39);
			this.blockSellDefaultRadioButton.Name = "blockSellDefaultRadioButton";
			this.blockSellDefaultRadioButton.Size = new System.Drawing.Size(59, 17);
			this.blockSellDefaultRadioButton.TabIndex = 4;
			this.blockSellDefaultRadioButton.TabStop = true;
			this.blockSellDefaultRadioButton.Text = "Default";
			this.blockSellDefaultRadioButton.UseVisualStyleBackColor = true;
			this.blockSellDefaultRadioButton.CheckedChanged += new System.EventHandler(this.blockSellNoneRadioButton_CheckedChanged);
			// 
			// blockSellNoneRadioButton
			// 
			this.blockSellNoneRadioButton.AutoSize = true;
			this.blockSellNoneRadioButton.Location = new System.Drawing.Point(6, 19);
			this.blockSellNoneRadioButton.Name = "blockSellNoneRadioButton";
			this.blockSellNoneRadioButton.Size = new System.Drawing.Size(51, 17);
			this.blockSellNoneRadioButton.TabIndex = 3;
			this.blockSellNoneRadioButton.TabStop = true;
			this.blockSellNoneRadioButton.Text = "None";
			this.blockSellNoneRadioButton.UseVisualStyleBackColor = true;
			this.blockSellNoneRadioButton.CheckedChanged += new System.EventHandler(this.blockSellNoneRadioButton_CheckedChanged);
			// 
			// blockBuyAudioGroupBox
			// 
			this.blockBuyAudioGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.blockBuyAudioGroupBox.Controls.Add(this.blockBuyAudioLabel);
			this.blockBuyAudioGroupBox.Controls.Add(this.blockBuyAudioButton);
			this.blockBuyAudioGroupBox.Controls.Add(this.blockBuyAudioCustomRadioButton);
			this.blockBuyAudioGroupBox.Controls.Add(this.blockBuyAudioDefaultRadioButton);
			this.blockBuyAudioGroupBox.Controls.Add(this.blockBuyAudioNoneRadioButton);
			this.blockBuyAudioGroupBox.Location = new System.Drawing.Point(4, 4);
			this.blockBuyAudioGroupBox.Name = "blockBuyAudioGroupBox";
			this.blockBuyAudioGroupBox.Size = new System.Drawing.Size(234, 79);
			this.blockBuyAudioGroupBox.TabIndex = 0;
			this.blockBuyAudioGroupBox.TabStop = false;
			this.blockBuyAudioGroupBox.Text = "Block Buy Audio";
			// 
			// blockBuyAudioLabel
			// 
			this.blockBuyAudioLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.blockBuyAudioLabel.Location = new System.Drawing.Point(112, 21);
			this.blockBuyAudioLabel.Name = "blockBuyAudioLabel";
			this.blockBuyAudioLabel.Size = new System.Drawing.Size(100, 23);
			this.blockBuyAudioLabel.TabIndex = 19;
			this.blockBuyAudioLabel.Text = "Test";
			this.blockBuyAudioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// blockBuyAudioButton
			// 
			this.blockBuyAudioButton.Location = new System.Drawing.Point(112, 55);
			this.blockBuyAudioButton.Margin = new System.Windows.Forms.Padding(2);
			this.blockBuyAudioButton.Name = "blockBuyAudioButton";
			this.blockBuyAudioButton.Size = new System.Drawing.Size(100, 20);
			this.blockBuyAudioButton.TabIndex = 18;
			this.blockBuyAudioButton.Text = "Select";
			this.blockBuyAudioButton.UseVisualStyleBackColor = true;
			this.blockBuyAudioButton.Click += new System.EventHandler(this.blockBuyAudioButton_Click);
			// 
			// blockBuyAudioCustomRadioButton
			// 
			this.blockBuyAudioCustomRadioButton.AutoSize = true;
			this.blockBuyAudioCustomRadioButton.Location = new System.Drawing.Point(6, 58);
			this.blockBuyAudioCustomRadioButton.Name = "blockBuyAudioCustomRadioButton";
			this.blockBuyAudioCustomRadioButton.Size = new System.Drawing.Size(60, 17);
			this.blockBuyAudioCustomRadioButton.TabIndex = 2;
			this.blockBuyAudioCustomRadioButton.TabStop = true;
			this.blockBuyAudioCustomRadioButton.Text = "Custom";
			this.blockBuyAudioCustomRadioButton.UseVisualStyleBackColor = true;
			this.blockBuyAudioCustomRadioButton.CheckedChanged += new System.EventHandler(this.blockBuyAudioNoneRadioButton_CheckedChanged);
			// 
			// blockBuyAudioDefaultRadioButton
			// 
			this.blockBuyAudioDefaultRadioButton.AutoSize = true;
			this.blockBuyAudioDefaultRadioButton.Location = new System.Drawing.Point(6, 39);
			this.blockBuyAudioDefaultRadioButton.Name = "blockBuyAudioDefaultRadioButton";
			this.blockBuyAudioDefaultRadioButton.Size = new System.Drawing.Size(59, 17);
			this.blockBuyAudioDefaultRadioButton.TabIndex = 1;
			this.blockBuyAudioDefaultRadioButton.TabStop = true;
			this.blockBuyAudioDefaultRadioButton.Text = "Default";
			this.blockBuyAudioDefaultRadioButton.UseVisualStyleBackColor = true;
			this.blockBuyAudioDefaultRadioButton.CheckedChanged += new System.EventHandler(this.blockBuyAudioNoneRadioButton_CheckedChanged);
			// 
			// blockBuyAudioNoneRadioButton
			// 
			this.blockBuyAudioNoneRadioButton.AutoSize = true;
			this.blockBuyAudioNoneRadioButton.Location = new System.Drawing.Point(6, 19);
			this.blockBuyAudioNoneRadioButton.Name = "blockBuyAudioNoneRadioButton";
			this.blockBuyAudioNoneRadioButton.Size = new System.Drawing.Size(51, 17);
			this.blockBuyAudioNoneRadioButton.TabIndex = 0;
			this.blockBuyAudioNoneRadioButton.TabStop = true;
			this.blockBuyAudioNoneRadioButton.Text = "None";
			this.blockBuyAudioNoneRadioButton.UseVisualStyleBackColor = true;
			this.blockBuyAudioNoneRadioButton.CheckedChanged += new System.EventHandler(this.blockBuyAudioNoneRadioButton_CheckedChanged);
			// 
			// panel6
			// 
			this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Controls.Add(this.blockBackNameLabel);
			this.panel6.Controls.Add(this.blockBackButton);
			this.panel6.Controls.Add(this.blockBackLabel);
			this.panel6.Controls.Add(this.blockSellNameLabel);
			this.panel6.Controls.Add(this.blockSellButton);
			this.panel6.Controls.Add(this.blockSellLabel);
			this.panel6.Controls.Add(this.blockBuyNameLabel);
			this.panel6.Controls.Add(this.blockBuyButton);
			this.panel6.Controls.Add(this.blockBuyLabel);
			this.panel6.Location = new System.Drawing.Point(8, 47);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(491, 87);
			this.panel6.TabIndex = 1;
			// 
			// blockBackNameLabel
			// 
			this.blockBackNameLabel.AutoSize = true;
			this.blockBackNameLabel.Location = new System.Drawing.Point(289, 63);
			this.blockBackNameLabel.Name = "blockBackNameLabel";
			this.blockBackNameLabel.Size = new System.Drawing.Size(35, 13);
			this.blockBackNameLabel.TabIndex = 60;
			this.blockBackNameLabel.Text = "label1";
			// 
			// blockBackButton
			// 
			this.blockBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.blockBackButton.Location = new System.Drawing.Point(180, 63);
			this.blockBackButton.Margin = new System.Windows.Forms.Padding(2);
			this.blockBackButton.Name = "blockBackButton";
			this.blockBackButton.Size = new System.Drawing.Size(89, 13);
			this.blockBackButton.TabIndex = 59;
			this.blockBackButton.UseVisualStyleBackColor = true;
			this.blockBackButton.Click += new System.EventHandler(this.blockBackButton_Click);
			// 
			// blockBackLabel
			// 
			this.blockBackLabel.AutoSize = true;
			this.blockBackLabel.Location = new System.Drawing.Point(12, 63);
			this.blockBackLabel.Name = "blockBackLabel";
			this.blockBackLabel.Size = new System.Drawing.Size(146, 13);
			this.blockBackLabel.TabIndex = 58;
			this.blockBackLabel.Text = "Block Alert Background Color";
			// 
			// blockSellNameLabel
			// 
			this.blockSellNameLabel.AutoSize = true;
			this.blockSellNameLabel.Location = new System.Drawing.Point(289, 37);
			this.blockSellNameLabel.Name = "blockSellNameLabel";
			this.blockSellNameLabel.Size = new System.Drawing.Size(35, 13);
			this.blockSellNameLabel.TabIndex = 57;
			this.blockSellNameLabel.Text = "label1";
			// 
			// blockSellButton
			// 
			this.blockSellButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.blockSellButton.Location = new System.Drawing.Point(180, 37);
			this.blockSellButton.Margin = new System.Windows.Forms.Padding(2);
			this.blockSellButton.Name = "blockSellButton";
			this.blockSellButton.Size = new System.Drawing.Size(89, 13);
			this.blockSellButton.TabIndex = 56;
			this.blockSellButton.UseVisualStyleBackColor = true;
			this.blockSellButton.Click += new System.EventHandler(this.blockSellButton_Click);
			// 
			// blockSellLabel
			// 
			this.blockSellLabel.AutoSize = true;
			this.blockSellLabel.Location = new System.Drawing.Point(13, 37);
			this.blockSellLabel.Name = "blockSellLabel";
			this.blockSellLabel.Size = new System.Drawing.Size(105, 13);
			this.blockSellLabel.TabIndex = 55;
			this.blockSellLabel.Text = "Block Sell Alert Color";
			// 
			// blockBuyNameLabel
			// 
			this.blockBuyNameLabel.AutoSize = true;
			this.blockBuyNameLabel.Location = new System.Drawing.Point(289, 12);
			this.blockBuyNameLabel.Name = "blockBuyNameLabel";
			this.blockBuyNameLabel.Size = new System.Drawing.Size(35, 13);
			this.blockBuyNameLabel.TabIndex = 54;
			this.blockBuyNameLabel.Text = "label1";
			// 
			// blockBuyButton
			// 
			this.blockBuyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.blockBuyButton.Location = new System.Drawing.Point(180, 12);
			this.blockBuyButton.Margin = new System.Windows.Forms.Padding(2);
			this.blockBuyButton.Name = "blockBuyButton";
			this.blockBuyButton.Size = new System.Drawing.Size(89, 13);
			this.blockBuyButton.TabIndex = 53;
			this.blockBuyButton.UseVisualStyleBackColor = true;
			this.blockBuyButton.Click += new System.EventHandler(this.blockBuyButton_Click);
			// 
			// blockBuyLabel
			// 
			this.blockBuyLabel.AutoSize = true;
			this.blockBuyLabel.Location = new System.Drawing.Point(12, 12);
			this.blockBuyLabel.Name = "blockBuyLabel";
			this.blockBuyLabel.Size = new System.Drawing.Size(106, 13);
			this.blockBuyLabel.TabIndex = 52;
			this.blockBuyLabel.Text = "Block Buy Alert Color";
			// 
			// panel5
			// 
			this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.blockTradeAlertMarkerCheckBox);
			this.panel5.Controls.Add(this.blockTradeAlertCheckBox);
			this.panel5.Location = new System.Drawing.Point(7, 7);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(492, 34);
			this.panel5.TabIndex = 0;
			// 
			// blockTradeAlertMarkerCheckBox
			// 
			this.blockTradeAlertMarkerCheckBox.AutoSize = true;
			this.blockTradeAlertMarkerCheckBox.Location = new System.Drawing.Point(158, 12);
			this.blockTradeAlertMarkerCheckBox.Name = "blockTradeAlertMarkerCheckBox";
			this.blockTradeAlertMarkerCheckBox.Size = new System.Drawing.Size(144, 17);
			this.blockTradeAlertMarkerCheckBox.TabIndex = 1;
			this.blockTradeAlertMarkerCheckBox.Text = "Block Trade Alert Marker";
			this.blockTradeAlertMarkerCheckBox.UseVisualStyleBackColor = true;
			this.blockTradeAlertMarkerCheckBox.CheckedChanged += new System.EventHandler(this.blockTradeAlertMarkerCheckBox_CheckedChanged);
			// 
			// blockTradeAlertCheckBox
			// 
			this.blockTradeAlertCheckBox.AutoSize = true;
			this.blockTradeAlertCheckBox.Location = new System.Drawing.Point(16, 12);
			this.blockTradeAlertCheckBox.Name = "blockTradeAlertCheckBox";
			this.blockTradeAlertCheckBox.Size = new System.Drawing.Size(108, 17);
			this.blockTradeAlertCheckBox.TabIndex = 0;
			this.blockTradeAlertCheckBox.Text = "Block Trade Alert";
			this.blockTradeAlertCheckBox.UseVisualStyleBackColor = true;
			this.blockTradeAlertCheckBox.CheckedChanged += new System.EventHandler(this.blockTradeAlertCheckBox_CheckedChanged);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.tabControl2);
			this.tabPage4.Controls.Add(this.panel8);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(530, 231);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Font & Colors";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// tabControl2
			// 
			this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.tabControl2.Controls.Add(this.tabPage5);
			this.tabControl2.Controls.Add(this.tabPage6);
			this.tabControl2.Controls.Add(this.tabPage7);
			this.tabControl2.Controls.Add(this.tabPage8);
			this.tabControl2.Controls.Add(this.tabPage9);
			this.tabControl2.Controls.Add(this.tabPage10);
			this.tabControl2.Controls.Add(this.tabPage12);
			this.tabControl2.Location = new System.Drawing.Point(8, 45);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(514, 183);
			this.tabControl2.TabIndex = 1;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.atBidBackNameLabel);
			this.tabPage5.Controls.Add(this.atBidBackButton);
			this.tabPage5.Controls.Add(this.atBidBackLabel);
			this.tabPage5.Controls.Add(this.atBidForeNameLabel);
			this.tabPage5.Controls.Add(this.atBidForeButton);
			this.tabPage5.Controls.Add(this.atBidForeLabel);
			this.tabPage5.Controls.Add(this.atAskBackNameLabel);
			this.tabPage5.Controls.Add(this.atAskBackButton);
			this.tabPage5.Controls.Add(this.atAskBackLabel);
			this.tabPage5.Controls.Add(this.astAskForeNameLabel);
			this.tabPage5.Controls.Add(this.atAskForeButton);
			this.tabPage5.Controls.Add(this.atAskForeLabel);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(506, 157);
			this.tabPage5.TabIndex = 0;
			this.tabPage5.Text = "At Ask/Bid";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// atBidBackNameLabel
			// 
			this.atBidBackNameLabel.AutoSize = true;
			this.atBidBackNameLabel.Location = new System.Drawing.Point(323, 102);
			this.atBidBackNameLabel.Name = "atBidBackNameLabel";
			this.atBidBackNameLabel.Size = new System.Drawing.Size(35, 13);
			this.atBidBackNameLabel.TabIndex = 72;
			this.atBidBackNameLabel.Text = "label1";
			// 
			// atBidBackButton
			// 
			this.atBidBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.atBidBackButton.Location = new System.Drawing.Point(208, 102);
			this.atBidBackButton.Margin = new System.Windows.Forms.Padding(2);
			this.atBidBackButton.Name = "atBidBackButton";
			this.atBidBackButton.Size = new System.Drawing.Size(89, 10);
			this.atBidBackButton.TabIndex = 71;
			this.atBidBackButton.UseVisualStyleBackColor = true;
			this.atBidBackButton.Click += new System.EventHandler(this.atBidBackButton_Click);
			// 
			// atBidBackLabel
			// 
			this.atBidBackLabel.AutoSize = true;
			this.atBidBackLabel.Location = new System.Drawing.Point(6, 101);
			this.atBidBackLabel.Name = "atBidBackLabel";
			this.atBidBackLabel.Size = new System.Drawing.Size(153, 13);
			this.atBidBackLabel.TabIndex = 70;
			this.atBidBackLabel.Text = "At Bid/Tick Down Background";
			// 
			// atBidForeNameLabel
			// 
			this.atBidForeNameLabel.AutoSize = true;
			this.atBidForeNameLabel.Location = new System.Drawing.Point(323, 71);
			this.atBidForeNameLabel.Name = "atBidForeNameLabel";
			this.atBidForeNameLabel.Size = new System.Drawing.Size(35, 13);
			this.atBidForeNameLabel.TabIndex = 69;
			this.atBidForeNameLabel.Text = "label1";
			// 
			// atBidForeButton
			// 
			this.atBidForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.atBidForeButton.Location = new System.Drawing.Point(211, 71);
			this.atBidForeButton.Margin = new System.Windows.Forms.Padding(2);
			this.atBidForeButton.Name = "atBidForeButton";
			this.atBidForeButton.Size = new System.Drawing.Size(89, 10);
			this.atBidForeButton.TabIndex = 68;
			this.atBidForeButton.UseVisualStyleBackColor = true;
			this.atBidForeButton.Click += new System.EventHandler(this.atBidForeButton_Click);
			// 
			// atBidForeLabel
			// 
			this.atBidForeLabel.AutoSize = true;
			this.atBidForeLabel.Location = new System.Drawing.Point(6, 71);
			this.atBidForeLabel.Name = "atBidForeLabel";
			this.atBidForeLabel.Size = new System.Drawing.Size(152, 13);
			this.atBidForeLabel.TabIndex = 67;
			this.atBidForeLabel.Text = "At Bid /Tick Down Foreground";
			// 
			// atAskBackNameLabel
			// 
			this.atAskBackNameLabel.AutoSize = true;
			this.atAskBackNameLabel.Location = new System.Drawing.Point(323, 42);
			this.atAskBackNameLabel.Name = "atAskBackNameLabel";
			this.atAskBackNameLabel.Size = new System.Drawing.Size(35, 13);
			this.atAskBackNameLabel.TabIndex = 66;
			this.atAskBackNameLabel.Text = "label1";
			// 
			// atAskBackButton
			// 
			this.atAskBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.atAskBackButton.Location = new System.Drawing.Point(211, 45);
			this.atAskBackButton.Margin = new System.Windows.Forms.Padding(2);
			this.atAskBackButton.Name = "atAskBackButton";
			this.atAskBackButton.Size = new System.Drawing.Size(89, 10);
			this.atAskBackButton.TabIndex = 65;
			this.atAskBackButton.UseVisualStyleBackColor = true;
			this.atAskBackButton.Click += new System.EventHandler(this.atAskBackButton_Click);
			// 
			// atAskBackLabel
			// 
			this.atAskBackLabel.AutoSize = true;
			this.atAskBackLabel.Location = new System.Drawing.Point(6, 42);
			this.atAskBackLabel.Name = "atAskBackLabel";
			this.atAskBackLabel.Size = new System.Drawing.Size(142, 13);
			this.atAskBackLabel.TabIndex = 64;
			this.atAskBackLabel.Text = "At Ask/Tick Up Background";
			// 
			// astAskForeNameLabel
			// 
			this.astAskForeNameLabel.AutoSize = true;
			this.astAskForeNameLabel.Location = new System.Drawing.Point(323, 15);
			this.astAskForeNameLabel.Name = "astAskForeNameLabel";
			this.astAskForeNameLabel.Size = new System.Drawing.Size(35, 13);
			this.astAskForeNameLabel.TabIndex = 63;
			this.astAskForeNameLabel.Text = "label1";
			// 
			// atAskForeButton
			// 
			this.atAskForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.atAskForeButton.Location = new System.Drawing.Point(211, 18);
			this.atAskForeButton.Margin = new System.Windows.Forms.Padding(2);
			this.atAskForeButton.Name = "atAskForeButton";
			this.atAskForeButton.Size = new System.Drawing.Size(89, 10);
			this.atAskForeButton.TabIndex = 62;
			this.atAskForeButton.UseVisualStyleBackColor = true;
			this.atAskForeButton.Click += new System.EventHandler(this.atAskForeButton_Click);
			// 
			// atAskForeLabel
			// 
			this.atAskForeLabel.AutoSize = true;
			this.atAskForeLabel.Location = new System.Drawing.Point(6, 13);
			this.atAskForeLabel.Name = "atAskForeLabel";
			this.atAskForeLabel.Size = new System.Drawing.Size(138, 13);
			this.atAskForeLabel.TabIndex = 61;
			this.atAskForeLabel.Text = "At Ask/Tick Up Foreground";
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.aboveAskBackNameLabel);
			this.tabPage6.Controls.Add(this.aboveAskBackButton);
			this.tabPage6.Controls.Add(this.aboveAskBackLabel);
			this.tabPage6.Controls.Add(this.aboveAskForeNameLabel);
			this.tabPage6.Controls.Add(this.aboveAskForeButton);
			this.tabPage6.Controls.Add(this.aboveAskForeLabel);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(506, 157);
			this.tabPage6.TabIndex = 1;
			this.tabPage6.Text = "Above Ask";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// aboveAskBackNameLabel
			// 
			this.aboveAskBackNameLabel.AutoSize = true;
			this.aboveAskBackNameLabel.Location = new System.Drawing.Point(260, 40);
			this.aboveAskBackNameLabel.Name = "aboveAskBackNameLabel";
			this.aboveAskBackNameLabel.Size = new System.Drawing.Size(35, 13);
			this.aboveAskBackNameLabel.TabIndex = 72;
			this.aboveAskBackNameLabel.Text = "label1";
			// 
			// aboveAskBackButton
			// 
			this.aboveAskBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.aboveAskBackButton.Location = new System.Drawing.Point(151, 40);
			this.aboveAskBackButton.Margin = new System.Windows.Forms.Padding(2);
			this.aboveAskBackButton.Name = "aboveAskBackButton";
			this.aboveAskBackButton.Size = new System.Drawing.Size(89, 13);
			this.aboveAskBackButton.TabIndex = 71;
			this.aboveAskBackButton.UseVisualStyleBackColor = true;
			this.aboveAskBackButton.Click += new System.EventHandler(this.aboveAskBackButton_Click);
			// 
			// aboveAskBackLabel
			// 
			this.aboveAskBackLabel.AutoSize = true;
			this.aboveAskBackLabel.Location = new System.Drawing.Point(7, 40);
			this.aboveAskBackLabel.Name = "aboveAskBackLabel";
			this.aboveAskBackLabel.Size = new System.Drawing.Size(120, 13);
			this.aboveAskBackLabel.TabIndex = 70;
			this.aboveAskBackLabel.Text = "Above Ask Background";
			// 
			// aboveAskForeNameLabel
			// 
			this.aboveAskForeNameLabel.AutoSize = true;
			this.aboveAskForeNameLabel.Location = new System.Drawing.Point(260, 15);
			this.aboveAskForeNameLabel.Name = "aboveAskForeNameLabel";
			this.aboveAskForeNameLabel.Size = new System.Drawing.Size(35, 13);
			this.aboveAskForeNameLabel.TabIndex = 69;
			this.aboveAskForeNameLabel.Text = "label1";
			// 
			// aboveAskForeButton
			// 
			this.aboveAskForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.aboveAskForeButton.Location = new System.Drawing.Point(151, 15);
			this.aboveAskForeButton.Margin = new System.Windows.Forms.Padding(2);
			this.aboveAskForeButton.Name = "aboveAskForeButton";
			this.aboveAskForeButton.Size = new System.Drawing.Size(89, 13);
			this.aboveAskForeButton.TabIndex = 68;
			this.aboveAskForeButton.UseVisualStyleBackColor = true;
			this.aboveAskForeButton.Click += new System.EventHandler(this.aboveAskForeButton_Click);
			// 
			// aboveAskForeLabel
			// 
			this.aboveAskForeLabel.AutoSize = true;
			this.aboveAskForeLabel.Location = new System.Drawing.Point(6, 15);
			this.aboveAskForeLabel.Name = "aboveAskForeLabel";
			this.aboveAskForeLabel.Size = new System.Drawing.Size(116, 13);
			this.aboveAskForeLabel.TabIndex = 67;
			this.aboveAskForeLabel.Text = "Above Ask Foreground";
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.belowBidBackNameLabel);
			this.tabPage7.Controls.Add(this.belowBidBackButton);
			this.tabPage7.Controls.Add(this.belowBidBackLabel);
			this.tabPage7.Controls.Add(this.belowBidForeNameLabel);
			this.tabPage7.Controls.Add(this.belowBidForeButton);
			this.tabPage7.Controls.Add(this.belowBidForeLabel);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(506, 157);
			this.tabPage7.TabIndex = 2;
			this.tabPage7.Text = "Below Bid";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// belowBidBackNameLabel
			// 
			this.belowBidBackNameLabel.AutoSize = true;
			this.belowBidBackNameLabel.Location = new System.Drawing.Point(266, 38);
			this.belowBidBackNameLabel.Name = "belowBidBackNameLabel";
			this.belowBidBackNameLabel.Size = new System.Drawing.Size(35, 13);
			this.belowBidBackNameLabel.TabIndex = 72;
			this.belowBidBackNameLabel.Text = "label1";
			// 
			// belowBidBackButton
			// 
			this.belowBidBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.belowBidBackButton.Location = new System.Drawing.Point(157, 38);
			this.belowBidBackButton.Margin = new System.Windows.Forms.Padding(2);
			this.belowBidBackButton.Name = "belowBidBackButton";
			this.belowBidBackButton.Size = new System.Drawing.Size(89, 13);
			this.belowBidBackButton.TabIndex = 71;
			this.belowBidBackButton.UseVisualStyleBackColor = true;
			this.belowBidBackButton.Click += new System.EventHandler(this.belowBidBackButton_Click);
			// 
			// belowBidBackLabel
			// 
			this.belowBidBackLabel.AutoSize = true;
			this.belowBidBackLabel.Location = new System.Drawing.Point(13, 38);
			this.belowBidBackLabel.Name = "belowBidBackLabel";
			this.belowBidBackLabel.Size = new System.Drawing.Size(115, 13);
			this.belowBidBackLabel.TabIndex = 70;
			this.belowBidBackLabel.Text = "Below Bid Background";
			// 
			// belowBidForeNameLabel
			// 
			this.belowBidForeNameLabel.AutoSize = true;
			this.belowBidForeNameLabel.Location = new System.Drawing.Point(266, 13);
			this.belowBidForeNameLabel.Name = "belowBidForeNameLabel";
			this.belowBidForeNameLabel.Size = new System.Drawing.Size(35, 13);
			this.belowBidForeNameLabel.TabIndex = 69;
			this.belowBidForeNameLabel.Text = "label1";
			// 
			// belowBidForeButton
			// 
			this.belowBidForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.belowBidForeButton.Location = new System.Drawing.Point(157, 13);
			this.belowBidForeButton.Margin = new System.Windows.Forms.Padding(2);
			this.belowBidForeButton.Name = "belowBidForeButton";
			this.belowBidForeButton.Size = new System.Drawing.Size(89, 13);
			this.belowBidForeButton.TabIndex = 68;
			this.belowBidForeButton.UseVisualStyleBackColor = true;
			this.belowBidForeButton.Click += new System.EventHandler(this.belowBidForeButton_Click);
			// 
			// belowBidForeLabel
			// 
			this.belowBidForeLabel.AutoSize = true;
			this.belowBidForeLabel.Location = new System.Drawing.Point(12, 13);
			this.belowBidForeLabel.Name = "belowBidForeLabel";
			this.belowBidForeLabel.Size = new System.Drawing.Size(111, 13);
			this.belowBidForeLabel.TabIndex = 67;
			this.belowBidForeLabel.Text = "Below Bid Foreground";
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.betweenBackNameLabel);
			this.tabPage8.Controls.Add(this.betweenBackButton);
			this.tabPage8.Controls.Add(this.betweenBackLabel);
			this.tabPage8.Controls.Add(this.betweenForeNameLabel);
			this.tabPage8.Controls.Add(this.betweenForeButton);
			this.tabPage8.Controls.Add(this.betweenForeLabel);
			this.tabPage8.Location = new System.Drawing.Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(506, 157);
			this.tabPage8.TabIndex = 3;
			this.tabPage8.Text = "Between";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// betweenBackNameLabel
			// 
			this.betweenBackNameLabel.AutoSize = true;
			this.betweenBackNameLabel.Location = new System.Drawing.Point(289, 39);
			this.betweenBackNameLabel.Name = "betweenBackNameLabel";
			this.betweenBackNameLabel.Size = new System.Drawing.Size(35, 13);
			this.betweenBackNameLabel.TabIndex = 72;
			this.betweenBackNameLabel.Text = "label1";
			// 
			// betweenBackButton
			// 
			this.betweenBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.betweenBackButton.Location = new System.Drawing.Point(180, 39);
			this.betweenBackButton.Margin = new System.Windows.Forms.Padding(2);
			this.betweenBackButton.Name = "betweenBackButton";
			this.betweenBackButton.Size = new System.Drawing.Size(89, 13);
			this.betweenBackButton.TabIndex = 71;
			this.betweenBackButton.UseVisualStyleBackColor = true;
			this.betweenBackButton.Click += new System.EventHandler(this.betweenBackButton_Click);
			// 
			// betweenBackLabel
			// 
			this.betweenBackLabel.AutoSize = true;
			this.betweenBackLabel.Location = new System.Drawing.Point(13, 39);
			this.betweenBackLabel.Name = "betweenBackLabel";
			this.betweenBackLabel.Size = new System.Drawing.Size(151, 13);
			this.betweenBackLabel.TabIndex = 70;
			this.betweenBackLabel.Text = "Between Bid/Ask Background";
			// 
			// betweenForeNameLabel
			// 
			this.betweenForeNameLabel.AutoSize = true;
			this.betweenForeNameLabel.Location = new System.Drawing.Point(289, 14);
			this.betweenForeNameLabel.Name = "betweenForeNameLabel";
			this.betweenForeNameLabel.Size = new System.Drawing.Size(35, 13);
			this.betweenForeNameLabel.TabIndex = 69;
			this.betweenForeNameLabel.Text = "label1";
			// 
			// betweenForeButton
			// 
			this.betweenForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.betweenForeButton.Location = new System.Drawing.Point(180, 14);
			this.betweenForeButton.Margin = new System.Windows.Forms.Padding(2);
			this.betweenForeButton.Name = "betweenForeButton";
			this.betweenForeButton.Size = new System.Drawing.Size(89, 13);
			this.betweenForeButton.TabIndex = 68;
			this.betweenForeButton.UseVisualStyleBackColor = true;
			this.betweenForeButton.Click += new System.EventHandler(this.betweenForeButton_Click);
			// 
			// betweenForeLabel
			// 
			this.betweenForeLabel.AutoSize = true;
			this.betweenForeLabel.Location = new System.Drawing.Point(12, 14);
			this.betweenForeLabel.Name = "betweenForeLabel";
			this.betweenForeLabel.Size = new System.Drawing.Size(147, 13);
			this.betweenForeLabel.TabIndex = 67;
			this.betweenForeLabel.Text = "Between Bid/Ask Foreground";
			// 
			// tabPage9
			// 
			this.tabPage9.Controls.Add(this.sweepAskBackNameLabel);
			this.tabPage9.Controls.Add(this.sweepAskBackButton);
			this.tabPage9.Controls.Add(this.sweepAskBackLabel);
			this.tabPage9.Controls.Add(this.sweepAskForeNameLabel);
			this.tabPage9.Controls.Add(this.sweepAskForeButton);
			this.tabPage9.Controls.Add(this.sweepAskForeLabel);
			this.tabPage9.Controls.Add(this.sweepBidBackNameLabel);
			this.tabPage9.Controls.Add(this.sweepBidBackButton);
			this.tabPage9.Controls.Add(this.sweepBidBackLabel);
			this.tabPage9.Controls.Add(this.sweepBidForeNameLabel);
			this.tabPage9.Controls.Add(this.sweepBidForeButton);
			this.tabPage9.Controls.Add(this.sweepBidForeLabel);
			this.tabPage9.Location = new System.Drawing.Point(4, 22);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Size = new System.Drawing.Size(506, 157);
			this.tabPage9.TabIndex = 4;
			this.tabPage9.Text = "Sweep";
			this.tabPage9.UseVisualStyleBackColor = true;
			// 
			// sweepAskBackNameLabel
			// 
			this.sweepAskBackNameLabel.AutoSize = true;
			this.sweepAskBackNameLabel.Location = new System.Drawing.Point(265, 93);
			this.sweepAskBackNameLabel.Name = "sweepAskBackNameLabel";
			this.sweepAskBackNameLabel.Size = new System.Drawing.Size(35, 13);
			this.sweepAskBackNameLabel.TabIndex = 84;
			this.sweepAskBackNameLabel.Text = "label1";
			// 
			// sweepAskBackButton
			// 
			this.sweepAskBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.sweepAskBackButton.Location = new System.Drawing.Point(156, 93);
			this.sweepAskBackButton.Margin = new System.Windows.Forms.Padding(2);
			this.sweepAskBackButton.Name = "sweepAskBackButton";
			this.sweepAskBackButton.Size = new System.Drawing.Size(89, 13);
			this.sweepAskBackButton.TabIndex = 83;
			this.sweepAskBackButton.UseVisualStyleBackColor = true;
			this.sweepAskBackButton.Click += new System.EventHandler(this.sweepAskBackButton_Click);
			// 
			// sweepAskBackLabel
			// 
			this.sweepAskBackLabel.AutoSize = true;
			this.sweepAskBackLabel.Location = new System.Drawing.Point(11, 93);
			this.sweepAskBackLabel.Name = "sweepAskBackLabel";
			this.sweepAskBackLabel.Size = new System.Drawing.Size(122, 13);
			this.sweepAskBackLabel.TabIndex = 82;
			this.sweepAskBackLabel.Text = "Sweep Ask Background";
			// 
			// sweepAskForeNameLabel
			// 
			this.sweepAskForeNameLabel.AutoSize = true;
			this.sweepAskForeNameLabel.Location = new System.Drawing.Point(265, 67);
			this.sweepAskForeNameLabel.Name = "sweepAskForeNameLabel";
			this.sweepAskForeNameLabel.Size = new System.Drawing.Size(35, 13);
			this.sweepAskForeNameLabel.TabIndex = 81;
			this.sweepAskForeNameLabel.Text = "label1";
			// 
			// sweepAskForeButton
			// 
			this.sweepAskForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.sweepAskForeButton.Location = new System.Drawing.Point(156, 67);
			this.sweepAskForeButton.Margin = new System.Windows.Forms.Padding(2);
			this.sweepAskForeButton.Name = "sweepAskForeButton";
			this.sweepAskForeButton.Size = new System.Drawing.Size(89, 13);
			this.sweepAskForeButton.TabIndex = 80;
			this.sweepAskForeButton.UseVisualStyleBackColor = true;
			this.sweepAskForeButton.Click += new System.EventHandler(this.sweepAskForeButton_Click);
			// 
			// sweepAskForeLabel
			// 
			this.sweepAskForeLabel.AutoSize = true;
			this.sweepAskForeLabel.Location = new System.Drawing.Point(11, 67);
			this.sweepAskForeLabel.Name = "sweepAskForeLabel";
			this.sweepAskForeLabel.Size = new System.Drawing.Size(118, 13);
			this.sweepAskForeLabel.TabIndex = 79;
			this.sweepAskForeLabel.Text = "Sweep Ask Foreground";
			// 
			// sweepBidBackNameLabel
			// 
			this.sweepBidBackNameLabel.AutoSize = true;
			this.sweepBidBackNameLabel.Location = new System.Drawing.Point(265, 41);
			this.sweepBidBackNameLabel.Name = "sweepBidBackNameLabel";
			this.sweepBidBackNameLabel.Size = new System.Drawing.Size(35, 13);
			this.sweepBidBackNameLabel.TabIndex = 78;
			this.sweepBidBackNameLabel.Text = "label1";
			// 
			// sweepBidBackButton
			// 
			this.sweepBidBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.sweepBidBackButton.Location = new System.Drawing.Point(156, 41);
			this.sweepBidBackButton.Margin = new System.Windows.Forms.Padding(2);
			this.sweepBidBackButton.Name = "sweepBidBackButton";
			this.sweepBidBackButton.Size = new System.Drawing.Size(89, 13);
			this.sweepBidBackButton.TabIndex = 77;
			this.sweepBidBackButton.UseVisualStyleBackColor = true;
			this.sweepBidBackButton.Click += new System.EventHandler(this.sweepBidBackButton_Click);
			// 
			// sweepBidBackLabel
			// 
			this.sweepBidBackLabel.AutoSize = true;
			this.sweepBidBackLabel.Location = new System.Drawing.Point(12, 41);
			this.sweepBidBackLabel.Name = "sweepBidBackLabel";
			this.sweepBidBackLabel.Size = new System.Drawing.Size(119, 13);
			this.sweepBidBackLabel.TabIndex = 76;
			this.sweepBidBackLabel.Text = "Sweep Bid Background";
			// 
			// sweepBidForeNameLabel
			// 
			this.sweepBidForeNameLabel.AutoSize = true;
			this.sweepBidForeNameLabel.Location = new System.Drawing.Point(265, 16);
			this.sweepBidForeNameLabel.Name = "sweepBidForeNameLabel";
			this.sweepBidForeNameLabel.Size = new System.Drawing.Size(35, 13);
			this.sweepBidForeNameLabel.TabIndex = 75;
			this.sweepBidForeNameLabel.Text = "label1";
			// 
			// sweepBidForeButton
			// 
			this.sweepBidForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.sweepBidForeButton.Location = new System.Drawing.Point(156, 16);
			this.sweepBidForeButton.Margin = new System.Windows.Forms.Padding(2);
			this.sweepBidForeButton.Name = "sweepBidForeButton";
			this.sweepBidForeButton.Size = new System.Drawing.Size(89, 13);
			this.sweepBidForeButton.TabIndex = 74;
			this.sweepBidForeButton.UseVisualStyleBackColor = true;
			this.sweepBidForeButton.Click += new System.EventHandler(this.sweepBidForeButton_Click);
			// 
			// sweepBidForeLabel
			// 
			this.sweepBidForeLabel.AutoSize = true;
			this.sweepBidForeLabel.Location = new System.Drawing.Point(11, 16);
			this.sweepBidForeLabel.Name = "sweepBidForeLabel";
			this.sweepBidForeLabel.Size = new System.Drawing.Size(115, 13);
			this.sweepBidForeLabel.TabIndex = 73;
			this.sweepBidForeLabel.Text = "Sweep Bid Foredround";
			// 
			// tabPage10
			// 
			this.tabPage10.Controls.Add(this.blockAskBackNameLabel);
			this.tabPage10.Controls.Add(this.blockAskBackButton);
			this.tabPage10.Controls.Add(this.blockAskBackLabel);
			this.tabPage10.Controls.Add(this.blockAskForeNameLabel);
			this.tabPage10.Controls.Add(this.blockAskForeButton);
			this.tabPage10.Controls.Add(this.blockAskForeLabel);
			this.tabPage10.Controls.Add(this.blockBidBackNameLabel);
			this.tabPage10.Controls.Add(this.blockBidBackButton);
			this.tabPage10.Controls.Add(this.blockBidBackLabel);
			this.tabPage10.Controls.Add(this.blockBidForeNameLabel);
			this.tabPage10.Controls.Add(this.blockBidForeButton);
			this.tabPage10.Controls.Add(this.blockBidForeLabel);
			this.tabPage10.Location = new System.Drawing.Point(4, 22);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Size = new System.Drawing.Size(506, 157);
			this.tabPage10.TabIndex = 5;
			this.tabPage10.Text = "Block";
			this.tabPage10.UseVisualStyleBackColor = true;
			// 
			// blockAskBackNameLabel
			// 
			this.blockAskBackNameLabel.AutoSize = true;
			this.blockAskBackNameLabel.Location = new System.Drawing.Point(261, 90);
			this.blockAskBackNameLabel.Name = "blockAskBackNameLabel";
			this.blockAskBackNameLabel.Size = new System.Drawing.Size(35, 13);
			this.blockAskBackNameLabel.TabIndex = 96;
			this.blockAskBackNameLabel.Text = "label1";
			// 
			// blockAskBackButton
			// 
			this.blockAskBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.blockAskBackButton.Location = new System.Drawing.Point(152, 90);
			this.blockAskBackButton.Margin = new System.Windows.Forms.Padding(2);
			this.blockAskBackButton.Name = "blockAskBackButton";
			this.blockAskBackButton.Size = new System.Drawing.Size(89, 13);
			this.blockAskBackButton.TabIndex = 95;
			this.blockAskBackButton.UseVisualStyleBackColor = true;
			this.blockAskBackButton.Click += new System.EventHandler(this.blockAskBackButton_Click);
			// 
			// blockAskBackLabel
			// 
			this.blockAskBackLabel.AutoSize = true;
			this.blockAskBackLabel.Location = new System.Drawing.Point(7, 90);
			this.blockAskBackLabel.Name = "blockAskBackLabel";
			this.blockAskBackLabel.Size = new System.Drawing.Size(110, 13);
			this.blockAskBackLabel.TabIndex = 94;
			this.blockAskBackLabel.Text = "Block Ask Back Color";
			// 
			// blockAskForeNameLabel
			// 
			this.blockAskForeNameLabel.AutoSize = true;
			this.blockAskForeNameLabel.Location = new System.Drawing.Point(261, 64);
			this.blockAskForeNameLabel.Name = "blockAskForeNameLabel";
			this.blockAskForeNameLabel.Size = new System.Drawing.Size(35, 13);
			this.blockAskForeNameLabel.TabIndex = 93;
			this.blockAskForeNameLabel.Text = "label1";
			// 
			// blockAskForeButton
			// 
			this.blockAskForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.blockAskForeButton.Location = new System.Drawing.Point(152, 64);
			this.blockAskForeButton.Margin = new System.Windows.Forms.Padding(2);
			this.blockAskForeButton.Name = "blockAskForeButton";
			this.blockAskForeButton.Size = new System.Drawing.Size(89, 13);
			this.blockAskForeButton.TabIndex = 92;
			this.blockAskForeButton.UseVisualStyleBackColor = true;
			this.blockAskForeButton.Click += new System.EventHandler(this.blockAskForeButton_Click);
			// 
			// blockAskForeLabel
			// 
			this.blockAskForeLabel.AutoSize = true;
			this.blockAskForeLabel.Location = new System.Drawing.Point(7, 64);
			this.blockAskForeLabel.Name = "blockAskForeLabel";
			this.blockAskForeLabel.Size = new System.Drawing.Size(106, 13);
			this.blockAskForeLabel.TabIndex = 91;
			this.blockAskForeLabel.Text = "Block Ask Fore Color";
			// 
			// blockBidBackNameLabel
			// 
			this.blockBidBackNameLabel.AutoSize = true;
			this.blockBidBackNameLabel.Location = new System.Drawing.Point(261, 38);
			this.blockBidBackNameLabel.Name = "blockBidBackNameLabel";
			this.blockBidBackNameLabel.Size = new System.Drawing.Size(35, 13);
			this.blockBidBackNameLabel.TabIndex = 90;
			this.blockBidBackNameLabel.Text = "label1";
			// 
			// blockBidBackButton
			// 
			this.blockBidBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.blockBidBackButton.Location = new System.Drawing.Point(152, 38);
			this.blockBidBackButton.Margin = new System.Windows.Forms.Padding(2);
			this.blockBidBackButton.Name = "blockBidBackButton";
			this.blockBidBackButton.Size = new System.Drawing.Size(89, 13);
			this.blockBidBackButton.TabIndex = 89;
			this.blockBidBackButton.UseVisualStyleBackColor = true;
			this.blockBidBackButton.Click += new System.EventHandler(this.blockBidBackButton_Click);
			// 
			// blockBidBackLabel
			// 
			this.blockBidBackLabel.AutoSize = true;
			this.blockBidBackLabel.Location = new System.Drawing.Point(8, 38);
			this.blockBidBackLabel.Name = "blockBidBackLabel";
			this.blockBidBackLabel.Size = new System.Drawing.Size(107, 13);
			this.blockBidBackLabel.TabIndex = 88;
			this.blockBidBackLabel.Text = "Block Bid Back Color";
			// 
			// blockBidForeNameLabel
			// 
			this.blockBidForeNameLabel.AutoSize = true;
			this.blockBidForeNameLabel.Location = new System.Drawing.Point(261, 13);
			this.blockBidForeNameLabel.Name = "blockBidForeNameLabel";
			this.blockBidForeNameLabel.Size = new System.Drawing.Size(35, 13);
			this.blockBidForeNameLabel.TabIndex = 87;
			this.blockBidForeNameLabel.Text = "label1";
			// 
			// blockBidForeButton
			// 
			this.blockBidForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.blockBidForeButton.Location = new System.Drawing.Point(152, 13);
			this.blockBidForeButton.Margin = new System.Windows.Forms.Padding(2);
			this.blockBidForeButton.Name = "blockBidForeButton";
			this.blockBidForeButton.Size = new System.Drawing.Size(89, 13);
			this.blockBidForeButton.TabIndex = 86;
			this.blockBidForeButton.UseVisualStyleBackColor = true;
			this.blockBidForeButton.Click += new System.EventHandler(this.blockBidForeButton_Click);
			// 
			// blockBidForeLabel
			// 
			this.blockBidForeLabel.AutoSize = true;
			this.blockBidForeLabel.Location = new System.Drawing.Point(7, 13);
			this.blockBidForeLabel.Name = "blockBidForeLabel";
			this.blockBidForeLabel.Size = new System.Drawing.Size(103, 13);
			this.blockBidForeLabel.TabIndex = 85;
			this.blockBidForeLabel.Text = "Block Bid Fore Color";
			// 
			// tabPage12
			// 
			this.tabPage12.Controls.Add(this.panel10);
			this.tabPage12.Location = new System.Drawing.Point(4, 22);
			this.tabPage12.Name = "tabPage12";
			this.tabPage12.Size = new System.Drawing.Size(506, 157);
			this.tabPage12.TabIndex = 6;
			this.tabPage12.Text = "Meters";
			this.tabPage12.UseVisualStyleBackColor = true;
			// 
			// panel10
			// 
			this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel10.Controls.Add(this.strengthMeterTextColorNameLabel);
			this.panel10.Controls.Add(this.strengthMeterTextColorButton);
			this.panel10.Controls.Add(this.strengthMeterTextColorLabel);
			this.panel10.Controls.Add(this.tradesAtAskColorNameLabel);
			this.panel10.Controls.Add(this.tradesAtAskColorButton);
			this.panel10.Controls.Add(this.tradesAtAskBackColorLabel);
			this.panel10.Controls.Add(this.tradesAtBidBackColorNameLabel);
			this.panel10.Controls.Add(this.tradesAtBidBackColorButton);
			this.panel10.Controls.Add(this.tradesAtBidBackColorLabel);
			this.panel10.Location = new System.Drawing.Point(4, 3);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(499, 150);
			this.panel10.TabIndex = 0;
			// 
			// strengthMeterTextColorNameLabel
			// 
			this.strengthMeterTextColorNameLabel.AutoSize = true;
			this.strengthMeterTextColorNameLabel.Location = new System.Drawing.Point(289, 83);
			this.strengthMeterTextColorNameLabel.Name = "strengthMeterTextColorNameLabel";
			this.strengthMeterTextColorNameLabel.Size = new System.Drawing.Size(35, 13);
			this.strengthMeterTextColorNameLabel.TabIndex = 82;
			this.strengthMeterTextColorNameLabel.Text = "label1";
			// 
			// strengthMeterTextColorButton
			// 
			this.strengthMeterTextColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.strengthMeterTextColorButton.Location = new System.Drawing.Point(170, 86);
			this.strengthMeterTextColorButton.Margin = new System.Windows.Forms.Padding(2);
			this.strengthMeterTextColorButton.Name = "strengthMeterTextColorButton";
			this.strengthMeterTextColorButton.Size = new System.Drawing.Size(89, 10);
			this.strengthMeterTextColorButton.TabIndex = 81;
			this.strengthMeterTextColorButton.UseVisualStyleBackColor = true;
			this.strengthMeterTextColorButton.Click += new System.EventHandler(this.strengthMeterTextColorButton_Click);
			// 
			// strengthMeterTextColorLabel
			// 
			this.strengthMeterTextColorLabel.AutoSize = true;
			this.strengthMeterTextColorLabel.Location = new System.Drawing.Point(3, 85);
			this.strengthMeterTextColorLabel.Name = "strengthMeterTextColorLabel";
			this.strengthMeterTextColorLabel.Size = new System.Drawing.Size(55, 13);
			this.strengthMeterTextColorLabel.TabIndex = 80;
			this.strengthMeterTextColorLabel.Text = "Text Color";
			// 
			// tradesAtAskColorNameLabel
			// 
			this.tradesAtAskColorNameLabel.AutoSize = true;
			this.tradesAtAskColorNameLabel.Location = new System.Drawing.Point(289, 54);
			this.tradesAtAskColorNameLabel.Name = "tradesAtAskColorNameLabel";
			this.tradesAtAskColorNameLabel.Size = new System.Drawing.Size(35, 13);
			this.tradesAtAskColorNameLabel.TabIndex = 79;
			this.tradesAtAskColorNameLabel.Text = "label1";
			// 
			// tradesAtAskColorButton
			// 
			this.tradesAtAskColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.tradesAtAskColorButton.Location = new System.Drawing.Point(170, 54);
			this.tradesAtAskColorButton.Margin = new System.Windows.Forms.Padding(2);
			this.tradesAtAskColorButton.Name = "tradesAtAskColorButton";
			this.tradesAtAskColorButton.Size = new System.Drawing.Size(89, 10);
			this.tradesAtAskColorButton.TabIndex = 78;
			this.tradesAtAskColorButton.UseVisualStyleBackColor = true;
			this.tradesAtAskColorButton.Click += new System.EventHandler(this.tradesAtAskColorButton_Click);
			// 
			// tradesAtAskBackColorLabel
			// 
			this.tradesAtAskBackColorLabel.AutoSize = true;
			this.tradesAtAskBackColorLabel.Location = new System.Drawing.Point(3, 51);
			this.tradesAtAskBackColorLabel.Name = "tradesAtAskBackColorLabel";
			this.tradesAtAskBackColorLabel.Size = new System.Drawing.Size(129, 13);
			this.tradesAtAskBackColorLabel.TabIndex = 77;
			this.tradesAtAskBackColorLabel.Text = "Trades At Ask Back Color";
			// 
			// tradesAtBidBackColorNameLabel
			// 
			this.tradesAtBidBackColorNameLabel.AutoSize = true;
			this.tradesAtBidBackColorNameLabel.Location = new System.Drawing.Point(289, 18);
			this.tradesAtBidBackColorNameLabel.Name = "tradesAtBidBackColorNameLabel";
			this.tradesAtBidBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
			this.tradesAtBidBackColorNameLabel.TabIndex = 76;
			this.tradesAtBidBackColorNameLabel.Text = "label1";
			// 
			// tradesAtBidBackColorButton
			// 
			this.tradesAtBidBackColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.tradesAtBidBackColorButton.Location = new System.Drawing.Point(170, 18);
			this.tradesAtBidBackColorButton.Margin = new System.Windows.Forms.Padding(2);
			this.tradesAtBidBackColorButton.Name = "tradesAtBidBackColorButton";
			this.tradesAtBidBackColorButton.Size = new System.Drawing.Size(89, 10);
			this.tradesAtBidBackColorButton.TabIndex = 75;
			this.tradesAtBidBackColorButton.UseVisualStyleBackColor = true;
			this.tradesAtBidBackColorButton.Click += new System.EventHandler(this.tradesAtBidBackColorButton_Click);
			// 
			// tradesAtBidBackColorLabel
			// 
			this.tradesAtBidBackColorLabel.AutoSize = true;
			this.tradesAtBidBackColorLabel.Location = new System.Drawing.Point(3, 15);
			this.tradesAtBidBackColorLabel.Name = "tradesAtBidBackColorLabel";
			this.tradesAtBidBackColorLabel.Size = new System.Drawing.Size(126, 13);
			this.tradesAtBidBackColorLabel.TabIndex = 74;
			this.tradesAtBidBackColorLabel.Text = "Trades At Bid Back Color";
			// 
			// panel8
			// 
			this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel8.Controls.Add(this.strengthMeterFontNameLabel);
			this.panel8.Controls.Add(this.strengthMeterFontButton);
			this.panel8.Controls.Add(this.strengthMeterFontLabel);
			this.panel8.Controls.Add(this.fontDescriptionLabel);
			this.panel8.Controls.Add(this.fontButton);
			this.panel8.Controls.Add(this.FontLabel);
			this.panel8.Location = new System.Drawing.Point(5, 5);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(522, 34);
			this.panel8.TabIndex = 0;
			// 
			// strengthMeterFontNameLabel
			// 
			this.strengthMeterFontNameLabel.AutoSize = true;
			this.strengthMeterFontNameLabel.Location = new System.Drawing.Point(379, 10);
			this.strengthMeterFontNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.strengthMeterFontNameLabel.Name = "strengthMeterFontNameLabel";
			this.strengthMeterFontNameLabel.Size = new System.Drawing.Size(84, 13);
			this.strengthMeterFontNameLabel.TabIndex = 76;
			this.strengthMeterFontNameLabel.Text = "Font Description";
			// 
			// strengthMeterFontButton
			// 
			this.strengthMeterFontButton.Location = new System.Drawing.Point(329, 5);
			this.strengthMeterFontButton.Margin = new System.Windows.Forms.Padding(2);
			this.strengthMeterFontButton.Name = "strengthMeterFontButton";
			this.strengthMeterFontButton.Size = new System.Drawing.Size(46, 20);
			this.strengthMeterFontButton.TabIndex = 75;
			this.strengthMeterFontButton.Text = "Font";
			this.strengthMeterFontButton.UseVisualStyleBackColor = true;
			this.strengthMeterFontButton.Click += new System.EventHandler(this.strengthMeterFontButton_Click);
			// 
			// strengthMeterFontLabel
			// 
			this.strengthMeterFontLabel.AutoSize = true;
			this.strengthMeterFontLabel.Location = new System.Drawing.Point(253, 10);
			this.strengthMeterFontLabel.Name = "strengthMeterFontLabel";
			this.strengthMeterFontLabel.Size = new System.Drawing.Size(61, 13);
			this.strengthMeterFontLabel.TabIndex = 74;
			this.strengthMeterFontLabel.Text = "Power Font";
			// 
			// fontDescriptionLabel
			// 
			this.fontDescriptionLabel.AutoSize = true;
			this.fontDescriptionLabel.Location = new System.Drawing.Point(118, 9);
			this.fontDescriptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.fontDescriptionLabel.Name = "fontDescriptionLabel";
			this.fontDescriptionLabel.Size = new System.Drawing.Size(84, 13);
			this.fontDescriptionLabel.TabIndex = 18;
			this.fontDescriptionLabel.Text = "Font Description";
			// 
			// fontButton
			// 
			this.fontButton.Location = new System.Drawing.Point(66, 5);
			this.fontButton.Margin = new System.Windows.Forms.Padding(2);
			this.fontButton.Name = "fontButton";
			this.fontButton.Size = new System.Drawing.Size(46, 20);
			this.fontButton.TabIndex = 17;
			this.fontButton.Text = "Font";
			this.fontButton.UseVisualStyleBackColor = true;
			this.fontButton.Click += new System.EventHandler(this.fontButton_Click);
			// 
			// FontLabel
			// 
			this.FontLabel.AutoSize = true;
			this.FontLabel.Location = new System.Drawing.Point(7, 9);
			this.FontLabel.Name = "FontLabel";
			this.FontLabel.Size = new System.Drawing.Size(54, 13);
			this.FontLabel.TabIndex = 0;
			this.FontLabel.Text = "View Font";
			// 
			// tabPage11
			// 
			this.tabPage11.Controls.Add(this.panel9);
			this.tabPage11.Location = new System.Drawing.Point(4, 22);
			this.tabPage11.Name = "tabPage11";
			this.tabPage11.Size = new System.Drawing.Size(530, 231);
			this.tabPage11.TabIndex = 4;
			this.tabPage11.Text = "Power Meter";
			this.tabPage11.UseVisualStyleBackColor = true;
			// 
			// panel9
			// 
			this.panel9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel9.Controls.Add(this.panel12);
			this.panel9.Controls.Add(this.panel11);
			this.panel9.Location = new System.Drawing.Point(3, 3);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(527, 225);
			this.panel9.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.shortTermStrengthMeterSecond);
			this.groupBox1.Controls.Add(this.shortTermStrengthMeterFilterTrade);
			this.groupBox1.Controls.Add(this.shortTermStrengthMeterCheckBox);
			this.groupBox1.Controls.Add(this.shortTermStrengthMeterAllTrade);
			this.groupBox1.Location = new System.Drawing.Point(130, 27);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(186, 113);
			this.groupBox1.TabIndex = 35;
			this.groupBox1.TabStop = false;
			// 
			// shortTermStrengthMeterFilterTrade
			// 
			this.shortTermStrengthMeterFilterTrade.AutoSize = true;
			this.shortTermStrengthMeterFilterTrade.Location = new System.Drawing.Point(6, 87);
			this.shortTermStrengthMeterFilterTrade.Name = "shortTermStrengthMeterFilterTrade";
			this.shortTermStrengthMeterFilterTrade.Size = new System.Drawing.Size(95, 17);
			this.shortTermStrengthMeterFilterTrade.TabIndex = 1;
			this.shortTermStrengthMeterFilterTrade.Text = "Filtered Trades";
			this.shortTermStrengthMeterFilterTrade.UseVisualStyleBackColor = true;
			// 
			// shortTermStrengthMeterAllTrade
			// 
			this.shortTermStrengthMeterAllTrade.AutoSize = true;
			this.shortTermStrengthMeterAllTrade.Location = new System.Drawing.Point(6, 55);
			this.shortTermStrengthMeterAllTrade.Name = "shortTermStrengthMeterAllTrade";
			this.shortTermStrengthMeterAllTrade.Size = new System.Drawing.Size(72, 17);
			this.shortTermStrengthMeterAllTrade.TabIndex = 0;
			this.shortTermStrengthMeterAllTrade.Text = "All Trades";
			this.shortTermStrengthMeterAllTrade.UseVisualStyleBackColor = true;
			this.shortTermStrengthMeterAllTrade.CheckedChanged += new System.EventHandler(this.shortTermStrengthMeterAllTrade_CheckedChanged);
			// 
			// panel12
			// 
			this.panel12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel12.Controls.Add(this.resetNewSessionCheckBox);
			this.panel12.Location = new System.Drawing.Point(3, 3);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(520, 65);
			this.panel12.TabIndex = 34;
			// 
			// resetNewSessionCheckBox
			// 
			this.resetNewSessionCheckBox.AutoSize = true;
			this.resetNewSessionCheckBox.Location = new System.Drawing.Point(3, 11);
			this.resetNewSessionCheckBox.Name = "resetNewSessionCheckBox";
			this.resetNewSessionCheckBox.Size = new System.Drawing.Size(136, 17);
			this.resetNewSessionCheckBox.TabIndex = 0;
			this.resetNewSessionCheckBox.Text = "Reset On New Session";
			this.resetNewSessionCheckBox.UseVisualStyleBackColor = true;
			this.resetNewSessionCheckBox.CheckedChanged += new System.EventHandler(this.resetNewSessionCheckBox_CheckedChanged);
			// 
			// panel11
			// 
			this.panel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel11.Controls.Add(this.groupBox2);
			this.panel11.Controls.Add(this.groupBox1);
			this.panel11.Controls.Add(this.tradesStrengthMeterCheckBox);
			this.panel11.Controls.Add(this.meterTypesLabel);
			this.panel11.Location = new System.Drawing.Point(3, 75);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(520, 145);
			this.panel11.TabIndex = 33;
			// 
			// shortTermStrengthMeterCheckBox
			// 
			this.shortTermStrengthMeterCheckBox.AutoSize = true;
			this.shortTermStrengthMeterCheckBox.Location = new System.Drawing.Point(6, 9);
			this.shortTermStrengthMeterCheckBox.Name = "shortTermStrengthMeterCheckBox";
			this.shortTermStrengthMeterCheckBox.Size = new System.Drawing.Size(166, 17);
			this.shortTermStrengthMeterCheckBox.TabIndex = 30;
			this.shortTermStrengthMeterCheckBox.Text = "Short Term Turn Power Meter";
			this.shortTermStrengthMeterCheckBox.UseVisualStyleBackColor = true;
			this.shortTermStrengthMeterCheckBox.CheckedChanged += new System.EventHandler(this.shortTermStrengthMeterCheckBox_CheckedChanged);
			// 
			// tradesStrengthMeterCheckBox
			// 
			this.tradesStrengthMeterCheckBox.AutoSize = true;
			this.tradesStrengthMeterCheckBox.Location = new System.Drawing.Point(8, 35);
			this.tradesStrengthMeterCheckBox.Name = "tradesStrengthMeterCheckBox";
			this.tradesStrengthMeterCheckBox.Size = new System.Drawing.Size(122, 17);
			this.tradesStrengthMeterCheckBox.TabIndex = 28;
			this.tradesStrengthMeterCheckBox.Text = "Trades Power Meter";
			this.tradesStrengthMeterCheckBox.UseVisualStyleBackColor = true;
			this.tradesStrengthMeterCheckBox.CheckedChanged += new System.EventHandler(this.tradesStrengthMeterCheckBox_CheckedChanged);
			// 
			// meterTypesLabel
			// 
			this.meterTypesLabel.AutoSize = true;
			this.meterTypesLabel.Location = new System.Drawing.Point(6, 9);
			this.meterTypesLabel.Name = "meterTypesLabel";
			this.meterTypesLabel.Size = new System.Drawing.Size(66, 13);
			this.meterTypesLabel.TabIndex = 25;
			this.meterTypesLabel.Text = "Meter Types";
			// 
			// fontDialog
			// 
			this.fontDialog.Color = System.Drawing.SystemColors.ControlText;
			// 
			// openFileDialog
			// 
			this.openFileDialog.AddExtension = false;
			this.openFileDialog.Filter = "WAV|*.wav";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(2, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 13);
			this.label1.TabIndex = 32;
			this.label1.Text = "Power Meter Seconds";
			// 
			// shortTermStrengthMeterSecond
			// 
			this.shortTermStrengthMeterSecond.Location = new System.Drawing.Point(118, 29);
			this.shortTermStrengthMeterSecond.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
			this.shortTermStrengthMeterSecond.Name = "shortTermStrengthMeterSecond";
			this.shortTermStrengthMeterSecond.Size = new System.Drawing.Size(62, 20);
			this.shortTermStrengthMeterSecond.TabIndex = 31;
			this.shortTermStrengthMeterSecond.ValueChanged += new System.EventHandler(this.shortTermStrengthMeterSecond_ValueChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.longTermStrengthMeterSecond);
			this.groupBox2.Controls.Add(this.longTermStrengthMeterFilterTrade);
			this.groupBox2.Controls.Add(this.longTermStrengthMeterCheckBox);
			this.groupBox2.Controls.Add(this.longTermStrengthMeterAllTrade);
			this.groupBox2.Location = new System.Drawing.Point(327, 28);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(186, 112);
			this.groupBox2.TabIndex = 36;
			this.groupBox2.TabStop = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(2, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 13);
			this.label2.TabIndex = 32;
			this.label2.Text = "Power Meter Seconds";
			// 
			// longTermStrengthMeterSecond
			// 
			this.longTermStrengthMeterSecond.Location = new System.Drawing.Point(118, 29);
			this.longTermStrengthMeterSecond.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
			this.longTermStrengthMeterSecond.Name = "longTermStrengthMeterSecond";
			this.longTermStrengthMeterSecond.Size = new System.Drawing.Size(62, 20);
			this.longTermStrengthMeterSecond.TabIndex = 31;
			this.longTermStrengthMeterSecond.ValueChanged += new System.EventHandler(this.longTermStrengthMeterSecond_ValueChanged);
			// 
			// longTermStrengthMeterFilterTrade
			// 
			this.longTermStrengthMeterFilterTrade.AutoSize = true;
			this.longTermStrengthMeterFilterTrade.Location = new System.Drawing.Point(6, 87);
			this.longTermStrengthMeterFilterTrade.Name = "longTermStrengthMeterFilterTrade";
			this.longTermStrengthMeterFilterTrade.Size = new System.Drawing.Size(95, 17);
			this.longTermStrengthMeterFilterTrade.TabIndex = 1;
			this.longTermStrengthMeterFilterTrade.Text = "Filtered Trades";
			this.longTermStrengthMeterFilterTrade.UseVisualStyleBackColor = true;
			// 
			// longTermStrengthMeterCheckBox
			// 
			this.longTermStrengthMeterCheckBox.AutoSize = true;
			this.longTermStrengthMeterCheckBox.Location = new System.Drawing.Point(6, 9);
			this.longTermStrengthMeterCheckBox.Name = "longTermStrengthMeterCheckBox";
			this.longTermStrengthMeterCheckBox.Size = new System.Drawing.Size(165, 17);
			this.longTermStrengthMeterCheckBox.TabIndex = 30;
			this.longTermStrengthMeterCheckBox.Text = "Long Term Turn Power Meter";
			this.longTermStrengthMeterCheckBox.UseVisualStyleBackColor = true;
			this.longTermStrengthMeterCheckBox.CheckedChanged += new System.EventHandler(this.longTermStrengthMeterCheckBox_CheckedChanged);
			// 
			// longTermStrengthMeterAllTrade
			// 
			this.longTermStrengthMeterAllTrade.AutoSize = true;
			this.longTermStrengthMeterAllTrade.Location = new System.Drawing.Point(6, 55);
			this.longTermStrengthMeterAllTrade.Name = "longTermStrengthMeterAllTrade";
			this.longTermStrengthMeterAllTrade.Size = new System.Drawing.Size(72, 17);
			this.longTermStrengthMeterAllTrade.TabIndex = 0;
			this.longTermStrengthMeterAllTrade.Text = "All Trades";
			this.longTermStrengthMeterAllTrade.UseVisualStyleBackColor = true;
			this.longTermStrengthMeterAllTrade.CheckedChanged += new System.EventHandler(this.longTermStrengthMeterAllTrade_CheckedChanged);
			// 
			// JTRTSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(533, 252);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "JTRTSettings";
			this.Text = "Reconstructed Tape Settings";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JTRTSettings_FormClosing);
			this.Load += new System.EventHandler(this.JTRTSettings_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.algorithmGroupBox.ResumeLayout(false);
			this.algorithmGroupBox.PerformLayout();
			this.printModeGroupBox.ResumeLayout(false);
			this.printModeGroupBox.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxPrintsNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.displayDurationNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fromNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.blockTradeNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numberOfRowsNumericUpDown)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.columnSpacingNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leastSignificantDigitsNumericUpDown)).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.blockSellAudioGroupBox.ResumeLayout(false);
			this.blockSellAudioGroupBox.PerformLayout();
			this.blockBuyAudioGroupBox.ResumeLayout(false);
			this.blockBuyAudioGroupBox.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabControl2.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.tabPage7.ResumeLayout(false);
			this.tabPage7.PerformLayout();
			this.tabPage8.ResumeLayout(false);
			this.tabPage8.PerformLayout();
			this.tabPage9.ResumeLayout(false);
			this.tabPage9.PerformLayout();
			this.tabPage10.ResumeLayout(false);
			this.tabPage10.PerformLayout();
			this.tabPage12.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel10.PerformLayout();
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.tabPage11.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel12.ResumeLayout(false);
			this.panel12.PerformLayout();
			this.panel11.ResumeLayout(false);
			this.panel11.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.shortTermStrengthMeterSecond)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.longTermStrengthMeterSecond)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
