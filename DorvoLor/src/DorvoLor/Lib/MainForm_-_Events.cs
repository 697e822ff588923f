/*
 * Handles the main form's runtime actions and its start-up path: muting, alert acknowledgement,
 * volume-profile reset, global hotkeys, sound-profile loading and license checking. Each
 * Initialize overload first loads settings, either from a passed collection or from a named saved
 * profile, and then calls ConfigureForm. ConfigureForm resets price state, restores controls,
 * registers hotkeys, builds rows and channels, starts the trade worker and an alert-expiry timer,
 * and launches a background license check. The license result, and later the license form's
 * closing status, are marshalled to the GUI thread and applied by ApplyLicenseStatus, which starts
 * or cancels the trade worker. Most methods log their own exceptions and return;
 * OnLicenseCheckCompleted and ApplyLicenseStatus instead cancel the trade worker and rethrow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
    public partial class MainForm
    {
        #region Events

        /// <summary>
        /// Toggles the local mute flag and keeps both speaker buttons showing the same icon. Only
        /// the muting direction changes data: it zeroes Volume on rows whose GroupMaximized is set.
        /// Unmuting only swaps icons and clears the flag, and restores no volumes.
        /// </summary>
        public void MuteButtonClick()
        {
            try
            {
                // isMuted true means the form is currently muted, so this branch unmutes.
                if (isMuted)
                {
                    MuteButton.Image = (Image)IconProvider.GetSpeakerIcon();
                    buttonSoundTestTab.Image = (Image)IconProvider.GetSpeakerIcon();

                    isMuted = false;
                }
                else
                {
                    MuteButton.Image = (Image)IconProvider.GetMutedSpeakerIcon();
                    buttonSoundTestTab.Image = (Image)IconProvider.GetMutedSpeakerIcon();

                    isMuted = true;

                    var priceData = (priceRows);

                    BindingList<PriceData> priceDataList = priceData;
                    // Rows without GroupMaximized keep their current volume.
                    foreach (var row in priceDataList.Where(p => p.GroupMaximized))
                    {
                        row.Volume = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Same toggle as MuteButtonClick, but it decides by areMuted and always sets isMuted and
        /// areMuted to the same value. Because MuteButtonClick changes isMuted alone, the two flags
        /// can differ. For example, with isMuted true and areMuted false, this call takes the else
        /// branch and mutes again, leaving both flags true.
        /// </summary>
        public void GlobalMute()
        {
            try
            {
                if (areMuted)
                {
                    MuteButton.Image = (Image)IconProvider.GetSpeakerIcon();
                    buttonSoundTestTab.Image = (Image)IconProvider.GetSpeakerIcon();

                    isMuted = false;
                    areMuted = false;
                }
                else
                {
                    MuteButton.Image = (Image)IconProvider.GetMutedSpeakerIcon();
                    buttonSoundTestTab.Image = (Image)IconProvider.GetMutedSpeakerIcon();

                    isMuted = true;
                    areMuted = true;

                    var priceData = (priceRows);

                    BindingList<PriceData> priceDataList = priceData;
                    foreach (var row in priceDataList.Where(p => p.GroupMaximized))
                    {
                        row.Volume = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Stamps each not-yet-acknowledged alert with the current local time. Alerts that were
        /// already acknowledged keep their earlier date, so their timeout is not restarted.
        /// </summary>
        public void AcknowledgeAlerts()
        {
            try
            {
                foreach (var label in pendingAlerts)
                {
                    if (label.IsAcknowledged) continue;

                    label.IsAcknowledged = true;
                    label.AcknowledgeDate = DateTime.Now;
                }

                // The refresh timer's Elapsed handler disables the timer once pendingAlerts is
                // empty, so it has to be switched back on here for newly acknowledged alerts to
                // expire.
                if (!refreshTimer.Enabled)
                {
                    refreshTimer.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// For every row with IsLive, gives it a fresh AnimationCell and zero volume. It then sets
        /// maxVolumeProfile to 1 and repaints the grid so the cleared profile shows at once.
        /// </summary>
        public void ResetVP()
        {
            try
            {
                foreach (PriceData current in priceRows.Where(p => p.IsLive))
                {
                    current.Equalizer = new AnimationCell();
                    current.Volume = 0.0;
                }
                maxVolumeProfile = 1;
                priceGrid.Refresh();
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Configures the form with whatever settings are already loaded, passing 10 as the
        /// platform.
        /// </summary>
        public void Initialize(double tickSize, double initialPrice, bool isPro, string name)
        {
            try
            {
                ConfigureForm(tickSize, initialPrice, name, 10);
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Applies the passed settings, fills the profile list, and then configures the form.
        /// </summary>
        public void Initialize(double tickSize, double initialPrice, bool isPro, string name, SettingsHandler.SettingsCollection settingCollection, int platform)
        {
            try
            {
                logger.AddLog(LogEntryType.Debug, String.Format(
                    "MainForm.Initialize called. Tick Size is {0}, " +
                    "initial price is {1}, isPro is {2}, " +
                    "name is {3}, platform is {4}",
                    tickSize, initialPrice, isPro, name, platform));

                // Settings are applied before ConfigureForm because RestoreControlValues, called
                // inside it, copies these values into the controls.
                ApplySettings(settingCollection);

                // LoadSettingsList also writes a "Custom" profile to the settings file if none
                // exists yet.
                LoadSettingsList();
                ConfigureForm(tickSize, initialPrice, name, platform);
                // tradeRate is assigned only after ConfigureForm returns, so code that runs during
                // configuration still sees its previous value.
                tradeRate = platform;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        public void Initialize(double tickSize, double initialPrice, bool isPro, string name, string xmlSettings)
        {
            try
            {
                // The string is matched against saved profile names rather than parsed as XML.
                // LoadSettingsFromXml logs and swallows an unknown name, so ConfigureForm still
                // runs with the settings already in place.
                LoadSettingsFromXml(xmlSettings);

                ConfigureForm(tickSize, initialPrice, name, 10);
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Ids not in hotkeyMap are handed to GlobalHotkeyRegister so that hotkeys owned
        /// elsewhere still fire. A registered name that matches no case is logged and then ignored.
        /// </summary>
        private void HandleHotkey(int id)
        {
            GlobalHotkey globalHotkeyFired;
            // TryGetValue leaves globalHotkeyFired null when the id is not in the map.
            hotkeyMap.TryGetValue(id, out globalHotkeyFired);
            if (globalHotkeyFired != null)
            {
                logger.AddLog(LogEntryType.Debug, string.Format("Hotkey {0} was pressed", globalHotkeyFired.Name));
                switch (globalHotkeyFired.Name)
                {
                    // These case strings must match the hotkey names saved in hotkeyStore exactly;
                    // a renamed hotkey silently stops doing anything.
                    case "Maximize_Minimize":
                        {
                            CenterButtonClick();
                            break;
                        }
                    case "Mute":
                        {
                            MuteButtonClick();
                            break;
                        }
                    case "AcknowledgeAlerts":
                        {
                            AcknowledgeAlerts();
                            break;
                        }
                    case "ResetVP":
                        {
                            ResetVP();
                            break;
                        }
                }

            }
            else
            {
                // Ids not found in the map are handed on here.
                GlobalHotkeyRegister.Instance.GlobalHotkeyPressed(id);
            }
        }

        /// <summary>
        /// Every message, including WM_HOTKEY, still reaches base.WndProc after the hotkey is
        /// handled.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                // 0x0312 is the Win32 WM_HOTKEY message; its WParam carries the id the hotkey was
                // registered with, which HandleHotkey looks up in hotkeyMap.
                const int wmHotkey = 0x0312;

                if (m.Msg == wmHotkey)
                {
                    HandleHotkey((int)m.WParam);
                }

                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Resets and rebuilds all trading and sound state for a new instrument. The steps run in
        /// order, and any exception skips the rest. IsInitialized is therefore true only when every
        /// step has succeeded.
        /// </summary>
        private void ConfigureForm(double tickSize, double initialPrice, string name, int platform)
        {
            try
            {
                // The rows are emptied first so that RebuildPriceRows starts from an empty list.
                priceRows.Clear();
                // Both clocks are recreated with the same 6000f argument on each configuration.
                clock = new Midi.Clock(6000f);
                Scheduler = new Midi.Clock(6000f);
                Text = name;
                lastTradePrice = initialPrice;
                lastPitchBasePrice = initialPrice;
                priceStep = tickSize;
                // priceScale is the number of ticks per price unit; for example, a tickSize of
                // 0.25 gives 4.
                priceScale = 1.0 / priceStep;
                // The decimal separator depends on the current culture, so both '.' and ',' are
                // checked. For example, a tickSize of 0.25 prints as "0.25" or "0,25" and gives 2
                // decimal places. A whole-number tick has no separator and leaves PriceSeparator and
                // LevelTwoDisplayDigits unchanged.
                if (priceStep.ToString().Contains('.'))
                {
                    // PriceSeparator records which separator was found: 1 for '.', 2 for ','.
                    PriceSeparator = 1;
                    LevelTwoDisplayDigits = priceStep.ToString().Split('.')[1].Length;
                }
                else if (priceStep.ToString().Contains(','))
                {
                    PriceSeparator = 2;
                    LevelTwoDisplayDigits = priceStep.ToString().Split(',')[1].Length;
                }
                currentVolume = 0;
                // The controls are restored before hotkeys and rows are built, so later steps see
                // the restored settings.
                RestoreControlValues();
                RegisterHotkeys();
                ValidateChildren();
                RebuildPriceRows(initialPrice, tickSize);

                // An InitializeChannels result of -1 becomes an exception that the outer catch
                // logs. The worker, timers, license check and IsInitialized are then skipped.
                if (InitializeChannels() == -1)
                    throw new Exception("Max Pitch cannot be lower than or equal to Min Pitch");

                EnsureHeaderCheckBox();
                ResetPitchState();

                // RunWorkerAsync throws if the worker is already running, so it is started only
                // when idle.
                if (!tradeWorker.IsBusy)
                    tradeWorker.RunWorkerAsync();

                productInfo = BuildLicenseInfo();

                BringToFront();
                MainUpdateTimer.Enabled = true;

                // Each call creates a new one-second timer. It starts disabled and is enabled by
                // AcknowledgeAlerts. Its Elapsed handler runs on a thread-pool thread, not the GUI
                // thread.
                refreshTimer = new System.Timers.Timer(1000);
                refreshTimer.Elapsed += (a, arg) =>
                                         {
                                             try
                                             {
                                                 if (pendingAlerts.Count > 0)
                                                 {
                                                     foreach (var label in pendingAlerts)
                                                     {
                                                         // Only acknowledged alerts can expire;
                                                         // unacknowledged ones stay until acknowledged.
                                                         if (!label.IsAcknowledged) continue;

                                                         var labelAcknowledgedAt = label.AcknowledgeDate;
                                                         // For example, with a timeout of 5 and an alert
                                                         // acknowledged at time t, the first tick after t
                                                         // plus 5 seconds sets its Strength to 0.
                                                         if (labelAcknowledgedAt.AddSeconds((double)options.AcknowledgeTimeout) <
                                                             DateTime.Now)
                                                         {
                                                             label.Strength = 0;
                                                         }
                                                     }

                                                     // Removes every alert with Strength 0, whether the
                                                     // timeout above set it or it was already zero.
                                                     pendingAlerts.RemoveAll(label => label.Strength == 0);
                                                 }

                                                 // The timer stops itself once no alerts remain;
                                                 // AcknowledgeAlerts re-enables it.
                                                 if (pendingAlerts.Count == 0)
                                                 {
                                                     refreshTimer.Enabled = false;
                                                 }
                                             }
                                             catch (Exception ex)
                                             {
                                                 logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                                             }
                                         };

                // Runs asynchronously, so configuration finishes before any license result is
                // applied.
                CheckLicense(platform);

                statusLabel.ForeColor = Color.DarkBlue;

                SchedulePreviewSounds();

                IsInitialized = true;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Starts a background license check only when the last check was more than 24 hours ago in
        /// UTC, or when the license is not valid. Otherwise nothing runs, and ApplyLicenseStatus is
        /// not reached from here.
        /// </summary>
        private void CheckLicense(int platform)
        {
            try
            {
                DateTime now = DateTime.UtcNow;
                if (now.Subtract(PsLicense.LastChecked) > TimeSpan.FromHours(24) || PsLicense.Licensed == false)
                {
                    // A new worker replaces any previous scanWorker on each check.
                    scanWorker = new AbortableBackgroundWorker();
                    scanWorker.WorkerSupportsCancellation = true;
                    scanWorker.DoWork += RunLicenseCheck;
                    scanWorker.RunWorkerCompleted += OnLicenseCheckCompleted;
                    // platform travels as the worker argument and is read back from e.Argument in
                    // RunLicenseCheck.
                    scanWorker.RunWorkerAsync(platform);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Runs on the worker thread. The int it stores in e.Result is cast and applied by
        /// OnLicenseCheckCompleted.
        /// </summary>
        private void RunLicenseCheck(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A thread's Name can be set only once, and setting it again throws
                // InvalidOperationException, so it is named only when still unnamed.
                if (Thread.CurrentThread.Name == null)
                {
                    Thread.CurrentThread.Name = "CheckLicense";
                }

                var ps = new PsLicense();
                var lf = new LicenseForm();

                int platform = (int)e.Argument;
                e.Result = ps.Check(this, lf, platform);

                if (lf != null)
                {
                    // The handler is attached after Check returns, so it receives closings of this
                    // form that happen after that point.
                    lf.LicenseFormClosed += LicenseFormClosed;
                }
            }
            catch (ThreadAbortException)
            {
                // An abort from AbortableBackgroundWorker is logged as debug rather than error,
                // and e.Result stays unset.
                logger.AddLog(LogEntryType.Debug, "Abort signal received while checking license, cancelling task");
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Applies the worker's license result on the GUI thread.
        /// </summary>
        private void OnLicenseCheckCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // If the form has no window handle, there is nowhere to invoke, so the result is
                // dropped.
                if (!IsHandleCreated) { return; }

                if (InvokeRequired)
                {
                    // The completion is not raised on the GUI thread, redirect for correct invoking
                    BeginInvoke(
                        (MethodInvoker)
                            (() =>
                            {
                                // Update GUI
                                ApplyLicenseStatus((int)e.Result);
                            }));
                }
                else
                {
                    // The completion is raised on the GUI thread, proceed with updating GUI
                    ApplyLicenseStatus((int)e.Result);
                }
            }
            catch (Exception)
            {
                // Stops trading before passing the failure on.
                tradeWorker.CancelAsync();
                throw;
            }
        }

        /// <summary>
        /// Applies the status that the license form reports when it closes.
        /// </summary>
        public void LicenseFormClosed(object sender, LicenseForm.LicenseFormClosedEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    // The thread that called LicenseFormClosed is not the GUI thread, redirect for correct invoking
                    BeginInvoke(
                        (MethodInvoker)
                            (() =>
                            {
                                // Update GUI
                                ApplyLicenseStatus(e.LicenseStatus);
                            }));
                }
                else
                {
                    // The thread that called LicenseFormClosed is the GUI thread, proceed with updating GUI
                    ApplyLicenseStatus(e.LicenseStatus);
                }

                // The box is shown on the calling thread. It may appear before the queued
                // ApplyLicenseStatus runs. A status of -1 also triggers ApplyLicenseStatus's own
                // box, so two boxes appear.
                if (e.LicenseStatus < 1)
                {
                    MessageBox.Show(@"An invalid license has been provided, application is switching to Demo mode.",
                                    @"License required", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// A status of 1 means full mode, 0 or less means demo, and -1 also means verification
        /// failed.
        /// </summary>
        private void ApplyLicenseStatus(int currLicense)
        {
            try
            {
                // Sets ShouldRefreshAlerts on every status change, before the title, feature and
                // worker updates below.
                ShouldRefreshAlerts = true;
                PsLicense ps = new PsLicense();
                ps.LoadLicenseDetails();

                // The suffix is added at most once and removed only when present. For example, "ES
                // - Beta Demo" with status 1 becomes "ES", and "ES" with status 0 becomes "ES -
                // Beta Demo".
                string demoSuffix = @" - Beta Demo";
                if (currLicense == 1)
                {
                    if (Text.EndsWith(demoSuffix))
                        Text = Text.Substring(0, Text.Length - demoSuffix.Length);
                }
                else if (!Text.EndsWith(demoSuffix))
                {
                    Text = Text + demoSuffix;
                }

                productInfo = BuildLicenseInfo();
                // Pro features are switched on only when one entry of the rebuilt productInfo
                // equals an expected value.
                SetProFeatures(productInfo[EncryptedStrings.DecodeString(1336664900)] == EncryptedStrings.DecodeString(1336670654));

                // Any status below 1 stops trading; status 1 or higher restarts the worker if it
                // is idle.
                if (currLicense < 1)
                {
                    if (tradeWorker.IsBusy)
                    {
                        tradeWorker.CancelAsync();
                    }
                }
                else
                {
                    if (!tradeWorker.IsBusy)
                    {
                        tradeWorker.RunWorkerAsync();
                        this.logger.AddLog(LogEntryType.Debug, "Background worker started from GUI");
                    }
                }
                if (currLicense == -1)
                {
                    MessageBox.Show(@"Error during license verification. Using Beta Demo.", @"License invalid",
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception)
            {
                tradeWorker.CancelAsync();
                // As in OnLicenseCheckCompleted, trading is stopped and the exception propagates
                // to the caller.
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Fills the profile combo box from the saved settings file and selects "Custom".
        /// </summary>
        private void LoadSettingsList()
        {
            try
            {
                SettingsHandler.DorvoLorSettingsClass psSettingsClass = new SettingsHandler.DorvoLorSettingsClass();
                psSettingsClass.SettingsList = new List<SettingsHandler.SettingsCollection>();

                SettingsHandler.DorvoLorSettingsClass psSettingsFromFile = SettingsHandler.OpenSettingsFromXml();


                // If the file has no "Custom" profile, the form's current settings are captured
                // under that name and saved, so the later lookup finds it.
                int custIndex = psSettingsFromFile.SettingsList.FindIndex(str => str.SettingsName == "Custom");
                if (custIndex == -1)
                {
                    SettingsHandler.SettingsCollection settingsCustom = SettingsHandler.GetSettingsCollection(this);
                    settingsCustom.SettingsName = "Custom";
                    psSettingsFromFile.SettingsList.Add(settingsCustom);
                    SettingsHandler.SaveSettingsToXml(psSettingsFromFile);
                }

                foreach (SettingsHandler.SettingsCollection settings in psSettingsFromFile.SettingsList)
                {
                    comboBoxSelectSoundProfile.Items.Add(settings.SettingsName);
                }

                // SelectedIndex is set before LoadSelectedSettings is subscribed in finally, so
                // this initial selection does not reload settings.
                int i = psSettingsFromFile.SettingsList.FindIndex(str => str.SettingsName == "Custom");
                comboBoxSelectSoundProfile.SelectedIndex = i;

                // The "Custom" profile cannot be deleted or used as a base for a new profile from
                // these buttons.
                buttonDeleteProfile.Enabled = comboBoxSelectSoundProfile.SelectedItem.ToString().Equals("Custom") ? false : true;
                buttonNewProfile.Enabled = comboBoxSelectSoundProfile.SelectedItem.ToString().Equals("Custom") ? false : true;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                // The handler is attached even when loading failed. Each call adds another
                // subscription, so the handler then runs once per subscription.
                comboBoxSelectSoundProfile.SelectedIndexChanged += LoadSelectedSettings;
            }
        }

        /// <summary>
        /// Registers the stored hotkeys and then the form's window handle with
        /// GlobalHotkeyRegister. Reading Handle creates the handle if it does not exist yet.
        /// </summary>
        private void RegisterHotkeys()
        {
            try
            {
                ReloadHotkeys();

                GlobalHotkeyRegister.Instance.RegisterNewForm(this.Handle);
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Unregisters and removes every hotkey currently in hotkeyMap, then registers each entry
        /// of hotkeyStore again.
        /// </summary>
        private void ReloadHotkeys()
        {

            try
            {
                #region Cleaning system hotkeys
                // If hotkeyMap were null, reading Count would throw before the null check
                // runs.
                if (hotkeyMap.Count > 0 && hotkeyMap != null)
                {
                    // The map is copied with ToList so that entries can be removed while looping.
                    foreach (var kvp in hotkeyMap.ToList())
                    {
                        kvp.Value.Unregister();
                        hotkeyMap.Remove(kvp.Key);
                        this.logger.AddLog(LogEntryType.Debug, String.Format("Unregistered hotkey \"{0}\"", kvp.Value.GetKeySequence()));
                    }
                }
                #endregion

                #region User hotkeys
                if (hotkeyStore != null && hotkeyStore.Count > 0)
                {
                    foreach (var hotkey in hotkeyStore)
                    {
                        GlobalHotkey ghk = new GlobalHotkey(hotkey.Sequence, this.Handle, hotkey.Name);
                        // A hotkey whose Register call fails is skipped and is not added to the
                        // map.
                        if (ghk.Register())
                        {
                            this.logger.AddLog(LogEntryType.Debug, String.Format("Registered user hotkeys \"{0}\"", hotkey.Sequence));

                            try
                            {
                                // Dictionary.Add throws on a duplicate ID; that case is only
                                // logged, and the first entry stays.
                                hotkeyMap.Add(ghk.ID, ghk);
                            }
                            catch (Exception)
                            {
                                this.logger.AddLog(LogEntryType.Debug, String.Format("Hotkeys {0} for {1} was already assigned", hotkey.Sequence, hotkey.Name));
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Fills the combo box from the saved file and applies the profile whose name equals the
        /// argument.
        /// </summary>
        private void LoadSettingsFromXml(string xml)
        {
            try
            {
                SettingsHandler.DorvoLorSettingsClass psSettingsClass = new SettingsHandler.DorvoLorSettingsClass();
                psSettingsClass = SettingsHandler.OpenSettingsFromXml();

                foreach (SettingsHandler.SettingsCollection settings in psSettingsClass.SettingsList)
                {
                    // Items are appended without clearing the box first.
                    comboBoxSelectSoundProfile.Items.Add(settings.SettingsName);
                }

                int index = psSettingsClass.SettingsList.FindIndex(p => p.SettingsName == xml);
                if (index >= 0)
                {
                    comboBoxSelectSoundProfile.SelectedIndex = index;
                    ApplySettings(psSettingsClass.SettingsList[index]);
                }
                else
                {
                    // This is caught below and logged. The button updates are then skipped, but
                    // the handler is still subscribed in finally.
                    throw new Exception("Invalid XML settings filename: " + xml);
                }

                buttonDeleteProfile.Enabled = comboBoxSelectSoundProfile.SelectedItem.ToString().Equals("Custom") ? false : true;
                buttonNewProfile.Enabled = comboBoxSelectSoundProfile.SelectedItem.ToString().Equals("Custom") ? false : true;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                comboBoxSelectSoundProfile.SelectedIndexChanged += LoadSelectedSettings;
            }
        }

        /// <summary>
        /// Reloads the names from the file and selects index i. Once the handler is subscribed, a
        /// changed index runs LoadSelectedSettings.
        /// </summary>
        private void SelectSettingsAt(int i)
        {

            try
            {
                RefreshSettingsList();
                comboBoxSelectSoundProfile.SelectedIndex = i;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void RefreshSettingsList()
        {
            try
            {
                SettingsHandler.DorvoLorSettingsClass psSettingsClass = SettingsHandler.OpenSettingsFromXml();
                comboBoxSelectSoundProfile.Items.Clear();
                foreach (var settings in psSettingsClass.SettingsList)
                {
                    comboBoxSelectSoundProfile.Items.Add(settings.SettingsName);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Copies the form's settings properties into the controls. A combo box that is still empty
        /// is filled by its Select or Populate method with the value passed in; an already filled
        /// box only has that value selected.
        /// </summary>
        private void RestoreControlValues()
        {
            try
            {
                // Set the comboboxes options
                if (this.instrumentBox.Items.Count == 0)
                {
                    SelectBidInstrument(TradeBidSound);
                }
                else
                {
                    this.instrumentBox.SelectedItem = TradeBidSound;
                }

                if (this.secondInstrumentBox.Items.Count == 0)
                {
                    SelectAskInstrument(TradeAskSound);
                }
                else
                {
                    this.secondInstrumentBox.SelectedItem = TradeAskSound;
                }

                if (this.intervalBox.Items.Count == 0)
                {
                    SelectInterval(SoundInterval);
                }
                else
                {
                    this.intervalBox.SelectedItem = SoundInterval;
                }

                if (this.percussionBox.Items.Count == 0)
                {
                    SelectPercussion(AlertSound);
                }
                else
                {
                    this.percussionBox.SelectedItem = AlertSound;
                }

                if (this.askSoundBox.Items.Count == 0)
                {
                    PopulateAskSoundOptions(LeftSpeaker);
                }
                else
                {
                    this.askSoundBox.SelectedItem = LeftSpeaker;
                }

                if (this.bidSoundBox.Items.Count == 0)
                {
                    PopulateBidSoundOptions(RightSpeaker);
                }
                else
                {
                    this.bidSoundBox.SelectedItem = RightSpeaker;
                }

                AlwaysOnTopMenuItem.Checked = TradeSoundsEnabled;
                LogScrollCheckBox.Checked = AlertSoundsEnabled;
                FilterGridLogMenuItem.Checked = VolumeControlEnabled;
                sideBySideMenuItem.Checked = NewBidAskEnabled;
                volumeMenuItem.Checked = NewPriceOnlyEnabled;
                AlwaysOnTopTrade.Checked = AlwaysOnTop;
                cbxUseStereoPitchPan.Checked = StereoSelected;
                cbxAlwaysBuyRight.Checked = MonoSelected;
                rdoLeftSpeakerSelected.Checked = LeftSpeakerSelected;
                rdoRightSpeakerSelected.Checked = !LeftSpeakerSelected;
                volumeProfileCheck.Checked = VolumeAtPriceEnabled;
                alertCheck.Checked = VolumeInTimeEnabled;
                tickSoundCheck.Checked = SmartVolumeEnabled;
                volumeTextCheck.Checked = AggregateVolumeEnabled;
                sideCheck.Checked = BidAskPitchEnabled;
                autoCenterCheckBox.Checked = AutoCenterEnabled;
                textBoxSoundProfileMinVolumeThreshold.Text = Convert.ToString(MinVol);
                textBoxSoundProfileMidVolumeThreshold.Text = Convert.ToString(MidVol);
                textBoxSoundProfileMaxVolumeThreshold.Text = Convert.ToString(MaxVol);
                noteDurationBox.Text = Convert.ToString(AggregateVolume);
                // TrackBar.Value throws outside Minimum to Maximum. The catch then logs the error,
                // and the lines after it stay unset.
                volMidTrackBar.Value = MinSoundVol;
                maxSoundTrackBar.Value = MidSoundVol;
                minSoundTrackBar.Value = MaxSoundVol;
                // A stored 0 is shown as the control's Minimum. Any other value outside the
                // control's range makes NumericUpDown.Value throw, which is logged here.
                noteDurationUpDown.Value = NoteDuration == 0 ? noteDurationUpDown.Minimum : NoteDuration;
                autoCenterUpDown.Value = AutoCenter == 0 ? autoCenterUpDown.Minimum : AutoCenter;
                maxVolumeBox.Value = TimeWindow == 0 ? maxVolumeBox.Minimum : TimeWindow;
                numberNoteDuration.Value = AlertDuration == 0 ? numberNoteDuration.Minimum : AlertDuration;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }
    }
}
