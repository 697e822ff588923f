using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

namespace DorvoLor.Lib
{
    public partial class MainForm
    {
        /// <summary>
        /// Static, so all instances share it. It is built on the first stereo mapping and reused
        /// after that.
        /// </summary>
        private static Dictionary<string, int> speakerPairIndices;

        public void LabelAdvancedHelpClick(object sender, EventArgs e)
        {
            try
            {
                ShowProTrialInfo();
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void ShowProTrialInfo()
        {
            // The dialog is modal to this form and is disposed when it closes.
            using (ProTrialInfo proTrialView = new ProTrialInfo(productInfo))
            {
                proTrialView.ShowIcon = false;
                proTrialView.StartPosition = FormStartPosition.CenterScreen;
                proTrialView.FormBorderStyle = FormBorderStyle.FixedDialog;
                proTrialView.SizeGripStyle = SizeGripStyle.Hide;
                proTrialView.ShowDialog(this);
            }
        }

        /// <summary>
        /// Channels are held as zero-based values, while CloseChannel receives them plus one. A
        /// value of -1 marks a closed channel, so a second call sends nothing to the device.
        /// </summary>
        public void CloseChannels()
        {
            try
            {
                if ((int)primaryChannel >= 0 && outputDevice.IsOpen)
                {
                    // Notes and controllers are reset before the channel is closed, so no note is
                    // left sounding.
                    outputDevice.SendControlChange(primaryChannel, Midi.Control.AllNotesOff, 0);
                    outputDevice.SendControlChange(primaryChannel, Midi.Control.AllControllersOff, 0);
                    SoundOutputDevice.Instance.CloseChannel((int)primaryChannel + 1);
                }

                if ((int)secondaryChannel >= 0 && outputDevice.IsOpen)
                {
                    outputDevice.SendControlChange(secondaryChannel, Midi.Control.AllNotesOff, 0);
                    outputDevice.SendControlChange(secondaryChannel, Midi.Control.AllControllersOff, 0);
                    SoundOutputDevice.Instance.CloseChannel((int)secondaryChannel + 1);
                }

                // Both channels are marked closed even when the device was not open.
                primaryChannel = (Midi.Channel) (-1);
                secondaryChannel = (Midi.Channel) (-1);
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        /// <summary>
        /// Shut stuff down.
        /// Important: call this to cleanup any timers etc. This class is not meant to remain in use after this method is called.
        /// </summary>
        public void Cleanup()
        {
            try
            {
                // BackgroundWorker throws InvalidOperationException from CancelAsync unless
                // cancellation support is switched on first.
                tradeWorker.WorkerSupportsCancellation = true;
                tradeWorker.CancelAsync();

                // The grid's data source is detached before the workers and timers feeding it go
                // away.
                priceGrid.DataSource = null;

                if (tradeWorker != null)
                {
                    tradeWorker.Dispose();
                }

                if (scanWorker != null)
                {
                    if (scanWorker.IsBusy)
                    {
                        scanWorker.Abort();
                    }

                    scanWorker.Dispose();
                }

                if (clock != null)
                {
                    if (clock.IsRunning)
                    {
                        clock.Stop();
                        clock = null;
                    }
                }

                if (Scheduler != null)
                {
                    if (Scheduler.IsRunning)
                    {
                        Scheduler.Stop();
                        Scheduler = null;
                    }
                }

                // Each timer is stopped before it is disposed, then nulled so later checks skip
                // it.
                if (refreshTimer != null)
                {
                    refreshTimer.Stop();
                    refreshTimer.Dispose();
                    refreshTimer = null;
                }

                if (MainUpdateTimer != null)
                {
                    MainUpdateTimer.Stop();
                    MainUpdateTimer.Dispose();
                    MainUpdateTimer = null;
                }

                // Channels are closed last, after the timers and scheduler have been stopped.
                CloseChannels();
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private bool IsBitSet(ushort b, int pos)
        {
            // Tests one bit, counted from 0 at the low end. For example, IsBitSet(0x0005, 2) is
            // true and IsBitSet(0x0005, 1) is false.
            return ((b & (1 << pos)) != 0);
        }

        /// <summary>
        /// Limits a value to the MIDI pitch range 0–127. For example, 130 becomes G9, -3 becomes
        /// CNeg1 and 60 is cast directly.
        /// </summary>
        private Midi.Pitch ClampToPitch(int p)
        {
            Midi.Pitch pTemp = Midi.Pitch.CNeg1;
            try
            {
                if (p > 127)
                {
                    pTemp = Midi.Pitch.G9;
                }
                else
                {
                    if (p < 0)
                    {
                        pTemp = Midi.Pitch.CNeg1;
                    }
                    else
                    {
                        pTemp = (Midi.Pitch)p;
                    }
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }

            return pTemp;
        }

        private void ApplySpeakerMapping()
        {
            // The lookup key is the ask box text followed by the bid box text. An empty selection
            // adds nothing to the key.
            string speakerPair = String.Concat((string)askSoundBox.SelectedItem, (string)bidSoundBox.SelectedItem);

            // Outside stereo, the mapping is fixed at bidVolumeState 3 and panMode 3, whatever
            // speakers are chosen.
            if (!cbxUseStereoPitchPan.Checked)
            {
                bidVolumeState = 3;
                panMode = 3;
                return;
            }

            if (speakerPairIndices == null)
            {
                speakerPairIndices = new Dictionary<string, int>(9)
                {
                    { EncryptedStrings.DecodeString(1336640421), 0 },
                    { EncryptedStrings.DecodeString(1336640432), 1 },
                    { EncryptedStrings.DecodeString(1336640335), 2 },
                    { EncryptedStrings.DecodeString(1336640349), 3 },
                    { EncryptedStrings.DecodeString(1336640360), 4 },
                    { EncryptedStrings.DecodeString(1336640359), 5 },
                    { EncryptedStrings.DecodeString(1336640373), 6 },
                    { EncryptedStrings.DecodeString(1336640259), 7 },
                    { EncryptedStrings.DecodeString(1336640273), 8 }
                };
            }

            int pairIndex;
            // Each known pair sets a fixed bidVolumeState and panMode. A pair not in the table
            // falls through to 1 and 2 below.
            if (speakerPairIndices.TryGetValue(speakerPair, out pairIndex))
            {
                switch (pairIndex)
                {
                    case 0:
                        bidVolumeState = 3;
                        panMode = 0;
                        return;
                    case 1:
                        bidVolumeState = 1;
                        panMode = 2;
                        return;
                    case 2:
                        bidVolumeState = 1;
                        panMode = 0;
                        return;
                    case 3:
                        bidVolumeState = 2;
                        panMode = 1;
                        return;
                    case 4:
                        bidVolumeState = 0;
                        panMode = 3;
                        return;
                    case 5:
                        bidVolumeState = 0;
                        panMode = 1;
                        return;
                    case 6:
                        bidVolumeState = 2;
                        panMode = 0;
                        return;
                    case 7:
                        bidVolumeState = 0;
                        panMode = 2;
                        return;
                    case 8:
                        bidVolumeState = 0;
                        panMode = 0;
                        return;
                }
            }

            bidVolumeState = 1;
            panMode = 2;
        }

        private void HandleEmptyClick(object sender, EventArgs e)
        {
        }

        private void SaveCurrentSettingsAs(object sender, EventArgs e)
        {
            try
            {
                SettingsHandler.DorvoLorSettingsClass settings = SettingsHandler.OpenSettingsFromXml();
                // only allow unique settings names.
                string settingName = Prompt.ShowDialog("Please type in a name for the Current Settings file", "Settings", true);
                // A cancelled or empty prompt stops here, and nothing is saved.
                if (string.IsNullOrEmpty(settingName))
                    return;
                SettingsHandler.SettingsCollection newSettingCollection = SettingsHandler.GetSettingsCollection(this);
                // The name is trimmed before it is stored, and the duplicate check also compares
                // the trimmed name.
                newSettingCollection.SettingsName = settingName.Trim();
                int index = settings.SettingsList.FindIndex(delegate (SettingsHandler.SettingsCollection s)
                {
                   return s.SettingsName == settingName.Trim();
                });
                if (index == -1)
                {
                    settings.SettingsList.Add(newSettingCollection);
                    SettingsHandler.SaveSettingsToXml(settings);
                    // SelectSettingsAt receives the profile's position in the saved list.
                    int comboSettingIndex = settings.SettingsList.IndexOf(newSettingCollection);
                    SelectSettingsAt(comboSettingIndex);
                }
                else
                {
                    MessageBox.Show("You must enter a different Settings name...Your settings wern't saved!",
                        "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void DeleteSelectedSettings(object sender, EventArgs e)
        {
            try
            {
                SettingsHandler.DorvoLorSettingsClass settings = SettingsHandler.OpenSettingsFromXml();
                string settingToRemove = comboBoxSelectSoundProfile.SelectedItem.ToString();
                // Nothing is saved or reselected when the selected name is not in the file.
                int foundIndex = settings.SettingsList.FindIndex(q => q.SettingsName == settingToRemove);
                if (foundIndex >= 0)
                {
                    SettingsHandler.SettingsCollection sc = settings.SettingsList.FirstOrDefault(q => q.SettingsName == settingToRemove);
                    if (settings.SettingsList.Remove(sc))
                    {
                        SettingsHandler.SaveSettingsToXml(settings);
                        // After the save, the selection moves to the profile named by the first
                        // entry of Settings, or to position 0 if that name is gone.
                        int index = settings.SettingsList.FindIndex(s => s.SettingsName == settings.SettingsList[0].SettingsName);
                        if (index >= 0)
                        {
                            SelectSettingsAt(index);
                        }
                        else
                        {
                            SelectSettingsAt(0);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        /// <summary>
        /// Copy all the values from xml SettingsCollection (sc) into this MainForm object.
        /// </summary>
        internal void ApplySettings(SettingsHandler.SettingsCollection sc)
        {
            try
            {
                Options = sc.Options;
                SettingsName = sc.SettingsName;
                MinVol = sc.MinVol;
                MidVol = sc.MidVol;
                MaxVol = sc.MaxVol;
                MinSoundVol = sc.MinSoundVol;
                MidSoundVol = sc.MidSoundVol;
                MaxSoundVol = sc.MaxSoundVol;
                NoteDuration = sc.NoteDuration;
                AlertDuration = sc.AlertDuration;
                AggregateVolume = sc.AggregateVolume;
                TimeWindow = sc.TimeWindow;
                AutoCenter = sc.AutoCenter;
                LeftSpeaker = sc.LeftSpeaker;
                RightSpeaker = sc.RightSpeaker;
                TradeBidSound = sc.TradeBidSound;
                TradeAskSound = sc.TradeAskSound;
                AlertSound = sc.AlertSound;
                SoundInterval = sc.SoundInterval;
                TradeSoundsEnabled = sc.TradeSoundsEnabled;
                AlertSoundsEnabled = sc.AlertSoundsEnabled;
                VolumeControlEnabled = sc.VolumeControlEnabled;
                NewBidAskEnabled = sc.NewBidAskEnabled;
                NewPriceOnlyEnabled = sc.NewPriceOnlyEnabled;
                StereoSelected = sc.StereoSelected;
                MonoSelected = sc.MonoSelected;
                LeftSpeakerSelected = sc.LeftSpeakerSelected;
                VolumeAtPriceEnabled = sc.VolumeAtPriceEnabled;
                VolumeInTimeEnabled = sc.VolumeInTimeEnabled;
                SmartVolumeEnabled = sc.SmartVolumeEnabled;
                AggregateVolumeEnabled = sc.AggregateVolumeEnabled;
                BidAskPitchEnabled = sc.BidAskPitchEnabled;
                AutoCenterEnabled = sc.AutoCenterEnabled;
                AlwaysOnTop = sc.AlwaysOnTop;

                Left = sc.Dimensions.Left;
                Top = sc.Dimensions.Top;
                // Stored sizes get a floor here and a larger one below. For example, a stored
                // width of 50 becomes 100 here, then 200 in Size. A stored height of 30 becomes
                // 40, then 100.
                Height = Math.Max(sc.Dimensions.Height, 40);
                Width = Math.Max(sc.Dimensions.Width, 100);

                Location = new Point(Left, Top);
                Size = new Size(Math.Max(200, Width),
                    Math.Max(100, Height));
                Symbol = sc.Symbol;
                ExpiryDate = sc.ExpiryDate;
                DataGridLayout = sc.DataGridLayout;

                // Grid columns are reordered only when a column order exists.
                if (columnOrder.Count > 0)
                {
                    ApplyColumnLayout(columnOrder);
                }

                AlertsList = sc.AlertsList;
                LocalHotkeys = sc.LocalHotkeys;
                // Hotkeys are reloaded after LocalHotkeys is replaced, so the registrations match
                // the loaded profile.
                ReloadHotkeys();
                // Control values are restored only after all the properties above have been set.
                RestoreControlValues();
                ApplySpeakerMapping();

                if (monitorFlag)
                {
                    if (productInfo[EncryptedStrings.DecodeString(1336664900)] != "OES Trial")
                    {
                        SetProFeatures(false);
                    }
                }
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void ShowAboutDialog(object sender, EventArgs e)
        {
            try
            {
                using (About aboutBox = new About(productInfo))
                {
                    aboutBox.ShowIcon = false;
                    aboutBox.StartPosition = FormStartPosition.CenterScreen;
                    aboutBox.FormBorderStyle = FormBorderStyle.FixedDialog;
                    aboutBox.SizeGripStyle = SizeGripStyle.Hide;
                    aboutBox.ShowDialog(this);
                }
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void UnregisterHotkeys(object sender, FormClosingEventArgs e)
        {
            // Do any cleanup.
            GlobalHotkeyRegister.Instance.DeregisterForm(this.Handle);
            if (this.hotkeyMap.Count > 0 && hotkeyMap != null)
            {
                // ToList takes a snapshot, so entries can be removed from the dictionary during
                // the loop. Each key found here is logged as left behind.
                foreach (KeyValuePair<int, GlobalHotkey> hotkeyPair in hotkeyMap.ToList())
                {
                    hotkeyPair.Value.Unregister();
                    this.hotkeyMap.Remove(hotkeyPair.Key);
                    this.logger.AddLog(LogEntryType.Debug, String.Format("Global hotkey left behind: {0}", hotkeyPair.Value.GetKeySequence()));
                }
            }
        }

        public void ShowLicenseForm()
        {
            try
            {
                // The license form is shown only when tradeRate is not 1. Otherwise the call is
                // only logged.
                if (tradeRate != 1)
                {
                    using (LicenseForm frmLicense = new LicenseForm())
                    {
                        frmLicense.ShowIcon = false;
                        frmLicense.StartPosition = FormStartPosition.CenterScreen;
                        frmLicense.FormBorderStyle = FormBorderStyle.FixedDialog;
                        frmLicense.SizeGripStyle = SizeGripStyle.Hide;
                        // The closed handler is attached before ShowDialog, so it runs before the
                        // using block disposes the form.
                        frmLicense.LicenseFormClosed += new EventHandler<LicenseForm.LicenseFormClosedEventArgs>(LicenseFormClosed);
                        frmLicense.ShowDialog(this);
                    }
                }
                else
                {
                    this.logger.AddLog(LogEntryType.Error, "License Screen not available because {0} might be request form");
                }
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }
    }
}
