/*
 * A settings window for the summary tape, laid out as tabs for general options, alerts and
 * font/colours. When it loads, the window places itself beside the main view and then copies the
 * stored values from the summary's Data object, and some live colours, into its controls. Each
 * control's handler writes its change back into that shared Data object, and sometimes into the
 * summary's live properties or the main view. Each handler then passes the whole Data object to
 * the persistence object straight away. The m_Initializing flag keeps handlers from writing back
 * while values are being loaded. Closing the window stores Data once more and clears the main
 * view's Settings property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace RalraVia.SummaryTapeV5
{
    /// <summary>
    /// The window edits the settings of one summary and one main view, both passed in at
    /// construction, and saves as it goes rather than through an OK button.
    /// </summary>
    public class JTSTSettings : Form
    {
        /// <summary>
        /// Holds two kinds of state that the handlers keep in step: the persisted settings object
        /// (Data) and live display properties such as the tick, alert and background colours,
        /// Reformat and DisplayList.
        /// </summary>
        private JTSummary m_jtsummary;
        /// <summary>
        /// Receives the whole m_jtsummary.Data object after each change and again when the form
        /// closes. Nothing here reads from it.
        /// </summary>
        private IJTCTPersistence m_jtPersistence;
        /// <summary>
        /// Provides the screen position, size and DisplayFont used for placement and the font
        /// label. Handlers set its TopMost, call its ChangeFont, and closing sets its Settings to
        /// null.
        /// </summary>
        private JTCTMainView m_jtMainView;
        /// <summary>
        /// True only while InitData copies stored values into controls. The guarded handlers check
        /// it, so loading a value does not write it straight back to Data and persistence.
        /// </summary>
        private bool m_Initializing;
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Panel panel2;
        private Label label4;
        private NumericUpDown depthMultiplierNumericUpDown;
        private Label label3;
        private NumericUpDown columnSpacingNumericUpDown;
        private Label label2;
        private NumericUpDown leastSignificantDigitsNumericUpDown;
        private Label label1;
        private NumericUpDown numberOfRowsNumericUpDown;
        private Panel panel1;
        private CheckBox resetDeltaCheckBox;
        private CheckBox showDepthCheckBox;
        private CheckBox alwaysOnTopCheckBox;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private GroupBox groupBox1;
        /// <summary>
        /// This button and cummulativeRadioButton share one CheckedChanged handler. The delta type
        /// is read from the cumulative button alone.
        /// </summary>
        private RadioButton nonCumulativeRadioButton;
        private RadioButton cummulativeRadioButton;
        private Panel panel4;
        private Panel panel3;
        private Label fontDescriptionLabel;
        private Button fontButton;
        private Label fontLabel;
        /// <summary>
        /// Despite its name, this is the TabControl nested in the Alerts page that holds the
        /// Divergence, Iceberg and Large Quantity pages. No value is ever read from it.
        /// </summary>
        private TabControl largeQtyMinimumNumericUpDown;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private Label backgroundNameLabel;
        private Button backgroundButton;
        private Label label14;
        private Label currentForegroundNameLabel;
        private Button currentForegroundButton;
        private Label label16;
        private Label downTickForegroumdNameLabel;
        private Button downTickForegroundButton;
        private Label label18;
        private Label upTickForegroumdNameLabel;
        private Button upTickForegroundButton;
        private Label label20;
        private Panel panel5;
        private CheckBox plotDivergenceCheckBox;
        private Label label5;
        private NumericUpDown divergenceMinimumNumericUpDown;
        private CheckBox divergenceCheckBox;
        private Panel panel6;
        private Label bearishDivergenceColorNameLabel;
        private Button bearishDivergenceColorButton;
        private Label bearishDivergenceColorLabel;
        private Label bullishDivergenceColorNameLabel;
        private Button bullishDivergenceColorButton;
        private Label bullishDivergenceColorLabel;
        private Panel panel7;
        private GroupBox bullishDivergenceAudioGroupBox;
        private Label bullishDivergenceAudioLabel;
        private Button bullishDivergenceAudioButton;
        private RadioButton bullishDivergenceAudioCustomRadioButton;
        private RadioButton bullishDivergenceAudioDefaultRadioButton;
        private RadioButton bullishDivergenceAudioNoneRadioButton;
        private GroupBox groupBox2;
        private Label bearishDivergenceAudioLabel;
        private Button bearishDivergenceAudioButton;
        private RadioButton bearishDivergenceAudioCustomRadioButton;
        private RadioButton bearishDivergenceAudioDefaultRadioButton;
        private RadioButton bearishDivergenceAudioNoneRadioButton;
        private Panel panel8;
        private GroupBox groupBox4;
        private Label askIcebergAudioLabel;
        private Button askIcebergAudioButton;
        private RadioButton askIcebergAudioCustomRadioButton;
        private RadioButton askIcebergAudioDefaultRadioButton;
        private RadioButton askIcebergAudioNoneRadioButton;
        private GroupBox groupBox3;
        private Label bidIcebergAudioLabel;
        private Button bidIcebergAudioButton;
        private RadioButton bidIcebergAudioCustomRadioButton;
        private RadioButton bidIcebergAudioDefaultRadioButton;
        private RadioButton bidIcebergAudioNoneRadioButton;
        private Panel panel9;
        private Label askIcebergColorNameLabel;
        private Button askIcebergColorButton;
        private Label label11;
        private Label bidIcebergColorNameLabel;
        private Button bidIcebergColorButton;
        private Label label21;
        private Panel panel10;
        private CheckBox plotIcebergCheckBox;
        private Label label9;
        private NumericUpDown icebergMinimumNumericUpDown;
        private CheckBox icebergCheckBox;
        private Panel panel11;
        private GroupBox groupBox5;
        private Label askLargeQtyAudioLabel;
        private Button askLargeQtyAudioButton;
        private RadioButton askLargeQtyAudioCustomRadioButton;
        private RadioButton askLargeQtyAudioDefaultRadioButton;
        private RadioButton askLargeQtyAudioNoneRadioButton;
        private GroupBox groupBox6;
        private Label bidLargeQtyAudioLabel;
        private Button bidLargeQtyAudioButton;
        private RadioButton bidLargeQtyAudioCustomRadioButton;
        private RadioButton bidLargeQtyAudioDefaultRadioButton;
        private RadioButton bidLargeQtyAudioNoneRadioButton;
        private Panel panel12;
        private Label askLargeQtyColorNameLabel;
        private Button askLargeQtyColorButton;
        private Label label23;
        private Label bidLargeQtyColorNameLabel;
        private Button bidLargeQtyColorButton;
        private Label label26;
        private Panel panel13;
        private CheckBox plotLargeQtyCheckBox;
        private Label label25;
        private NumericUpDown largeQtyNumericUpDown;
        private CheckBox largeQtyCheckBox;
        /// <summary>
        /// One font dialog, one colour dialog and one file dialog are shared by all the buttons
        /// that open them. The colour dialog keeps whatever colour was last picked, and that colour
        /// becomes the starting point for the next button.
        /// </summary>
        private FontDialog fontDialog;
        private ColorDialog colorDialog;
        private OpenFileDialog openFileDialog;
        /// <summary>
        /// The label reads "Update Interval Prints", while the value behind it is stored as
        /// Data.MaxPrints.
        /// </summary>
        private Label maxPrintsLabel;
        private NumericUpDown maxPrintsNumericUpDown;

        /// <summary>
        /// Only stores references. Controls are filled in the Load handler, so the summary, its
        /// Data and the main view must be usable by the time the form is shown.
        /// </summary>
        public JTSTSettings(JTSummary jtsummary, IJTCTPersistence jtPersistence, JTCTMainView jtmv, string strErr)
        {
            m_Initializing = false;
            components = null;
            // Must run before any control is touched. Designer values are assigned before each
            // event handler is attached, so building the controls does not fire any handler.
            InitializeComponent();
            m_jtsummary = jtsummary;
            m_jtPersistence = jtPersistence;
            m_jtMainView = jtmv;
        }

        /// <summary>
        /// Fills every control from the summary and main view. SetAlertRadioButton,
        /// SetIcebergRadioButtons and SetLargeQtyAlertRadioButton then choose each audio radio
        /// button and show or hide its file button and label.
        /// </summary>
        private void InitData()
        {
            try
            {
                // Set before any control changes. Assigning Checked or Value raises CheckedChanged
                // or ValueChanged, and the guarded handlers must skip those.
                m_Initializing = true;

                alwaysOnTopCheckBox.Checked = m_jtsummary.Data.AlwaysOnTop;
                showDepthCheckBox.Checked = m_jtsummary.Data.ShowDepth;
                resetDeltaCheckBox.Checked = m_jtsummary.Data.ResetDelta;
                // Each Maximum is raised before its Value is assigned, so a stored value above the
                // designer limit loads.
                numberOfRowsNumericUpDown.Maximum = int.MaxValue;
                numberOfRowsNumericUpDown.Value = m_jtsummary.Data.NumRows;
                leastSignificantDigitsNumericUpDown.Maximum = int.MaxValue;
                leastSignificantDigitsNumericUpDown.Value = m_jtsummary.Data.LeastSignificantDigits;
                columnSpacingNumericUpDown.Maximum = int.MaxValue;
                columnSpacingNumericUpDown.Value = m_jtsummary.Data.ColumnSpacing;
                depthMultiplierNumericUpDown.Maximum = int.MaxValue;
                depthMultiplierNumericUpDown.Value = m_jtsummary.Data.DepthMult;
                maxPrintsNumericUpDown.Maximum = int.MaxValue;
                maxPrintsNumericUpDown.Value = m_jtsummary.Data.MaxPrints;
                // DType is stored as an int and compared with the enum's integer value. Any value
                // other than Cumulative takes the else branch.
                if (m_jtsummary.Data.DType == (int)SummaryDeltaType.Cumulative)
                    cummulativeRadioButton.Checked = true;
                else
                    cummulativeRadioButton.Checked = false;

                divergenceCheckBox.Checked = m_jtsummary.Data.DivergenceAlert;
                divergenceMinimumNumericUpDown.Maximum = int.MaxValue;
                divergenceMinimumNumericUpDown.Value= m_jtsummary.Data.DivAlertMin;
                plotDivergenceCheckBox.Checked = m_jtsummary.Data.PlotDivergence;
                // Colours come from the summary's live properties, not from Data. Each button
                // shows the colour as its BackColor, and the label beside it shows the name from
                // ClosestColorName.
                bullishDivergenceColorButton.BackColor = m_jtsummary.BullishDivergenceColor;
                bullishDivergenceColorNameLabel.Text = ClosestColorName(m_jtsummary.BullishDivergenceColor);
                bearishDivergenceColorButton.BackColor = m_jtsummary.BearishDivergenceColor;
                bearishDivergenceColorNameLabel.Text = ClosestColorName(m_jtsummary.BearishDivergenceColor);
                // Runs while the flag is still set, so the radio handlers it triggers do nothing.
                // It calls the show/hide helpers itself so the file buttons and labels match the
                // stored choice.
                SetAlertRadioButton();

                // Same pattern for the iceberg alert: check box, minimum, plot flag, bid and ask
                // colours, then the audio radio buttons.
                icebergCheckBox.Checked = m_jtsummary.Data.IcebergAlert;
                icebergMinimumNumericUpDown.Value = m_jtsummary.Data.IceberAlertMinQty;
                icebergMinimumNumericUpDown.Maximum = int.MaxValue;
                plotIcebergCheckBox.Checked = m_jtsummary.Data.PlotIceberg;
                bidIcebergColorButton.BackColor = m_jtsummary.BidIcebergColor;
                bidIcebergColorNameLabel.Text = ClosestColorName(m_jtsummary.BidIcebergColor);
                askIcebergColorButton.BackColor = m_jtsummary.AskIcebergColor;
                askIcebergColorNameLabel.Text = ClosestColorName(m_jtsummary.AskIcebergColor);
                SetIcebergRadioButtons();

                // Same pattern for the large-quantity alert.
                largeQtyCheckBox.Checked = m_jtsummary.Data.LargeQtyAlert;
                largeQtyNumericUpDown.Value = m_jtsummary.Data.LargeQtyMin;
                largeQtyNumericUpDown.Maximum = int.MaxValue;
                plotLargeQtyCheckBox.Checked = m_jtsummary.Data.PlotLargeQty;
                bidLargeQtyColorButton.BackColor = m_jtsummary.BidLargeQtyColor;
                bidLargeQtyColorNameLabel.Text = ClosestColorName(m_jtsummary.BidLargeQtyColor);
                askLargeQtyColorButton.BackColor = m_jtsummary.AskLargeQtyColor;
                askLargeQtyColorNameLabel.Text = ClosestColorName(m_jtsummary.AskLargeQtyColor);
                SetLargeQtyAlertRadioButton();

                // Shows only the name and size of the main view's DisplayFont. fontButton_Click
                // later writes the same label with the style added as well.
                fontDescriptionLabel.Text = string.Format(m_jtMainView.DisplayFont.Name + " " + m_jtMainView.DisplayFont.Size);

                upTickForegroundButton.BackColor = m_jtsummary.UpTickColor;
                upTickForegroumdNameLabel.Text = ClosestColorName(m_jtsummary.UpTickColor);

                downTickForegroundButton.BackColor = m_jtsummary.DownTickColor;
                downTickForegroumdNameLabel.Text = ClosestColorName(m_jtsummary.DownTickColor);

                currentForegroundButton.BackColor = m_jtsummary.CurrentColor;
                currentForegroundNameLabel.Text = ClosestColorName(m_jtsummary.CurrentColor);

                backgroundButton.BackColor = m_jtsummary.BackgroundColor;
                backgroundNameLabel.Text = ClosestColorName(m_jtsummary.BackgroundColor);

                // Handlers react to user edits from here on.
                m_Initializing = false;
            }
            catch (Exception ex)
            {
                // The exception text is discarded. The flag is cleared here as well, so handlers
                // still work if loading stopped partway; controls after the failing line keep
                // their designer values.
                ex.ToString();
                m_Initializing = false;
            }
        }

        /// <summary>
        /// Places the form flush against the main view, on its right if the free width there is
        /// greater than the form's width, otherwise on its left. If neither side has room, the
        /// window stays where Windows put it. It is called on Load and after a font change.
        /// </summary>
        private void AdjustPosition()
        {
            int freeSpaceRight = 0;
            int freeSpaceLeft = 0;
            Point mainViewPos = m_jtMainView.Location;
            int mainViewPos_X = mainViewPos.X;
            int mainViewPos_Y = mainViewPos.Y;
            Size mainViewSize = m_jtMainView.Size;
            int mainViewWidth = mainViewSize.Width;

            // The working area of the monitor that holds the main view, which excludes the
            // taskbar. Free space is measured only along X within that monitor.
            Rectangle mainViewScreenWorkArea = Screen.FromControl(m_jtMainView).WorkingArea;
            int mainViewScreenWorkArea_Width = mainViewScreenWorkArea.Size.Width;
            int mainViewScreenWorkArea_X = mainViewScreenWorkArea.X;


            // Handles a monitor that starts left of the primary screen. Example: working area X
            // −1920 and width 1920, main view at X −1500 and width 400. Free left is 1920 − 1500 =
            // 420, and free right is |−1100| − |0| = 1100.
            if (mainViewScreenWorkArea_X < 0)
            {
                freeSpaceLeft = Math.Abs(mainViewScreenWorkArea_X) - Math.Abs(mainViewPos_X);
                freeSpaceRight = Math.Abs(mainViewPos_X + mainViewWidth) - Math.Abs(mainViewScreenWorkArea_X + mainViewScreenWorkArea_Width);
            }
            else
            {
                // Example: working area X 0 and width 1920, main view at X 1000 and width 400.
                // Free left is 1000, and free right is 1920 − 1400 = 520.
                freeSpaceLeft = mainViewPos_X - mainViewScreenWorkArea_X;
                freeSpaceRight = (mainViewScreenWorkArea_X + mainViewScreenWorkArea_Width) - (mainViewPos_X + mainViewWidth);


            }



            // The right side is tried first. With the example above and a form 510 wide, 520 >
            // 510, so the form goes to X 1400 at the main view's top edge.
            if (freeSpaceRight > this.Size.Width)
            {
                this.Location = new Point((mainViewPos_X + mainViewWidth), mainViewPos_Y);
                return;
            }
            else if (freeSpaceLeft > this.Size.Width)
            {
                // The form's right edge meets the main view's left edge. With the main view at X
                // 1000 and a form 510 wide, the form goes to X 490.
                int positionX = mainViewPos_X - this.Size.Width;
                this.Location = new Point(positionX, mainViewPos_Y);
                return;
            }

        }

        /// <summary>
        /// Returns a readable name for a colour shown next to its button. It gives the first
        /// non-system KnownColor whose RGB matches, ignoring alpha, or a hexadecimal name when none
        /// matches. Example: opaque ARGB 0xFFFF0000 masks to 0xFF0000, which matches Red and
        /// returns "Red".
        /// </summary>
        private string ClosestColorName(Color color)
        {
            Color color2 = color;
            // Keeps the low 24 bits (red, green, blue) and drops alpha, so a colour matches its
            // named colour whatever its transparency.
            int num = color2.ToArgb() & 16777215;
            // Goes through every KnownColor value in enum order. The first match wins.
            IEnumerator enumerator = Enum.GetValues(typeof(KnownColor)).GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    KnownColor knownColor = (KnownColor)enumerator.Current;
                    color2 = Color.FromKnownColor(knownColor);
                    // System colours such as Window or ControlText are skipped, so a
                    // theme-dependent name is never shown for a plain RGB value.
                    if (!color2.IsSystemColor && (color2.ToArgb() & 16777215) == num)
                    {

                        // Color.Transparent has white's RGB with zero alpha and comes before White
                        // in the enum. Without this check, white would be labelled "Transparent".
                        if (color2.Name == "Transparent")
                        {
                            return "White";
                        }
                        return color2.Name;
                    }
                }
            }
            finally
            {
                // Disposes the enumerator only if it implements IDisposable, as a foreach loop
                // would.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // No named colour matched. A Color built from the masked int has no name, so its Name
            // is a hexadecimal string of that value.
            return Color.FromArgb(num).Name;
        }

        /// <summary>
        /// Maps each stored divergence audio choice to its radio button. "none" and "default"
        /// select those buttons, and any other string, including "custom" or an empty value,
        /// selects Custom and shows the file picker.
        /// </summary>
        private void SetAlertRadioButton()
        {
            if (m_jtsummary.Data.BullDivAlertWav == "none")
            {
                bullishDivergenceAudioNoneRadioButton.Checked = true;
                ShowHideBullishDivergenceAudioLabel(false);

            }
            else if (m_jtsummary.Data.BullDivAlertWav == "default")
            {
                bullishDivergenceAudioDefaultRadioButton.Checked = true;
                ShowHideBullishDivergenceAudioLabel(false);

            }
            else
            {
                bullishDivergenceAudioCustomRadioButton.Checked = true;
                ShowHideBullishDivergenceAudioLabel(true);

            }

            if (m_jtsummary.Data.BearDivAlertWav == "none")
            {
                bearishDivergenceAudioNoneRadioButton.Checked = true;
                ShowHideBearishDivergenceAudioLabel(false);

            }
            else if (m_jtsummary.Data.BearDivAlertWav == "default")
            {
                bearishDivergenceAudioDefaultRadioButton.Checked = true;
                ShowHideBearishDivergenceAudioLabel(false);

            }
            else
            {
                bearishDivergenceAudioCustomRadioButton.Checked = true;
                ShowHideBearishDivergenceAudioLabel(true);

            }

        }

        /// <summary>
        /// One of six matching helpers. The Select button is both disabled and hidden when Custom
        /// is not chosen. The file label is filled from the stored path only when it is shown, so a
        /// hidden label keeps its old text.
        /// </summary>
        private void ShowHideBullishDivergenceAudioLabel(bool show)
        {
            bullishDivergenceAudioButton.Enabled = show;
            bullishDivergenceAudioButton.Visible = show;
            bullishDivergenceAudioLabel.Visible = show;
            if (show)
                bullishDivergenceAudioLabel.Text = GetDivergenceAlertFileName(m_jtsummary.Data.DivergenceBullishAudio);
        }

        private void ShowHideBearishDivergenceAudioLabel(bool show)
        {
            bearishDivergenceAudioButton.Enabled = show;
            bearishDivergenceAudioButton.Visible = show;
            bearishDivergenceAudioLabel.Visible = show;
            if (show)
                bearishDivergenceAudioLabel.Text = GetDivergenceAlertFileName(m_jtsummary.Data.DivergenceBearishAudio);
        }

        /// <summary>
        /// Same three-way mapping as SetAlertRadioButton, for the bid and ask iceberg audio
        /// choices.
        /// </summary>
        private void SetIcebergRadioButtons()
        {
            if (m_jtsummary.Data.BidIcebergAlertWav == "none")
            {
                bidIcebergAudioNoneRadioButton.Checked = true;
                ShowHideBidIcebergAudioLabel(false);

            }
            else if (m_jtsummary.Data.BidIcebergAlertWav == "default")
            {
                bidIcebergAudioDefaultRadioButton.Checked = true;
                ShowHideBidIcebergAudioLabel(false);

            }
            else
            {
                bidIcebergAudioCustomRadioButton.Checked = true;
                ShowHideBidIcebergAudioLabel(true);

            }

            if (m_jtsummary.Data.AskIcebergAlertWav == "none")
            {
                askIcebergAudioNoneRadioButton.Checked = true;
                ShowHideAskIcebergAudioLabel(false);

            }
            else if (m_jtsummary.Data.AskIcebergAlertWav == "default")
            {
                askIcebergAudioDefaultRadioButton.Checked = true;
                ShowHideAskIcebergAudioLabel(false);

            }
            else
            {
                askIcebergAudioCustomRadioButton.Checked = true;
                ShowHideAskIcebergAudioLabel(true);

            }

        }

        /// <summary>
        /// Same as ShowHideBullishDivergenceAudioLabel, reading the stored bid iceberg audio path.
        /// </summary>
        private void ShowHideBidIcebergAudioLabel(bool show)
        {
            bidIcebergAudioButton.Enabled = show;
            bidIcebergAudioButton.Visible = show;
            bidIcebergAudioLabel.Visible = show;
            if (show)
                bidIcebergAudioLabel.Text = GetDivergenceAlertFileName(m_jtsummary.Data.IcebergBidAudio);
        }

        private void ShowHideAskIcebergAudioLabel(bool show)
        {
            askIcebergAudioButton.Enabled = show;
            askIcebergAudioButton.Visible = show;
            askIcebergAudioLabel.Visible = show;
            if (show)
                askIcebergAudioLabel.Text = GetDivergenceAlertFileName(m_jtsummary.Data.IcebergAskAudio);
        }

        /// <summary>
        /// Same three-way mapping for the bid and ask large-quantity audio choices.
        /// </summary>
        private void SetLargeQtyAlertRadioButton()
        {
            if (m_jtsummary.Data.BidLargeQtyAlertWav == "none")
            {
                bidLargeQtyAudioNoneRadioButton.Checked = true;
                ShowHideBidLargeQtyLabel(false);

            }
            else if (m_jtsummary.Data.BidLargeQtyAlertWav == "default")
            {
                bidLargeQtyAudioDefaultRadioButton.Checked = true;
                ShowHideBidLargeQtyLabel(false);

            }
            else
            {
                bidLargeQtyAudioCustomRadioButton.Checked = true;
                ShowHideBidLargeQtyLabel(true);

            }

            if (m_jtsummary.Data.AskLargeQtyAlertWav == "none")
            {
                askLargeQtyAudioNoneRadioButton.Checked = true;
                ShowHideAskLargeQtyLabel(false);

            }
            else if (m_jtsummary.Data.AskLargeQtyAlertWav == "default")
            {
                askLargeQtyAudioDefaultRadioButton.Checked = true;
                ShowHideAskLargeQtyLabel(false);

            }
            else
            {
                askLargeQtyAudioCustomRadioButton.Checked = true;
                ShowHideAskLargeQtyLabel(true);

            }

        }

        /// <summary>
        /// Same as the other show/hide helpers, reading the stored bid large-quantity audio path.
        /// </summary>
        private void ShowHideBidLargeQtyLabel(bool show)
        {
            bidLargeQtyAudioButton.Enabled = show;
            bidLargeQtyAudioButton.Visible = show;
            bidLargeQtyAudioLabel.Visible = show;
            if (show)
                bidLargeQtyAudioLabel.Text = GetDivergenceAlertFileName(m_jtsummary.Data.LargeQtyBidAudio);
        }

        private void ShowHideAskLargeQtyLabel(bool show)
        {
            askLargeQtyAudioButton.Enabled = show;
            askLargeQtyAudioButton.Visible = show;
            askLargeQtyAudioLabel.Visible = show;
            if (show)
                askLargeQtyAudioLabel.Text = GetDivergenceAlertFileName(m_jtsummary.Data.LargeQtyAskAudio);
        }
        /// <summary>
        /// Turns a stored or newly chosen audio path into label text for all six audio labels, not
        /// only the divergence ones. A path ending in ding.wav yields "ding.wav", while an empty
        /// path or a missing file yields "No File Selected".
        /// </summary>
        private string GetDivergenceAlertFileName(string wavPath)
        {
            string fileName = "No File Selected";
            if (wavPath != "")
            {
                // A file that no longer exists is shown as not selected. The stored path in Data
                // is left unchanged.
                if (File.Exists(wavPath))
                {                
                    fileName = Path.GetFileName(wavPath);
                }
                else
                {
                    wavPath = "";
                }
            }
            return fileName;
        }

        /// <summary>
        /// Positioning runs before loading, so it uses the form's designer size and the main view's
        /// current bounds.
        /// </summary>
        private void JTSTSettings_Load(object sender, EventArgs e)
        {
            AdjustPosition();
            InitData();
        }

        /// <summary>
        /// Saves Data once more so the last state is stored even if an earlier write was missed. It
        /// then clears the main view's Settings property.
        /// </summary>
        private void JTSTSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_jtPersistence.Settings = m_jtsummary.Data;
            m_jtMainView.Settings = null;
        }

        /// <summary>
        /// The guarded handlers below share one shape: skip while loading, write the control's
        /// value into Data, apply any live effect, and then pass the whole Data object to
        /// persistence.
        /// </summary>
        private void alwaysOnTopCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {

                m_jtsummary.Data.AlwaysOnTop = alwaysOnTopCheckBox.Checked;
                // Always-on-top is applied to the main view at once, not only stored.
                m_jtMainView.TopMost = alwaysOnTopCheckBox.Checked;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }


        private void showDepthCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                // Sets the summary's Reformat flag along with the new ShowDepth value.
                m_jtsummary.Reformat = true;
                m_jtsummary.Data.ShowDepth = showDepthCheckBox.Checked;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void resetDeltaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {

                m_jtsummary.Data.ResetDelta = resetDeltaCheckBox.Checked;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void numberOfRowsNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                // Row count goes both to the stored settings and to the live DisplayList. The
                // decimal value is cast to int, and the control's integer step keeps it whole.
                m_jtsummary.Data.NumRows = (int)numberOfRowsNumericUpDown.Value;
                m_jtsummary.DisplayList.NumRows = (int)numberOfRowsNumericUpDown.Value;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void leastSignificantDigitsNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                // Along with the stored value, Reformat is set on the summary.
                m_jtsummary.Data.LeastSignificantDigits = (int)leastSignificantDigitsNumericUpDown.Value;
                m_jtsummary.Reformat = true;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        /// <summary>
        /// Stores the spacing first, then calls SetColumnSpacing on the summary and sets Reformat,
        /// before persisting.
        /// </summary>
        private void columnSpacingNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            m_jtsummary.Data.ColumnSpacing = (int)columnSpacingNumericUpDown.Value;
            m_jtsummary.SetColumnSpacing();
            m_jtsummary.Reformat = true;
            m_jtPersistence.Settings = m_jtsummary.Data;
        }

        private void depthMultiplierNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                m_jtsummary.Data.DepthMult = (int)depthMultiplierNumericUpDown.Value;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        /// <summary>
        /// Wired to both delta-type radio buttons, so one switch raises it twice, once for the
        /// button losing the check and once for the button gaining it. Both calls read
        /// cummulativeRadioButton, so they store the same type; for example, choosing Non
        /// Cumulative stores NonCumulative twice.
        /// </summary>
        private void cummulativeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                SummaryDeltaType deltaType;
                if (cummulativeRadioButton.Checked)
                    deltaType = SummaryDeltaType.Cumulative;
                else
                    deltaType = SummaryDeltaType.NonCumulative;
                // Stored as the enum's integer value, matching the comparison InitData makes when
                // loading.
                m_jtsummary.Data.DType = (int)deltaType;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void maxPrintsNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                m_jtsummary.Data.MaxPrints = (int)maxPrintsNumericUpDown.Value;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void divergenceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                m_jtsummary.Data.DivergenceAlert = divergenceCheckBox.Checked;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void divergenceMinimumNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                m_jtsummary.Data.DivAlertMin = (int)divergenceMinimumNumericUpDown.Value;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }
        private void plotDivergenceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                m_jtsummary.Data.PlotDivergence = plotDivergenceCheckBox.Checked;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        /// <summary>
        /// The colour handlers share this shape. Cancelling the dialog changes nothing. OK updates
        /// the button swatch and name label, then both the stored colour in Data, through SetColor,
        /// and the summary's live colour, then persists.
        /// </summary>
        private void bullishDivergenceColorButton_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                bullishDivergenceColorButton.BackColor = colorDialog.Color;
                bullishDivergenceColorNameLabel.Text = ClosestColorName(colorDialog.Color);
                m_jtsummary.Data.BullishDivergenceColor.SetColor(colorDialog.Color);
                m_jtsummary.BullishDivergenceColor = colorDialog.Color;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void bearishDivergenceColorButton_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                bearishDivergenceColorButton.BackColor = colorDialog.Color;
                bearishDivergenceColorNameLabel.Text = ClosestColorName(colorDialog.Color);
                m_jtsummary.Data.BearishDivergenceColor.SetColor(colorDialog.Color);
                m_jtsummary.BearishDivergenceColor = colorDialog.Color;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        /// <summary>
        /// Wired to all three bullish audio radio buttons, and raised both for the button losing
        /// the check and the one gaining it. It decides from which button is checked, not from the
        /// sender, so each call records the group's current state.
        /// </summary>
        private void bullishDivergenceAudioNoneRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                if (bullishDivergenceAudioNoneRadioButton.Checked)
                {
                    m_jtsummary.Data.BullDivAlertWav = "none";
                    ShowHideBullishDivergenceAudioLabel(false);

                }
                else if (bullishDivergenceAudioDefaultRadioButton.Checked)
                {
                    m_jtsummary.Data.BullDivAlertWav = "default";
                    ShowHideBullishDivergenceAudioLabel(false);

                }
                else
                {
                    // Stores the literal "custom". SetAlertRadioButton treats any value other than
                    // "none" or "default" as Custom, so this reloads as Custom.
                    m_jtsummary.Data.BullDivAlertWav = "custom";
                    ShowHideBullishDivergenceAudioLabel(true);

                }
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        /// <summary>
        /// Same as the bullish handler, for the bearish audio group.
        /// </summary>
        private void bearishDivergenceAudioNoneRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                if (bearishDivergenceAudioNoneRadioButton.Checked)
                {
                    m_jtsummary.Data.BearDivAlertWav = "none";
                    ShowHideBearishDivergenceAudioLabel(false);

                }
                else if (bearishDivergenceAudioDefaultRadioButton.Checked)
                {
                    m_jtsummary.Data.BearDivAlertWav = "default";
                    ShowHideBearishDivergenceAudioLabel(false);

                }
                else
                {
                    m_jtsummary.Data.BearDivAlertWav = "custom";
                    ShowHideBearishDivergenceAudioLabel(true);

                }
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        /// <summary>
        /// The label shows only the file name, while Data stores the full path chosen. The Custom
        /// choice itself is kept in BullDivAlertWav, separate from this path.
        /// </summary>
        private void bullishDivergenceAudioButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                bullishDivergenceAudioLabel.Text = GetDivergenceAlertFileName(openFileDialog.FileName);
                m_jtsummary.Data.DivergenceBullishAudio = openFileDialog.FileName;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        /// <summary>
        /// Same as the bullish audio button, storing the bearish path.
        /// </summary>
        private void bearishDivergenceAudioButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                bearishDivergenceAudioLabel.Text = GetDivergenceAlertFileName(openFileDialog.FileName);
                m_jtsummary.Data.DivergenceBearishAudio = openFileDialog.FileName;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void icebergCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                m_jtsummary.Data.IcebergAlert = icebergCheckBox.Checked;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void icebergMinimumNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                m_jtsummary.Data.IceberAlertMinQty = (int)icebergMinimumNumericUpDown.Value;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void plotIcebergCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                m_jtsummary.Data.PlotIceberg = plotIcebergCheckBox.Checked;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        /// <summary>
        /// Same colour-dialog pattern. Here the live colour is set before Data.SetColor, which is
        /// the reverse order from the divergence buttons.
        /// </summary>
        private void bidIcebergColorButton_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                bidIcebergColorButton.BackColor = colorDialog.Color;
                bidIcebergColorNameLabel.Text = ClosestColorName(colorDialog.Color);
                m_jtsummary.BidIcebergColor = colorDialog.Color;
                m_jtsummary.Data.BidIcebergColor.SetColor(colorDialog.Color);
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void askIcebergColorButton_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                askIcebergColorButton.BackColor = colorDialog.Color;
                askIcebergColorNameLabel.Text = ClosestColorName(colorDialog.Color);
                m_jtsummary.AskIcebergColor = colorDialog.Color;
                m_jtsummary.Data.AskIcebergColor.SetColor(colorDialog.Color);
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        /// <summary>
        /// Same three-way radio handler, for the bid iceberg audio group.
        /// </summary>
        private void bidIcebergAudioNoneRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                if (bidIcebergAudioNoneRadioButton.Checked)
                {
                    m_jtsummary.Data.BidIcebergAlertWav = "none";
                    ShowHideBidIcebergAudioLabel(false);

                }
                else if (bidIcebergAudioDefaultRadioButton.Checked)
                {
                    m_jtsummary.Data.BidIcebergAlertWav = "default";
                    ShowHideBidIcebergAudioLabel(false);

                }
                else
                {
                    m_jtsummary.Data.BidIcebergAlertWav = "custom";
                    ShowHideBidIcebergAudioLabel(true);

                }
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        /// <summary>
        /// Same three-way radio handler, for the ask iceberg audio group.
        /// </summary>
        private void askIcebergAudioNoneRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                if (askIcebergAudioNoneRadioButton.Checked)
                {
                    m_jtsummary.Data.AskIcebergAlertWav = "none";
                    ShowHideAskIcebergAudioLabel(false);

                }
                else if (askIcebergAudioDefaultRadioButton.Checked)
                {
                    m_jtsummary.Data.AskIcebergAlertWav = "default";
                    ShowHideAskIcebergAudioLabel(false);

                }
                else
                {
                    m_jtsummary.Data.AskIcebergAlertWav = "custom";
                    ShowHideAskIcebergAudioLabel(true);

                }
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        /// <summary>
        /// Same file-selection pattern, storing the bid iceberg audio path.
        /// </summary>
        private void bidIcebergAudioButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                bidIcebergAudioLabel.Text = GetDivergenceAlertFileName(openFileDialog.FileName);
                m_jtsummary.Data.IcebergBidAudio = openFileDialog.FileName;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void askIcebergAudioButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                askIcebergAudioLabel.Text = GetDivergenceAlertFileName(openFileDialog.FileName);
                m_jtsummary.Data.IcebergAskAudio = openFileDialog.FileName;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void largeQtyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                m_jtsummary.Data.LargeQtyAlert = largeQtyCheckBox.Checked;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void largeQtyNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                m_jtsummary.Data.LargeQtyMin = (int)largeQtyNumericUpDown.Value;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void plotLargeQtyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                m_jtsummary.Data.PlotLargeQty = plotLargeQtyCheckBox.Checked;
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void bidLargeQtyColorButton_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                bidLargeQtyColorButton.BackColor = colorDialog.Color;
                bidLargeQtyColorNameLabel.Text = ClosestColorName(colorDialog.Color);
                m_jtsummary.BidLargeQtyColor = colorDialog.Color;
                m_jtsummary.Data.BidLargeQtyColor.SetColor(colorDialog.Color);
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void askLargeQtyColorButton_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                askLargeQtyColorButton.BackColor = colorDialog.Color;
                askLargeQtyColorNameLabel.Text = ClosestColorName(colorDialog.Color);
                m_jtsummary.AskLargeQtyColor = colorDialog.Color;
                m_jtsummary.Data.AskLargeQtyColor.SetColor(colorDialog.Color);
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        /// <summary>
        /// Same three-way radio handler, for the bid large-quantity audio group.
        /// </summary>
        private void bidLargeQtyAudioNoneRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                if (bidLargeQtyAudioNoneRadioButton.Checked)
                {
                    m_jtsummary.Data.BidLargeQtyAlertWav = "none";
                    ShowHideBidLargeQtyLabel(false);

                }
                else if (bidLargeQtyAudioDefaultRadioButton.Checked)
                {
                    m_jtsummary.Data.BidLargeQtyAlertWav = "default";
                    ShowHideBidLargeQtyLabel(false);

                }
                else
                {
                    m_jtsummary.Data.BidLargeQtyAlertWav = "custom";
                    ShowHideBidLargeQtyLabel(true);

                }
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        /// <summary>
        /// Same three-way radio handler, for the ask large-quantity audio group.
        /// </summary>
        private void askLargeQtyAudioNoneRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_Initializing)
            {
                if (askLargeQtyAudioNoneRadioButton.Checked)
                {
                    m_jtsummary.Data.AskLargeQtyAlertWav = "none";
                    ShowHideAskLargeQtyLabel(false);

                }
                else if (askLargeQtyAudioDefaultRadioButton.Checked)
                {
                    m_jtsummary.Data.AskLargeQtyAlertWav = "default";
                    ShowHideAskLargeQtyLabel(false);

                }
                else
                {
                    m_jtsummary.Data.AskLargeQtyAlertWav = "custom";
                    ShowHideAskLargeQtyLabel(true);

                }
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void bidLargeQtyAudioButton_Click(object sender, EventArgs e)
        {

            // Label and stored path change only when a file is chosen with OK.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                bidLargeQtyAudioLabel.Text = GetDivergenceAlertFileName(openFileDialog.FileName);
                m_jtsummary.Data.LargeQtyBidAudio = openFileDialog.FileName;
            }
            m_jtPersistence.Settings = m_jtsummary.Data;
        }

        private void askLargeQtyAudioButton_Click(object sender, EventArgs e)
        {

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                askLargeQtyAudioLabel.Text = GetDivergenceAlertFileName(openFileDialog.FileName);
                m_jtsummary.Data.LargeQtyAskAudio = openFileDialog.FileName;
            }
            m_jtPersistence.Settings = m_jtsummary.Data;
        }

        /// <summary>
        /// Lets the user pick the display font. The font is stored in Data, the main view is told
        /// to change its font, and the form is repositioned.
        /// </summary>
        private void fontButton_Click(object sender, EventArgs e)
        {

            // Preloads the dialog with the stored font, so the dialog opens on the current choice.
            fontDialog.Font = m_jtsummary.Data.TextFontJT.GetFont();
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                Font font = fontDialog.Font;
                // Unlike InitData, this label text also includes the style, for example "Arial 9
                // Bold".
                fontDescriptionLabel.Text = string.Format(fontDialog.Font.Name + " " + fontDialog.Font.Size + " " + font.Style);
                // StoreFont records the font in Data before ChangeFont runs on the main view.
                m_jtsummary.Data.TextFontJT.StoreFont(fontDialog.Font);


                // After the main view updates its font, AdjustPosition places the form again using
                // the main view's current bounds.
                m_jtMainView.ChangeFont();
                AdjustPosition();


                m_jtPersistence.Settings = m_jtsummary.Data;

            }

        }

        /// <summary>
        /// Same colour pattern for the up-tick foreground colour.
        /// </summary>
        private void upTickForegroundButton_Click(object sender, EventArgs e)
        {

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                upTickForegroundButton.BackColor = colorDialog.Color;
                upTickForegroumdNameLabel.Text = ClosestColorName(colorDialog.Color);
                m_jtsummary.UpTickColor = colorDialog.Color;
                m_jtsummary.Data.UpTickColor.SetColor(colorDialog.Color);
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void downTickForegroundButton_Click(object sender, EventArgs e)
        {

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                downTickForegroundButton.BackColor = colorDialog.Color;
                downTickForegroumdNameLabel.Text = ClosestColorName(colorDialog.Color);
                m_jtsummary.DownTickColor = colorDialog.Color;
                m_jtsummary.Data.DownTickColor.SetColor(colorDialog.Color);
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void currentForegroundButton_Click(object sender, EventArgs e)
        {

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                currentForegroundButton.BackColor = colorDialog.Color;
                currentForegroundNameLabel.Text = ClosestColorName(colorDialog.Color);
                m_jtsummary.CurrentColor = colorDialog.Color;
                m_jtsummary.Data.CurrentColor.SetColor(colorDialog.Color);
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }

        private void backgroundButton_Click(object sender, EventArgs e)
        {

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                backgroundButton.BackColor = colorDialog.Color;
                backgroundNameLabel.Text = ClosestColorName(colorDialog.Color);
                m_jtsummary.BackgroundColor = colorDialog.Color;
                m_jtsummary.Data.BackgroundColor.SetColor(colorDialog.Color);
                m_jtPersistence.Settings = m_jtsummary.Data;
            }
        }


        /// <summary>
        /// Releases the components container when it exists, then lets the Form base class dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the control tree, sets designer limits and wires every handler. Limits include
        /// rows 1–1000, print interval up to 10,000,000, alert minimums up to 10,000, and depth
        /// multiplier and column spacing from 1; InitData raises most maxima. It also sets TopMost,
        /// limits file selection to .wav, and hooks Load and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JTSTSettings));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.maxPrintsLabel = new System.Windows.Forms.Label();
            this.maxPrintsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nonCumulativeRadioButton = new System.Windows.Forms.RadioButton();
            this.cummulativeRadioButton = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.depthMultiplierNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.columnSpacingNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.leastSignificantDigitsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numberOfRowsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.resetDeltaCheckBox = new System.Windows.Forms.CheckBox();
            this.showDepthCheckBox = new System.Windows.Forms.CheckBox();
            this.alwaysOnTopCheckBox = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.largeQtyMinimumNumericUpDown = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bearishDivergenceAudioLabel = new System.Windows.Forms.Label();
            this.bearishDivergenceAudioButton = new System.Windows.Forms.Button();
            this.bearishDivergenceAudioCustomRadioButton = new System.Windows.Forms.RadioButton();
            this.bearishDivergenceAudioDefaultRadioButton = new System.Windows.Forms.RadioButton();
            this.bearishDivergenceAudioNoneRadioButton = new System.Windows.Forms.RadioButton();
            this.bullishDivergenceAudioGroupBox = new System.Windows.Forms.GroupBox();
            this.bullishDivergenceAudioLabel = new System.Windows.Forms.Label();
            this.bullishDivergenceAudioButton = new System.Windows.Forms.Button();
            this.bullishDivergenceAudioCustomRadioButton = new System.Windows.Forms.RadioButton();
            this.bullishDivergenceAudioDefaultRadioButton = new System.Windows.Forms.RadioButton();
            this.bullishDivergenceAudioNoneRadioButton = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.bearishDivergenceColorNameLabel = new System.Windows.Forms.Label();
            this.bearishDivergenceColorButton = new System.Windows.Forms.Button();
            this.bearishDivergenceColorLabel = new System.Windows.Forms.Label();
            this.bullishDivergenceColorNameLabel = new System.Windows.Forms.Label();
            this.bullishDivergenceColorButton = new System.Windows.Forms.Button();
            this.bullishDivergenceColorLabel = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.plotDivergenceCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.divergenceMinimumNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.divergenceCheckBox = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.askIcebergAudioLabel = new System.Windows.Forms.Label();
            this.askIcebergAudioButton = new System.Windows.Forms.Button();
            this.askIcebergAudioCustomRadioButton = new System.Windows.Forms.RadioButton();
            this.askIcebergAudioDefaultRadioButton = new System.Windows.Forms.RadioButton();
            this.askIcebergAudioNoneRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.bidIcebergAudioLabel = new System.Windows.Forms.Label();
            this.bidIcebergAudioButton = new System.Windows.Forms.Button();
            this.bidIcebergAudioCustomRadioButton = new System.Windows.Forms.RadioButton();
            this.bidIcebergAudioDefaultRadioButton = new System.Windows.Forms.RadioButton();
            this.bidIcebergAudioNoneRadioButton = new System.Windows.Forms.RadioButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.askIcebergColorNameLabel = new System.Windows.Forms.Label();
            this.askIcebergColorButton = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.bidIcebergColorNameLabel = new System.Windows.Forms.Label();
            this.bidIcebergColorButton = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.plotIcebergCheckBox = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.icebergMinimumNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.icebergCheckBox = new System.Windows.Forms.CheckBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.panel11 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.askLargeQtyAudioLabel = new System.Windows.Forms.Label();
            this.askLargeQtyAudioButton = new System.Windows.Forms.Button();
            this.askLargeQtyAudioCustomRadioButton = new System.Windows.Forms.RadioButton();
            this.askLargeQtyAudioDefaultRadioButton = new System.Windows.Forms.RadioButton();
            this.askLargeQtyAudioNoneRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.bidLargeQtyAudioLabel = new System.Windows.Forms.Label();
            this.bidLargeQtyAudioButton = new System.Windows.Forms.Button();
            this.bidLargeQtyAudioCustomRadioButton = new System.Windows.Forms.RadioButton();
            this.bidLargeQtyAudioDefaultRadioButton = new System.Windows.Forms.RadioButton();
            this.bidLargeQtyAudioNoneRadioButton = new System.Windows.Forms.RadioButton();
            this.panel12 = new System.Windows.Forms.Panel();
            this.askLargeQtyColorNameLabel = new System.Windows.Forms.Label();
            this.askLargeQtyColorButton = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.bidLargeQtyColorNameLabel = new System.Windows.Forms.Label();
            this.bidLargeQtyColorButton = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.plotLargeQtyCheckBox = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.largeQtyNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.largeQtyCheckBox = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.backgroundNameLabel = new System.Windows.Forms.Label();
            this.backgroundButton = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.currentForegroundNameLabel = new System.Windows.Forms.Label();
            this.currentForegroundButton = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.downTickForegroumdNameLabel = new System.Windows.Forms.Label();
            this.downTickForegroundButton = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.upTickForegroumdNameLabel = new System.Windows.Forms.Label();
            this.upTickForegroundButton = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.fontDescriptionLabel = new System.Windows.Forms.Label();
            this.fontButton = new System.Windows.Forms.Button();
            this.fontLabel = new System.Windows.Forms.Label();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxPrintsNumericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.depthMultiplierNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnSpacingNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leastSignificantDigitsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfRowsNumericUpDown)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.largeQtyMinimumNumericUpDown.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.bullishDivergenceAudioGroupBox.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.divergenceMinimumNumericUpDown)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icebergMinimumNumericUpDown)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.panel11.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.largeQtyNumericUpDown)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(2, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(490, 261);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(482, 235);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.maxPrintsLabel);
            this.panel2.Controls.Add(this.maxPrintsNumericUpDown);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.depthMultiplierNumericUpDown);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.columnSpacingNumericUpDown);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.leastSignificantDigitsNumericUpDown);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.numberOfRowsNumericUpDown);
            this.panel2.Location = new System.Drawing.Point(6, 73);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(470, 159);
            this.panel2.TabIndex = 1;
            // 
            // maxPrintsLabel
            // 
            this.maxPrintsLabel.AutoSize = true;
            this.maxPrintsLabel.Location = new System.Drawing.Point(315, 105);
            this.maxPrintsLabel.Name = "maxPrintsLabel";
            this.maxPrintsLabel.Size = new System.Drawing.Size(109, 13);
            this.maxPrintsLabel.TabIndex = 17;
            this.maxPrintsLabel.Text = "Update Interval Prints";
            // 
            // maxPrintsNumericUpDown
            // 
            this.maxPrintsNumericUpDown.Location = new System.Drawing.Point(222, 103);
            this.maxPrintsNumericUpDown.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.maxPrintsNumericUpDown.Name = "maxPrintsNumericUpDown";
            this.maxPrintsNumericUpDown.Size = new System.Drawing.Size(71, 20);
            this.maxPrintsNumericUpDown.TabIndex = 16;
            this.maxPrintsNumericUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.maxPrintsNumericUpDown.ValueChanged += new System.EventHandler(this.maxPrintsNumericUpDown_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nonCumulativeRadioButton);
            this.groupBox1.Controls.Add(this.cummulativeRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(14, 87);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(171, 65);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Delta Type";
            // 
            // nonCumulativeRadioButton
            // 
            this.nonCumulativeRadioButton.AutoSize = true;
            this.nonCumulativeRadioButton.Location = new System.Drawing.Point(6, 42);
            this.nonCumulativeRadioButton.Name = "nonCumulativeRadioButton";
            this.nonCumulativeRadioButton.Size = new System.Drawing.Size(100, 17);
            this.nonCumulativeRadioButton.TabIndex = 1;
            this.nonCumulativeRadioButton.TabStop = true;
            this.nonCumulativeRadioButton.Text = "Non Cumulative";
            this.nonCumulativeRadioButton.UseVisualStyleBackColor = true;
            this.nonCumulativeRadioButton.CheckedChanged += new System.EventHandler(this.cummulativeRadioButton_CheckedChanged);
            // 
            // cummulativeRadioButton
            // 
            this.cummulativeRadioButton.AutoSize = true;
            this.cummulativeRadioButton.Location = new System.Drawing.Point(6, 19);
            this.cummulativeRadioButton.Name = "cummulativeRadioButton";
            this.cummulativeRadioButton.Size = new System.Drawing.Size(77, 17);
            this.cummulativeRadioButton.TabIndex = 0;
            this.cummulativeRadioButton.TabStop = true;
            this.cummulativeRadioButton.Text = "Cumulative";
            this.cummulativeRadioButton.UseVisualStyleBackColor = true;
            this.cummulativeRadioButton.CheckedChanged += new System.EventHandler(this.cummulativeRadioButton_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(315, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Depth Multiplier";
            // 
            // depthMultiplierNumericUpDown
            // 
            this.depthMultiplierNumericUpDown.Location = new System.Drawing.Point(222, 61);
            this.depthMultiplierNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.depthMultiplierNumericUpDown.Name = "depthMultiplierNumericUpDown";
            this.depthMultiplierNumericUpDown.Size = new System.Drawing.Size(71, 20);
            this.depthMultiplierNumericUpDown.TabIndex = 13;
            this.depthMultiplierNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.depthMultiplierNumericUpDown.ValueChanged += new System.EventHandler(this.depthMultiplierNumericUpDown_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(101, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Column Spacing";
            // 
            // columnSpacingNumericUpDown
            // 
            this.columnSpacingNumericUpDown.Location = new System.Drawing.Point(14, 61);
            this.columnSpacingNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.columnSpacingNumericUpDown.Name = "columnSpacingNumericUpDown";
            this.columnSpacingNumericUpDown.Size = new System.Drawing.Size(71, 20);
            this.columnSpacingNumericUpDown.TabIndex = 11;
            this.columnSpacingNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.columnSpacingNumericUpDown.ValueChanged += new System.EventHandler(this.columnSpacingNumericUpDown_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(315, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Least Significant Digits";
            // 
            // leastSignificantDigitsNumericUpDown
            // 
            this.leastSignificantDigitsNumericUpDown.Location = new System.Drawing.Point(222, 19);
            this.leastSignificantDigitsNumericUpDown.Name = "leastSignificantDigitsNumericUpDown";
            this.leastSignificantDigitsNumericUpDown.Size = new System.Drawing.Size(71, 20);
            this.leastSignificantDigitsNumericUpDown.TabIndex = 9;
            this.leastSignificantDigitsNumericUpDown.ValueChanged += new System.EventHandler(this.leastSignificantDigitsNumericUpDown_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(101, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Number Of Rows";
            // 
            // numberOfRowsNumericUpDown
            // 
            this.numberOfRowsNumericUpDown.Location = new System.Drawing.Point(14, 19);
            this.numberOfRowsNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numberOfRowsNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfRowsNumericUpDown.Name = "numberOfRowsNumericUpDown";
            this.numberOfRowsNumericUpDown.Size = new System.Drawing.Size(71, 20);
            this.numberOfRowsNumericUpDown.TabIndex = 7;
            this.numberOfRowsNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfRowsNumericUpDown.ValueChanged += new System.EventHandler(this.numberOfRowsNumericUpDown_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.resetDeltaCheckBox);
            this.panel1.Controls.Add(this.showDepthCheckBox);
            this.panel1.Controls.Add(this.alwaysOnTopCheckBox);
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 61);
            this.panel1.TabIndex = 0;
            // 
            // resetDeltaCheckBox
            // 
            this.resetDeltaCheckBox.AutoSize = true;
            this.resetDeltaCheckBox.Location = new System.Drawing.Point(343, 17);
            this.resetDeltaCheckBox.Name = "resetDeltaCheckBox";
            this.resetDeltaCheckBox.Size = new System.Drawing.Size(82, 17);
            this.resetDeltaCheckBox.TabIndex = 2;
            this.resetDeltaCheckBox.Text = "Reset Delta";
            this.resetDeltaCheckBox.UseVisualStyleBackColor = true;
            this.resetDeltaCheckBox.CheckedChanged += new System.EventHandler(this.resetDeltaCheckBox_CheckedChanged);
            // 
            // showDepthCheckBox
            // 
            this.showDepthCheckBox.AutoSize = true;
            this.showDepthCheckBox.Location = new System.Drawing.Point(178, 17);
            this.showDepthCheckBox.Name = "showDepthCheckBox";
            this.showDepthCheckBox.Size = new System.Drawing.Size(85, 17);
            this.showDepthCheckBox.TabIndex = 1;
            this.showDepthCheckBox.Text = "Show Depth";
            this.showDepthCheckBox.UseVisualStyleBackColor = true;
            this.showDepthCheckBox.CheckedChanged += new System.EventHandler(this.showDepthCheckBox_CheckedChanged);
            // 
            // alwaysOnTopCheckBox
            // 
            this.alwaysOnTopCheckBox.AutoSize = true;
            this.alwaysOnTopCheckBox.Location = new System.Drawing.Point(14, 17);
            this.alwaysOnTopCheckBox.Name = "alwaysOnTopCheckBox";
            this.alwaysOnTopCheckBox.Size = new System.Drawing.Size(98, 17);
            this.alwaysOnTopCheckBox.TabIndex = 0;
            this.alwaysOnTopCheckBox.Text = "Always On Top";
            this.alwaysOnTopCheckBox.UseVisualStyleBackColor = true;
            this.alwaysOnTopCheckBox.CheckedChanged += new System.EventHandler(this.alwaysOnTopCheckBox_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.largeQtyMinimumNumericUpDown);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(482, 235);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Alerts";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // largeQtyMinimumNumericUpDown
            // 
            this.largeQtyMinimumNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.largeQtyMinimumNumericUpDown.Controls.Add(this.tabPage4);
            this.largeQtyMinimumNumericUpDown.Controls.Add(this.tabPage5);
            this.largeQtyMinimumNumericUpDown.Controls.Add(this.tabPage6);
            this.largeQtyMinimumNumericUpDown.Location = new System.Drawing.Point(6, 6);
            this.largeQtyMinimumNumericUpDown.Name = "largeQtyMinimumNumericUpDown";
            this.largeQtyMinimumNumericUpDown.SelectedIndex = 0;
            this.largeQtyMinimumNumericUpDown.Size = new System.Drawing.Size(470, 223);
            this.largeQtyMinimumNumericUpDown.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panel7);
            this.tabPage4.Controls.Add(this.panel6);
            this.tabPage4.Controls.Add(this.panel5);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(462, 197);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "Divergence";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.groupBox2);
            this.panel7.Controls.Add(this.bullishDivergenceAudioGroupBox);
            this.panel7.Location = new System.Drawing.Point(6, 124);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(450, 83);
            this.panel7.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.bearishDivergenceAudioLabel);
            this.groupBox2.Controls.Add(this.bearishDivergenceAudioButton);
            this.groupBox2.Controls.Add(this.bearishDivergenceAudioCustomRadioButton);
            this.groupBox2.Controls.Add(this.bearishDivergenceAudioDefaultRadioButton);
            this.groupBox2.Controls.Add(this.bearishDivergenceAudioNoneRadioButton);
            this.groupBox2.Location = new System.Drawing.Point(235, -1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(214, 70);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Bearish Audio";
            // 
            // bearishDivergenceAudioLabel
            // 
            this.bearishDivergenceAudioLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bearishDivergenceAudioLabel.Location = new System.Drawing.Point(108, 13);
            this.bearishDivergenceAudioLabel.Name = "bearishDivergenceAudioLabel";
            this.bearishDivergenceAudioLabel.Size = new System.Drawing.Size(100, 23);
            this.bearishDivergenceAudioLabel.TabIndex = 19;
            this.bearishDivergenceAudioLabel.Text = "Test";
            this.bearishDivergenceAudioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bearishDivergenceAudioButton
            // 
            this.bearishDivergenceAudioButton.Location = new System.Drawing.Point(108, 42);
            this.bearishDivergenceAudioButton.Margin = new System.Windows.Forms.Padding(2);
            this.bearishDivergenceAudioButton.Name = "bearishDivergenceAudioButton";
            this.bearishDivergenceAudioButton.Size = new System.Drawing.Size(100, 20);
            this.bearishDivergenceAudioButton.TabIndex = 18;
            this.bearishDivergenceAudioButton.Text = "Select";
            this.bearishDivergenceAudioButton.UseVisualStyleBackColor = true;
            this.bearishDivergenceAudioButton.Click += new System.EventHandler(this.bearishDivergenceAudioButton_Click);
            // 
            // bearishDivergenceAudioCustomRadioButton
            // 
            this.bearishDivergenceAudioCustomRadioButton.AutoSize = true;
            this.bearishDivergenceAudioCustomRadioButton.Location = new System.Drawing.Point(5, 53);
            this.bearishDivergenceAudioCustomRadioButton.Name = "bearishDivergenceAudioCustomRadioButton";
            this.bearishDivergenceAudioCustomRadioButton.Size = new System.Drawing.Size(60, 17);
            this.bearishDivergenceAudioCustomRadioButton.TabIndex = 2;
            this.bearishDivergenceAudioCustomRadioButton.TabStop = true;
            this.bearishDivergenceAudioCustomRadioButton.Text = "Custom";
            this.bearishDivergenceAudioCustomRadioButton.UseVisualStyleBackColor = true;
            this.bearishDivergenceAudioCustomRadioButton.CheckedChanged += new System.EventHandler(this.bearishDivergenceAudioNoneRadioButton_CheckedChanged);
            // 
            // bearishDivergenceAudioDefaultRadioButton
            // 
            this.bearishDivergenceAudioDefaultRadioButton.AutoSize = true;
            this.bearishDivergenceAudioDefaultRadioButton.Location = new System.Drawing.Point(6, 35);
            this.bearishDivergenceAudioDefaultRadioButton.Name = "bearishDivergenceAudioDefaultRadioButton";
            this.bearishDivergenceAudioDefaultRadioButton.Size = new System.Drawing.Size(59, 17);
            this.bearishDivergenceAudioDefaultRadioButton.TabIndex = 1;
            this.bearishDivergenceAudioDefaultRadioButton.TabStop = true;
            this.bearishDivergenceAudioDefaultRadioButton.Text = "Default";
            this.bearishDivergenceAudioDefaultRadioButton.UseVisualStyleBackColor = true;
            this.bearishDivergenceAudioDefaultRadioButton.CheckedChanged += new System.EventHandler(this.bearishDivergenceAudioNoneRadioButton_CheckedChanged);
            // 
            // bearishDivergenceAudioNoneRadioButton
            // 
            this.bearishDivergenceAudioNoneRadioButton.AutoSize = true;
            this.bearishDivergenceAudioNoneRadioButton.Location = new System.Drawing.Point(6, 16);
            this.bearishDivergenceAudioNoneRadioButton.Name = "bearishDivergenceAudioNoneRadioButton";
            this.bearishDivergenceAudioNoneRadioButton.Size = new System.Drawing.Size(51, 17);
            this.bearishDivergenceAudioNoneRadioButton.TabIndex = 0;
            this.bearishDivergenceAudioNoneRadioButton.TabStop = true;
            this.bearishDivergenceAudioNoneRadioButton.Text = "None";
            this.bearishDivergenceAudioNoneRadioButton.UseVisualStyleBackColor = true;
            this.bearishDivergenceAudioNoneRadioButton.CheckedChanged += new System.EventHandler(this.bearishDivergenceAudioNoneRadioButton_CheckedChanged);
            // 
            // bullishDivergenceAudioGroupBox
            // 
            this.bullishDivergenceAudioGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.bullishDivergenceAudioGroupBox.Controls.Add(this.bullishDivergenceAudioLabel);
            this.bullishDivergenceAudioGroupBox.Controls.Add(this.bullishDivergenceAudioButton);
            this.bullishDivergenceAudioGroupBox.Controls.Add(this.bullishDivergenceAudioCustomRadioButton);
            this.bullishDivergenceAudioGroupBox.Controls.Add(this.bullishDivergenceAudioDefaultRadioButton);
            this.bullishDivergenceAudioGroupBox.Controls.Add(this.bullishDivergenceAudioNoneRadioButton);
            this.bullishDivergenceAudioGroupBox.Location = new System.Drawing.Point(3, -1);
            this.bullishDivergenceAudioGroupBox.Name = "bullishDivergenceAudioGroupBox";
            this.bullishDivergenceAudioGroupBox.Size = new System.Drawing.Size(227, 70);
            this.bullishDivergenceAudioGroupBox.TabIndex = 1;
            this.bullishDivergenceAudioGroupBox.TabStop = false;
            this.bullishDivergenceAudioGroupBox.Text = "Bullish Audio";
            // 
            // bullishDivergenceAudioLabel
            // 
            this.bullishDivergenceAudioLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bullishDivergenceAudioLabel.Location = new System.Drawing.Point(112, 13);
            this.bullishDivergenceAudioLabel.Name = "bullishDivergenceAudioLabel";
            this.bullishDivergenceAudioLabel.Size = new System.Drawing.Size(100, 23);
            this.bullishDivergenceAudioLabel.TabIndex = 19;
            this.bullishDivergenceAudioLabel.Text = "Test";
            this.bullishDivergenceAudioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bullishDivergenceAudioButton
            // 
            this.bullishDivergenceAudioButton.Location = new System.Drawing.Point(112, 42);
            this.bullishDivergenceAudioButton.Margin = new System.Windows.Forms.Padding(2);
            this.bullishDivergenceAudioButton.Name = "bullishDivergenceAudioButton";
            this.bullishDivergenceAudioButton.Size = new System.Drawing.Size(100, 20);
            this.bullishDivergenceAudioButton.TabIndex = 18;
            this.bullishDivergenceAudioButton.Text = "Select";
            this.bullishDivergenceAudioButton.UseVisualStyleBackColor = true;
            this.bullishDivergenceAudioButton.Click += new System.EventHandler(this.bullishDivergenceAudioButton_Click);
            // 
            // bullishDivergenceAudioCustomRadioButton
            // 
            this.bullishDivergenceAudioCustomRadioButton.AutoSize = true;
            this.bullishDivergenceAudioCustomRadioButton.Location = new System.Drawing.Point(5, 53);
            this.bullishDivergenceAudioCustomRadioButton.Name = "bullishDivergenceAudioCustomRadioButton";
            this.bullishDivergenceAudioCustomRadioButton.Size = new System.Drawing.Size(60, 17);
            this.bullishDivergenceAudioCustomRadioButton.TabIndex = 2;
            this.bullishDivergenceAudioCustomRadioButton.TabStop = true;
            this.bullishDivergenceAudioCustomRadioButton.Text = "Custom";
            this.bullishDivergenceAudioCustomRadioButton.UseVisualStyleBackColor = true;
            this.bullishDivergenceAudioCustomRadioButton.CheckedChanged += new System.EventHandler(this.bullishDivergenceAudioNoneRadioButton_CheckedChanged);
            // 
            // bullishDivergenceAudioDefaultRadioButton
            // 
            this.bullishDivergenceAudioDefaultRadioButton.AutoSize = true;
            this.bullishDivergenceAudioDefaultRadioButton.Location = new System.Drawing.Point(6, 35);
            this.bullishDivergenceAudioDefaultRadioButton.Name = "bullishDivergenceAudioDefaultRadioButton";
            this.bullishDivergenceAudioDefaultRadioButton.Size = new System.Drawing.Size(59, 17);
            this.bullishDivergenceAudioDefaultRadioButton.TabIndex = 1;
            this.bullishDivergenceAudioDefaultRadioButton.TabStop = true;
            this.bullishDivergenceAudioDefaultRadioButton.Text = "Default";
            this.bullishDivergenceAudioDefaultRadioButton.UseVisualStyleBackColor = true;
            this.bullishDivergenceAudioDefaultRadioButton.CheckedChanged += new System.EventHandler(this.bullishDivergenceAudioNoneRadioButton_CheckedChanged);
            // 
            // bullishDivergenceAudioNoneRadioButton
            // 
            this.bullishDivergenceAudioNoneRadioButton.AutoSize = true;
            this.bullishDivergenceAudioNoneRadioButton.Location = new System.Drawing.Point(6, 16);
            this.bullishDivergenceAudioNoneRadioButton.Name = "bullishDivergenceAudioNoneRadioButton";
            this.bullishDivergenceAudioNoneRadioButton.Size = new System.Drawing.Size(51, 17);
            this.bullishDivergenceAudioNoneRadioButton.TabIndex = 0;
            this.bullishDivergenceAudioNoneRadioButton.TabStop = true;
            this.bullishDivergenceAudioNoneRadioButton.Text = "None";
            this.bullishDivergenceAudioNoneRadioButton.UseVisualStyleBackColor = true;
            this.bullishDivergenceAudioNoneRadioButton.CheckedChanged += new System.EventHandler(this.bullishDivergenceAudioNoneRadioButton_CheckedChanged);
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.bearishDivergenceColorNameLabel);
            this.panel6.Controls.Add(this.bearishDivergenceColorButton);
            this.panel6.Controls.Add(this.bearishDivergenceColorLabel);
            this.panel6.Controls.Add(this.bullishDivergenceColorNameLabel);
            this.panel6.Controls.Add(this.bullishDivergenceColorButton);
            this.panel6.Controls.Add(this.bullishDivergenceColorLabel);
            this.panel6.Location = new System.Drawing.Point(6, 55);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(450, 64);
            this.panel6.TabIndex = 1;
            // 
            // bearishDivergenceColorNameLabel
            // 
            this.bearishDivergenceColorNameLabel.AutoSize = true;
            this.bearishDivergenceColorNameLabel.Location = new System.Drawing.Point(245, 36);
            this.bearishDivergenceColorNameLabel.Name = "bearishDivergenceColorNameLabel";
            this.bearishDivergenceColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.bearishDivergenceColorNameLabel.TabIndex = 63;
            this.bearishDivergenceColorNameLabel.Text = "label1";
            // 
            // bearishDivergenceColorButton
            // 
            this.bearishDivergenceColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bearishDivergenceColorButton.Location = new System.Drawing.Point(133, 36);
            this.bearishDivergenceColorButton.Margin = new System.Windows.Forms.Padding(2);
            this.bearishDivergenceColorButton.Name = "bearishDivergenceColorButton";
            this.bearishDivergenceColorButton.Size = new System.Drawing.Size(89, 13);
            this.bearishDivergenceColorButton.TabIndex = 62;
            this.bearishDivergenceColorButton.UseVisualStyleBackColor = true;
            this.bearishDivergenceColorButton.Click += new System.EventHandler(this.bearishDivergenceColorButton_Click);
            // 
            // bearishDivergenceColorLabel
            // 
            this.bearishDivergenceColorLabel.AutoSize = true;
            this.bearishDivergenceColorLabel.Location = new System.Drawing.Point(12, 36);
            this.bearishDivergenceColorLabel.Name = "bearishDivergenceColorLabel";
            this.bearishDivergenceColorLabel.Size = new System.Drawing.Size(69, 13);
            this.bearishDivergenceColorLabel.TabIndex = 61;
            this.bearishDivergenceColorLabel.Text = "Bearish Color";
            // 
            // bullishDivergenceColorNameLabel
            // 
            this.bullishDivergenceColorNameLabel.AutoSize = true;
            this.bullishDivergenceColorNameLabel.Location = new System.Drawing.Point(245, 11);
            this.bullishDivergenceColorNameLabel.Name = "bullishDivergenceColorNameLabel";
            this.bullishDivergenceColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.bullishDivergenceColorNameLabel.TabIndex = 60;
            this.bullishDivergenceColorNameLabel.Text = "label1";
            // 
            // bullishDivergenceColorButton
            // 
            this.bullishDivergenceColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bullishDivergenceColorButton.Location = new System.Drawing.Point(133, 11);
            this.bullishDivergenceColorButton.Margin = new System.Windows.Forms.Padding(2);
            this.bullishDivergenceColorButton.Name = "bullishDivergenceColorButton";
            this.bullishDivergenceColorButton.Size = new System.Drawing.Size(89, 13);
            this.bullishDivergenceColorButton.TabIndex = 59;
            this.bullishDivergenceColorButton.UseVisualStyleBackColor = true;
            this.bullishDivergenceColorButton.Click += new System.EventHandler(this.bullishDivergenceColorButton_Click);
            // 
            // bullishDivergenceColorLabel
            // 
            this.bullishDivergenceColorLabel.AutoSize = true;
            this.bullishDivergenceColorLabel.Location = new System.Drawing.Point(11, 11);
            this.bullishDivergenceColorLabel.Name = "bullishDivergenceColorLabel";
            this.bullishDivergenceColorLabel.Size = new System.Drawing.Size(64, 13);
            this.bullishDivergenceColorLabel.TabIndex = 58;
            this.bullishDivergenceColorLabel.Text = "Bullish Color";
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.plotDivergenceCheckBox);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.divergenceMinimumNumericUpDown);
            this.panel5.Controls.Add(this.divergenceCheckBox);
            this.panel5.Location = new System.Drawing.Point(6, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(450, 43);
            this.panel5.TabIndex = 0;
            // 
            // plotDivergenceCheckBox
            // 
            this.plotDivergenceCheckBox.AutoSize = true;
            this.plotDivergenceCheckBox.Location = new System.Drawing.Point(325, 12);
            this.plotDivergenceCheckBox.Name = "plotDivergenceCheckBox";
            this.plotDivergenceCheckBox.Size = new System.Drawing.Size(44, 17);
            this.plotDivergenceCheckBox.TabIndex = 10;
            this.plotDivergenceCheckBox.Text = "Plot";
            this.plotDivergenceCheckBox.UseVisualStyleBackColor = true;
            this.plotDivergenceCheckBox.CheckedChanged += new System.EventHandler(this.plotDivergenceCheckBox_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(210, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = " Minimum Quantity";
            // 
            // divergenceMinimumNumericUpDown
            // 
            this.divergenceMinimumNumericUpDown.Location = new System.Drawing.Point(133, 9);
            this.divergenceMinimumNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.divergenceMinimumNumericUpDown.Name = "divergenceMinimumNumericUpDown";
            this.divergenceMinimumNumericUpDown.Size = new System.Drawing.Size(71, 20);
            this.divergenceMinimumNumericUpDown.TabIndex = 8;
            this.divergenceMinimumNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.divergenceMinimumNumericUpDown.ValueChanged += new System.EventHandler(this.divergenceMinimumNumericUpDown_ValueChanged);
            // 
            // divergenceCheckBox
            // 
            this.divergenceCheckBox.AutoSize = true;
            this.divergenceCheckBox.Location = new System.Drawing.Point(14, 12);
            this.divergenceCheckBox.Name = "divergenceCheckBox";
            this.divergenceCheckBox.Size = new System.Drawing.Size(47, 17);
            this.divergenceCheckBox.TabIndex = 0;
            this.divergenceCheckBox.Text = "Alert";
            this.divergenceCheckBox.UseVisualStyleBackColor = true;
            this.divergenceCheckBox.CheckedChanged += new System.EventHandler(this.divergenceCheckBox_CheckedChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.panel8);
            this.tabPage5.Controls.Add(this.panel9);
            this.tabPage5.Controls.Add(this.panel10);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(462, 197);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "Iceberg";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.groupBox4);
            this.panel8.Controls.Add(this.groupBox3);
            this.panel8.Location = new System.Drawing.Point(6, 116);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(450, 81);
            this.panel8.TabIndex = 5;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox4.Controls.Add(this.askIcebergAudioLabel);
            this.groupBox4.Controls.Add(this.askIcebergAudioButton);
            this.groupBox4.Controls.Add(this.askIcebergAudioCustomRadioButton);
            this.groupBox4.Controls.Add(this.askIcebergAudioDefaultRadioButton);
            this.groupBox4.Controls.Add(this.askIcebergAudioNoneRadioButton);
            this.groupBox4.Location = new System.Drawing.Point(235, -1);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(214, 72);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Ask Audio";
            // 
            // askIcebergAudioLabel
            // 
            this.askIcebergAudioLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.askIcebergAudioLabel.Location = new System.Drawing.Point(108, 13);
            this.askIcebergAudioLabel.Name = "askIcebergAudioLabel";
            this.askIcebergAudioLabel.Size = new System.Drawing.Size(100, 23);
            this.askIcebergAudioLabel.TabIndex = 19;
            this.askIcebergAudioLabel.Text = "Test";
            this.askIcebergAudioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // askIcebergAudioButton
            // 
            this.askIcebergAudioButton.Location = new System.Drawing.Point(108, 42);
            this.askIcebergAudioButton.Margin = new System.Windows.Forms.Padding(2);
            this.askIcebergAudioButton.Name = "askIcebergAudioButton";
            this.askIcebergAudioButton.Size = new System.Drawing.Size(100, 20);
            this.askIcebergAudioButton.TabIndex = 18;
            this.askIcebergAudioButton.Text = "Select";
            this.askIcebergAudioButton.UseVisualStyleBackColor = true;
            this.askIcebergAudioButton.Click += new System.EventHandler(this.askIcebergAudioButton_Click);
            // 
            // askIcebergAudioCustomRadioButton
            // 
            this.askIcebergAudioCustomRadioButton.AutoSize = true;
            this.askIcebergAudioCustomRadioButton.Location = new System.Drawing.Point(5, 53);
            this.askIcebergAudioCustomRadioButton.Name = "askIcebergAudioCustomRadioButton";
            this.askIcebergAudioCustomRadioButton.Size = new System.Drawing.Size(60, 17);
            this.askIcebergAudioCustomRadioButton.TabIndex = 2;
            this.askIcebergAudioCustomRadioButton.TabStop = true;
            this.askIcebergAudioCustomRadioButton.Text = "Custom";
            this.askIcebergAudioCustomRadioButton.UseVisualStyleBackColor = true;
            this.askIcebergAudioCustomRadioButton.CheckedChanged += new System.EventHandler(this.askIcebergAudioNoneRadioButton_CheckedChanged);
            // 
            // askIcebergAudioDefaultRadioButton
            // 
            this.askIcebergAudioDefaultRadioButton.AutoSize = true;
            this.askIcebergAudioDefaultRadioButton.Location = new System.Drawing.Point(6, 35);
            this.askIcebergAudioDefaultRadioButton.Name = "askIcebergAudioDefaultRadioButton";
            this.askIcebergAudioDefaultRadioButton.Size = new System.Drawing.Size(59, 17);
            this.askIcebergAudioDefaultRadioButton.TabIndex = 1;
            this.askIcebergAudioDefaultRadioButton.TabStop = true;
            this.askIcebergAudioDefaultRadioButton.Text = "Default";
            this.askIcebergAudioDefaultRadioButton.UseVisualStyleBackColor = true;
            this.askIcebergAudioDefaultRadioButton.CheckedChanged += new System.EventHandler(this.askIcebergAudioNoneRadioButton_CheckedChanged);
            // 
            // askIcebergAudioNoneRadioButton
            // 
            this.askIcebergAudioNoneRadioButton.AutoSize = true;
            this.askIcebergAudioNoneRadioButton.Location = new System.Drawing.Point(6, 16);
            this.askIcebergAudioNoneRadioButton.Name = "askIcebergAudioNoneRadioButton";
            this.askIcebergAudioNoneRadioButton.Size = new System.Drawing.Size(51, 17);
            this.askIcebergAudioNoneRadioButton.TabIndex = 0;
            this.askIcebergAudioNoneRadioButton.TabStop = true;
            this.askIcebergAudioNoneRadioButton.Text = "None";
            this.askIcebergAudioNoneRadioButton.UseVisualStyleBackColor = true;
            this.askIcebergAudioNoneRadioButton.CheckedChanged += new System.EventHandler(this.askIcebergAudioNoneRadioButton_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox3.Controls.Add(this.bidIcebergAudioLabel);
            this.groupBox3.Controls.Add(this.bidIcebergAudioButton);
            this.groupBox3.Controls.Add(this.bidIcebergAudioCustomRadioButton);
            this.groupBox3.Controls.Add(this.bidIcebergAudioDefaultRadioButton);
            this.groupBox3.Controls.Add(this.bidIcebergAudioNoneRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(3, -1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(227, 72);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Bid Audio";
            // 
            // bidIcebergAudioLabel
            // 
            this.bidIcebergAudioLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bidIcebergAudioLabel.Location = new System.Drawing.Point(112, 13);
            this.bidIcebergAudioLabel.Name = "bidIcebergAudioLabel";
            this.bidIcebergAudioLabel.Size = new System.Drawing.Size(100, 23);
            this.bidIcebergAudioLabel.TabIndex = 19;
            this.bidIcebergAudioLabel.Text = "Test";
            this.bidIcebergAudioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bidIcebergAudioButton
            // 
            this.bidIcebergAudioButton.Location = new System.Drawing.Point(112, 42);
            this.bidIcebergAudioButton.Margin = new System.Windows.Forms.Padding(2);
            this.bidIcebergAudioButton.Name = "bidIcebergAudioButton";
            this.bidIcebergAudioButton.Size = new System.Drawing.Size(100, 20);
            this.bidIcebergAudioButton.TabIndex = 18;
            this.bidIcebergAudioButton.Text = "Select";
            this.bidIcebergAudioButton.UseVisualStyleBackColor = true;
            this.bidIcebergAudioButton.Click += new System.EventHandler(this.bidIcebergAudioButton_Click);
            // 
            // bidIcebergAudioCustomRadioButton
            // 
            this.bidIcebergAudioCustomRadioButton.AutoSize = true;
            this.bidIcebergAudioCustomRadioButton.Location = new System.Drawing.Point(5, 53);
            this.bidIcebergAudioCustomRadioButton.Name = "bidIcebergAudioCustomRadioButton";
            this.bidIcebergAudioCustomRadioButton.Size = new System.Drawing.Size(60, 17);
            this.bidIcebergAudioCustomRadioButton.TabIndex = 2;
            this.bidIcebergAudioCustomRadioButton.TabStop = true;
            this.bidIcebergAudioCustomRadioButton.Text = "Custom";
            this.bidIcebergAudioCustomRadioButton.UseVisualStyleBackColor = true;
            this.bidIcebergAudioCustomRadioButton.CheckedChanged += new System.EventHandler(this.bidIcebergAudioNoneRadioButton_CheckedChanged);
            // 
            // bidIcebergAudioDefaultRadioButton
            // 
            this.bidIcebergAudioDefaultRadioButton.AutoSize = true;
            this.bidIcebergAudioDefaultRadioButton.Location = new System.Drawing.Point(6, 35);
            this.bidIcebergAudioDefaultRadioButton.Name = "bidIcebergAudioDefaultRadioButton";
            this.bidIcebergAudioDefaultRadioButton.Size = new System.Drawing.Size(59, 17);
            this.bidIcebergAudioDefaultRadioButton.TabIndex = 1;
            this.bidIcebergAudioDefaultRadioButton.TabStop = true;
            this.bidIcebergAudioDefaultRadioButton.Text = "Default";
            this.bidIcebergAudioDefaultRadioButton.UseVisualStyleBackColor = true;
            this.bidIcebergAudioDefaultRadioButton.CheckedChanged += new System.EventHandler(this.bidIcebergAudioNoneRadioButton_CheckedChanged);
            // 
            // bidIcebergAudioNoneRadioButton
            // 
            this.bidIcebergAudioNoneRadioButton.AutoSize = true;
            this.bidIcebergAudioNoneRadioButton.Location = new System.Drawing.Point(6, 16);
            this.bidIcebergAudioNoneRadioButton.Name = "bidIcebergAudioNoneRadioButton";
            this.bidIcebergAudioNoneRadioButton.Size = new System.Drawing.Size(51, 17);
            this.bidIcebergAudioNoneRadioButton.TabIndex = 0;
            this.bidIcebergAudioNoneRadioButton.TabStop = true;
            this.bidIcebergAudioNoneRadioButton.Text = "None";
            this.bidIcebergAudioNoneRadioButton.UseVisualStyleBackColor = true;
            this.bidIcebergAudioNoneRadioButton.CheckedChanged += new System.EventHandler(this.bidIcebergAudioNoneRadioButton_CheckedChanged);
            // 
            // panel9
            // 
            this.panel9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.askIcebergColorNameLabel);
            this.panel9.Controls.Add(this.askIcebergColorButton);
            this.panel9.Controls.Add(this.label11);
            this.panel9.Controls.Add(this.bidIcebergColorNameLabel);
            this.panel9.Controls.Add(this.bidIcebergColorButton);
            this.panel9.Controls.Add(this.label21);
            this.panel9.Location = new System.Drawing.Point(6, 47);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(450, 64);
            this.panel9.TabIndex = 4;
            // 
            // askIcebergColorNameLabel
            // 
            this.askIcebergColorNameLabel.AutoSize = true;
            this.askIcebergColorNameLabel.Location = new System.Drawing.Point(245, 36);
            this.askIcebergColorNameLabel.Name = "askIcebergColorNameLabel";
            this.askIcebergColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.askIcebergColorNameLabel.TabIndex = 63;
            this.askIcebergColorNameLabel.Text = "label1";
            // 
            // askIcebergColorButton
            // 
            this.askIcebergColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.askIcebergColorButton.Location = new System.Drawing.Point(133, 36);
            this.askIcebergColorButton.Margin = new System.Windows.Forms.Padding(2);
            this.askIcebergColorButton.Name = "askIcebergColorButton";
            this.askIcebergColorButton.Size = new System.Drawing.Size(89, 13);
            this.askIcebergColorButton.TabIndex = 62;
            this.askIcebergColorButton.UseVisualStyleBackColor = true;
            this.askIcebergColorButton.Click += new System.EventHandler(this.askIcebergColorButton_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 36);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 13);
            this.label11.TabIndex = 61;
            this.label11.Text = "Ask Color";
            // 
            // bidIcebergColorNameLabel
            // 
            this.bidIcebergColorNameLabel.AutoSize = true;
            this.bidIcebergColorNameLabel.Location = new System.Drawing.Point(245, 11);
            this.bidIcebergColorNameLabel.Name = "bidIcebergColorNameLabel";
            this.bidIcebergColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.bidIcebergColorNameLabel.TabIndex = 60;
            this.bidIcebergColorNameLabel.Text = "label1";
            // 
            // bidIcebergColorButton
            // 
            this.bidIcebergColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bidIcebergColorButton.Location = new System.Drawing.Point(133, 11);
            this.bidIcebergColorButton.Margin = new System.Windows.Forms.Padding(2);
            this.bidIcebergColorButton.Name = "bidIcebergColorButton";
            this.bidIcebergColorButton.Size = new System.Drawing.Size(89, 13);
            this.bidIcebergColorButton.TabIndex = 59;
            this.bidIcebergColorButton.UseVisualStyleBackColor = true;
            this.bidIcebergColorButton.Click += new System.EventHandler(this.bidIcebergColorButton_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(11, 11);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(49, 13);
            this.label21.TabIndex = 58;
            this.label21.Text = "Bid Color";
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.plotIcebergCheckBox);
            this.panel10.Controls.Add(this.label9);
            this.panel10.Controls.Add(this.icebergMinimumNumericUpDown);
            this.panel10.Controls.Add(this.icebergCheckBox);
            this.panel10.Location = new System.Drawing.Point(6, 3);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(450, 38);
            this.panel10.TabIndex = 3;
            // 
            // plotIcebergCheckBox
            // 
            this.plotIcebergCheckBox.AutoSize = true;
            this.plotIcebergCheckBox.Location = new System.Drawing.Point(325, 12);
            this.plotIcebergCheckBox.Name = "plotIcebergCheckBox";
            this.plotIcebergCheckBox.Size = new System.Drawing.Size(44, 17);
            this.plotIcebergCheckBox.TabIndex = 10;
            this.plotIcebergCheckBox.Text = "Plot";
            this.plotIcebergCheckBox.UseVisualStyleBackColor = true;
            this.plotIcebergCheckBox.CheckedChanged += new System.EventHandler(this.plotIcebergCheckBox_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(210, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = " Minimum Quantity";
            // 
            // icebergMinimumNumericUpDown
            // 
            this.icebergMinimumNumericUpDown.Location = new System.Drawing.Point(133, 9);
            this.icebergMinimumNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.icebergMinimumNumericUpDown.Name = "icebergMinimumNumericUpDown";
            this.icebergMinimumNumericUpDown.Size = new System.Drawing.Size(71, 20);
            this.icebergMinimumNumericUpDown.TabIndex = 8;
            this.icebergMinimumNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.icebergMinimumNumericUpDown.ValueChanged += new System.EventHandler(this.icebergMinimumNumericUpDown_ValueChanged);
            // 
            // icebergCheckBox
            // 
            this.icebergCheckBox.AutoSize = true;
            this.icebergCheckBox.Location = new System.Drawing.Point(14, 12);
            this.icebergCheckBox.Name = "icebergCheckBox";
            this.icebergCheckBox.Size = new System.Drawing.Size(47, 17);
            this.icebergCheckBox.TabIndex = 0;
            this.icebergCheckBox.Text = "Alert";
            this.icebergCheckBox.UseVisualStyleBackColor = true;
            this.icebergCheckBox.CheckedChanged += new System.EventHandler(this.icebergCheckBox_CheckedChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.panel11);
            this.tabPage6.Controls.Add(this.panel12);
            this.tabPage6.Controls.Add(this.panel13);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(462, 197);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "Large Quantity";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            this.panel11.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.groupBox5);
            this.panel11.Controls.Add(this.groupBox6);
            this.panel11.Location = new System.Drawing.Point(6, 113);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(450, 81);
            this.panel11.TabIndex = 8;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox5.Controls.Add(this.askLargeQtyAudioLabel);
            this.groupBox5.Controls.Add(this.askLargeQtyAudioButton);
            this.groupBox5.Controls.Add(this.askLargeQtyAudioCustomRadioButton);
            this.groupBox5.Controls.Add(this.askLargeQtyAudioDefaultRadioButton);
            this.groupBox5.Controls.Add(this.askLargeQtyAudioNoneRadioButton);
            this.groupBox5.Location = new System.Drawing.Point(235, -1);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(214, 77);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Ask Audio";
            // 
            // askLargeQtyAudioLabel
            // 
            this.askLargeQtyAudioLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.askLargeQtyAudioLabel.Location = new System.Drawing.Point(108, 13);
            this.askLargeQtyAudioLabel.Name = "askLargeQtyAudioLabel";
            this.askLargeQtyAudioLabel.Size = new System.Drawing.Size(100, 23);
            this.askLargeQtyAudioLabel.TabIndex = 19;
            this.askLargeQtyAudioLabel.Text = "Test";
            this.askLargeQtyAudioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // askLargeQtyAudioButton
            // 
            this.askLargeQtyAudioButton.Location = new System.Drawing.Point(108, 42);
            this.askLargeQtyAudioButton.Margin = new System.Windows.Forms.Padding(2);
            this.askLargeQtyAudioButton.Name = "askLargeQtyAudioButton";
            this.askLargeQtyAudioButton.Size = new System.Drawing.Size(100, 20);
            this.askLargeQtyAudioButton.TabIndex = 18;
            this.askLargeQtyAudioButton.Text = "Select";
            this.askLargeQtyAudioButton.UseVisualStyleBackColor = true;
            this.askLargeQtyAudioButton.Click += new System.EventHandler(this.askLargeQtyAudioButton_Click);
            // 
            // askLargeQtyAudioCustomRadioButton
            // 
            this.askLargeQtyAudioCustomRadioButton.AutoSize = true;
            this.askLargeQtyAudioCustomRadioButton.Location = new System.Drawing.Point(5, 53);
            this.askLargeQtyAudioCustomRadioButton.Name = "askLargeQtyAudioCustomRadioButton";
            this.askLargeQtyAudioCustomRadioButton.Size = new System.Drawing.Size(60, 17);
            this.askLargeQtyAudioCustomRadioButton.TabIndex = 2;
            this.askLargeQtyAudioCustomRadioButton.TabStop = true;
            this.askLargeQtyAudioCustomRadioButton.Text = "Custom";
            this.askLargeQtyAudioCustomRadioButton.UseVisualStyleBackColor = true;
            // 
            // askLargeQtyAudioDefaultRadioButton
            // 
            this.askLargeQtyAudioDefaultRadioButton.AutoSize = true;
            this.askLargeQtyAudioDefaultRadioButton.Location = new System.Drawing.Point(6, 35);
            this.askLargeQtyAudioDefaultRadioButton.Name = "askLargeQtyAudioDefaultRadioButton";
            this.askLargeQtyAudioDefaultRadioButton.Size = new System.Drawing.Size(59, 17);
            this.askLargeQtyAudioDefaultRadioButton.TabIndex = 1;
            this.askLargeQtyAudioDefaultRadioButton.TabStop = true;
            this.askLargeQtyAudioDefaultRadioButton.Text = "Default";
            this.askLargeQtyAudioDefaultRadioButton.UseVisualStyleBackColor = true;
            this.askLargeQtyAudioDefaultRadioButton.CheckedChanged += new System.EventHandler(this.askLargeQtyAudioNoneRadioButton_CheckedChanged);
            // 
            // askLargeQtyAudioNoneRadioButton
            // 
            this.askLargeQtyAudioNoneRadioButton.AutoSize = true;
            this.askLargeQtyAudioNoneRadioButton.Location = new System.Drawing.Point(6, 16);
            this.askLargeQtyAudioNoneRadioButton.Name = "askLargeQtyAudioNoneRadioButton";
            this.askLargeQtyAudioNoneRadioButton.Size = new System.Drawing.Size(51, 17);
            this.askLargeQtyAudioNoneRadioButton.TabIndex = 0;
            this.askLargeQtyAudioNoneRadioButton.TabStop = true;
            this.askLargeQtyAudioNoneRadioButton.Text = "None";
            this.askLargeQtyAudioNoneRadioButton.UseVisualStyleBackColor = true;
            this.askLargeQtyAudioNoneRadioButton.CheckedChanged += new System.EventHandler(this.askLargeQtyAudioNoneRadioButton_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox6.Controls.Add(this.bidLargeQtyAudioLabel);
            this.groupBox6.Controls.Add(this.bidLargeQtyAudioButton);
            this.groupBox6.Controls.Add(this.bidLargeQtyAudioCustomRadioButton);
            this.groupBox6.Controls.Add(this.bidLargeQtyAudioDefaultRadioButton);
            this.groupBox6.Controls.Add(this.bidLargeQtyAudioNoneRadioButton);
            this.groupBox6.Location = new System.Drawing.Point(3, -1);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(227, 77);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Bid Audio";
            // 
            // bidLargeQtyAudioLabel
            // 
            this.bidLargeQtyAudioLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bidLargeQtyAudioLabel.Location = new System.Drawing.Point(112, 13);
            this.bidLargeQtyAudioLabel.Name = "bidLargeQtyAudioLabel";
            this.bidLargeQtyAudioLabel.Size = new System.Drawing.Size(100, 23);
            this.bidLargeQtyAudioLabel.TabIndex = 19;
            this.bidLargeQtyAudioLabel.Text = "Test";
            this.bidLargeQtyAudioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bidLargeQtyAudioButton
            // 
            this.bidLargeQtyAudioButton.Location = new System.Drawing.Point(112, 42);
            this.bidLargeQtyAudioButton.Margin = new System.Windows.Forms.Padding(2);
            this.bidLargeQtyAudioButton.Name = "bidLargeQtyAudioButton";
            this.bidLargeQtyAudioButton.Size = new System.Drawing.Size(100, 20);
            this.bidLargeQtyAudioButton.TabIndex = 18;
            this.bidLargeQtyAudioButton.Text = "Select";
            this.bidLargeQtyAudioButton.UseVisualStyleBackColor = true;
            this.bidLargeQtyAudioButton.Click += new System.EventHandler(this.bidLargeQtyAudioButton_Click);
            // 
            // bidLargeQtyAudioCustomRadioButton
            // 
            this.bidLargeQtyAudioCustomRadioButton.AutoSize = true;
            this.bidLargeQtyAudioCustomRadioButton.Location = new System.Drawing.Point(5, 53);
            this.bidLargeQtyAudioCustomRadioButton.Name = "bidLargeQtyAudioCustomRadioButton";
            this.bidLargeQtyAudioCustomRadioButton.Size = new System.Drawing.Size(60, 17);
            this.bidLargeQtyAudioCustomRadioButton.TabIndex = 2;
            this.bidLargeQtyAudioCustomRadioButton.TabStop = true;
            this.bidLargeQtyAudioCustomRadioButton.Text = "Custom";
            this.bidLargeQtyAudioCustomRadioButton.UseVisualStyleBackColor = true;
            this.bidLargeQtyAudioCustomRadioButton.CheckedChanged += new System.EventHandler(this.bidLargeQtyAudioNoneRadioButton_CheckedChanged);
            // 
            // bidLargeQtyAudioDefaultRadioButton
            // 
            this.bidLargeQtyAudioDefaultRadioButton.AutoSize = true;
            this.bidLargeQtyAudioDefaultRadioButton.Location = new System.Drawing.Point(6, 35);
            this.bidLargeQtyAudioDefaultRadioButton.Name = "bidLargeQtyAudioDefaultRadioButton";
            this.bidLargeQtyAudioDefaultRadioButton.Size = new System.Drawing.Size(59, 17);
            this.bidLargeQtyAudioDefaultRadioButton.TabIndex = 1;
            this.bidLargeQtyAudioDefaultRadioButton.TabStop = true;
            this.bidLargeQtyAudioDefaultRadioButton.Text = "Default";
            this.bidLargeQtyAudioDefaultRadioButton.UseVisualStyleBackColor = true;
            this.bidLargeQtyAudioDefaultRadioButton.CheckedChanged += new System.EventHandler(this.bidLargeQtyAudioNoneRadioButton_CheckedChanged);
            // 
            // bidLargeQtyAudioNoneRadioButton
            // 
            this.bidLargeQtyAudioNoneRadioButton.AutoSize = true;
            this.bidLargeQtyAudioNoneRadioButton.Location = new System.Drawing.Point(6, 16);
            this.bidLargeQtyAudioNoneRadioButton.Name = "bidLargeQtyAudioNoneRadioButton";
            this.bidLargeQtyAudioNoneRadioButton.Size = new System.Drawing.Size(51, 17);
            this.bidLargeQtyAudioNoneRadioButton.TabIndex = 0;
            this.bidLargeQtyAudioNoneRadioButton.TabStop = true;
            this.bidLargeQtyAudioNoneRadioButton.Text = "None";
            this.bidLargeQtyAudioNoneRadioButton.UseVisualStyleBackColor = true;
            this.bidLargeQtyAudioNoneRadioButton.CheckedChanged += new System.EventHandler(this.bidLargeQtyAudioNoneRadioButton_CheckedChanged);
            // 
            // panel12
            // 
            this.panel12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.askLargeQtyColorNameLabel);
            this.panel12.Controls.Add(this.askLargeQtyColorButton);
            this.panel12.Controls.Add(this.label23);
            this.panel12.Controls.Add(this.bidLargeQtyColorNameLabel);
            this.panel12.Controls.Add(this.bidLargeQtyColorButton);
            this.panel12.Controls.Add(this.label26);
            this.panel12.Location = new System.Drawing.Point(6, 44);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(450, 64);
            this.panel12.TabIndex = 7;
            // 
            // askLargeQtyColorNameLabel
            // 
            this.askLargeQtyColorNameLabel.AutoSize = true;
            this.askLargeQtyColorNameLabel.Location = new System.Drawing.Point(245, 36);
            this.askLargeQtyColorNameLabel.Name = "askLargeQtyColorNameLabel";
            this.askLargeQtyColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.askLargeQtyColorNameLabel.TabIndex = 63;
            this.askLargeQtyColorNameLabel.Text = "label1";
            // 
            // askLargeQtyColorButton
            // 
            this.askLargeQtyColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.askLargeQtyColorButton.Location = new System.Drawing.Point(133, 36);
            this.askLargeQtyColorButton.Margin = new System.Windows.Forms.Padding(2);
            this.askLargeQtyColorButton.Name = "askLargeQtyColorButton";
            this.askLargeQtyColorButton.Size = new System.Drawing.Size(89, 13);
            this.askLargeQtyColorButton.TabIndex = 62;
            this.askLargeQtyColorButton.UseVisualStyleBackColor = true;
            this.askLargeQtyColorButton.Click += new System.EventHandler(this.askLargeQtyColorButton_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(12, 36);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(52, 13);
            this.label23.TabIndex = 61;
            this.label23.Text = "Ask Color";
            // 
            // bidLargeQtyColorNameLabel
            // 
            this.bidLargeQtyColorNameLabel.AutoSize = true;
            this.bidLargeQtyColorNameLabel.Location = new System.Drawing.Point(245, 11);
            this.bidLargeQtyColorNameLabel.Name = "bidLargeQtyColorNameLabel";
            this.bidLargeQtyColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.bidLargeQtyColorNameLabel.TabIndex = 60;
            this.bidLargeQtyColorNameLabel.Text = "label1";
            // 
            // bidLargeQtyColorButton
            // 
            this.bidLargeQtyColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bidLargeQtyColorButton.Location = new System.Drawing.Point(133, 11);
            this.bidLargeQtyColorButton.Margin = new System.Windows.Forms.Padding(2);
            this.bidLargeQtyColorButton.Name = "bidLargeQtyColorButton";
            this.bidLargeQtyColorButton.Size = new System.Drawing.Size(89, 13);
            this.bidLargeQtyColorButton.TabIndex = 59;
            this.bidLargeQtyColorButton.UseVisualStyleBackColor = true;
            this.bidLargeQtyColorButton.Click += new System.EventHandler(this.bidLargeQtyColorButton_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(11, 11);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(49, 13);
            this.label26.TabIndex = 58;
            this.label26.Text = "Bid Color";
            // 
            // panel13
            // 
            this.panel13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel13.Controls.Add(this.plotLargeQtyCheckBox);
            this.panel13.Controls.Add(this.label25);
            this.panel13.Controls.Add(this.largeQtyNumericUpDown);
            this.panel13.Controls.Add(this.largeQtyCheckBox);
            this.panel13.Location = new System.Drawing.Point(6, 3);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(450, 38);
            this.panel13.TabIndex = 6;
            // 
            // plotLargeQtyCheckBox
            // 
            this.plotLargeQtyCheckBox.AutoSize = true;
            this.plotLargeQtyCheckBox.Location = new System.Drawing.Point(325, 12);
            this.plotLargeQtyCheckBox.Name = "plotLargeQtyCheckBox";
            this.plotLargeQtyCheckBox.Size = new System.Drawing.Size(44, 17);
            this.plotLargeQtyCheckBox.TabIndex = 10;
            this.plotLargeQtyCheckBox.Text = "Plot";
            this.plotLargeQtyCheckBox.UseVisualStyleBackColor = true;
            this.plotLargeQtyCheckBox.CheckedChanged += new System.EventHandler(this.plotLargeQtyCheckBox_CheckedChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(210, 11);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(93, 13);
            this.label25.TabIndex = 9;
            this.label25.Text = " Minimum Quantity";
            // 
            // largeQtyNumericUpDown
            // 
            this.largeQtyNumericUpDown.Location = new System.Drawing.Point(133, 9);
            this.largeQtyNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.largeQtyNumericUpDown.Name = "largeQtyNumericUpDown";
            this.largeQtyNumericUpDown.Size = new System.Drawing.Size(71, 20);
            this.largeQtyNumericUpDown.TabIndex = 8;
            this.largeQtyNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.largeQtyNumericUpDown.ValueChanged += new System.EventHandler(this.largeQtyNumericUpDown_ValueChanged);
            // 
            // largeQtyCheckBox
            // 
            this.largeQtyCheckBox.AutoSize = true;
            this.largeQtyCheckBox.Location = new System.Drawing.Point(14, 12);
            this.largeQtyCheckBox.Name = "largeQtyCheckBox";
            this.largeQtyCheckBox.Size = new System.Drawing.Size(47, 17);
            this.largeQtyCheckBox.TabIndex = 0;
            this.largeQtyCheckBox.Text = "Alert";
            this.largeQtyCheckBox.UseVisualStyleBackColor = true;
            this.largeQtyCheckBox.CheckedChanged += new System.EventHandler(this.largeQtyCheckBox_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(482, 235);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Font & Colors";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.backgroundNameLabel);
            this.panel4.Controls.Add(this.backgroundButton);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.currentForegroundNameLabel);
            this.panel4.Controls.Add(this.currentForegroundButton);
            this.panel4.Controls.Add(this.label16);
            this.panel4.Controls.Add(this.downTickForegroumdNameLabel);
            this.panel4.Controls.Add(this.downTickForegroundButton);
            this.panel4.Controls.Add(this.label18);
            this.panel4.Controls.Add(this.upTickForegroumdNameLabel);
            this.panel4.Controls.Add(this.upTickForegroundButton);
            this.panel4.Controls.Add(this.label20);
            this.panel4.Location = new System.Drawing.Point(6, 60);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(470, 172);
            this.panel4.TabIndex = 1;
            // 
            // backgroundNameLabel
            // 
            this.backgroundNameLabel.AutoSize = true;
            this.backgroundNameLabel.Location = new System.Drawing.Point(275, 129);
            this.backgroundNameLabel.Name = "backgroundNameLabel";
            this.backgroundNameLabel.Size = new System.Drawing.Size(35, 13);
            this.backgroundNameLabel.TabIndex = 99;
            this.backgroundNameLabel.Text = "label1";
            // 
            // backgroundButton
            // 
            this.backgroundButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backgroundButton.Location = new System.Drawing.Point(158, 132);
            this.backgroundButton.Margin = new System.Windows.Forms.Padding(2);
            this.backgroundButton.Name = "backgroundButton";
            this.backgroundButton.Size = new System.Drawing.Size(89, 13);
            this.backgroundButton.TabIndex = 98;
            this.backgroundButton.UseVisualStyleBackColor = true;
            this.backgroundButton.Click += new System.EventHandler(this.backgroundButton_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 129);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 13);
            this.label14.TabIndex = 97;
            this.label14.Text = "Background";
            // 
            // currentForegroundNameLabel
            // 
            this.currentForegroundNameLabel.AutoSize = true;
            this.currentForegroundNameLabel.Location = new System.Drawing.Point(275, 90);
            this.currentForegroundNameLabel.Name = "currentForegroundNameLabel";
            this.currentForegroundNameLabel.Size = new System.Drawing.Size(35, 13);
            this.currentForegroundNameLabel.TabIndex = 96;
            this.currentForegroundNameLabel.Text = "label1";
            // 
            // currentForegroundButton
            // 
            this.currentForegroundButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.currentForegroundButton.Location = new System.Drawing.Point(158, 93);
            this.currentForegroundButton.Margin = new System.Windows.Forms.Padding(2);
            this.currentForegroundButton.Name = "currentForegroundButton";
            this.currentForegroundButton.Size = new System.Drawing.Size(89, 13);
            this.currentForegroundButton.TabIndex = 95;
            this.currentForegroundButton.UseVisualStyleBackColor = true;
            this.currentForegroundButton.Click += new System.EventHandler(this.currentForegroundButton_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 92);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(98, 13);
            this.label16.TabIndex = 94;
            this.label16.Text = "Current Foreground";
            // 
            // downTickForegroumdNameLabel
            // 
            this.downTickForegroumdNameLabel.AutoSize = true;
            this.downTickForegroumdNameLabel.Location = new System.Drawing.Point(275, 57);
            this.downTickForegroumdNameLabel.Name = "downTickForegroumdNameLabel";
            this.downTickForegroumdNameLabel.Size = new System.Drawing.Size(35, 13);
            this.downTickForegroumdNameLabel.TabIndex = 93;
            this.downTickForegroumdNameLabel.Text = "label1";
            // 
            // downTickForegroundButton
            // 
            this.downTickForegroundButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.downTickForegroundButton.Location = new System.Drawing.Point(158, 60);
            this.downTickForegroundButton.Margin = new System.Windows.Forms.Padding(2);
            this.downTickForegroundButton.Name = "downTickForegroundButton";
            this.downTickForegroundButton.Size = new System.Drawing.Size(89, 13);
            this.downTickForegroundButton.TabIndex = 92;
            this.downTickForegroundButton.UseVisualStyleBackColor = true;
            this.downTickForegroundButton.Click += new System.EventHandler(this.downTickForegroundButton_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 57);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(116, 13);
            this.label18.TabIndex = 91;
            this.label18.Text = "Down Tick Foreground";
            // 
            // upTickForegroumdNameLabel
            // 
            this.upTickForegroumdNameLabel.AutoSize = true;
            this.upTickForegroumdNameLabel.Location = new System.Drawing.Point(275, 22);
            this.upTickForegroumdNameLabel.Name = "upTickForegroumdNameLabel";
            this.upTickForegroumdNameLabel.Size = new System.Drawing.Size(35, 13);
            this.upTickForegroumdNameLabel.TabIndex = 90;
            this.upTickForegroumdNameLabel.Text = "label1";
            // 
            // upTickForegroundButton
            // 
            this.upTickForegroundButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.upTickForegroundButton.Location = new System.Drawing.Point(158, 23);
            this.upTickForegroundButton.Margin = new System.Windows.Forms.Padding(2);
            this.upTickForegroundButton.Name = "upTickForegroundButton";
            this.upTickForegroundButton.Size = new System.Drawing.Size(89, 13);
            this.upTickForegroundButton.TabIndex = 89;
            this.upTickForegroundButton.UseVisualStyleBackColor = true;
            this.upTickForegroundButton.Click += new System.EventHandler(this.upTickForegroundButton_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 20);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(102, 13);
            this.label20.TabIndex = 88;
            this.label20.Text = "Up Tick Foreground";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.fontDescriptionLabel);
            this.panel3.Controls.Add(this.fontButton);
            this.panel3.Controls.Add(this.fontLabel);
            this.panel3.Location = new System.Drawing.Point(6, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(470, 51);
            this.panel3.TabIndex = 0;
            // 
            // fontDescriptionLabel
            // 
            this.fontDescriptionLabel.AutoSize = true;
            this.fontDescriptionLabel.Location = new System.Drawing.Point(127, 15);
            this.fontDescriptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.fontDescriptionLabel.Name = "fontDescriptionLabel";
            this.fontDescriptionLabel.Size = new System.Drawing.Size(84, 13);
            this.fontDescriptionLabel.TabIndex = 19;
            this.fontDescriptionLabel.Text = "Font Description";
            // 
            // fontButton
            // 
            this.fontButton.Location = new System.Drawing.Point(56, 11);
            this.fontButton.Margin = new System.Windows.Forms.Padding(2);
            this.fontButton.Name = "fontButton";
            this.fontButton.Size = new System.Drawing.Size(46, 20);
            this.fontButton.TabIndex = 18;
            this.fontButton.Text = "Font";
            this.fontButton.UseVisualStyleBackColor = true;
            this.fontButton.Click += new System.EventHandler(this.fontButton_Click);
            // 
            // fontLabel
            // 
            this.fontLabel.AutoSize = true;
            this.fontLabel.Location = new System.Drawing.Point(12, 15);
            this.fontLabel.Name = "fontLabel";
            this.fontLabel.Size = new System.Drawing.Size(28, 13);
            this.fontLabel.TabIndex = 1;
            this.fontLabel.Text = "Font";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "WAV|*.wav";
            // 
            // JTSTSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 261);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JTSTSettings";
            this.Text = "Summary Tape Settings";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JTSTSettings_FormClosing);
            this.Load += new System.EventHandler(this.JTSTSettings_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxPrintsNumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.depthMultiplierNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnSpacingNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leastSignificantDigitsNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfRowsNumericUpDown)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.largeQtyMinimumNumericUpDown.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.bullishDivergenceAudioGroupBox.ResumeLayout(false);
            this.bullishDivergenceAudioGroupBox.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.divergenceMinimumNumericUpDown)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icebergMinimumNumericUpDown)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.largeQtyNumericUpDown)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
