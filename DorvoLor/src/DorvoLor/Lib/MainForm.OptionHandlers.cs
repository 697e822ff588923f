using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Serialization;
using DorvoLor.Lib;
using System.Linq;

namespace DorvoLor.Lib
{
    public partial class MainForm : Form
    {
        #region Event Handlers Sounds

        /// <summary>
        /// Runs when the bid speaker box changes. It stores that choice as RightSpeaker, then
        /// rebuilds the panning from both speaker boxes so that bidVolumeState and panMode match
        /// the new pair before the change is announced.
        /// </summary>
        private void HandleRightSpeakerChanged(object sender, EventArgs e)
        {
            try
            {
                RightSpeaker = (string)bidSoundBox.SelectedItem;
                ApplySpeakerMapping();
                OnSettingsChanged(new SettingsChangedEventArgs(""));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void LoadSelectedSettings(object sender, EventArgs e)
        {
            try
            {
                SettingsHandler.DorvoLorSettingsClass pssettings = SettingsHandler.OpenSettingsFromXml();
                // looking for the settings with the right name.
                List<SettingsHandler.SettingsCollection> scl = pssettings.SettingsList;
                // Profiles are matched by exact, case-sensitive name against the selected combo
                // entry. FindIndex returns -1 when no profile has that name.
                int index = scl.FindIndex(delegate(SettingsHandler.SettingsCollection s)
                {
                    return s.SettingsName == (string)comboBoxSelectSoundProfile.SelectedItem;
                });
                // The "Default" profile can never be removed or edited, so both buttons stay
                // disabled while it is selected.
                buttonDeleteProfile.Enabled = !comboBoxSelectSoundProfile.SelectedItem.ToString().Equals("Default") ? true : false;
                buttonNewProfile.Enabled = !comboBoxSelectSoundProfile.SelectedItem.ToString().Equals("Default") ? true : false;
                // An unknown name throws, so the failure ends up in the error log and no profile
                // values are applied.
                if (index >= 0)
                {
                    SettingsHandler.SettingsCollection sc = pssettings.SettingsList[index];

                    // Fill in the settings controls that the user can see.
                    ApplySettings(sc);
                }
                else
                {
                    string s = "SettingsCollection '" + comboBoxSelectSoundProfile.SelectedText;
                    throw (new InvalidOperationException(s));
                }

                // Tell itself that its settings have changed.
                OnSettingsChanged(new SettingsChangedEventArgs("ErEngineImport"));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void HandleSettingsNameChanged(object sender, EventArgs e)
        {
            OnSettingsChanged(new SettingsChangedEventArgs("None"));
        }

        private void HandleAutoCenterChanged(object sender, EventArgs e)
        {
            try
            {
                AutoCenter = (int)autoCenterUpDown.Value;
                // The note range is recomputed before the test tune, so the tune already uses the
                // new centre value.
                ComputeNoteRange();
                ScheduleEventTune(2);    // Make a sound with the new setting.
                OnSettingsChanged(new SettingsChangedEventArgs(""));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void HandleTimeWindowChanged(object sender, EventArgs e)
        {
            try
            {
                TimeWindow = (int)maxVolumeBox.Value;
                OnSettingsChanged(new SettingsChangedEventArgs(""));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void HandleAlertDurationChanged(object sender, EventArgs e)
        {
            try
            {
                AlertDuration = (int)numberNoteDuration.Value;
                // Plays C4 at highVolume so the user hears the new alert duration straight away.
                SendNoteMessage(primaryChannel, Midi.Pitch.C4, highVolume, true);
                OnSettingsChanged(new SettingsChangedEventArgs(""));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void UpdateSpeakerIcons(object sender, EventArgs e)
        {
            try
            {
                // Each call flips isMuted. The icons chosen here follow the value the flag had
                // before the flip.
                if (isMuted)
                {
                    MuteButton.Image = (Image)IconProvider.SoundOff();
                    buttonSoundTestTab.Image = (Image)IconProvider.SoundOff();
                    isMuted = false;
                }
                else
                {
                    MuteButton.Image = (Image)IconProvider.SoundOn();
                    buttonSoundTestTab.Image = (Image)IconProvider.SoundOn();
                    isMuted = true;
                }
                OnSettingsChanged(new SettingsChangedEventArgs(""));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void HandleMonoToggled(object sender, EventArgs e)
        {
            try
            {
                // Mono and stereo are kept mutually exclusive here. The balance choices can only
                // be used in mono, and centered is picked as the starting balance.
                if (cbxAlwaysBuyRight.Checked == true)
                {
                    cbxUseStereoPitchPan.Checked = false;

                    rdoRightSpeakerSelected.Enabled = true;
                    rdoLeftSpeakerSelected.Enabled = true;
                    rdoRightSpeakerSelected.Checked = true;
                    MonoSelected = true;
                }
                else
                {
                    rdoRightSpeakerSelected.Checked = false;
                    rdoRightSpeakerSelected.Enabled = false;
                    rdoLeftSpeakerSelected.Checked = false;
                    rdoLeftSpeakerSelected.Enabled = false;
                    // The pan message is skipped while the device is closed or the form is not yet
                    // initialized.
                    if (outputDevice.IsOpen && IsInitialized)
                    {
                        // 0x3f is 63, close to the middle of the 0–127 pan range.
                        outputDevice.SendControlChange(primaryChannel, Midi.Control.Pan, 0x3f);
                    }
                    MonoSelected = false;
                }

                OnSettingsChanged(new SettingsChangedEventArgs(""));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void HandleAutoCenterToggled(object sender, EventArgs e)
        {
            try
            {
                if (autoCenterCheckBox.Checked)
                {
                    AutoCenterEnabled = true;
                    basePitch = Midi.Pitch.C4; // don't know where else we should do this
                }
                else
                {
                    AutoCenterEnabled = false;
                }

                OnSettingsChanged(new SettingsChangedEventArgs(""));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void HandleVolumeAtPriceToggled(object sender, EventArgs e)
        {
            try
            {
                // The running volume is reset so that a total built up under the previous mode
                // does not carry over.
                currentVolume = 0;
                // Volume at price, smart volume and alerts exclude one another, so checking one
                // clears the other two. Setting Checked to a new value raises that box's own
                // CheckedChanged handler.
                if (volumeProfileCheck.Checked == true)
                {
                    VolumeAtPriceEnabled = true;
                    alertCheck.Checked = false;
                    tickSoundCheck.Checked = false;
                }
                else
                {
                    VolumeAtPriceEnabled = false;
                }

                OnSettingsChanged(new SettingsChangedEventArgs(""));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void HandleSmartVolumeToggled(object sender, EventArgs e)
        {
            try
            {
                // Same reset and mutual exclusion as the volume at price toggle, seen from the
                // smart volume box.
                currentVolume = 0;
                if (tickSoundCheck.Checked == true)
                {
                    SmartVolumeEnabled = true;
                    volumeProfileCheck.Checked = false;
                    alertCheck.Checked = false;
                }
                else
                {
                    SmartVolumeEnabled = false;
                }

                OnSettingsChanged(new SettingsChangedEventArgs(""));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        #region CheckBoxChanged

        private void HandleBidAskPitchToggled(object sender, EventArgs e)
        {
            try
            {
                if (sideCheck.Checked == true)
                {
                    BidAskPitchEnabled = true;
                }
                else
                {
                    BidAskPitchEnabled = false;
                }

                OnSettingsChanged(new SettingsChangedEventArgs(""));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }
        #endregion CheckBoxChanged

        private void HandleNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Key code 8 (backspace) always passes so bad characters can still be deleted.
                // Every other key that is not a number is swallowed.
                if (e.KeyChar != 8) //backspace - allow deletion of bad characters
                {
                    e.Handled = !Char.IsNumber(e.KeyChar);
                }

                // Enter moves focus off the text box and onto its parent container.
                if (e.KeyChar == '\r')
                {
                    TextBox tb = sender as TextBox;
                    if (tb != null)
                    {
                        tb.Parent.Focus();
                    }
                }
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void HandleMaxVolumeChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws on empty or non-numeric text. The handler then logs the
                // error and leaves MaxVol as it was.
                MaxVol = Convert.ToInt32(textBoxSoundProfileMaxVolumeThreshold.Text);

                // This keeps MinVol <= MidVol <= MaxVol by pulling the lower limits down. For
                // example, with Max set to 50, Mid 80 and Min 100, both Mid and Min become 50.
                if (Convert.ToInt32(textBoxSoundProfileMaxVolumeThreshold.Text) < MidVol)
                {
                    textBoxSoundProfileMidVolumeThreshold.Text = Convert.ToString(MaxVol);
                    MidVol = MaxVol;
                }

                if (Convert.ToInt32(textBoxSoundProfileMaxVolumeThreshold.Text) < MinVol)
                {
                    textBoxSoundProfileMinVolumeThreshold.Text = Convert.ToString(MaxVol);
                    MinVol = MaxVol;
                }

                // sound it
                SendNoteMessage(primaryChannel, Midi.Pitch.C4, MaxSoundVol, false);
                OnSettingsChanged(new SettingsChangedEventArgs(""));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void HandleAggregateVolumeChanged(object sender, EventArgs e)
        {
            try
            {
                // The aggregate volume is read from the noteDurationBox text. Text that does not
                // convert is logged and ignored.
                AggregateVolume = Convert.ToInt32(noteDurationBox.Text);
                OnSettingsChanged(new SettingsChangedEventArgs(""));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void HandleMidSoundVolumeChanged(object sender, EventArgs e)
        {
            try
            {
                MidSoundVol = maxSoundTrackBar.Value;
                SendNoteMessage(primaryChannel, Midi.Pitch.C4, MidSoundVol, false);

                // defaultVolume is the largest of the three sound volumes. For example, 40, 70 and
                // 100 give 100.
                defaultVolume = Math.Max(MinSoundVol, Math.Max(MidSoundVol, MaxSoundVol));
                OnSettingsChanged(new SettingsChangedEventArgs(""));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void HandleMinSoundVolumeChanged(object sender, EventArgs e)
        {
            try
            {
                MinSoundVol = volMidTrackBar.Value;
                SendNoteMessage(primaryChannel, Midi.Pitch.C4, MinSoundVol, false);
                // Same rule as for the mid volume: defaultVolume follows the loudest of the three.
                defaultVolume = Math.Max(MinSoundVol, Math.Max(MidSoundVol, MaxSoundVol));
                OnSettingsChanged(new SettingsChangedEventArgs(""));
            }
            catch (Exception exception)
            {
                this.logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }
        #endregion Event Handlers Sounds
    }
}
