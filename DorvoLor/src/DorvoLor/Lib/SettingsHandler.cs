/*
 * Loads and saves the program's settings as one XML file, Settings.xml, in a DorvoLor folder under
 * the user's Personal folder, using XmlSerializer over the nested classes at the end.
 * OpenSettingsFromXml reads that file; if the file or folder is missing it builds a profile named
 * "Default" from a fresh MainForm through GetSettingsCollection and writes it straight back with
 * SaveSettingsToXml, so the next start finds a file. Any other error is logged and an empty
 * settings object is returned. The nested classes fix the XML shape: an ApplicationSettings root
 * holding named Settings profiles and a list of global hotkeys.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace DorvoLor.Lib
{
    public class SettingsHandler
    {
        /// <summary>
        /// One shared logger, used by the static methods and by the DorvoLorSettingsClass
        /// constructor; none of them rethrow, so errors only reach this log.
        /// </summary>
        private static readonly SimpleLogger _sLog = new SimpleLogger();

        /// <summary>
        /// Never throws: returns the file's contents, a new default profile on a missing file or
        /// folder, or an empty settings object on any other failure.
        /// </summary>
        public static DorvoLorSettingsClass OpenSettingsFromXml()
        {
            try
            {
                var settings = new DorvoLorSettingsClass();
                string mainSettingsPath = Environment.GetFolderPath(
                    Environment.SpecialFolder.Personal)
                                          + @"\DorvoLor\";

                var serializer = new XmlSerializer(typeof(DorvoLorSettingsClass));
                // The path is the Personal folder plus a fixed suffix, so for a Personal folder of
                // D:\Docs the file read is D:\Docs\DorvoLor\Settings.xml; SaveSettingsToXml builds
                // the same path and the two must stay in step.
                using (Stream reader = File.OpenRead(mainSettingsPath + @"Settings.xml"))
                {
                    // A file that exists but is not valid for this type makes Deserialize throw,
                    // which goes to the generic branch below, not the defaults branch, so such a
                    // file is left in place.
                    settings = (DorvoLorSettingsClass)serializer.Deserialize(reader);
                }
                return settings;
            }
            catch (Exception exception)
            {
                // A missing file or a missing DorvoLor folder triggers the defaults.
                if (exception is FileNotFoundException || exception is DirectoryNotFoundException)
                {
                    _sLog.AddLog(LogEntryType.Debug,"No Settings File Found, using defaults.");
                    var settings = new DorvoLorSettingsClass();
                    // A MainForm is built here only to read its initial property values as the
                    // defaults. It shows itself when built, so it is closed again at once.
                    SettingsCollection temp;
                    using (var defaults = new MainForm()) temp = GetSettingsCollection(defaults);
                    // The name is set after the copy, replacing whatever SettingsName the form
                    // held, so the first profile in a new file is always called "Default".
                    temp.SettingsName = "Default";
                    settings.SettingsList.Add(temp);
                    // Saving here creates the folder and file, so the defaults branch runs only
                    // once; if the save fails it is logged inside SaveSettingsToXml and the
                    // defaults are still returned.
                    SaveSettingsToXml(settings);
                    return settings;
                }

                _sLog.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
                // This object has empty SettingsList and GlobalHotkeys lists from its constructor,
                // so callers get no profile at all in this case, unlike the defaults branch.
                return new DorvoLorSettingsClass();
            }
        }

        public static void SaveSettingsToXml(DorvoLorSettingsClass settings)
        {
            try
            {
                var path = Environment.GetFolderPath(
                    Environment.SpecialFolder.Personal)
                                          + @"\DorvoLor\";

                // Needed on first save, since File.Create does not create missing folders and
                // would throw DirectoryNotFoundException.
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                var serializer = new XmlSerializer(typeof(DorvoLorSettingsClass));
                // File.Create truncates an existing file, so each save replaces the whole file
                // rather than merging with it.
                using (Stream writer = File.Create(path + @"Settings.xml"))
                {
                    serializer.Serialize(writer, settings);
                }
            }
            catch (Exception exception)
            {
                // Failures are only logged; the caller gets no signal that the settings were not
                // written.
                _sLog.AddLog(LogEntryType.Error,MethodBase.GetCurrentMethod(), exception);
            }
        }

        /// <summary>
        /// Snapshots a form's current state into a new profile: window position and size, its
        /// caption as Name, and each sound, volume, alert and hotkey property copied one for one.
        /// </summary>
        public static SettingsCollection GetSettingsCollection(MainForm ps)
        {
            var temp = new SettingsCollection
                {
                    Options = ps.Options,
                    SettingsName = ps.SettingsName,
                    Name = ps.Text,
                    BaseIp = string.Empty,
                    BasePort = string.Empty,
                    LogPath = string.Empty,
                    HeartBeat = string.Empty,
                    Symbol = string.Empty,
                    ExpiryDate = string.Empty,
                    Dimensions = new Dimensions
                        {
                            Top = ps.Top,
                            Left = ps.Left,
                            Height = ps.Height,
                            Width = ps.Width
                        },

                    #region Settings

                    DataGridLayout = ps.DataGridLayout,
                    MinVol = ps.MinVol,
                    MidVol = ps.MidVol,
                    MaxVol = ps.MaxVol,
                    MinSoundVol = ps.MinSoundVol,
                    MidSoundVol = ps.MidSoundVol,
                    MaxSoundVol = ps.MaxSoundVol,
                    NoteDuration = ps.NoteDuration,
                    AlertDuration = ps.AlertDuration,
                    TimeWindow = ps.TimeWindow,
                    AutoCenter = ps.AutoCenter,
                    AggregateVolume = ps.AggregateVolume,
                    LeftSpeaker = ps.LeftSpeaker,
                    RightSpeaker = ps.RightSpeaker,
                    TradeBidSound = ps.TradeBidSound,
                    TradeAskSound = ps.TradeAskSound,
                    AlertSound = ps.AlertSound,
                    SoundInterval = ps.SoundInterval,
                    TradeSoundsEnabled = ps.TradeSoundsEnabled,
                    AlertSoundsEnabled = ps.AlertSoundsEnabled,
                    VolumeControlEnabled = ps.VolumeControlEnabled,
                    NewBidAskEnabled = ps.NewBidAskEnabled,
                    NewPriceOnlyEnabled = ps.NewPriceOnlyEnabled,
                    StereoSelected = ps.StereoSelected,
                    MonoSelected = ps.MonoSelected,
                    LeftSpeakerSelected = ps.LeftSpeakerSelected,
                    VolumeAtPriceEnabled = ps.VolumeAtPriceEnabled,
                    VolumeInTimeEnabled = ps.VolumeInTimeEnabled,
                    SmartVolumeEnabled = ps.SmartVolumeEnabled,
                    AggregateVolumeEnabled = ps.AggregateVolumeEnabled,
                    BidAskPitchEnabled = ps.BidAskPitchEnabled,
                    AutoCenterEnabled = ps.AutoCenterEnabled,
                    AlwaysOnTop = ps.AlwaysOnTop,
                    AlertsList = ps.AlertsList,
                    LocalHotkeys = ps.LocalHotkeys
                    #endregion
                };

            return temp;
        }

        #region Settings serializable classes

        /// <summary>
        /// One named profile, written as a Settings element inside UserSettings; every property
        /// here becomes a child element except SettingsName.
        /// </summary>
        [Serializable]
        public class SettingsCollection
        {
            [XmlElement]
            public UserOptions Options { get; set; }

            /// <summary>
            /// As an attribute the name appears on the element itself, e.g. &lt;Settings
            /// SettingsName="Default"&gt;.
            /// </summary>
            [XmlAttribute]
            public string SettingsName { get; set; }

            [XmlElement]
            public string ExpiryDate { get; set; }

            [XmlElement]
            public string LeftSpeaker { get; set; }

            [XmlElement]
            public string RightSpeaker { get; set; }

            [XmlElement]
            public string TradeBidSound { get; set; }

            [XmlElement]
            public string TradeAskSound { get; set; }

            [XmlElement]
            public string AlertSound { get; set; }

            [XmlElement]
            public string SoundInterval { get; set; }

            [XmlElement]
            public int MaxSoundVol { get; set; }

            [XmlElement]
            public int MaxVol { get; set; }

            [XmlElement]
            public int MidSoundVol { get; set; }

            [XmlElement]
            public int MidVol { get; set; }

            [XmlElement]
            public int MinSoundVol { get; set; }

            [XmlElement]
            public int MinVol { get; set; }

            [XmlElement]
            public int NoteDuration { get; set; }

            [XmlElement]
            public int AlertDuration { get; set; }

            [XmlElement]
            public int TimeWindow { get; set; }

            [XmlElement]
            public int AutoCenter { get; set; }

            [XmlElement]
            public int AggregateVolume { get; set; }

            [XmlElement]
            public bool TradeSoundsEnabled { get; set; }

            [XmlElement]
            public bool AlertSoundsEnabled { get; set; }

            [XmlElement]
            public bool VolumeControlEnabled { get; set; }

            [XmlElement]
            public bool NewBidAskEnabled { get; set; }

            [XmlElement]
            public bool NewPriceOnlyEnabled { get; set; }

            [XmlElement]
            public bool StereoSelected { get; set; }

            [XmlElement]
            public bool MonoSelected { get; set; }

            [XmlElement]
            public bool LeftSpeakerSelected { get; set; }

            [XmlElement]
            public bool VolumeAtPriceEnabled { get; set; }

            [XmlElement]
            public bool VolumeInTimeEnabled { get; set; }

            [XmlElement]
            public bool SmartVolumeEnabled { get; set; }

            [XmlElement]
            public bool AggregateVolumeEnabled { get; set; }

            [XmlElement]
            public bool BidAskPitchEnabled { get; set; }

            [XmlElement]
            public bool AutoCenterEnabled { get; set; }

            [XmlElement]
            public bool AlwaysOnTop { get; set; }

            /// <summary>
            /// BaseIp, BasePort, LogPath and HeartBeat are public fields without attributes;
            /// XmlSerializer writes public fields too, so they still appear as elements named after
            /// the field.
            /// </summary>
            public string BaseIp;

            public string BasePort;

            [XmlElement]
            public string Name { get; set; }

            public string LogPath;

            public string HeartBeat;

            [XmlElement]
            public string Symbol { get; set; }

            [XmlElement]
            public Dimensions Dimensions { get; set; }

            /// <summary>
            /// Written as &lt;UserAlerts&gt; containing one &lt;AlertPrice&gt; element per double.
            /// </summary>
            [XmlArray("UserAlerts")]
            [XmlArrayItem(typeof(double), ElementName = "AlertPrice")]
            public List<double> AlertsList { get; set; }

            /// <summary>
            /// Written as &lt;GridLayout&gt; with one &lt;Column&gt; per item, using the
            /// ColumnOrderItem type nested in MainForm.
            /// </summary>
            [XmlArray("GridLayout")]
            [XmlArrayItem(typeof(MainForm.ColumnOrderItem), ElementName = "Column")]
            public List<MainForm.ColumnOrderItem> DataGridLayout { get; set; }

            /// <summary>
            /// Per-profile hotkeys, written as &lt;LocalHotkeys&gt; with one &lt;Hotkey&gt; per
            /// entry, separate from the file-wide GlobalHotkeys list.
            /// </summary>
            [XmlArray("LocalHotkeys")]
            [XmlArrayItem(typeof(HotkeySerializable), ElementName = "Hotkey")]
            public List<HotkeySerializable> LocalHotkeys { get; set; } 
        }

        /// <summary>
        /// No XML attributes, so each value is a child element named after its property, e.g.
        /// &lt;Dimensions&gt;&lt;Top&gt;…&lt;/Top&gt;…&lt;/Dimensions&gt;.
        /// </summary>
        [Serializable]
        public class Dimensions
        {
            public int Top { get; set; }
            public int Left { get; set; }
            public int Height { get; set; }
            public int Width { get; set; }
        }

        /// <summary>
        /// Both members are attributes, so one hotkey is a single element such as &lt;Hotkey
        /// Name="…" Sequence="…" /&gt;.
        /// </summary>
        [Serializable]
        public class HotkeySerializable
        {
            [XmlAttribute]
            public string Name { get; set; }

            [XmlAttribute]
            public string Sequence { get; set; }
        }

        /// <summary>
        /// The root of Settings.xml; XmlRoot renames the element to ApplicationSettings instead of
        /// the class name.
        /// </summary>
        [Serializable]
        [XmlRoot("ApplicationSettings")]
        public class DorvoLorSettingsClass
        {
            /// <summary>
            /// The lists are created here so that new instances, including the defaults path, can
            /// Add and be read without a null check, also when the file has no GlobalHotkeys
            /// element.
            /// </summary>
            public DorvoLorSettingsClass()
            {
                try
                {
                    if (SettingsList == null)
                        SettingsList = new List<SettingsCollection>();
                    if (GlobalHotkeys == null)
                        GlobalHotkeys = new List<HotkeySerializable>();
                }
                catch (Exception ex)
                {
                    _sLog.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                }
            }

            /// <summary>
            /// All saved profiles, written as &lt;UserSettings&gt; with one &lt;Settings&gt;
            /// element each.
            /// </summary>
            [XmlArray("UserSettings")]
            [XmlArrayItem(typeof (SettingsCollection), ElementName = "Settings")]
            public List<SettingsCollection> SettingsList { get; set; }

            /// <summary>
            /// Hotkeys stored once for the whole file rather than per profile, written as
            /// &lt;GlobalHotkeys&gt; with &lt;Hotkey&gt; items.
            /// </summary>
            [XmlArray("GlobalHotkeys")]
            [XmlArrayItem(typeof (HotkeySerializable), ElementName = "Hotkey")]
            public List<HotkeySerializable> GlobalHotkeys { get; set; }
        }

        #endregion
    }
}
