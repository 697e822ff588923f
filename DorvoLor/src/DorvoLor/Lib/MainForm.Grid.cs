/*
 * Drives the main form's price grid. An animation tick grows and resets equalizer bars for
 * recently changed prices, with the shared animationCells list guarded by animationLock.
 * ApplyGridSettings pushes options into grid styles and rebuilds the equalizer cells of rows whose
 * mode is None, after UpdateEqualizerMode forms the mode bitmask from three option flags. A header
 * checkbox over the column named by DecodeString(1336639520) is created once, placed while that
 * header paints, and kept in step with row checks through checkedCount and lastRowCount. Menu,
 * checkbox and sound handlers update flags or MIDI state and raise OnSettingsChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
    // <summary>
    // Represents the main DorvoLorLib form.
    // </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs one animation step under animationLock: it collapses pending cells to one per
        /// price, restarts rows for newly arrived prices, grows each row's Volume, and drops cells
        /// whose bar has finished. Starting from 0, a row takes ten +10 steps to reach 100, then
        /// five +20 steps to reach 200, where it resets. That makes 15 ticks per bar.
        /// </summary>
        private void UpdateAnimationCells(object sender, EventArgs e)
        {
            try
            {
                lock (animationLock)
                {
                    // When muted, or with nothing pending, the else branch empties the list, so no
                    // bar resumes after unmuting.
                    if (animationCells != null && animationCells.Count > 0 && !isMuted)
                    {
                        // Duplicate prices collapse, and the last cell added for a price wins.
                        var cellsByPrice = animationCells.GroupBy(p => p.AnimationPrice).Select(grp => grp.Last()).ToList();

                        // A price counts as newly arrived when its first cell has AnimationVolume
                        // strictly between 0 and 200. Cells zeroed after starting their bar no
                        // longer match, so a running bar is not restarted.
                        var animationCellsUpdated = animationCells.GroupBy(p => p.AnimationPrice).Where(grp => grp.First().AnimationVolume > 0 && grp.First().AnimationVolume < 200).Select(z => z.Key).ToList();
                        foreach (var askUpdated in animationCellsUpdated)
                        {
                            var currUpdated = askUpdated;
                            // SingleOrDefault yields null when no row has this price, which makes
                            // IndexOf return -1. If two rows share a price it throws, and the
                            // catch below logs it and ends this tick.
                            if (priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == currUpdated)) < priceRows.Count && priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == currUpdated)) >= 0)
                            {
                                // Zeroing the row's Volume lets the bar restart, because the loop
                                // below copies the cell into the equalizer only while Volume is
                                // near zero.
                                priceRows[priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == currUpdated))].Volume = 0;
                            }
                            else
                            {
                                // A price with no grid row has nothing to animate, so its cell is
                                // dropped.
                                cellsByPrice.RemoveAll(x => x.AnimationPrice == currUpdated);
                            }
                        }

                        // increase a bids volume degree by degree (to stop the image flicker we have)
                        foreach (var cell in cellsByPrice)
                        {
                            var price = cell.AnimationPrice;
                            if (priceRows.Count > priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == price)) && priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == price)) >= 0)
                            {
                                // A Volume below 1e-7 marks a bar that has not started yet, so the
                                // cell's colour and volume are copied into the row's equalizer
                                // once.
                                if (priceRows[priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == price))].Volume < 0.0000001)
                                {
                                    priceRows[priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == price))].Equalizer.AnimationBarColor = cell.AnimationBarColor;
                                    priceRows[priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == price))].Equalizer.AnimationVolume = cell.AnimationVolume;
                                    // The cell has started its bar, so later ticks no longer restart it.
                                    cell.AnimationVolume = 0;
                                }

                                // update volume by slower increments initially, increase farther in to make faster
                                if (priceRows[priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == price))].Volume >= 0 && priceRows[priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == price))].Volume < 100)
                                {
                                    // Below 100 the bar grows by 10 per tick, for example 30
                                    // becomes 40.
                                    priceRows[priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == price))].Volume += 10;
                                }
                                else
                                {
                                    // From 100 upward the bar grows by 20 per tick, for example
                                    // 100 becomes 120 and 180 becomes 200.
                                    priceRows[priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == price))].Volume += 20;
                                }

                                // At 200 the row resets to 0. Setting the cell's price to 0 marks
                                // it for the RemoveAll below.
                                if (priceRows[priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == price))].Volume >= 200)
                                {
                                    priceRows[priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == price))].Volume = 0;
                                    cell.AnimationPrice = 0;
                                }
                            }
                        }

                        // up date the list now with any changes
                        cellsByPrice.RemoveAll(x => x.AnimationPrice == 0);

                        // The list is replaced while the lock is still held, so other users of
                        // animationLock see either the old list or the filtered one.
                        animationCells = cellsByPrice;
                    }
                    else if (animationCells != null)
                        animationCells.Clear();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and the lock statement releases animationLock as the
                // exception leaves the block.
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Raises a settings change keyed by a decoded string, whereas most handlers here pass
        /// string.Empty.
        /// </summary>
        private void NotifyPreferenceChanged(object sender, EventArgs e)
        {
            OnSettingsChanged(new SettingsChangedEventArgs(EncryptedStrings.DecodeString(1336639678)));
        }

        /// <summary>
        /// When AlwaysOnTopMenuItem is unchecked, every row's Volume is zeroed, pending cells are
        /// cleared and notesEnabled turns off. When it is checked, only the pending cells are
        /// cleared and notes turn on. A settings change is raised in both cases.
        /// </summary>
        private void ResetVolumesOnToggle(object sender, EventArgs e)
        {
            try
            {
                if (AlwaysOnTopMenuItem.Checked == false)
                {
                    foreach (PriceData data in priceRows)
                        data.Volume = 0;
                    animationCells.Clear();
                    notesEnabled = false;
                }
                else
                {
                    animationCells.Clear();
                    notesEnabled = true;
                }
                OnSettingsChanged(new SettingsChangedEventArgs(string.Empty));
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// When LogScrollCheckBox is unchecked, the decoded column takes the grid's selection back
        /// colour and alertsEnabled is cleared. When it is checked, the column returns to the grid
        /// default and alertsEnabled is set. If the column is missing, neither flag changes, but a
        /// settings change is still raised.
        /// </summary>
        private void ToggleColumnHighlight(object sender, EventArgs e)
        {
            try
            {
                if (LogScrollCheckBox.Checked == false)
                {
                    if (priceGrid.Columns[EncryptedStrings.DecodeString(1336639563)] != null)
                    {
                        priceGrid.Columns[EncryptedStrings.DecodeString(1336639563)].DefaultCellStyle.BackColor = priceGrid.Columns[EncryptedStrings.DecodeString(1336639563)].DefaultCellStyle.SelectionBackColor;
                        alertsEnabled = false;
                    }
                }
                else
                {
                    if (priceGrid.Columns[EncryptedStrings.DecodeString(1336639563)] != null)
                    {
                        priceGrid.Columns[EncryptedStrings.DecodeString(1336639563)].DefaultCellStyle.BackColor = priceGrid.DefaultCellStyle.BackColor;
                        alertsEnabled = true;
                    }
                }
                OnSettingsChanged(new SettingsChangedEventArgs(string.Empty));
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void OnAfiCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // depthEnabled simply mirrors the menu item's Checked state.
                depthEnabled = sideBySideMenuItem.Checked ? true : false;
                OnSettingsChanged(new SettingsChangedEventArgs(string.Empty));
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void OnCenterButtonClicked(object sender, EventArgs e)
        {
            try
            {
                CenterButtonClick();
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        
        /// <summary>
        /// The dialog is modal. Once it closes, hotkeyMap is taken from the static
        /// HotkeyForm.HotkeyRegister whatever the dialog result was.
        /// </summary>
        private void ShowHotkeyDialog(object sender, EventArgs e)
        {
            using (var hotkeyForm = new HotkeyForm(this, hotkeyMap))
            {
                hotkeyForm.ShowDialog(this);
                hotkeyMap = HotkeyForm.HotkeyRegister;
            }
        }

        /// <summary>
        /// Applies options to the grid in a set order. First, volume profile flags may be forced
        /// off. Then grid-wide and per-row styles are set and the equalizer mode is recomputed.
        /// Next, None-mode rows get rebuilt cells. Last, MainUpdateTimer is switched on or off. The
        /// cell rebuild and timer change happen only when priceRows has rows.
        /// </summary>
        private void ApplyGridSettings()
        {
            try
            {
                // When monitorFlag is set and the decoded productInfo entry differs from the
                // decoded expected value, both volume profile options are turned off. This happens
                // before anything below reads them.
                if (monitorFlag && productInfo[EncryptedStrings.DecodeString(1336664900)] != EncryptedStrings.DecodeString(1336670654))
                {
                    options.VolumeProfileEnabled = false;
                    options.VolumeProfileTextEnabled = false;
                }

                // General settings
                priceGrid.BackgroundColor = options.BackgroundColor;
                priceGrid.DefaultCellStyle.BackColor = options.BackgroundColor;
                priceGrid.DefaultCellStyle.ForeColor = options.PriceColor;
                // The font family name is decoded. Size comes from options.TextSize and the style
                // is always bold.
                var font = new Font(EncryptedStrings.DecodeString(1336639574), options.TextSize, FontStyle.Bold);
                priceGrid.DefaultCellStyle.Font = font;
                priceGrid.RowTemplate.Height = options.RowHeight;
                priceGrid.DefaultCellStyle.SelectionBackColor = options.PriceTradedBackgroundColor;
                priceGrid.DefaultCellStyle.SelectionForeColor = options.PriceTradedTextColor;

                // Each row's decoded price cell carries its own style, which overrides
                // DefaultCellStyle. It is reset here so colours from earlier settings do not
                // linger.
                for (var i = 0; i < priceGrid.Rows.Count; i++)
                {
                    priceGrid.Rows[i].Cells[EncryptedStrings.DecodeString(1336639649)].Style.BackColor = options.BackgroundColor;
                    priceGrid.Rows[i].Cells[EncryptedStrings.DecodeString(1336639649)].Style.ForeColor = options.PriceColor;
                    priceGrid.Rows[i].Height = options.RowHeight;
                }

                priceGrid.Refresh();

                // equalizerMode must reflect the current options before the cells are rebuilt.
                UpdateEqualizerMode();

                if (priceRows != null && priceRows.Count > 0)
                {
                    var oldAnimationCellsList = new List<AnimationCell>();
                    // Only rows whose equalizer mode is None are rebuilt. Each of them first
                    // gets its own blank cell, which stays in place for rows whose old price
                    // finds no match below.
                    var deepCopy = priceRows.Where(x => x.Equalizer.Mode == EqualizerMode.None).ToList();
                    
                    foreach (var priceData in deepCopy)
                    {
                        oldAnimationCellsList.Add(priceData.Equalizer);
                        priceData.Equalizer = new AnimationCell();
                    }

                    priceGrid.Refresh();

                    // Reset to 1 for this pass. The increments branch below sets it to 0, and the
                    // else branch divides by it.
                    maxVolumeProfile = 1;

                    foreach (var oldCell in oldAnimationCellsList)
                    {
                        var equalizer = new AnimationCell();
                        // Get price and add it to animation cell
                        equalizer.AnimationPrice = oldCell.AnimationPrice;
                        // Get volume profile if enabled in settings
                        if (options.VolumeProfileEnabled)
                        {
                            // The old cell's volume profile carries over only when profiles are
                            // enabled. Otherwise the new cell keeps the default from its
                            // constructor.
                            equalizer.VolumeProfile = oldCell.VolumeProfile;

                            equalizer.VPBarColor = options.VPBarColor;

                            // User defined increments, else default always uses max value
                            if (options.VPIncrements > 0)
                            {
                                // The profile is scaled by the increment, and ratios below 1 are
                                // floored to 0. For example, a profile of 250 with increments of
                                // 100 gives 2.5, while 50 gives 0.5 and therefore 0.
                                var ma = (float)equalizer.VolumeProfile / options.VPIncrements;
                                equalizer.VPMultiplier = ma < 1 ? (float)0 : ma;
                                maxVolumeProfile = 0;
                            }
                            else
                            {
                                // maxVolumeProfile is 1 at this point, so the multiplier equals
                                // the raw profile, for example 250 gives 250.
                                equalizer.VPMultiplier = maxVolumeProfile > 0 ? (float)equalizer.VolumeProfile / maxVolumeProfile : 0;
                            }
                        }
                        else
                        {
                            // Clears only the bar-graph flag from the new cell's Mode and leaves
                            // any other flags set.
                            equalizer.Mode &= ~EqualizerMode.VolumeProfileBarGraph;
                        }

                        if (options.VolumeProfileTextEnabled)
                        {
                            // Now get the Volume Profile number as well
                            equalizer.VolumeProfile = oldCell.VolumeProfile;
                            equalizer.VPTextColor = options.VPTextColor;
                        }
                        else
                        {
                            // Clears only the text-overlay flag, mirroring the bar-graph case
                            // above.
                            equalizer.Mode &= ~EqualizerMode.VolumeProfileTextOverlay;
                        }

                        // Get Price and pass entire cell to the equalizer column
                        var deepCopy2 = priceRows.ToList();
                        // FindIndex gives the first row with the old cell's price, or -1. With -1,
                        // the row keeps the blank cell assigned above.
                        var index = deepCopy2.FindIndex(x => x.Price == oldCell.AnimationPrice);

                        if (index >= 0)
                            priceRows[index].Equalizer = equalizer;
                    }

                    priceGrid.Refresh();

                    // Turning the equalizer off also drops pending cells and stops
                    // MainUpdateTimer. Turning it on restarts the timer.
                    if (!options.EqualizerEnabled)
                    {
                        animationCells.Clear();
                        MainUpdateTimer.Enabled = false;
                    }
                    else
                        MainUpdateTimer.Enabled = true;
                } // End: if (priceRows != null && priceRows.Count > 0)
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        // HACK: Creates a bitmask from 3 bools to make the EqualizerMode 
        private void UpdateEqualizerMode()
        {
            // ORs one flag per enabled option, starting from None. With all three enabled the
            // result is VolumeProfileTextOverlay | VolumeProfileBarGraph | Equalizer. With none
            // enabled it stays None.
            try
            {
                equalizerMode = EqualizerMode.None;

                if (options.VolumeProfileTextEnabled)
                    equalizerMode = equalizerMode | EqualizerMode.VolumeProfileTextOverlay;

                if (options.VolumeProfileEnabled)
                    equalizerMode = equalizerMode | EqualizerMode.VolumeProfileBarGraph;

                if (options.EqualizerEnabled)
                    equalizerMode = equalizerMode | EqualizerMode.Equalizer;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void NoOp()
        {
        }

        private void ClearGridSelection(object sender, EventArgs e)
        {
            priceGrid.ClearSelection();
        }

        /// <summary>
        /// Commits a pending cell edit at once. A checkbox cell is committed even when it is not
        /// marked dirty, so a clicked box's new value is written to the cell.
        /// </summary>
        private void CommitGridEdit(object sender, EventArgs e)
        {
            try
            {
                // If the Column is in Edit mode...
                if (priceGrid.IsCurrentCellDirty)
                {
                    priceGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
                if (priceGrid.CurrentCell is DataGridViewCheckBoxCell)
                {
                    priceGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void NotifyColumnChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Any column event handled here raises a settings change with its own decoded key.
            OnSettingsChanged(new SettingsChangedEventArgs(EncryptedStrings.DecodeString(1336639586)));
        }

        private void OnCheckBoxKeyUp(object sender, KeyEventArgs e)
        {
            // Space on the header checkbox has the same effect as clicking it: every row takes the
            // box's state.
            if (e.KeyCode == Keys.Space)
            {
                SetAllRowsChecked((CheckBox)sender);
            }
        }

        private void OnAlertCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Skipped while loadingSettings is set, which SetAllRowsChecked does while it writes
            // every row.
            if (!loadingSettings)
            {
                UpdateCheckedCount(priceGrid[e.ColumnIndex, e.RowIndex]);
                var price = priceRows[e.RowIndex].Price;
                // The row's Alert flag decides the action. Checked adds the price to AlertsList.
                // Unchecked removes it and also drops any pending alerts at that price.
                if (priceRows[e.RowIndex].Alert)
                {
                    AlertsList.Add(price);
                    OnSettingsChanged(new SettingsChangedEventArgs(EncryptedStrings.DecodeString(1336639498)));
                    return;
                }

                AlertsList.Remove(price);
                pendingAlerts.RemoveAll(x => x.Price == price);
                OnSettingsChanged(new SettingsChangedEventArgs(EncryptedStrings.DecodeString(1336639516)));
            }
        }

        /// <summary>
        /// Only header cells, with RowIndex -1, are handled. The checkbox is re-placed on each
        /// paint of the decoded column's header, so it follows resizes and scrolling.
        /// </summary>
        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //process regular row cell rendering as usual
            if (e.RowIndex != -1) 
            {
                return;
            }
            if (priceGrid.Columns[e.ColumnIndex].Name == EncryptedStrings.DecodeString(1336639520))
            {
                PositionHeaderCheckBox(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Creates the header checkbox only once, with key and mouse handlers that call
        /// SetAllRowsChecked. It is added to the grid only if absent, so repeated calls add neither
        /// duplicate handlers nor duplicate controls.
        /// </summary>
        private void EnsureHeaderCheckBox()
        {
            try
            {
                if (volumeCheckBox == null)
                {
                    volumeCheckBox = new CheckBox { Size = new Size(15, 15) };
                    volumeCheckBox.KeyUp += new KeyEventHandler(OnCheckBoxKeyUp);
                    volumeCheckBox.MouseClick += (a, b) => SetAllRowsChecked((CheckBox)a);
                }

                if (!priceGrid.Controls.Contains(volumeCheckBox))
                {
                    priceGrid.Controls.Add(volumeCheckBox);                    
                }

            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void PositionHeaderCheckBox(int columnIndex, int rowIndex)
        {
            try
            {
                // With cutOverflow true, the rectangle covers only the visible part of the header
                // cell.
                var cellRect = priceGrid.GetCellDisplayRectangle(columnIndex, rowIndex, true);
                if (volumeCheckBox != null)
                {
                    // Centres the 15×15 box and nudges it by 1 pixel. For example, a cell 100 wide
                    // at X 200 gives X = 200 + (100 − 15) / 2 + 1 = 243.
                    var newPoint = new Point
                    {
                        X = cellRect.Location.X + (cellRect.Width - volumeCheckBox.Width) / 2 + 1,
                        Y = cellRect.Location.Y + (cellRect.Height - volumeCheckBox.Height) / 2 + 1
                    };
                    volumeCheckBox.Location = newPoint;
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Applies the header box state to every row's checkbox. Checking adds the decoded price
        /// cell's value to AlertsList for each row not already checked. Unchecking clears
        /// AlertsList and pendingAlerts. checkedCount then becomes lastRowCount or 0.
        /// </summary>
        private void SetAllRowsChecked(CheckBox headerBox)
        {
            try
            {
                // loadingSettings makes OnAlertCellClick ignore cell clicks until the loop and
                // count update finish.
                loadingSettings = true;
                foreach (DataGridViewRow row in priceGrid.Rows)
                {
                    if (headerBox.Checked)
                        if (!(bool)row.Cells[EncryptedStrings.DecodeString(1336639520)].Value)
                            AlertsList.Add((double)row.Cells[EncryptedStrings.DecodeString(1336639649)].Value);
                    row.Cells[EncryptedStrings.DecodeString(1336639520)].Value = headerBox.Checked;
                }

                if (!headerBox.Checked)
                {
                    AlertsList.Clear();
                    pendingAlerts.Clear();
                }

                // RefreshEdit makes the cell being edited show the value just written.
                priceGrid.RefreshEdit();

                checkedCount = headerBox.Checked ? lastRowCount : 0;
                loadingSettings = false;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }


        // Keeps the header checkbox in step with the checked cells
        private void UpdateCheckedCount(DataGridViewCell cell)
        {
            try
            {
                if (cell != null)
                {
                    // A checked cell increments the count unless it is already full. Any other
                    // case decrements it while above 0. For example, with lastRowCount 5, a count
                    // of 4 plus a checked cell gives 5 and ticks the header box, while an
                    // unchecked cell gives 3 and unticks it.
                    if ((bool)cell.Value && checkedCount < lastRowCount)
                        checkedCount += 1;
                    else if (checkedCount > 0)
                        checkedCount -= 1;

                    if (checkedCount < lastRowCount)
                    {
                        if (volumeCheckBox != null)
                            volumeCheckBox.Checked = false;
                    }
                    else if (checkedCount == lastRowCount)
                    {
                        if (volumeCheckBox != null)
                            volumeCheckBox.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }
        
        /// <summary>
        /// When the secondary channel is valid and the output is open, a changed program first
        /// calls SwapChannel(1). The channel's basePitch note is then silenced and the new
        /// instrument is sent. secondaryProgram still holds the old index during this comparison,
        /// because it is updated only afterwards.
        /// </summary>
        private void OnInstrumentSelected(object sender, EventArgs e)
        {
            try
            {
                if (secondaryChannel >= 0 && outputDevice.IsOpen)
                {
                    if (secondInstrumentBox.SelectedIndex != secondaryProgram)
                    {
                        SwapChannel(1);
                    }

                    outputDevice.SendNoteOff(secondaryChannel, basePitch, 0);
                    // SelectedIndex is cast straight to Midi.Instrument, so the list order must
                    // match the enum values.
                    outputDevice.SendProgramChange(secondaryChannel, (Midi.Instrument)secondInstrumentBox.SelectedIndex);
                }

                if (secondInstrumentBox != null)
                {
                    TradeAskSound = (string)secondInstrumentBox.SelectedItem;
                    secondaryProgram = secondInstrumentBox.SelectedIndex;
                    // Stores the chosen name and index, then schedules tune 7.
                    ScheduleEventTune(7);
                }

                OnSettingsChanged(new SettingsChangedEventArgs(string.Empty));
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void OnIntervalSelected(object sender, EventArgs e)
        {
            try
            {
                if (intervalBox != null)
                {
                    var val = intervalBox.SelectedIndex;
                    // The cast requires intervalBox items to be in Midi.Interval value order. Tune
                    // 4 is scheduled after the interval and its display text are stored.
                    interval = (Midi.Interval)val;                    
                    SoundInterval = intervalBox.Text;
                    ScheduleEventTune(4);                    
                }

                OnSettingsChanged(new SettingsChangedEventArgs(string.Empty));
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void OnAlertSoundSelected(object sender, EventArgs e)
        {
            try
            {
                if (percussionBox != null)
                {
                    AlertSound = (string)percussionBox.SelectedItem;
                    instrument = percussionBox.SelectedIndex;
                }

                // Tune 6 is scheduled even when percussionBox is null and nothing was stored.
                ScheduleEventTune(6);

                OnSettingsChanged(new SettingsChangedEventArgs(string.Empty));
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

    }
}
