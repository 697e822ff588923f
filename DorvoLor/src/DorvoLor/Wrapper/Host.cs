/*
 * Wraps one MainForm for an outside caller and forwards initialization, level-1 tick updates,
 * level-2 depth updates, alerts, show/hide and closing to it. Each public call sits in a try/catch
 * that logs the exception and returns a default, so callers rarely see an exception. Settings come
 * in as DorvoLorSettings and are copied into the form's SettingsCollection. They go out as a
 * snapshot read back from the form's properties, and SerializeSettings merges that snapshot into
 * the settings file by name. An Initialize or JTInitialize call must come first: updates are
 * dropped until the form reports itself initialized. The JT path also stores the tick size and
 * platform code that JTUpdateL1Data uses to snap prices, and the form's change notifications are
 * re-raised as PSSettingsChanged.
 */
namespace DorvoLor.Wrapper
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Management;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using DorvoLor.Lib;
    using static DorvoLor.Lib.SettingsHandler;

    /// <summary>
    /// Owns at most one MainForm at a time. Close, or JTClose with a nonzero platform, drops the
    /// reference, and after that the null-checked members do nothing while the others fail inside
    /// their own try/catch.
    /// </summary>
    public class Host
    {
        #region Fields

        /// <summary>
        /// Tick size from JTInitialize. Big_Helper multiplies the rounded tick count by it, so
        /// while it is still 0 any snapped price comes out as 0.
        /// </summary>
        private double baseLowest;

        /// <summary>
        /// Ticks per price unit (1 / tickSize). It starts at 1.0 and is set together with
        /// baseLowest in JTInitialize.
        /// </summary>
        private double baseMultiplier = 1.0;

        /// <summary>
        /// Initial price stored by JTInitialize. None of the code shown here reads it back.
        /// </summary>
        private double basePrice;

        /// <summary>
        /// Created in the constructor. It stays null if MainForm's constructor throws, and it is
        /// set to null again by Close and by JTClose with a nonzero platform.
        /// </summary>
        private MainForm mainForm = null;

        /// <summary>
        /// Each Host has its own logger, which every catch block and the unhandled-exception
        /// handler write to.
        /// </summary>
        private SimpleLogger logger = new SimpleLogger();

        /// <summary>
        /// Keeps the DorvoLorSettings object passed to JTInitialize as given, without conversion.
        /// </summary>
        private DorvoLorSettings brokenSettings = new DorvoLorSettings();

        /// <summary>
        /// Platform code from JTInitialize. JTUpdateL1Data passes prices through unchanged only
        /// when it is 0. The default of 10 matches the platform value that the settings-based
        /// Initialize overload passes to the form.
        /// </summary>
        private int brokenSettingsProvider = 10;

        /// <summary>
        /// Holds the name argument of JTInitialize, not serialized settings.
        /// </summary>
        private string brokenSettingsSerialized = string.Empty;

        public SettingsCollection _settings = new SettingsCollection();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Subscribes to the whole AppDomain's unhandled exceptions before building the form, so a
        /// crash elsewhere in the process still reaches this instance's logger. If MainForm's
        /// constructor throws, the error is logged and mainForm stays null.
        /// </summary>
        public Host()
        {
            try
            {
                AppDomain currentDomain = AppDomain.CurrentDomain;

                currentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnThreadException);

                mainForm = new MainForm();
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Raised once for each SettingsChanged notification from the form, carrying the setting
        /// name the form reported.
        /// </summary>
        public event EventHandler<PSSettingsChangedEventArgs> PSSettingsChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// Returns the wrapped form itself, or null once Close or a nonzero JTClose has released
        /// it.
        /// </summary>
        public MainForm Instance
        {
            get
            {
                try
                {
                    return mainForm;
                }
                catch (Exception ex)
                {
                    logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                }

                return new MainForm();
            }
        }

        /// <summary>
        /// False both while the form is absent and before the form finishes its own initialization.
        /// The update methods use this as their gate, so ticks arriving early are silently dropped.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                try
                {
                    return (mainForm != null) ? mainForm.IsInitialized : false;
                }
                catch (Exception ex)
                {
                    logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                }
                return false;
            }
        }

        /// <summary>
        /// Reports the form's Visible flag, and false when no form is held.
        /// </summary>
        public bool Visible
        {
            get
            {
                try
                {
                    return (mainForm != null) ? mainForm.Visible : false;
                }
                catch (Exception ex)
                {
                    logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                }

                return false;
            }
        }

        /// <summary>
        /// Gets the settings currently shown by the form.
        /// </summary>
        /// <value>
        /// The settings.
        /// </value>
        public DorvoLorSettings Settings
        {
            // Builds a new snapshot on every read, so changes made to the returned object do not
            // reach the form until it is assigned back. BaseIp, BasePort, HeartBeat, LogPath,
            // SettingsName, ExpiryDate and Symbol are not read from the form and keep their
            // defaults. With no form, the NullReferenceException is logged and an empty
            // DorvoLorSettings is returned.
            get
            {
                try
                {
                    DorvoLorSettings settings = new DorvoLorSettings()
                    {
                        Options = mainForm.Options,
                        LeftSpeaker = mainForm.LeftSpeaker,
                        RightSpeaker = mainForm.RightSpeaker,
                        TradeBidSound = mainForm.TradeBidSound,
                        TradeAskSound = mainForm.TradeAskSound,
                        AlertSound = mainForm.AlertSound,
                        SoundInterval = mainForm.SoundInterval,
                        MaxSoundVol = mainForm.MaxSoundVol,
                        MaxVol = mainForm.MaxVol,
                        MidSoundVol = mainForm.MidSoundVol,
                        MidVol = mainForm.MidVol,
                        MinSoundVol = mainForm.MinSoundVol,
                        MinVol = mainForm.MinVol,
                        NoteDuration = mainForm.NoteDuration,
                        AlertDuration = mainForm.AlertDuration,
                        TimeWindow = mainForm.TimeWindow,
                        AutoCenter = mainForm.AutoCenter,
                        AggregateVolume = mainForm.AggregateVolume,
                        TradeSoundsEnabled = mainForm.TradeSoundsEnabled,
                        AlertSoundsEnabled = mainForm.AlertSoundsEnabled,
                        VolumeControlEnabled = mainForm.VolumeControlEnabled,
                        NewBidAskEnabled = mainForm.NewBidAskEnabled,
                        NewPriceOnlyEnabled = mainForm.NewPriceOnlyEnabled,
                        StereoSelected = mainForm.StereoSelected,
                        MonoSelected = mainForm.MonoSelected,
                        LeftSpeakerSelected = mainForm.LeftSpeakerSelected,
                        VolumeAtPriceEnabled = mainForm.VolumeAtPriceEnabled,
                        VolumeInTimeEnabled = mainForm.VolumeInTimeEnabled,
                        SmartVolumeEnabled = mainForm.SmartVolumeEnabled,
                        AggregateVolumeEnabled = mainForm.AggregateVolumeEnabled,
                        BidAskPitchEnabled = mainForm.BidAskPitchEnabled,
                        AutoCenterEnabled = mainForm.AutoCenterEnabled,
                        AlwaysOnTop = mainForm.AlwaysOnTop,
                        Name = mainForm.Text,
                        FormSize = mainForm.Size,
                        FormLocation = mainForm.Location,
                        DataGridLayout = GetColumnOrder(),
                        AlertsList = mainForm.AlertsList,
                        LocalHotkeys = mainForm.LocalHotkeys
                    };

                    return settings;
                }
                catch (Exception ex)
                {
                    logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                }

                return new DorvoLorSettings();
            }

            // Converts through ConvertSettings first. A null value therefore reaches ApplySettings
            // as an empty SettingsCollection rather than failing.
            set
            {
                try
                {
                    // The form takes the given settings as a loaded profile would.
                    mainForm.ApplySettings(ConvertSettings(value));
                }
                catch (Exception ex)
                {
                    logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                }
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Cleanup runs before Close so the form can release its resources while it is still open.
        /// The reference is then cleared, so a second call does nothing.
        /// </summary>
        public void Close()
        {
            try
            {
                if (mainForm != null)
                {
                    mainForm.Cleanup();

                    mainForm.Close();

                    this.mainForm = null;
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Besides initializing the form, this stores the tick size and its reciprocal used by
        /// Big_Helper, and the platform code that decides whether L1 prices are snapped. For
        /// example, tickSize 0.25 gives baseLowest 0.25 and baseMultiplier 4. Each call adds
        /// another SettingsChanged subscription, so initializing twice raises PSSettingsChanged
        /// twice per change.
        /// </summary>
        public void JTInitialize(double tickSize, double initialPrice, string name, DorvoLorSettings settings, int platform)
        {
            try
            {
                // The form is initialized before the fields are set. If the form throws, the
                // fields keep their earlier values and no handler is attached.
                mainForm.Initialize(tickSize, initialPrice, true, name, ConvertSettings(settings), platform);

                this.baseLowest = tickSize;
                this.baseMultiplier = 1.0 / tickSize;
                this.basePrice = initialPrice;

                brokenSettingsSerialized = name;
                brokenSettings = settings;
                brokenSettingsProvider = platform;

                mainForm.SettingsChanged += new EventHandler<MainForm.SettingsChangedEventArgs>(mainForm_SettingsChanged);
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Serializes whatever settings object is passed in, not the form's current state, with
        /// XmlSerializer into an in-memory string. Any serialization failure is logged and an empty
        /// string is returned.
        /// </summary>
        public string ToXML(DorvoLorSettings settings)
        {
            try
            {
                StringWriter sw = new StringWriter();

                XmlSerializer serializer = new XmlSerializer(typeof(DorvoLorSettings));

                serializer.Serialize(sw, settings);

                return sw.ToString();
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// The sequence of arguments is the same as UpdateL1Data's, plus the trade side, which is
        /// handed to the form unchanged.
        /// </summary>
        public void JTUpdateL1Data(double tickPrice, double tickVol, double bidPrice, double askPrice, int tradeBidOrAsk)
        {
            try
            {
                if (IsInitialized)
                {
                    // Platform 0 sends prices exactly as received. Any other code, including the
                    // default 10, first snaps trade, bid and ask to the nearest multiple of the
                    // stored tick size. Tick volume is never altered.
                    if (brokenSettingsProvider == 0)
                    {
                        mainForm.UpdateTickData(tickPrice, tickVol, bidPrice, askPrice, tradeBidOrAsk);
                    }
                    else
                    {
                        mainForm.UpdateTickData(Big_Helper(tickPrice), tickVol, Big_Helper(bidPrice), Big_Helper(askPrice), tradeBidOrAsk);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Forwards one depth event unchanged, and only after the form has finished initializing.
        /// </summary>
        public void JTUpdateL2Data(int eventType, double eventPrice)
        {
            try
            {
                if (IsInitialized)
                {
                    mainForm.UpdateDepthData(eventType, eventPrice);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Cleanup always runs, but with platform 0 the form stays open and referenced, so it can
        /// still be shown or initialized again. Any other platform code closes the form and
        /// releases it just as Close does.
        /// </summary>
        public void JTClose(int platform)
        {
            try
            {
                if (mainForm != null)
                {
                    mainForm.Cleanup();

                    if (platform != 0)
                    {
                        mainForm.Close();

                        this.mainForm = null;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Hides the form without closing it. It does nothing when no form is held.
        /// </summary>
        public void Hide()
        {
            try
            {
                if (mainForm != null)
                {
                    mainForm.Hide();
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Shows the form again. It does nothing when no form is held.
        /// </summary>
        public void Show()
        {
            try
            {
                if (mainForm != null)
                {
                    mainForm.Show();
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Initializes the form with platform code 10 and leaves the tick and platform fields
        /// untouched. JTUpdateL1Data after this path therefore snaps prices with whatever
        /// JTInitialize last stored, or with baseLowest 0 if it never ran.
        /// </summary>
        public void Initialize(double tickSize, double initialPrice, string name, DorvoLorSettings settings)
        {
            try
            {
                mainForm.Initialize(tickSize, initialPrice, true, name, ConvertSettings(settings), 10);

                mainForm.SettingsChanged += new EventHandler<MainForm.SettingsChangedEventArgs>(mainForm_SettingsChanged);
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Lets the form load its settings by profile name rather than from an object. As with the
        /// other overloads, it adds one SettingsChanged subscription per call.
        /// </summary>
        public void Initialize(double tickSize, double initialPrice, string name, string xmlSettingsName)
        {
            try
            {
                mainForm.Initialize(tickSize, initialPrice, true, name, xmlSettingsName);

                mainForm.SettingsChanged += new EventHandler<MainForm.SettingsChangedEventArgs>(mainForm_SettingsChanged);
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Reads mainForm.IsInitialized directly rather than through the property. With no form,
        /// the resulting exception is logged instead of being skipped quietly. The alert type and
        /// sequence flag go to ScheduleTune with 0.0f as the second argument.
        /// </summary>
        public void PlayAlert(int type, bool sequence)
        {
            try
            {
                if (mainForm.IsInitialized)
                {
                    mainForm.ScheduleTune(type, 0.0f, sequence);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Forwards tick data without the trade-side argument and without snapping, whatever
        /// platform code was stored.
        /// </summary>
        public void UpdateL1Data(double tickPrice, double tickVol, double bidPrice, double askPrice)
        {
            try
            {
                if (IsInitialized)
                {
                    mainForm.UpdateTickData(tickPrice, tickVol, bidPrice, askPrice);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Unlike JTUpdateL2Data, the initialized check sits outside the try. This is harmless
        /// because IsInitialized catches its own exceptions.
        /// </summary>
        public void UpdateL2Data(int eventType, double eventPrice)
        {
            if (IsInitialized)
            {
                try
                {
                    mainForm.UpdateDepthData(eventType, eventPrice);
                }
                catch (Exception ex)
                {
                    logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                }
            }
        }

        /// <summary>
        /// Takes one snapshot of the form's settings and stores it in the settings file under the
        /// trimmed name. An existing entry with that name is replaced and otherwise the snapshot is
        /// appended. Nothing here catches exceptions, so failures to open or save the file reach
        /// the caller.
        /// </summary>
        public string SerializeSettings(string name)
        {
            DorvoLorSettings theSettings = this.Settings;

            // For an empty or null name, a second snapshot is taken to build the generated name
            // "PC" followed by GenerateTTcode's text.
            if (name == string.Empty || name == null)
            {
                name = "PC" + GenerateTTcode(this.Settings);
            }

            theSettings.SettingsName = name.Trim();

            DorvoLorSettingsClass fileSettings = OpenSettingsFromXml();

            // Matching is exact and case-sensitive against the trimmed name. Entries saved as " A
            // " and "A" therefore end up under the same key "A".
            int existingIndex = fileSettings.SettingsList.FindIndex((x) => x.SettingsName == name.Trim());

            if (existingIndex == -1)
            {
                fileSettings.SettingsList.Add(ConvertSettings(theSettings));
            }
            else
            {
                fileSettings.SettingsList[existingIndex] = ConvertSettings(theSettings);
            }

            SaveSettingsToXml(fileSettings);

            // Returns the name as passed in, or as generated, without trimming. A caller passing "
            // A " gets " A " back although the entry is stored as "A".
            return name;
        }

        /// <summary>
        /// Converts the settings.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns></returns>
        private SettingsCollection ConvertSettings(DorvoLorSettings settings)
        {
            // Copies every field one-to-one, apart from form location and size, which are split
            // into a Dimensions record. For example, location (10, 20) with size 300x400 gives
            // Left 10, Top 20, Width 300, Height 400. A null argument fails on the first access,
            // and an empty SettingsCollection is returned instead.
            try
            {
                SettingsCollection returnValue = new SettingsCollection();

                returnValue.Options = settings.Options;
                returnValue.BaseIp = settings.BaseIp;
                returnValue.BasePort = settings.BasePort;
                returnValue.HeartBeat = settings.HeartBeat;
                returnValue.LogPath = settings.LogPath;
                returnValue.SettingsName = settings.SettingsName;
                returnValue.ExpiryDate = settings.ExpiryDate;
                returnValue.LeftSpeaker = settings.LeftSpeaker;
                returnValue.RightSpeaker = settings.RightSpeaker;
                returnValue.TradeBidSound = settings.TradeBidSound;
                returnValue.TradeAskSound = settings.TradeAskSound;
                returnValue.AlertSound = settings.AlertSound;
                returnValue.SoundInterval = settings.SoundInterval;
                returnValue.MaxSoundVol = settings.MaxSoundVol;
                returnValue.MaxVol = settings.MaxVol;
                returnValue.MidSoundVol = settings.MidSoundVol;
                returnValue.MidVol = settings.MidVol;
                returnValue.MinSoundVol = settings.MinSoundVol;
                returnValue.MinVol = settings.MinVol;
                returnValue.NoteDuration = settings.NoteDuration;
                returnValue.AlertDuration = settings.AlertDuration;
                returnValue.TimeWindow = settings.TimeWindow;
                returnValue.AutoCenter = settings.AutoCenter;
                returnValue.AggregateVolume = settings.AggregateVolume;
                returnValue.TradeSoundsEnabled = settings.TradeSoundsEnabled;
                returnValue.AlertSoundsEnabled = settings.AlertSoundsEnabled;
                returnValue.VolumeControlEnabled = settings.VolumeControlEnabled;
                returnValue.NewBidAskEnabled = settings.NewBidAskEnabled;
                returnValue.NewPriceOnlyEnabled = settings.NewPriceOnlyEnabled;
                returnValue.StereoSelected = settings.StereoSelected;
                returnValue.MonoSelected = settings.MonoSelected;
                returnValue.LeftSpeakerSelected = settings.LeftSpeakerSelected;
                returnValue.VolumeAtPriceEnabled = settings.VolumeAtPriceEnabled;
                returnValue.VolumeInTimeEnabled = settings.VolumeInTimeEnabled;
                returnValue.SmartVolumeEnabled = settings.SmartVolumeEnabled;
                returnValue.AggregateVolumeEnabled = settings.AggregateVolumeEnabled;
                returnValue.BidAskPitchEnabled = settings.BidAskPitchEnabled;
                returnValue.AutoCenterEnabled = settings.AutoCenterEnabled;
                returnValue.AlwaysOnTop = settings.AlwaysOnTop;
                returnValue.Name = settings.Name;
                returnValue.Symbol = settings.Symbol;

                Dimensions formDimensions = new Dimensions();

                formDimensions.Left = settings.FormLocation.X;
                formDimensions.Top = settings.FormLocation.Y;
                formDimensions.Height = settings.FormSize.Height;
                formDimensions.Width = settings.FormSize.Width;

                returnValue.Dimensions = formDimensions;

                // ConvertDataGridLayout catches its own failures, so a null layout list turns into
                // an empty list here instead of discarding the whole conversion.
                returnValue.DataGridLayout = ConvertDataGridLayout(settings);

                returnValue.AlertsList = settings.AlertsList;
                returnValue.LocalHotkeys = settings.LocalHotkeys;

                return returnValue;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }

            return new SettingsCollection();
        }

        /// <summary>
        /// Converts the data grid layout.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns></returns>
        private List<MainForm.ColumnOrderItem> ConvertDataGridLayout(DorvoLorSettings settings)
        {
            // Maps each saved column entry to the form's column-order type, keeping index, display
            // index, visibility and width. The output keeps the list's order. A null
            // DataGridLayout, the default for a new DorvoLorSettings, is logged and gives an empty
            // list.
            try
            {
                List<MainForm.ColumnOrderItem> columnList = new List<MainForm.ColumnOrderItem>();

                foreach (PSColumnIndex psci in settings.DataGridLayout)
                {
                    columnList.Add(new MainForm.ColumnOrderItem()
                    {
                        ColumnIndex = psci.ColumnIndex,
                        DisplayIndex = psci.DisplayIndex,
                        Visible = psci.Visible,
                        Width = psci.Width
                    });
                }

                return columnList;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }

            return new List<MainForm.ColumnOrderItem>();
        }

        /// <summary>
        /// Generates the local setting profile code.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns></returns>
        private string GenerateTTcode(DorvoLorSettings settings)
        {
            // Concatenates the text form of the sound, volume, timing and flag settings, then the
            // name, size and location, with no separators. Booleans append as True or False, and
            // Size and Point append in their bracketed X/Y or Width/Height form. NoteDuration,
            // Options, AlertsList and the hotkeys are not included, so profiles differing only in
            // those get the same code.
            try
            {
                StringBuilder ret = new StringBuilder();

                ret.Append(settings.LeftSpeaker);
                ret.Append(settings.RightSpeaker);
                ret.Append(settings.TradeBidSound);
                ret.Append(settings.TradeAskSound);
                ret.Append(settings.AlertSound);
                ret.Append(settings.SoundInterval);
                ret.Append(settings.MaxSoundVol);
                ret.Append(settings.MaxVol);
                ret.Append(settings.MidSoundVol);
                ret.Append(settings.MidVol);
                ret.Append(settings.MinSoundVol);
                ret.Append(settings.MinVol);
                ret.Append(settings.AlertDuration);
                ret.Append(settings.TimeWindow);
                ret.Append(settings.AutoCenter);
                ret.Append(settings.AggregateVolume);
                ret.Append(settings.TradeSoundsEnabled);
                ret.Append(settings.AlertSoundsEnabled);
                ret.Append(settings.VolumeControlEnabled);
                ret.Append(settings.NewBidAskEnabled);
                ret.Append(settings.NewPriceOnlyEnabled);
                ret.Append(settings.StereoSelected);
                ret.Append(settings.MonoSelected);
                ret.Append(settings.LeftSpeakerSelected);
                ret.Append(settings.VolumeAtPriceEnabled);
                ret.Append(settings.VolumeInTimeEnabled);
                ret.Append(settings.SmartVolumeEnabled);
                ret.Append(settings.AggregateVolumeEnabled);
                ret.Append(settings.BidAskPitchEnabled);
                ret.Append(settings.AutoCenterEnabled);
                ret.Append(settings.AlwaysOnTop);
                ret.Append(settings.Name);
                ret.Append(settings.FormSize);
                ret.Append(settings.FormLocation);

                return ret.ToString();
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// Rounds the value to the nearest tick.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private double Big_Helper(double value)
        {
            // Rounds to a whole number of ticks and scales back to a price, using Math.Round's
            // default round-half-to-even. With tick 0.25, the value 100.13 becomes 400.52 ticks,
            // rounds to 401 and gives 100.25. The value 100.125 becomes exactly 400.5, which
            // rounds to the even 400 and gives 100.0.
            try
            {
                double ret = Math.Round(value * baseMultiplier) * baseLowest;

                return ret;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }

            return 0.0;
        }

        /// <summary>
        /// Gets the column order.
        /// </summary>
        /// <returns></returns>
        private List<PSColumnIndex> GetColumnOrder()
        {
            // The reverse of ConvertDataGridLayout: it reads the form's current column layout into
            // serializable entries, keeping their order. With no form, it logs the error and
            // returns an empty list.
            try
            {
                List<PSColumnIndex> columnList = new List<PSColumnIndex>();

                foreach (MainForm.ColumnOrderItem coi in mainForm.DataGridLayout)
                {
                    columnList.Add(new PSColumnIndex()
                    {
                        ColumnIndex = coi.ColumnIndex,
                        DisplayIndex = coi.DisplayIndex,
                        Visible = coi.Visible,
                        Width = coi.Width
                    });
                }

                return columnList;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }

            return new List<PSColumnIndex>();
        }

        /// <summary>
        /// Handles the SettingsChanged event of the main form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DorvoLor.Lib.MainForm.SettingsChangedEventArgs"/> instance containing the event data.</param>
        private void mainForm_SettingsChanged(object sender, MainForm.SettingsChangedEventArgs e)
        {
            // Re-raises the form's notification from this Host, so subscribers see the Host as the
            // sender and never need the form's own event-args type.
            this.OnSettingsChanged(new PSSettingsChangedEventArgs(e.SettingName));
        }

        protected virtual void OnSettingsChanged(PSSettingsChangedEventArgs e)
        {
            // Checks for subscribers first, so that raising with nobody attached does nothing
            // instead of throwing.
            if (PSSettingsChanged != null)
            {
                PSSettingsChanged(this, e);
            }
        }

        private void OnThreadException(object sender, UnhandledExceptionEventArgs e)
        {
            // The handler only logs. An exception reported with IsTerminating true still ends the
            // process after this returns.
            Exception ex = (Exception)e.ExceptionObject;

            logger.AddLog(LogEntryType.FATAL, string.Format("DorvoLorTT exception handler: \r\nMessage:{0} \r\nSource:{1} \r\nTerminating:{2} \r\nStack Trace: {3} \r\nTarget Site:{4}", ex.Message, ex.Source, e.IsTerminating, ex.StackTrace, ex.TargetSite));
        }

        #endregion Methods

        #region Classes

        /// <summary>
        /// Plain property bag used as the external settings format and as the XmlSerializer root in
        /// ToXML. The list properties start out null.
        /// </summary>
        [Serializable()]
        public class DorvoLorSettings
        {
            #region Properties

            public string AlertSound { get; set; }

            public bool AlertSoundsEnabled { get; set; }

            public int AlertDuration { get; set; }

            public int AutoCenter { get; set; }

            public bool AutoCenterEnabled { get; set; }

            public int AggregateVolume { get; set; }

            public bool AggregateVolumeEnabled { get; set; }

            public bool AlwaysOnTop { get; set; }

            public List<double> AlertsList { get; set; }

            public string BaseIp { get; set; }

            public string BasePort { get; set; }

            public bool BidAskPitchEnabled { get; set; }

            public List<PSColumnIndex> DataGridLayout { get; set; }

            public bool MonoSelected { get; set; }

            public int MaxSoundVol { get; set; }

            public int MaxVol { get; set; }

            public int MidSoundVol { get; set; }

            public int MidVol { get; set; }

            public int MinSoundVol { get; set; }

            public int MinVol { get; set; }

            public string Name { get; set; }

            public List<HotkeySerializable> LocalHotkeys { get; set; }

            public string HeartBeat { get; set; }

            public bool NewBidAskEnabled { get; set; }

            public bool NewPriceOnlyEnabled { get; set; }

            public int NoteDuration { get; set; }

            /// <summary>
            /// Gets or sets the custom profile options.
            /// </summary>
            /// <value>
            /// The custom profile options.
            /// </value>
            public UserOptions Options { get; set; }

            public string LeftSpeaker { get; set; }

            public bool LeftSpeakerSelected { get; set; }

            public string LogPath { get; set; }

            public string RightSpeaker { get; set; }

            public string SoundInterval { get; set; }

            public string SettingsName { get; set; }

            public string ExpiryDate { get; set; }

            public Size FormSize { get; set; }

            public Point FormLocation { get; set; }

            public bool StereoSelected { get; set; }

            public string Symbol { get; set; }

            public int TimeWindow { get; set; }

            public string TradeBidSound { get; set; }

            public string TradeAskSound { get; set; }

            public bool TradeSoundsEnabled { get; set; }

            public bool VolumeAtPriceEnabled { get; set; }

            public bool VolumeInTimeEnabled { get; set; }

            public bool SmartVolumeEnabled { get; set; }

            public bool VolumeControlEnabled { get; set; }

            #endregion Properties
        }

        /// <summary>
        /// Serializable copy of one grid column's layout. It converts one-to-one with
        /// MainForm.ColumnOrderItem in both directions.
        /// </summary>
        [Serializable()]
        public class PSColumnIndex
        {
            #region Properties

            public int ColumnIndex { get; set; }

            public int DisplayIndex { get; set; }

            public int Width { get; set; }

            public bool Visible { get; set; }

            #endregion Properties
        }

        /// <summary>
        /// Carries only the name of the changed setting. The value is fixed when the object is
        /// constructed.
        /// </summary>
        public class PSSettingsChangedEventArgs : EventArgs
        {
            #region Fields

            public readonly string SettingName = string.Empty;

            #endregion Fields

            #region Constructors

            public PSSettingsChangedEventArgs(string settingName)
            {
                SettingName = settingName;
            }

            #endregion Constructors
        }

        #endregion Classes
    }
}
