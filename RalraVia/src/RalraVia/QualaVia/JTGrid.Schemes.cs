using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// Display schemes, keyboard shortcuts and the windows the ladder opens.
    /// </summary>
    public partial class JTGrid
    {
        #region Schemes
        private static readonly string schemeFile = Path.Combine(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "RalraVia"), "DisplaySchemes.dat");

        private Dictionary<string, JTGridData> gridSchemes = new Dictionary<string, JTGridData>();
        private string displaySchemeName = "Default";

        public Dictionary<string, JTGridData> GridSchemes
        {
            get { return gridSchemes; }
        }

        public string DisplaySchemeName
        {
            get { return displaySchemeName; }
        }

        /// <summary>
        /// The saved schemes, shared by all ladders. "Factory" is always the factory settings and
        /// "Default" is there even before anything was saved.
        /// </summary>
        private void LoadSchemes()
        {
            try
            {
                if (File.Exists(schemeFile))
                {
                    using (FileStream stream = new FileStream(schemeFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        SerializableDictionary<string, JTGridData> stored = (SerializableDictionary<string, JTGridData>)new BinaryFormatter().Deserialize(stream);
                        foreach (KeyValuePair<string, JTGridData> pair in stored)
                            gridSchemes[pair.Key] = pair.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                JTLogger.Log("Error loading display schemes: " + ex.ToString());
            }

            gridSchemes["Factory"] = jtPersistence.ConstructDataObject();
            if (!gridSchemes.ContainsKey("Default"))
                gridSchemes["Default"] = jtPersistence.ConstructDataObject();
        }

        private void SaveSchemes()
        {
            try
            {
                SerializableDictionary<string, JTGridData> stored = new SerializableDictionary<string, JTGridData>();
                foreach (KeyValuePair<string, JTGridData> pair in gridSchemes)
                    if (pair.Key != "Factory")
                        stored[pair.Key] = pair.Value;
                Directory.CreateDirectory(Path.GetDirectoryName(schemeFile));
                using (FileStream stream = new FileStream(schemeFile, FileMode.Create, FileAccess.Write, FileShare.None))
                    new BinaryFormatter().Serialize(stream, stored);
            }
            catch (Exception ex)
            {
                JTLogger.Log("Error saving display schemes: " + ex.ToString());
            }
        }

        /// <summary>
        /// Takes the appearance of a scheme. What belongs to this window and not to a look (its
        /// alerts, the trading window and strength meter places, the account) is kept.
        /// </summary>
        public void ChangeDisplayScheme(string name)
        {
            JTGridData scheme;
            if (name == null || !gridSchemes.TryGetValue(name, out scheme))
                return;

            JTGridData old = data;
            data = scheme.DeepClone();
            data.AlertDictionary = old.AlertDictionary;
            data.LastAccount = old.LastAccount;
            data.TradingWindowPosition = old.TradingWindowPosition;
            data.TradingWindowState = old.TradingWindowState;
            data.TradingWindowOrientation = old.TradingWindowOrientation;
            data.StrengthMeterWindowPosition = old.StrengthMeterWindowPosition;
            data.StrengthMeterState = old.StrengthMeterState;
            data.StrengthMeterOrientation = old.StrengthMeterOrientation;
            data.ParameterWindowState = old.ParameterWindowState;
            data.ChartIsOpen = old.ChartIsOpen;
            if (data.ShortcutDictionary == null)
                data.ShortcutDictionary = new SerializableDictionary<string, string>();

            displaySchemeName = name;
            jtPersistence.DisplaySchemeV5 = name;
            jtPersistence.CurrentAppearance = data;
            ApplyAppearance();
        }

        private void ApplyAppearance()
        {
            int row = CenterRow;
            BackColor = data.GridLineColor.GetColor();
            TopMost = data.AlwaysOnTop;
            BuildCells();
            LayoutColumns();
            ScrollToRow(row);
            ChangeTradingMode(liveMode);
            SetArmedButton();

            if (tradingInterface != null)
            {
                tradingInterface.ChangeBuyButtonsBack(BuyButtonBack);
                tradingInterface.ChangeBuyButtonsFore(BuyButtonFore);
                tradingInterface.ChangeSellButtonsBack(SellButtonBack);
                tradingInterface.ChangeSellButtonsFore(SellButtonFore);
                tradingInterface.ChangeFlatButtonBack(FlatButtonBack);
                tradingInterface.ChangeFlatButtonFore(FlatButtonFore);
                tradingInterface.ChangeCancelButtonBack(CancelButtonBack);
                tradingInterface.ChangeCancelButtonFore(CancelButtonFore);
                tradingInterface.TopMost = data.AlwaysOnTop;
            }
            if (strengthMeter != null)
            {
                strengthMeter.TopMost = data.AlwaysOnTop;
                strengthMeter.ChangeColors();
                strengthMeter.ChangeMeterState();
            }
        }

        /// <summary>
        /// Stores the current appearance under an existing scheme name.
        /// </summary>
        public void SaveScheme(string name)
        {
            JTGridData scheme = data.DeepClone();
            gridSchemes[name] = scheme;
            SaveSchemes();
            JTGridTracker.NotifySchemeUpdate(name, scheme, this);
        }

        /// <summary>
        /// Stores the current appearance as a new scheme, which becomes the current one.
        /// </summary>
        public void SaveSchemeAs(string name)
        {
            JTGridData scheme = data.DeepClone();
            gridSchemes[name] = scheme;
            displaySchemeName = name;
            jtPersistence.DisplaySchemeV5 = name;
            SaveSchemes();
            JTGridTracker.NotifySchemeUpdate(name, scheme, this);
        }

        /// <summary>
        /// Deletes a saved scheme; a window showing it goes back to "Default".
        /// </summary>
        public void DeleteDisplayScheme(string name)
        {
            gridSchemes.Remove(name);
            SaveSchemes();
            if (displaySchemeName == name)
                ChangeDisplayScheme("Default");
            JTGridTracker.NotifySchemeDeletion(name, this);
        }

        /// <summary>
        /// A scheme saved in another ladder window.
        /// </summary>
        public void UpdateSchemes(string name, JTGridData scheme, JTGrid origGrid)
        {
            if (origGrid == this)
                return;
            bool isNew = !gridSchemes.ContainsKey(name);
            gridSchemes[name] = scheme;
            if (isNew && settings != null)
                settings.UpdateSchemeList(name);
        }

        /// <summary>
        /// A scheme deleted in another ladder window.
        /// </summary>
        public void SynchSchemeDeletion(string name, JTGrid origGrid)
        {
            if (origGrid == this || !gridSchemes.ContainsKey(name))
                return;
            gridSchemes.Remove(name);
            if (displaySchemeName == name)
                ChangeDisplayScheme("Default");
        }
        #endregion

        #region Shortcuts
        // every action a shortcut can run, as the windows' shortcut handlers name them
        private static readonly string[] shortcutActions =
        {
            "Auto Center", "Auto Center All Windows", "Clear All Totals", "Clear All Totals All Windows",
            "Clear Total Trades Up", "Clear Total Trades Up All Windows", "Clear Total Trades Down", "Clear Total Trades Down All Windows",
            "Clear Current Trades", "Clear Current Trades All Windows", "Clear Current Trades Up", "Clear Current Trades Up All Windows",
            "Clear Current Trades Down", "Clear Current Trades Down All Windows", "Clear Alerts", "Clear Alerts All Windows",
            "Enable/Disable Orders", "Launch Setting Window", "Launch Trading Window", "Trading Window Orientation",
            "Launch Strength Meter", "Strength Meter Orientation", "Reset Strength Meter",
            "Quantity 1 Button", "Quantity 2 Button", "Quantity 3 Button", "Quantity 4 Button", "Quantity 5 Button",
            "S2P Button", "L2P Button", "OCO Button", "Buy Market Button", "Sell Market Button", "Lift Offer Button",
            "Hit Bid Button", "Join Bid Button", "Join Offer Button", "Flat Button", "Cancel Button",
            "Page Up", "Page Down", "Cancel Order Moving", "Clear Volume Profile", "Clear All Volume Profiles"
        };

        /// <summary>
        /// Lists every action with no key, so the parameters dialog can show and assign them.
        /// Actions already listed keep their keys.
        /// </summary>
        public void LoadDefaultShortcuts(JTGridData target)
        {
            if (target.ShortcutDictionary == null)
                target.ShortcutDictionary = new SerializableDictionary<string, string>();
            foreach (string action in shortcutActions)
                if (!target.ShortcutDictionary.ContainsKey(action))
                    target.ShortcutDictionary.Add(action, "");
        }
        #endregion

        #region Windows
        /// <summary>
        /// The product licence; the tree has no source for it, so it stays false and the
        /// parameters dialog keeps auto-centre on and its ticks at 20 or fewer.
        /// </summary>
        public bool IsLicensed
        {
            get { return false; }
        }

        public bool HasNoAutoCenterLimit
        {
            get { return false; }
        }

        /// <summary>
        /// The open parameters dialog; it sets this to null when it closes.
        /// </summary>
        public JTDSParameters Settings
        {
            get { return settings; }
            set { settings = value; }
        }

        public void LaunchSettingsWindow()
        {
            if (settings == null)
            {
                settings = new JTDSParameters(this, schemeFile, tradingInterface, depthAndSales);
                settings.Show();
            }
            else
            {
                settings.Show();
                settings.Activate();
            }
        }

        /// <summary>
        /// Shows the trading window in its stored orientation.
        /// </summary>
        public void LaunchTradingWindow()
        {
            if (tradingInterface == null)
                return;
            data.TradingWindowState = true;
            if (tradingInterface.Orientation)
                tradingInterface.DrawVertical();
            else
                tradingInterface.DrawHorizontal();
            tradingInterface.Activate();
            jtPersistence.CurrentAppearance = data;
        }

        /// <summary>
        /// Opens the strength meter, or brings the open one to the front. The meter clears
        /// StrengthMeter itself when it closes.
        /// </summary>
        public void LaunchStrengthMeter()
        {
            if (strengthMeter == null)
            {
                strengthMeter = new JTStrengthMeter(this);
                strengthMeter.Show();
                if (data.StrengthMeterOrientation)
                    strengthMeter.DrawVertical();
                else
                    strengthMeter.DrawHorizontal();
            }
            else
                strengthMeter.Activate();
            jtPersistence.CurrentAppearance = data;
        }
        #endregion
    }
}
