/*
 * Sets up two MIDI voices (channels, instruments, pan), plays a short stereo preview, keeps a
 * scrolling list of price rows around a centre price, and queues incoming trade ticks.
 * InitializeChannels calls EnsureChannels, which gets 1-based channel numbers from the shared
 * SoundOutputDevice and stores them through SetChannel in primaryChannel and secondaryChannel. It
 * then sends program and pan changes. RebuildPriceRows and ResetPriceRows fill priceRows through
 * AddPriceRows, and a scroll handler adds 100 rows at whichever end was reached. UpdateTickData
 * can recentre those rows and then enqueues each trade into pendingTrades under tickLock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Midi;

namespace DorvoLor.Lib
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Turns the program's pro tools on or off
        /// </summary>
        private void SetProFeatures(bool enabled)
        {
            try
            {
                // The flag is stored before any control is touched, so it keeps the new value even
                // if a later control update throws and is only logged.
                this.options.IsPro = enabled;
                // Turning pro off unchecks and disables every pro control. It also clears the
                // volume-profile options and equalizer bits, so nothing stays active behind a
                // control the user can no longer reach.
                if (!enabled)
                {
                    this.sideBySideMenuItem.Checked = false;
                    this.sideBySideMenuItem.Enabled = false;
                    this.volumeMenuItem.Checked = false;
                    this.volumeMenuItem.Enabled = false;
                    this.volumeProfileCheck.Checked = false;
                    this.volumeProfileCheck.Enabled = false;
                    this.alertCheck.Checked = false;
                    this.alertCheck.Enabled = false;
                    this.tickSoundCheck.Checked = false;
                    this.tickSoundCheck.Enabled = false;
                    this.volumeTextCheck.Checked = false;
                    this.volumeTextCheck.Enabled = false;
                    this.sideCheck.Checked = false;
                    this.sideCheck.Enabled = false;
                    // These two boxes are only disabled; the values they hold are kept.
                    this.noteDurationBox.Enabled = false;
                    this.maxVolumeBox.Enabled = false;
                    this.options.VolumeProfileEnabled = false;
                    this.options.VolumeProfileTextEnabled = false;
                    // AND with the complement clears just this bit and leaves the other
                    // EqualizerMode bits. For example, VolumeProfile|VolumeText becomes VolumeText
                    // here and nothing after the next line.
                    this.equalizerMode = this.equalizerMode & ~MainForm.EqualizerMode.VolumeProfile;
                    this.equalizerMode = this.equalizerMode & ~MainForm.EqualizerMode.VolumeText;
                }
                else
                {
                    // Turning pro on only re-enables controls. The checked states cleared when pro
                    // was turned off stay false until the user checks them again.
                    this.sideBySideMenuItem.Enabled = true;
                    this.volumeMenuItem.Enabled = true;
                    this.volumeProfileCheck.Enabled = true;
                    this.alertCheck.Enabled = true;
                    this.tickSoundCheck.Enabled = true;
                    this.volumeTextCheck.Enabled = true;
                    this.sideCheck.Enabled = true;
                    this.noteDurationBox.Enabled = true;
                    this.maxVolumeBox.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                // Errors here and in the other methods are logged and swallowed, so callers never
                // see an exception.
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        /// <summary>
        /// Plays a two-part preview. Three rising notes sound on the secondary channel panned to
        /// 127, then the same three notes falling on the primary channel panned to 0. The notes are
        /// basePitch, +7 and +14, each passed through ClampToPitch; with basePitch C4 (60) they are
        /// 60, 67 and 74. Scheduler times are 0/10/20 for the first part, 50/60/70 for the second,
        /// and 100 for recentring.
        /// </summary>
        private void SchedulePreviewSounds()
        {
            try
            {
                // Checks the shared device's MIDI output, but the messages below go to
                // this.outputDevice. If it is closed, nothing is scheduled and only an error is
                // logged.
                if (MainForm.SoundOutputDevice.Instance.MidiOutputDevice.IsOpen)
                {
                    // The pan change has the same time as the first note, so it is scheduled
                    // first.
                    this.Scheduler.Schedule(new ControlChangeMessage(this.outputDevice, this.secondaryChannel, Midi.Control.Pan, 127, 0));
                    this.Scheduler.Schedule(new NoteOnOffMessage(this.outputDevice, this.secondaryChannel, this.ClampToPitch((int)this.basePitch), this.MaxSoundVol, 0, this.Scheduler, this.NoteDuration));
                    this.Scheduler.Schedule(new NoteOnOffMessage(this.outputDevice, this.secondaryChannel, this.ClampToPitch((int)this.basePitch + 7), this.MaxSoundVol, 10, this.Scheduler, this.NoteDuration));
                    this.Scheduler.Schedule(new NoteOnOffMessage(this.outputDevice, this.secondaryChannel, this.ClampToPitch((int)this.basePitch + 7 + 7), this.MaxSoundVol, 20, this.Scheduler, this.NoteDuration));
                    // If both voices share one channel, this pan change also moves the notes
                    // already sent at times 0 to 20.
                    this.Scheduler.Schedule(new ControlChangeMessage(this.outputDevice, this.primaryChannel, Midi.Control.Pan, 0, 50));
                    this.Scheduler.Schedule(new NoteOnOffMessage(this.outputDevice, this.primaryChannel, this.ClampToPitch((int)this.basePitch + 7 + 7), this.MaxSoundVol, 50, this.Scheduler, this.NoteDuration));
                    this.Scheduler.Schedule(new NoteOnOffMessage(this.outputDevice, this.primaryChannel, this.ClampToPitch((int)this.basePitch + 7), this.MaxSoundVol, 60, this.Scheduler, this.NoteDuration));
                    this.Scheduler.Schedule(new NoteOnOffMessage(this.outputDevice, this.primaryChannel, this.ClampToPitch((int)this.basePitch), this.MaxSoundVol, 70, this.Scheduler, this.NoteDuration));
                    // At time 100 both channels are returned to centre (63), a shared channel once.
                    // The callback is scheduled at that same time, so callbackFired marks the end of
                    // the preview.
                    this.Scheduler.Schedule(new ControlChangeMessage(this.outputDevice, this.primaryChannel, Midi.Control.Pan, 63, 100));
                    if (this.secondaryChannel != this.primaryChannel)
                        this.Scheduler.Schedule(new ControlChangeMessage(this.outputDevice, this.secondaryChannel, Midi.Control.Pan, 63, 100));
                    this.Scheduler.Schedule(new CallbackMessage(new CallbackMessage.CallbackType(this.MarkCallbackFired), 100));
                    // Start runs only after every message is queued, so the whole sequence is in
                    // place before playback begins.
                    this.Scheduler.Start();
                }
                else
                {
                    logger.AddLog(LogEntryType.Error, EncryptedStrings.DecodeString(1336639821));
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        /// <summary>
        /// Create the DataGridView for the first time and set default properties
        /// </summary>
        private void RebuildPriceRows(double centerPrice, double step)
        {
            // Builds the first set of rows, applies the saved column layout and grid settings, and
            // hooks up the grid handlers. It then attaches a handler to the grid's vertical scroll
            // bar that extends the list when either end is reached. Each call adds one more
            // subscription to each handler. ResetPriceRows refills the rows without adding
            // subscriptions.
            IEnumerator<VScrollBar> enumerator = null;
            try
            {
                if (!double.IsNaN(centerPrice))
                {
                    this.AddPriceRows(centerPrice, step);
                }
                else
                {
                    // A NaN centre gives one placeholder row at price 0. The scroll handler's
                    // bottom branch returns early for a price of 0 or below, so this single row is
                    // never extended by scrolling.
                    this.priceRows.Add(new MainForm.PriceData(0, 0, false));
                }
                // The saved column order is applied only when it has entries; otherwise the grid
                // keeps its default columns.
                if (this.columnOrder.Count > 0)
                {
                    this.ApplyColumnLayout(this.columnOrder);
                }
                this.ApplyGridSettings();
                this.priceGrid.CellValueChanged += new DataGridViewCellEventHandler(this.OnAlertCellClick);
                this.priceGrid.CurrentCellDirtyStateChanged += new EventHandler(this.CommitGridEdit);
                this.priceGrid.CellPainting += new DataGridViewCellPaintingEventHandler(this.OnCellPainting);
                // The handler is attached to each VScrollBar found among the grid's child
                // controls. If none is present yet, rows are never extended by scrolling.
                using (enumerator = this.priceGrid.Controls.OfType<VScrollBar>().GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        VScrollBar scrollBar = enumerator.Current;
                        scrollBar.Scroll += (object sender, ScrollEventArgs e) =>
                        {
                            try
                            {
                                // For example, first visible row 40 with 25 rows displayed
                                // (partial rows counted) gives a last visible index of 64.
                                int firstDisplayedScrollingRowIndex = this.priceGrid.FirstDisplayedScrollingRowIndex;
                                int displayedRows = this.priceGrid.DisplayedRowCount(true);
                                int lastDisplayedRowIndex = firstDisplayedScrollingRowIndex + displayedRows - 1;
                                int lastRowIndex = this.priceGrid.RowCount - 1;
                                // Only EndScroll is handled, so rows are added once per scroll
                                // gesture and not on every intermediate scroll event.
                                if (e.Type == ScrollEventType.EndScroll)
                                {
                                    // The bottom check comes first. When every row fits on screen,
                                    // both conditions hold and only downward extension happens.
                                    if (lastDisplayedRowIndex == lastRowIndex)
                                    {
                                        this.SuspendLayout();
                                        // Prices fall from top to bottom, so the last row holds
                                        // the lowest price.
                                        double price = this.priceRows[this.priceRows.Count - 1].Price;
                                        double bottomPrice = price;
                                        if (bottomPrice <= 0)
                                        {
                                            // Layout is resumed before the early return so
                                            // SuspendLayout and ResumeLayout stay paired.
                                            this.ResumeLayout();
                                            return;
                                        }
                                        for (int i = 1; i <= 100; i++)
                                        {
                                            // Each new row is one step lower than the last row.
                                            // For example, bottom 1.05 with step 0.01 gives 1.04,
                                            // 1.03 and so on, rounded to 8 decimals.
                                            double rowPrice = Math.Round(bottomPrice - this.priceStep * (double)i, 8);
                                            // A row is marked as an alert only when its price
                                            // exactly equals an entry in AlertsList.
                                            this.priceRows.Add(new MainForm.PriceData(rowPrice, 0, this.AlertsList.FindIndex((double alert) => rowPrice == alert) >= 0));
                                            // Stops after adding a row whose price rounds to zero
                                            // at 7 decimals. For example, bottom 0.03 with step
                                            // 0.01 adds 0.02, 0.01 and 0. If zero is never hit
                                            // exactly, all 100 rows are added.
                                            if (Math.Abs(Math.Round(bottomPrice - this.priceStep * (double)i, 7) - 0) < (0.0000001))
                                            {
                                                break;
                                            }
                                        }
                                        this.ResumeLayout();
                                    }
                                    else if (firstDisplayedScrollingRowIndex == 0)
                                    {
                                        this.SuspendLayout();
                                        double topPrice = this.priceRows[0].Price;
                                        double startPrice = topPrice;
                                        // Adds 100 rows above the current top. Each is one step
                                        // higher, so the new top is startPrice + 100 × step.
                                        for (int j = 1; j <= 100; j++)
                                        {
                                            double rowPrice = Math.Round(startPrice + this.priceStep * (double)j, 8);
                                            // Each row is inserted at index 0, so the highest
                                            // price (j = 100) ends on top and the order stays
                                            // descending. For example, top 2.00 with step 0.01
                                            // becomes 3.00, 2.99, …, 2.01, 2.00.
                                            this.priceRows.Insert(0, new MainForm.PriceData(rowPrice, 0, this.AlertsList.FindIndex((double alert) => rowPrice == alert) >= 0));
                                        }
                                        // The 100 inserted rows push the old top row to index 100.
                                        // Scrolling there keeps it first on screen, so the view
                                        // does not jump.
                                        this.priceGrid.FirstDisplayedScrollingRowIndex = 100;
                                        this.ResumeLayout();
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
                            }
                        };
                    }
                }
                // Row and alert counts are recorded as they stand after the build.
                this.lastRowCount = this.priceGrid.RowCount;
                this.lastAlertCount = this.AlertsList.Count;
            }
            catch (Exception exception1)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception1);
            }
        }

        private void ResetPriceRows(double centerPrice, double step)
        {
            try
            {
                // Removing with a new delegate works because delegates compare by target and
                // method. The handlers stay detached while the list is cleared and refilled, so
                // they do not run against a half-built list.
                this.priceGrid.CellValueChanged -= new DataGridViewCellEventHandler(this.OnAlertCellClick);
                this.priceGrid.CurrentCellDirtyStateChanged -= new EventHandler(this.CommitGridEdit);
                this.priceGrid.CellPainting -= new DataGridViewCellPaintingEventHandler(this.OnCellPainting);
                this.priceRows.Clear();
                // There is no NaN check here, unlike RebuildPriceRows.
                this.AddPriceRows(centerPrice, step);
                this.priceGrid.CellValueChanged += new DataGridViewCellEventHandler(this.OnAlertCellClick);
                this.priceGrid.CurrentCellDirtyStateChanged += new EventHandler(this.CommitGridEdit);
                this.priceGrid.CellPainting += new DataGridViewCellPaintingEventHandler(this.OnCellPainting);
                this.lastRowCount = this.priceGrid.RowCount;
                this.lastAlertCount = this.AlertsList.Count;
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        /// <summary>
        /// Appends 100 rows from centerPrice downward (the centre itself included), then inserts 99
        /// higher rows at index 0, giving prices that descend from top to bottom. For example,
        /// centre 100 with step 0.25 gives a top row of 124.75 and a bottom row of 75.25, and the
        /// centre sits at index 99 when the list started empty.
        /// </summary>
        private void AddPriceRows(double centerPrice, double step)
        {
            try
            {
                double rowsBelow = 100;
                double rowsAbove = 100;
                int row = 0;
                while (row < rowsBelow)
                {
                    // Rounding to 7 decimals removes floating-point noise that would defeat the
                    // exact comparisons with alerts and tick prices. For example, 0.1 × 3 gives
                    // 0.30000000000000004, which rounds to 0.3.
                    double rowPrice = Math.Round(centerPrice - (double)row * step, 7);
                    // rowPrice is declared inside the loop, so each lambda captures that
                    // iteration's value.
                    this.priceRows.Add(new MainForm.PriceData(rowPrice, 0, this.AlertsList.FindIndex((double alert) => rowPrice == alert) >= 0));
                    row++;
                }
                // Starts at 1 because the centre row was already added above.
                for (int i = 1; i < rowsAbove; i++)
                {
                    double rowPrice = Math.Round(centerPrice + (double)i * step, 7);
                    this.priceRows.Insert(0, new MainForm.PriceData(rowPrice, 0, this.AlertsList.FindIndex((double alert) => rowPrice == alert) >= 0));
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        /// <summary>
        /// Returns 0 when both channels are assigned and set up, and -1 when either is still
        /// unassigned after EnsureChannels or an exception is caught. Instruments come straight
        /// from the combo box indexes, and both channels are centred at pan 63.
        /// </summary>
        private int InitializeChannels()
        {
            int result;
            try
            {
                this.EnsureChannels();
                // A channel value of -1 means no channel is assigned.
                if ((this.primaryChannel == (Channel)(-1) ? false : this.secondaryChannel != (Channel)(-1)))
                {
                    this.basePitch = Pitch.C4;
                    // Casting SelectedIndex to Interval relies on the item order that
                    // SelectInterval used to fill the box.
                    this.interval = (Interval)this.intervalBox.SelectedIndex;
                    this.ComputeNoteRange();
                    // The device is opened here only if it is not open already.
                    if (!this.outputDevice.IsOpen)
                    {
                        this.outputDevice.Open();
                    }
                    this.outputDevice.SendProgramChange(this.primaryChannel, (Instrument)this.instrumentBox.SelectedIndex);
                    this.outputDevice.SendProgramChange(this.secondaryChannel, (Instrument)this.secondInstrumentBox.SelectedIndex);
                    this.outputDevice.SendControlChange(this.primaryChannel, Midi.Control.Pan, 63);
                    this.outputDevice.SendControlChange(this.secondaryChannel, Midi.Control.Pan, 63);
                    result = 0;
                }
                else
                {
                    result = -1;
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
                result = -1;
            }
            return result;
        }

        private void ComputeNoteRange()
        {
            // An interval of 0 or less counts as 1. chordRoot and lowerNoteLimit sit span notes
            // above and below 60 (C4, the basePitch), clamped to the MIDI range 0–127. For
            // example, interval 4 with scale 12 gives span 48, root 108 and limit 12. A span of 80
            // gives 140 → 127 and -20 → 0.
            int span = ((int)this.interval > 0 ? (int)this.interval : 1) * this.intervalScale;
            this.chordRoot = span + 60;
            this.lowerNoteLimit = 60 - span;
            if (this.chordRoot > 127)
            {
                this.chordRoot = 127;
            }
            if (this.lowerNoteLimit < 0)
            {
                this.lowerNoteLimit = 0;
            }
        }

        private void EnsureChannels()
        {
            try
            {
                // Channel values are zero-based, while GetChannel and SetChannel use numbers 1–16,
                // hence +1. An unassigned -1 becomes 0 and is replaced below.
                int secondaryIndex = (int)this.secondaryChannel + 1;
                int primaryIndex = (int)this.primaryChannel + 1;
                if (this.primaryChannel == (Channel)(-1))
                {
                    primaryIndex = MainForm.SoundOutputDevice.Instance.GetChannel();
                }
                if (this.secondaryChannel == (Channel)(-1))
                {
                    // When the ask and bid sounds are equal, the secondary voice shares the
                    // primary channel and no second channel is requested.
                    if (!this.TradeAskSound.Equals(this.TradeBidSound))
                    {
                        secondaryIndex = MainForm.SoundOutputDevice.Instance.GetChannel();
                    }
                    else
                    {
                        secondaryIndex = primaryIndex;
                    }
                }
                // A failed primary request only shows a message; the secondary is still handled
                // after it.
                if (primaryIndex <= -1)
                {
                    MessageBox.Show(EncryptedStrings.DecodeString(1336639847), EncryptedStrings.DecodeString(1336639794), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    this.SetChannel(0, primaryIndex);
                }
                if (secondaryIndex > -1)
                {
                    this.SetChannel(1, secondaryIndex);
                }
                else
                {
                    MessageBox.Show(EncryptedStrings.DecodeString(1336639847), EncryptedStrings.DecodeString(1336639794), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // If no secondary channel could be obtained, the secondary voice falls back to
                    // the primary's channel, provided that one is valid.
                    if (primaryIndex > -1)
                    {
                        secondaryIndex = primaryIndex;
                        this.SetChannel(1, secondaryIndex);
                    }
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void SwapChannel(int which)
        {
            try
            {
                // which selects the voice: 0 is primary, anything else secondary. Shared channel
                // with different instruments: the voice gets a new channel. Separate channels with
                // matching instruments: one channel is closed and the voice joins the other.
                // Separate channels with different instruments: nothing changes.
                int channelIndex = (int)this.primaryChannel + 1;
                // channelIndex keeps the shared channel's 1-based number when the instruments
                // still match.
                if (this.primaryChannel == this.secondaryChannel)
                {
                    if (this.instrumentBox.SelectedIndex != this.secondInstrumentBox.SelectedIndex)
                    {
                        channelIndex = MainForm.SoundOutputDevice.Instance.GetChannel();
                    }
                    // GetChannel returns -1 when no channel is free. In that case an error box is
                    // shown and the voice keeps its current channel.
                    if (channelIndex != -1)
                    {
                        this.SetChannel(which, channelIndex);
                    }
                    else
                    {
                        MessageBox.Show(EncryptedStrings.DecodeString(1336639847), EncryptedStrings.DecodeString(1336639709), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (this.instrumentBox.SelectedIndex == this.secondInstrumentBox.SelectedIndex)
                {
                    if (which == 0)
                    {
                        // CloseChannel takes the 1-based number. The channel is closed before the
                        // field is overwritten, while its old value is still known.
                        MainForm.SoundOutputDevice.Instance.CloseChannel((int)this.primaryChannel + 1);
                        this.primaryChannel = this.secondaryChannel;
                    }
                    else
                    {
                        MainForm.SoundOutputDevice.Instance.CloseChannel((int)this.secondaryChannel + 1);
                        this.secondaryChannel = this.primaryChannel;
                    }
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        /// <summary>
        /// Scheduler callback queued at time 100 of the preview, the last moment of the sequence.
        /// </summary>
        private void MarkCallbackFired(float time)
        {
            this.callbackFired = true;
        }

        private void SetChannel(int which, int channelNumber)
        {
            Channel channel;
            try
            {
                // Maps the 1-based numbers 1–16 to Channel1–Channel16. Any other number, including
                // 0 and -1, falls back to Channel1.
                switch (channelNumber)
                {
                    case 1:
                    {
                        channel = Channel.Channel1;
                        break;
                    }
                    case 2:
                    {
                        channel = Channel.Channel2;
                        break;
                    }
                    case 3:
                    {
                        channel = Channel.Channel3;
                        break;
                    }
                    case 4:
                    {
                        channel = Channel.Channel4;
                        break;
                    }
                    case 5:
                    {
                        channel = Channel.Channel5;
                        break;
                    }
                    case 6:
                    {
                        channel = Channel.Channel6;
                        break;
                    }
                    case 7:
                    {
                        channel = Channel.Channel7;
                        break;
                    }
                    case 8:
                    {
                        channel = Channel.Channel8;
                        break;
                    }
                    case 9:
                    {
                        channel = Channel.Channel9;
                        break;
                    }
                    case 10:
                    {
                        channel = Channel.Channel10;
                        break;
                    }
                    case 11:
                    {
                        channel = Channel.Channel11;
                        break;
                    }
                    case 12:
                    {
                        channel = Channel.Channel12;
                        break;
                    }
                    case 13:
                    {
                        channel = Channel.Channel13;
                        break;
                    }
                    case 14:
                    {
                        channel = Channel.Channel14;
                        break;
                    }
                    case 15:
                    {
                        channel = Channel.Channel15;
                        break;
                    }
                    case 16:
                    {
                        channel = Channel.Channel16;
                        break;
                    }
                    default:
                    {
                        channel = Channel.Channel1;
                        break;
                    }
                }
                // 0 stores the primary channel; any other value stores the secondary.
                if (which == 0)
                {
                    this.primaryChannel = channel;
                }
                else
                {
                    this.secondaryChannel = channel;
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void SelectBidInstrument(string instrumentName)
        {
            IEnumerator enumerator = null;
            try
            {
                // The box is filled with every Instrument name in the order Enum.GetValues returns
                // them. The name is then normalised and matched against the enum names, which is
                // case-sensitive.
                enumerator = Enum.GetValues(typeof(Instrument)).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int value = (int)enumerator.Current;
                    this.instrumentBox.Items.Add(((Instrument)value).Name());
                }
                string name = instrumentName.Replace(EncryptedStrings.DecodeString(1336657892), string.Empty);
                // Only the text before the first '(' and the segment after it are kept. That
                // segment's first letter is uppercased and a fixed substring removed. For example,
                // "Ab(cd" becomes "AbCd" before that removal. A '(' at the very end leaves an
                // empty segment, so chars[0] throws and the error is logged.
                if (name.Contains('('))
                {
                    string[] parts = name.Split(new char[] { '(' });
                    char[] chars = parts[1].ToCharArray();
                    chars[0] = char.ToUpper(chars[0]);
                    name = string.Concat(parts[0], new string(chars).Replace(EncryptedStrings.DecodeString(1336664908), string.Empty));
                }
                if (!Enum.IsDefined(typeof(Instrument), name))
                {
                    // A name that matches no Instrument selects item 115.
                    this.instrumentBox.SelectedIndex = 115;
                }
                else
                {
                    object parsed = Enum.Parse(typeof(Instrument), name);
                    // Using the enum's integer value as the index assumes the item position equals
                    // the enum value.
                    this.instrumentBox.SelectedIndex = (int)parsed;
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void SelectAskInstrument(string instrumentName)
        {
            IEnumerator enumerator = null;
            try
            {
                enumerator = Enum.GetValues(typeof(Instrument)).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int value = (int)enumerator.Current;
                    this.secondInstrumentBox.Items.Add(((Instrument)value).Name());
                }
                string name = instrumentName.Replace(EncryptedStrings.DecodeString(1336657892), string.Empty);
                if (name.Contains('('))
                {
                    string[] parts = name.Split(new char[] { '(' });
                    char[] chars = parts[1].ToCharArray();
                    chars[0] = char.ToUpper(chars[0]);
                    name = string.Concat(parts[0], new string(chars).Replace(EncryptedStrings.DecodeString(1336664908), string.Empty));
                }
                if (!Enum.IsDefined(typeof(Instrument), name))
                {
                    // An unmatched ask name copies the bid selection, so the bid box needs to be
                    // filled and selected first for this fallback to mean anything.
                    this.secondInstrumentBox.SelectedIndex = this.instrumentBox.SelectedIndex;
                }
                else
                {
                    object parsed = Enum.Parse(typeof(Instrument), name);
                    this.secondInstrumentBox.SelectedIndex = (int)parsed;
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void SelectInterval(string intervalName)
        {
            IEnumerator enumerator = null;
            try
            {
                enumerator = Enum.GetValues(typeof(Interval)).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int value = (int)enumerator.Current;
                    this.intervalBox.Items.Add(((Interval)value).Name());
                }
                CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
                TextInfo textInfo = currentCulture.TextInfo;
                // The name is title-cased using the current thread's culture before the fixed
                // substring is removed, so case-sensitive matching against Interval names can
                // still succeed.
                string name = textInfo.ToTitleCase(intervalName);
                name = name.Replace(EncryptedStrings.DecodeString(1336657892), string.Empty);
                if (!Enum.IsDefined(typeof(Interval), name))
                {
                    // An unmatched interval name selects item 1.
                    this.intervalBox.SelectedIndex = 1;
                }
                else
                {
                    object parsed = Enum.Parse(typeof(Interval), name);
                    this.intervalBox.SelectedIndex = (int)parsed;
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void SelectPercussion(string soundName)
        {
            IEnumerator enumerator = null;
            try
            {
                enumerator = Enum.GetValues(typeof(Instrument)).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int value = (int)enumerator.Current;
                    this.percussionBox.Items.Add(((Instrument)value).Name());
                }
                // The box holds every Instrument name followed by every Percussion name.
                IEnumerator percussionEnumerator = Enum.GetValues(typeof(Percussion)).GetEnumerator();
                while (percussionEnumerator.MoveNext())
                {
                    int percussionValue = (int)percussionEnumerator.Current;
                    this.percussionBox.Items.Add(((Percussion)percussionValue).Name());
                }
                string name = soundName.Replace(EncryptedStrings.DecodeString(1336657892), string.Empty);
                // Instrument names are checked first, so a name defined in both enums selects the
                // instrument item.
                if (!Enum.IsDefined(typeof(Instrument), name))
                {
                    if (!Enum.IsDefined(typeof(Percussion), name))
                    {
                        // Item 127 is selected when neither enum matches.
                        this.percussionBox.SelectedIndex = 127;
                    }
                    else
                    {
                        object parsed = Enum.Parse(typeof(Percussion), name);
                        // Percussion items follow the first 128 items, and 35 is subtracted so a
                        // Percussion value of 35 lands on index 128. For example, 38 gives 131.
                        this.percussionBox.SelectedIndex = 128 + (int)parsed - 35;
                    }
                }
                else
                {
                    object parsedInstrument = Enum.Parse(typeof(Instrument), name);
                    this.percussionBox.SelectedIndex = (int)parsedInstrument;
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void PopulateAskSoundOptions(string selected)
        {
            try
            {
                this.askSoundBox.Items.Add(EncryptedStrings.DecodeString(1336640679));
                this.askSoundBox.Items.Add(EncryptedStrings.DecodeString(1336640689));
                this.askSoundBox.Items.Add(EncryptedStrings.DecodeString(1336668361));
                // With no saved choice, ask defaults to the first item and bid to the second, so
                // the two voices start on different sounds.
                if (selected == null)
                {
                    this.askSoundBox.SelectedIndex = 0;
                }
                else
                {
                    this.askSoundBox.SelectedItem = selected;
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void PopulateBidSoundOptions(string selected)
        {
            try
            {
                this.bidSoundBox.Items.Add(EncryptedStrings.DecodeString(1336640679));
                this.bidSoundBox.Items.Add(EncryptedStrings.DecodeString(1336640689));
                this.bidSoundBox.Items.Add(EncryptedStrings.DecodeString(1336668361));
                if (selected == null)
                {
                    this.bidSoundBox.SelectedIndex = 1;
                }
                else
                {
                    this.bidSoundBox.SelectedItem = selected;
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        public void UpdateTickData(double tickPrice, double tickVol, double bidPrice, double askPrice)
        {
            try
            {
                // Records one trade with local time. Volume is truncated to an int (12.9 → 12),
                // and BidOrAsk is -1 because this overload has no side information.
                MainForm.TimeAndSales timeAndSale = new MainForm.TimeAndSales()
                {
                    Time = DateTime.Now,
                    Price = tickPrice,
                    Vol = (int)tickVol,
                    Bid = bidPrice,
                    Ask = askPrice,
                    BidOrAsk = -1
                };
                MainForm.TimeAndSales trade = timeAndSale;
                // Only the first tick after a recentre request is handled here. If its price
                // matches no row exactly, the rows are rebuilt around it. The pitch reference
                // prices are reset to the tick and the flag is cleared.
                if (this.recenterPending)
                {
                    // Row prices are rounded to 7–8 decimals, so a tick price with more digits
                    // never matches and always triggers a rebuild.
                    if (this.priceRows.ToList<MainForm.PriceData>().FindIndex((MainForm.PriceData row) => tickPrice == row.Price) < 0)
                    {
                        this.ResetPriceRows(tickPrice, this.priceStep);
                    }
                    this.lastTradePrice = tickPrice;
                    this.lastPitchBasePrice = tickPrice;
                    this.ResetPitchState();
                    this.recenterPending = false;
                }
                // tickLock is static, so queuing is serialised across every MainForm instance. The
                // recentring above runs on the calling thread, outside the lock.
                lock (MainForm.tickLock)
                {
                    this.pendingTrades.Enqueue(trade);
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }

        /// <summary>
        /// Same as the overload above, except that the caller supplies the trade side in bidOrAsk.
        /// </summary>
        public void UpdateTickData(double tickPrice, double tickVol, double bidPrice, double askPrice, int bidOrAsk)
        {
            try
            {
                MainForm.TimeAndSales timeAndSale = new MainForm.TimeAndSales()
                {
                    Time = DateTime.Now,
                    Price = tickPrice,
                    Vol = (int)tickVol,
                    Bid = bidPrice,
                    Ask = askPrice,
                    BidOrAsk = bidOrAsk
                };
                MainForm.TimeAndSales trade = timeAndSale;
                if (this.recenterPending)
                {
                    if (this.priceRows.ToList<MainForm.PriceData>().FindIndex((MainForm.PriceData row) => tickPrice == row.Price) < 0)
                    {
                        this.ResetPriceRows(tickPrice, this.priceStep);
                    }
                    this.lastTradePrice = tickPrice;
                    this.lastPitchBasePrice = tickPrice;
                    this.ResetPitchState();
                    this.recenterPending = false;
                }
                lock (MainForm.tickLock)
                {
                    this.pendingTrades.Enqueue(trade);
                }
            }
            catch (Exception exception)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
            }
        }
    }
}
