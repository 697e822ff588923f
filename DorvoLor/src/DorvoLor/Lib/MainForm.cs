/*
 * Main window of the app: it builds the controls, binds a list of price rows to a grid, and holds
 * the sound, alert, speaker, hotkey and layout settings as fields behind public properties. A
 * caller pushes a loaded profile in through these properties. Many of the setters clamp or filter
 * the incoming value, so a later read can differ from what was assigned. The DataGridLayout and
 * LocalHotkeys getters read the live grid and the live hotkey map rather than the fields their
 * setters fill. Most methods catch exceptions, log them through the form's logger with the current
 * method, and carry on; BuildLicenseInfo logs and then rethrows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Every catch block in this class sends the current method and the exception to this one
        /// per-form logger.
        /// </summary>
        private readonly SimpleLogger logger = new SimpleLogger();
        /// <summary>
        /// These four fields are static, so every MainForm instance and any static code in the
        /// class share the same lock objects and the same productInfo dictionary.
        /// </summary>
        private static readonly ReaderWriterLockSlim LocalBidsAsksLock = new ReaderWriterLockSlim();
        private static Dictionary<string, string> productInfo = new Dictionary<string, string>();
        private static readonly object tickLock = new object();
        private static readonly object animationLock = new object();

        private AbortableBackgroundWorker scanWorker;
        private bool volumeWindowActive;
        private int accumulatedVolume;
        private int instrument;
        private bool topmostFlag;
        private bool scheduleTuneEnabled;
        private volatile int tuneScheduledFlag;
        private bool callbackScheduled;
        private int lastTuneType;
        private bool isPitchLocked;
        private int lastTuneTime;
        private bool pitchReset;
        private Midi.Clock clock;
        private Midi.Clock Scheduler;
        private bool callbackFired;
        private EqualizerMode equalizerMode;
        private bool hasDisplayedPrice;
        private CheckBox volumeCheckBox;
        private Midi.Interval interval;
        private bool loadingSettings;
        private double lastSessionPrice;
        private int sessionVolumeBase;
        private int pendingEventType;
        private int insertedLevelCount;
        private double lastPitchBasePrice;
        private double lastPitchPrice;
        private double lastTradePrice;
        private bool panInverted;
        private bool monitorFlag;
        private int chordRoot;
        private int maxVolumeProfile;
        private int lowerNoteLimit;
        private int thresholdHigh;
        private bool panRightMode;
        private bool depthEnabled;
        private bool notesOnChange;
        private Midi.Pitch basePitch;
        private bool isMuted;
        private bool isSessionTracking;
        private int currentVolume;
        private int askDepth;
        private int cellCount;
        private double priceStep;
        private int lastRowCount;
        private int extraCount;
        private int primaryProgram;
        private int secondaryProgram;
        private bool trackVolumeEnabled;
        private System.Timers.Timer refreshTimer;

        private IContainer components;
        private ToolStripContainer toolStripHost;
        private StatusStrip statusBar;
        private ToolStripStatusLabel statusLabel;
        private ToolStrip mainToolStrip;
        private ToolStripButton startButton;
        private ToolStripSeparator toolSeparatorOne;
        private ToolStripDropDownButton optionsDropDown;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem viewMenuItem;
        private ToolStripSeparator menuSeparatorOne;
        private ToolStripButton stopButton;
        private ToolStripSeparator toolSeparatorTwo;
        private DataGridViewProgressColumn bidProgressColumn;
        private ToolStripStatusLabel timeStatusLabel;
        private System.Windows.Forms.Timer uiTimer;
        private DataGridViewProgressColumn askProgressColumn;
        private DataGridView priceGrid;
        private Button resetButton;
        private TrackBar volumeTrackBar;
        private Label volumeLabel;
        private ComboBox intervalBox;
        private ComboBox percussionBox;
        private ComboBox instrumentBox;
        private Label channelLabel;
        private Label outputLabel;
        private RadioButton stereoRadio;
        private RadioButton monoRadio;
        private CheckBox alertCheckBox;
        private CheckBox tradeCheckBox;
        private GroupBox soundGroup;
        private GroupBox speakerGroup;
        private TabControl settingsTabs;
        private TabPage generalTab;
        private TabPage displayTab;
        private NumericUpDown durationUpDown;
        private Label durationLabel;
        private GroupBox alertGroup;
        private Label symbolLabel;
        private Label expiryLabel;
        private Label intervalLabel;
        private TextBox symbolTextBox;
        private TextBox expiryTextBox;
        private TextBox intervalTextBox;
        private ToolStripMenuItem helpMenuItem;
        private CheckBox volumeProfileCheck;
        private ToolStripMenuItem volumeMenuItem;
        private DataGridViewProgressColumn volumeColumn;
        private DataGridViewProgressColumn timeColumn;
        private DataGridViewProgressColumn totalColumn;
        private ToolStripMenuItem sideBySideMenuItem;
        private Label depthLabel;
        private NumericUpDown depthUpDown;
        private CheckBox smartVolumeCheckBox;
        private System.Windows.Forms.Timer animationTimer;
        private NumericUpDown maxVolumeBox;
        private CheckBox alertCheck;
        private TrackBar leftVolumeBar;
        private TrackBar rightVolumeBar;
        private Label leftVolumeLabel;
        private Label rightVolumeLabel;
        private NumericUpDown windowUpDown;
        private ComboBox bidSoundBox;
        private ComboBox askSoundBox;
        private Label leftSpeakerLabel;
        private Label rightSpeakerLabel;
        private CheckBox tickSoundCheck;
        private Label noteLabel;
        private TextBox noteDurationBox;
        private CheckBox sideCheck;
        private GroupBox volumeGroup;
        private CheckBox volumeTextCheck;
        private BindingSource priceBindingSource;
        private BindingSource tradeBindingSource;
        private BindingSource columnBindingSource;
        private GroupBox hotkeyGroup;
        private ComboBox hotkeyComboBox;
        private Button addHotkeyButton;
        private Button removeHotkeyButton;
        private Button saveButton;
        private BackgroundWorker tradeWorker;
        private ToolStripDropDownButton profileDropDown;
        private ToolStripMenuItem saveProfileItem;
        private ToolStripMenuItem loadProfileItem;
        private BackgroundWorker soundWorker;
        private Label hintLabel;
        private ComboBox secondInstrumentBox;
        private ToolStripMenuItem exitMenuItem;
        private Label footerLabel;
        private ToolStripMenuItem aboutMenuItem;
        private ToolStripMenuItem resetMenuItem;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem copyMenuItem;
        private DataGridViewTextBoxColumn symbolColumn;
        private DataGridViewProgressColumn priceColumn;
        private DataGridViewCheckBoxColumn selectColumn;
        private DataGridViewImageColumn iconColumn;

        private bool initialized;
        private int reentryLevel;

        /// <summary>
        /// Live hotkeys keyed by an int; the LocalHotkeys getter builds its snapshot from this map,
        /// not from hotkeyStore.
        /// </summary>
        private Dictionary<int, GlobalHotkey> hotkeyMap = new Dictionary<int, GlobalHotkey>();

        /// <summary>
        /// Receives whatever list is assigned to LocalHotkeys; nothing in this part of the class
        /// registers these entries into hotkeyMap.
        /// </summary>
        private List<SettingsHandler.HotkeySerializable> hotkeyStore =
            new List<SettingsHandler.HotkeySerializable>();

        /// <summary>
        /// Layout assigned through DataGridLayout is kept here, while reading DataGridLayout
        /// captures the grid's current columns instead.
        /// </summary>
        private List<ColumnOrderItem> columnOrder = new List<ColumnOrderItem>();

        private List<AnimationCell> animationCells = new List<AnimationCell>();

        private readonly List<int> depthEvents = new List<int>();

        /// <summary>
        /// Trades wait here in arrival order; Queue&lt;T&gt; is not thread-safe, so any
        /// cross-thread use needs one of the locks above.
        /// </summary>
        private readonly Queue<TimeAndSales> pendingTrades = new Queue<TimeAndSales>();

        private readonly List<AlertItem> pendingAlerts = new List<AlertItem>();

        /// <summary>
        /// Taken from the SoundOutputDevice singleton when the form is constructed, so every form
        /// uses the one process-wide MIDI output device.
        /// </summary>
        private readonly Midi.OutputDevice outputDevice = SoundOutputDevice.Instance.MidiOutputDevice;

        private readonly object depthLock = new object();

        /// <summary>
        /// Bound as the grid's DataSource in the constructor, so adding, removing or replacing
        /// items in this BindingList updates the grid.
        /// </summary>
        private readonly BindingList<PriceData> priceRows = new BindingList<PriceData>();

        private readonly List<TimeAndSales> recentTrades = new List<TimeAndSales>();

        private readonly List<string> sessionLog = new List<string>();

        private int acknowledgeMs = 300;
        private int eventVolumeThreshold = 50;
        private int eventGroup = 50;
        /// <summary>
        /// Defaults come from EncryptedStrings.DecodeString when the form is constructed;
        /// bidSoundPath and askSoundPath below start from the same identifier.
        /// </summary>
        private string alertSoundPath = EncryptedStrings.DecodeString(1336662716);
        private bool alertsEnabled = true;
        private int panMode = 2;
        private int intervalScale = 50;
        private int bidVolumeState = 1;
        private string expiry = string.Empty;
        private bool recenterPending = true;
        /// <summary>
        /// The default speaker identifiers here and for rightSpeakerName are the same ones the
        /// LeftSpeaker and RightSpeaker setters fall back to.
        /// </summary>
        private string leftSpeakerName = EncryptedStrings.DecodeString(1336640679);
        private int defaultVolume = 127;
        private int highVolume = 127;
        private int midThreshold = 1000;
        private int lowVolume = 70;
        private int lowThreshold = 500;
        private int mediumVolume = 40;

        /// <summary>
        /// Both channels start as -1 cast to the channel type rather than as a named channel.
        /// </summary>
        private Midi.Channel primaryChannel = (Midi.Channel)(-1);
        private Midi.Channel secondaryChannel = (Midi.Channel)(-1);

        private int noteTag = 10;

        private UserOptions options = new UserOptions();

        private int tradeRate = 10;
        private string rightSpeakerName = EncryptedStrings.DecodeString(1336640689);
        private string settingsName = EncryptedStrings.DecodeString(1336640587);
        private string soundIntervalText = EncryptedStrings.DecodeString(1336662631);
        private bool volumeAdjustEnabled = true;
        private string symbolText = string.Empty;
        private double priceScale = 1d;
        private int timeWindowSeconds = 30;
        private string bidSoundPath = EncryptedStrings.DecodeString(1336640603);
        private string askSoundPath = EncryptedStrings.DecodeString(1336640603);
        private bool notesEnabled = true;
        private bool isVariableMode = true;
        private bool timeWindowEnabled = true;

        public List<double> AlertsList = new List<double>();

        /// <summary>
        /// Builds the controls, turns on double buffering, binds the grid and shows the form.
        /// Because the whole body is wrapped in one catch, a failure at any step is only logged and
        /// the remaining steps are skipped.
        /// </summary>
        public MainForm()
        {
            try
            {
                InitializeComponent();
                SetDoubleBuffering();
                // Set before DataSource so the grid keeps only its designer-defined columns
                // instead of adding one per public PriceData property.
                priceGrid.AutoGenerateColumns = false;
                priceGrid.DataSource = priceRows;
                Show();
            }
            catch (Exception ex)
            {
                // The exception is swallowed here, so construction finishes even if the form is
                // only partly built or not shown.
                logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
            }
        }
        public event EventHandler<SettingsChangedEventArgs> SettingsChanged;
        /// <summary>
        /// Raises SettingsChanged only when at least one handler is attached, which avoids a
        /// NullReferenceException when there are no subscribers.
        /// </summary>
        protected virtual void OnSettingsChanged(SettingsChangedEventArgs e)
        {
            if (SettingsChanged != null)
                SettingsChanged(this, e);
        }

        /// <summary>
        /// A null assignment is ignored, so options is never null after construction.
        /// </summary>
        public UserOptions Options
        {
            get { return options; }
            set
            {
                if (value != null) options = value;
            }
        }

        /// <summary>
        /// Reading this captures the grid's current layout, and the result can be null if that
        /// capture fails; writing only stores the list for ApplyColumnLayout.
        /// </summary>
        public List<ColumnOrderItem> DataGridLayout
        {
            get { return CaptureColumnLayout(); }
            set { columnOrder = value; }
        }

        public List<SettingsHandler.HotkeySerializable> LocalHotkeys
        {
            get
            {
                var keyTempArray = new List<SettingsHandler.HotkeySerializable>();

                foreach (var kvp in hotkeyMap)
                {
                    // Each entry copies the hotkey's Name and its current key sequence, so later
                    // changes to the map do not alter a snapshot already returned.
                    keyTempArray.Add(new SettingsHandler.HotkeySerializable()
                    {
                        Name = kvp.Value.Name,
                                             Sequence = kvp.Value.GetKeySequence()
                    });
                }

                return keyTempArray;
            }
            set { hotkeyStore = value; }
        }

        public string SettingsName
        {
            get { return settingsName; }
            set { settingsName = value; }
        }

        /// <summary>
        /// MaxVol, MidVol and MinVol clamp only from below: for example, -20 is stored as 0 and
        /// 5000 is kept as 5000.
        /// </summary>
        public int MaxVol
        {
            get { return midThreshold; }
            set { midThreshold = Math.Max(0, value); }
        }

        public int MidVol
        {
            get { return lowThreshold; }
            set { lowThreshold = Math.Max(0, value); }
        }

        public int MinVol
        {
            get { return thresholdHigh; }
            set { thresholdHigh = Math.Max(0, value); }
        }

        public string SoundInterval
        {
            get { return soundIntervalText; }
            set { soundIntervalText = value; }
        }

        public string AlertSound
        {
            get { return alertSoundPath; }
            set { alertSoundPath = value; }
        }

        public string TradeBidSound
        {
            get { return bidSoundPath; }
            set { bidSoundPath = value; }
        }

        public string TradeAskSound
        {
            get { return askSoundPath; }
            set { askSoundPath = value; }
        }

        /// <summary>
        /// The three sound volumes are clamped to 0..127, the 7-bit MIDI data range; for example,
        /// 200 is stored as 127 and -5 as 0.
        /// </summary>
        public int MaxSoundVol
        {
            get { return highVolume; }
            set { highVolume = Math.Min(Math.Max(0, value), 127); }
        }

        public int MidSoundVol
        {
            get { return lowVolume; }
            set { lowVolume = Math.Min(Math.Max(0, value), 127); }
        }

        public int MinSoundVol
        {
            get { return mediumVolume; }
            set { mediumVolume = Math.Min(Math.Max(0, value), 127); }
        }

        /// <summary>
        /// Clamped to 1..1000, so 0 becomes 1 and 1500 becomes 1000; AlertDuration below uses the
        /// same range.
        /// </summary>
        public int NoteDuration
        {
            get { return noteTag; }
            set { noteTag = Math.Min(Math.Max(1, value), 1000); }
        }

        public int AlertDuration
        {
            get { return eventGroup; }
            set { eventGroup = Math.Min(Math.Max(1, value), 1000); }
        }

        /// <summary>
        /// Unlike the neighbouring durations, this stores the value exactly as given, with no
        /// clamping.
        /// </summary>
        public int AcknowledgeDuration
        {
            get { return acknowledgeMs; }
            set { acknowledgeMs = value; }
        }

        /// <summary>
        /// Clamped to 1..63; for example, 0 is stored as 1 and 100 as 63.
        /// </summary>
        public int AutoCenter
        {
            get { return intervalScale; }
            set { intervalScale = Math.Min(Math.Max(1, value), 63); }
        }

        /// <summary>
        /// Clamped to 1..300, so a window of 600 is stored as 300.
        /// </summary>
        public int TimeWindow
        {
            get { return timeWindowSeconds; }
            set { timeWindowSeconds = Math.Min(Math.Max(1, value), 300); }
        }

        public bool IsInitialized
        {
            get { return initialized; }
            set { initialized = value; }
        }

        /// <summary>
        /// Accepts only one of three decoded identifiers, compared case-sensitively with ordinal
        /// string equality; any other value, including null, resets to the default left speaker
        /// identifier.
        /// </summary>
        public string LeftSpeaker
        {
            get { return leftSpeakerName; }
            set
            {
                if (string.Equals(value, EncryptedStrings.DecodeString(1336640679)) ||
                    string.Equals(value, EncryptedStrings.DecodeString(1336640689)) ||
                    string.Equals(value, EncryptedStrings.DecodeString(1336668361)))
                    leftSpeakerName = value;
                else
                    leftSpeakerName = EncryptedStrings.DecodeString(1336640679);
            }
        }

        /// <summary>
        /// Same three accepted identifiers as LeftSpeaker, but an unrecognised value falls back to
        /// the default right speaker identifier instead.
        /// </summary>
        public string RightSpeaker
        {
            get { return rightSpeakerName; }
            set
            {
                if (string.Equals(value, EncryptedStrings.DecodeString(1336640679)) ||
                    string.Equals(value, EncryptedStrings.DecodeString(1336640689)) ||
                    string.Equals(value, EncryptedStrings.DecodeString(1336668361)))
                    rightSpeakerName = value;
                else
                    rightSpeakerName = EncryptedStrings.DecodeString(1336640689);
            }
        }

        /// <summary>
        /// Clamped to 1..10000; for example, 0 becomes 1 and 25000 becomes 10000.
        /// </summary>
        public int AggregateVolume
        {
	        get { return eventVolumeThreshold; }
	        set { eventVolumeThreshold = Math.Min(Math.Max(1, value), 10000); }
        }

        public bool AggregateVolumeEnabled
        {
            get { return volumeWindowActive; }
            set { volumeWindowActive = value; }
        }

        public bool BidAskPitchEnabled
        {
            get { return isPitchLocked; }
            set { isPitchLocked = value; }
        }

        public bool TradeSoundsEnabled
        {
            get { return notesEnabled; }
            set { notesEnabled = value; }
        }

        public bool AlertSoundsEnabled
        {
            get { return alertsEnabled; }
            set { alertsEnabled = value; }
        }

        public bool VolumeControlEnabled
        {
            get { return isVariableMode; }
            set { isVariableMode = value; }
        }

        public bool NewBidAskEnabled
        {
            get { return depthEnabled; }
            set { depthEnabled = value; }
        }

        public bool NewPriceOnlyEnabled
        {
            get { return notesOnChange; }
            set { notesOnChange = value; }
        }

        public bool StereoSelected
        {
            get { return volumeAdjustEnabled; }
            set { volumeAdjustEnabled = value; }
        }

        public bool MonoSelected
        {
            get { return panRightMode; }
            set { panRightMode = value; }
        }

        public bool LeftSpeakerSelected
        {
            get { return panInverted; }
            set { panInverted = value; }
        }

        public bool VolumeAtPriceEnabled
        {
            get { return trackVolumeEnabled; }
            set { trackVolumeEnabled = value; }
        }

        public bool VolumeInTimeEnabled
        {
            get { return timeWindowEnabled; }
            set { timeWindowEnabled = value; }
        }

        public bool SmartVolumeEnabled
        {
            get { return isSessionTracking; }
            set { isSessionTracking = value; }
        }

        public bool AutoCenterEnabled
        {
            get { return scheduleTuneEnabled; }
            set { scheduleTuneEnabled = value; }
        }

        public bool AlwaysOnTop
        {
            get { return topmostFlag; }
            set { topmostFlag = value; }
        }

        /// <summary>
        /// A null assignment is ignored and the previous value stays; the field starts as an empty
        /// string, and ExpiryDate below behaves the same way.
        /// </summary>
        public string Symbol
        {
            get { return symbolText; }
            set
            {
                if (value != null)
                {
                    symbolText = value;
                }
            }
        }

        public string ExpiryDate
        {
            get { return expiry; }
            set
            {
                if (value != null)
                {
                    expiry = value;
                }
            }
        }

	    public int ReentryCount
	    {
	        get { return reentryLevel; }
	        set { reentryLevel = value; }
	    }

	    /// <summary>
	    /// WinForms reads this when it creates the window handle; the override keeps all of the
	    /// base class styles and ORs one extra class-style bit into them.
	    /// </summary>
	    protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle = cp.ClassStyle | 0x200;
                return cp;
            }
        }

        /// <summary>
        /// UserPaint together with AllPaintingInWmPaint makes the control do all its painting in
        /// WM_PAINT and skip background erasing. OptimizedDoubleBuffer then renders to an
        /// off-screen buffer first, which reduces flicker.
        /// </summary>
        private void SetDoubleBuffering()
        {
            try
            {
                SetStyle(
                    ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer,
                    true);
                // Needed so the style bits just set take effect on a control whose handle may
                // already exist.
                UpdateStyles();
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
            }
        }
        /// <summary>
        /// Builds a five-entry dictionary that pairs decoded key names with values read from
        /// PsLicense. The edition entry holds one of two decoded strings, chosen by
        /// PsLicense.Professional.
        /// </summary>
        private Dictionary<string, string> BuildLicenseInfo()
        {
            try
            {
                var exData = new Dictionary<string, string>();
                exData.Add(EncryptedStrings.DecodeString(1336659140), PsLicense.Key);
                exData.Add(EncryptedStrings.DecodeString(1336657327), PsLicense.LicenseName);
                exData.Add(EncryptedStrings.DecodeString(1336665005), PsLicense.Expires);
                exData.Add(EncryptedStrings.DecodeString(1336665016), PsLicense.TrialActive);
                exData.Add(EncryptedStrings.DecodeString(1336664900),
                    PsLicense.Professional
                        ? EncryptedStrings.DecodeString(1336670654)
                        : EncryptedStrings.DecodeString(1336664913));
                return exData;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
                // Rethrows after logging, so callers see the failure; Dictionary.Add would also
                // throw here if two decoded keys were equal.
                throw;
            }
        }

        /// <summary>
        /// Records one item per grid column in collection order, with its index, display position,
        /// visibility and width, for saving and later restoring through ApplyColumnLayout.
        /// </summary>
        private List<ColumnOrderItem> CaptureColumnLayout()
        {
	        try
	        {
		        var earlyLayout = new List<ColumnOrderItem>();
				var columns = priceGrid.Columns;
		        // Columns are indexed by position, so ColumnIndex 0 in the result is
		        // priceGrid.Columns[0] whatever its DisplayIndex is.
		        foreach (var index in Enumerable.Range(0, columns.Count))
		        {
			        earlyLayout.Add(new ColumnOrderItem
			        {
				        ColumnIndex = index,
				        DisplayIndex = columns[index].DisplayIndex,
				        Visible = columns[index].Visible,
				        Width = columns[index].Width
			        });
		        }

		        return earlyLayout;
			}
	        catch (Exception ex)
	        {
		        logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
		        // Returns null rather than a partial list, so DataGridLayout readers have to
		        // handle null.
		        return null;
	        }
        }

        /// <summary>
        /// Restores a saved layout onto the grid columns, matching each item to a column by its
        /// ColumnIndex.
        /// </summary>
        private void ApplyColumnLayout(List<ColumnOrderItem> items)
        {
            try
            {
                // Does nothing for a null list or while the grid shows no rows, so a layout
                // applied too early is silently skipped and has to be applied again later.
                if (items == null || !(priceGrid.DisplayedRowCount(false) > 0)) return;
                // Items are applied in ascending ColumnIndex order; an index outside the grid
                // throws into the catch below, so items applied before it keep their new settings
                // and the rest are skipped.
                foreach (var item in from item in items.OrderBy(a => a.ColumnIndex) select item)
                {
                    priceGrid.Columns[item.ColumnIndex].DisplayIndex = item.DisplayIndex;
                    priceGrid.Columns[item.ColumnIndex].Visible = item.Visible;
                    priceGrid.Columns[item.ColumnIndex].Width = item.Width;
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Public entry point that runs ResetPitchState and keeps any exception from reaching the
        /// UI caller by logging it instead.
        /// </summary>
        public void CenterButtonClick()
        {
            try
            {
                ResetPitchState();
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
            }
        }
    }
}
