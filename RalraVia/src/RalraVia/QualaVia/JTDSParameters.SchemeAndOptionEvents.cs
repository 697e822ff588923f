/*
 * Event handlers that carry the form's appearance and trading options into the grid. Each copies
 * its control's new value into depthGrid.Data, sometimes asks the grid or its depth history chart
 * to redraw, and then assigns Data to depthGrid.JtPersistence.CurrentAppearance. Many handlers
 * first test the shared isModified flag and do nothing while it is set; others, such as the track
 * bars, meter switches and colour buttons, always act. Some handlers also change other controls,
 * which raises those controls' own handlers in turn. The colour buttons share one colorDialog and
 * do nothing when it is cancelled or returns the colour already in use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

#pragma warning disable 168
#pragma warning disable 169
#pragma warning disable 162
#pragma warning disable 472
#pragma warning disable 618

namespace RalraVia.QualaVia {
public partial class JTDSParameters : System.Windows.Forms.Form {
    /// <summary>
    /// Deletes the scheme named in the combo box after a Yes/No prompt. Because !isModified is
    /// tested first and &amp;&amp; short-circuits, no prompt appears at all while isModified is
    /// set. Any result other than No proceeds.
    /// </summary>
    private void deleteSchemeButton_Click(object sender, System.EventArgs e) {
        if (!isModified && MessageBox.Show("Delete Scheme " + displaySchemeComboBox.Text + " ?", "RalraVia", MessageBoxButtons.YesNo) != DialogResult.No) {
            depthGrid.DeleteDisplayScheme(displaySchemeComboBox.Text);
            // PopulateSettings runs between the delete and the persistence assignment, so the
            // appearance handed to persistence is Data as it stands after both.
            PopulateSettings();
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// Sets ResetNewSession, a different flag from ResetMeterNewSession, which
    /// resetNewSessionCheckBox sets further down.
    /// </summary>
    private void resetSessionCheckBox_CheckedChanged(object sender, System.EventArgs e) {
        if (!isModified) {
            depthGrid.Data.ResetNewSession = resetSessionCheckBox.Checked;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// Runs both when the button becomes checked and when it becomes unchecked, so JustifyHistogram
    /// always ends equal to histLeftRadioButton.Checked. The volume visuals are recalculated after
    /// the new value is persisted.
    /// </summary>
    private void histLeftRadioButton_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            if (histLeftRadioButton.Checked) depthGrid.Data.JustifyHistogram = true;
            else depthGrid.Data.JustifyHistogram = false;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            depthGrid.CalculateVolumeVisuals();
        }
    }

    /// <summary>
    /// The flag is stored either way, but the order book histograms are recalculated only when the
    /// box is turned on. Turning it off only stores and persists the flag.
    /// </summary>
    private void orderOverviewHistogramCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.OrderOverviewOrdersHistogram = orderOverviewHistogramCheckBox.Checked;
            if (orderOverviewHistogramCheckBox.Checked) depthGrid.CalculateOrderBookHistograms(update: true);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// Same shape as the order overview handler above: recalculation with update: true happens only
    /// on enabling.
    /// </summary>
    private void orderOverviewSnapshotCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.OrderOverviewSnapshotHistogram = orderOverviewSnapshotCheckBox.Checked;
            if (orderOverviewSnapshotCheckBox.Checked) depthGrid.CalculateOrderBookHistograms(update: true);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// Unlike the volume histogram radio handler, this one recalculates the order book histograms
    /// before persisting. It does so whether the button became checked or unchecked.
    /// </summary>
    private void orderOverviewLeftRadioButton_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            if (orderOverviewLeftRadioButton.Checked) depthGrid.Data.JustifyOrderBookHistogram = true;
            else depthGrid.Data.JustifyOrderBookHistogram = false;
            depthGrid.CalculateOrderBookHistograms(update: true);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// The track bar handlers have no isModified test, so every Scroll event stores the alpha and
    /// persists. The bar value becomes AskAlpha, and WithAlpha combines it with the grid's current
    /// ask order histogram colour. That one colour fills the button and is passed as both colour
    /// arguments of AskBidOrdersHistogram, with fromBid false.
    /// </summary>
    private void askVolumeTrackBar_Scroll(object sender, EventArgs e) {
        depthGrid.Data.AskAlpha = askVolumeTrackBar.Value;
        Color calculateHistogramColor2 = WithAlpha(depthGrid.Data.AskAlpha, depthGrid.AskOrderHistogram);
        askOrderHistogramButton.BackColor = calculateHistogramColor2;
        depthGrid.AskBidOrdersHistogram(calculateHistogramColor2, fromBid: false, calculateHistogramColor2);
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
    }

    /// <summary>
    /// Bid counterpart of the ask handler: it uses BidAlpha and BidOrderHistogram and passes
    /// fromBid true.
    /// </summary>
    private void bidVolumeTrackBar_Scroll(object sender, EventArgs e) {
        depthGrid.Data.BidAlpha = bidVolumeTrackBar.Value;
        Color calculateHistogramColor3 = WithAlpha(depthGrid.Data.BidAlpha, depthGrid.BidOrderHistogram);
        bidOrderHistogramButton.BackColor = calculateHistogramColor3;
        depthGrid.AskBidOrdersHistogram(calculateHistogramColor3, fromBid: true, calculateHistogramColor3);
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
    }

    /// <summary>
    /// Added orders use AddOrdersHistogram with fromAdd true. The pulled orders handler below calls
    /// the same method with fromAdd false.
    /// </summary>
    private void addOrdersTrackBar_Scroll(object sender, EventArgs e) {
        depthGrid.Data.AddAlpha = addOrdersTrackBar.Value;
        Color calculateHistogramColor = WithAlpha(depthGrid.Data.AddAlpha, depthGrid.AddOrderHistogram);
        addOrdersHistogramButton.BackColor = calculateHistogramColor;
        depthGrid.AddOrdersHistogram(calculateHistogramColor, fromAdd: true, calculateHistogramColor);
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
    }

    private void pullOrdersTrackBar_Scroll(object sender, EventArgs e) {
        depthGrid.Data.PullAlpha = pullOrdersTrackBar.Value;
        Color calculateHistogramColor2 = WithAlpha(depthGrid.Data.PullAlpha, depthGrid.PullOrderHistogram);
        pulledOrdersHistogramColorButton.BackColor = calculateHistogramColor2;
        // The pulled colour is shown on pulledOrdersHistogramColorButton before the grid is
        // updated.
        depthGrid.AddOrdersHistogram(calculateHistogramColor2, fromAdd: false, calculateHistogramColor2);
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
    }

    /// <summary>
    /// Edits the shortcut of the selected row. The row's Text is the key in ShortcutDictionary and
    /// SubItems[1] shows its current shortcut. Here savedSchemeName holds the shortcut text and
    /// selectedSchemeName holds the dictionary key.
    /// </summary>
    private void changeShortcutsButton_Click(object sender, EventArgs e) {
        if (keysListView.SelectedItems.Count > 0) {
            savedSchemeName = keysListView.SelectedItems[0].SubItems[1].Text;
            selectedSchemeName = keysListView.SelectedItems[0].Text;
            // PreviewKey is assigned before ShowKeys runs. KeyInput is read only when ShowKeys
            // returns exactly the string "OK"; any other result leaves both the row and the
            // dictionary unchanged.
            JTKeyInputDialog.PreviewKey = selectedSchemeName;
            string text = JTKeyInputDialog.ShowKeys();
            if (text == "OK") {
                savedSchemeName = JTKeyInputDialog.KeyInput;
                // A duplicate shortcut is refused with a message, and the row and
                // ShortcutDictionary keep their old values. savedSchemeName still holds the
                // rejected input afterwards.
                if (ShortcutValueExists(savedSchemeName)) {
                    MessageBox.Show("Shortcut already exists; please enetr a unique shortcut", "RalraVia", MessageBoxButtons.OK);
                } else {
                    keysListView.SelectedItems[0].SubItems[1].Text = savedSchemeName;
                    // The indexer adds the key if it is missing and overwrites it otherwise, so
                    // the list row and the dictionary end with the same shortcut.
                    depthGrid.Data.ShortcutDictionary[selectedSchemeName] = savedSchemeName;
                    depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
                }
            }
        } else {
            MessageBox.Show("Please select an item to edit", "RalraVia", MessageBoxButtons.OK);
        }
    }

    /// <summary>
    /// With nothing selected this returns silently, whereas the change button shows a message. The
    /// chained assignment empties the row's shortcut column and savedSchemeName together. The
    /// dictionary entry is then overwritten with that same value rather than removed, so the key
    /// stays present.
    /// </summary>
    private void clearShortcutButton_Click(object sender, EventArgs e) {
        if (keysListView.SelectedItems.Count == 0) return;
        savedSchemeName = keysListView.SelectedItems[0].SubItems[1].Text = "";
        selectedSchemeName = keysListView.SelectedItems[0].Text;
        depthGrid.Data.ShortcutDictionary[selectedSchemeName] = savedSchemeName;
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
    }

    /// <summary>
    /// The NumericUpDown value is a decimal, and the int cast drops any fraction toward zero; for
    /// example, 2.7 becomes 2.
    /// </summary>
    private void orderQtyStepNumericUpDown_ValueChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.OrderQtyStep = (int)orderQtyStepNumericUpDown.Value;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// Both buttons are enabled on any selection change, including one that leaves nothing
    /// selected, and nothing here disables them again. For that reason each click handler checks
    /// SelectedItems.Count itself.
    /// </summary>
    private void keysListView_SelectedIndexChanged(object sender, EventArgs e) {
        changeShortcutsButton.Enabled = true;
        clearShortcutButton.Enabled = true;
    }

    private void closeOurstandingOrdersCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.CancelOutstandingOrders = closeOurstandingOrdersCheckBox.Checked;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// No isModified test. After HighlightLargeBids changes, resetLargeQtyHighlight is called only
    /// while the bid depth histogram box is unchecked; when that box is checked, no reset call is
    /// made here.
    /// </summary>
    private void highlightLargeBidsCheckBox_CheckedChanged(object sender, EventArgs e) {
        depthGrid.Data.HighlightLargeBids = highlightLargeBidsCheckBox.Checked;
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        if (!bidDepthHistogramCheckBox.Checked) depthGrid.resetLargeQtyHighlight(fromBid: true);
    }

    /// <summary>
    /// Steps in order: store the flag, persist it, and toggle the grid's bid depth histogram. Then,
    /// only if the histogram was just turned off while large-bid highlighting is on, the bid
    /// highlight is reset. Turning the histogram on makes no reset call.
    /// </summary>
    private void bidDepthHistogramCheckBox_CheckedChanged(object sender, EventArgs e) {
        depthGrid.Data.BidDepthHistogram = bidDepthHistogramCheckBox.Checked;
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        depthGrid.ChangeShowDepthHistogram(bidDepthHistogramCheckBox.Checked, fromBid: true);
        if (!bidDepthHistogramCheckBox.Checked && highlightLargeBidsCheckBox.Checked) depthGrid.resetLargeQtyHighlight(fromBid: true);
    }

    /// <summary>
    /// Ask mirror of the large-bid handler; note that the Data property is spelt
    /// HighlightLargsAsks.
    /// </summary>
    private void highlightLargeAsksCheckBox_CheckedChanged(object sender, EventArgs e) {
        depthGrid.Data.HighlightLargsAsks = highlightLargeAsksCheckBox.Checked;
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        if (!askDepthHistogramCheckBox.Checked) depthGrid.resetLargeQtyHighlight(fromBid: false);
    }

    /// <summary>
    /// Ask mirror of the bid depth histogram handler, with fromBid false in both grid calls.
    /// </summary>
    private void askDepthHistogramCheckBox_CheckedChanged(object sender, EventArgs e) {
        depthGrid.Data.AskDepthHistogram = askDepthHistogramCheckBox.Checked;
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        depthGrid.ChangeShowDepthHistogram(askDepthHistogramCheckBox.Checked, fromBid: false);
        if (!askDepthHistogramCheckBox.Checked && highlightLargeAsksCheckBox.Checked) depthGrid.resetLargeQtyHighlight(fromBid: false);
    }

    /// <summary>
    /// Any size change resets the bid highlight, whatever the two bid check boxes show, and there
    /// is no isModified test. The int cast truncates as in the quantity step handler.
    /// </summary>
    private void largeBidSizeNumericUpDown_ValueChanged(object sender, EventArgs e) {
        depthGrid.Data.LargeBidSize = (int)largeBidSizeNumericUpDown.Value;
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        depthGrid.resetLargeQtyHighlight(fromBid: true);
    }

    private void largeAskSizeNumericUpDown_ValueChanged(object sender, EventArgs e) {
        depthGrid.Data.LargeAskSize = (int)largeAskSizeNumericUpDown.Value;
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        depthGrid.resetLargeQtyHighlight(fromBid: false);
    }

    /// <summary>
    /// The position reset options and the active position option exclude each other. Setting
    /// activePositionOnCheckBox.Checked to false raises that box's own CheckedChanged handler,
    /// which stores false and persists before control returns here, so the next line repeats a
    /// store that has already happened.
    /// </summary>
    private void resetNewPositionCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.ResetNewPosition = resetNewPositionCheckBox.Checked;
            if (resetNewPositionCheckBox.Checked && activePositionOnCheckBox.Checked) {
                activePositionOnCheckBox.Checked = false;
                depthGrid.Data.ActivePositionOn = false;
            }
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// Same exclusion as the new position reset, for ResetClearPosition.
    /// </summary>
    private void resetClosePositionCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.ResetClearPosition = resetClosePositionCheckBox.Checked;
            if (resetClosePositionCheckBox.Checked && activePositionOnCheckBox.Checked) {
                activePositionOnCheckBox.Checked = false;
                depthGrid.Data.ActivePositionOn = false;
            }
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// When the active position option is turned on, the handler resets the strength meter's trade
    /// strength if a meter exists, then clears each of the three reset options that is on. Each
    /// Checked change raises that box's handler. Because its own box is now unchecked, that handler
    /// does not touch the active position box, so each reset option triggers one nested call and
    /// the chain then ends.
    /// </summary>
    private void activePositionOnCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.ActivePositionOn = activePositionOnCheckBox.Checked;
            if (activePositionOnCheckBox.Checked) {
                if (depthGrid.StrengthMeter != null) depthGrid.StrengthMeter.ResetTradeStrength();
                if (resetNewPositionCheckBox.Checked) {
                    resetNewPositionCheckBox.Checked = false;
                    depthGrid.Data.ResetNewPosition = false;
                }
                if (resetClosePositionCheckBox.Checked) {
                    resetClosePositionCheckBox.Checked = false;
                    depthGrid.Data.ResetClearPosition = false;
                }
                // This box drives ResetMeterNewSession, not the ResetNewSession flag set by
                // resetSessionCheckBox.
                if (resetNewSessionCheckBox.Checked) {
                    resetNewSessionCheckBox.Checked = false;
                    depthGrid.Data.ResetMeterNewSession = false;
                }
            }
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// Same exclusion rule as the position resets: turning this on switches off the active position
    /// option through that box's own handler.
    /// </summary>
    private void resetNewSessionCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.ResetMeterNewSession = resetNewSessionCheckBox.Checked;
            if (resetNewSessionCheckBox.Checked && activePositionOnCheckBox.Checked) {
                activePositionOnCheckBox.Checked = false;
                depthGrid.Data.ActivePositionOn = false;
            }
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// The three meter switches have no isModified test. Each stores its flag and calls
    /// ChangeMeterState before the persistence assignment.
    /// </summary>
    private void tradesStrengthMeterCheckBox_CheckedChanged(object sender, EventArgs e) {
        depthGrid.Data.StrengthMeterOn = tradesStrengthMeterCheckBox.Checked;
        depthGrid.ChangeMeterState();
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
    }

    private void levelsStrengthMeterCheckBox_CheckedChanged(object sender, EventArgs e) {
        depthGrid.Data.BidAskMeterOn = levelsStrengthMeterCheckBox.Checked;
        depthGrid.ChangeMeterState();
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
    }

    /// <summary>
    /// The level counts are only stored and persisted; no meter or grid call is made here.
    /// </summary>
    private void bidAskLevelsNumericUpDown_ValueChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.BidAskMeterLevels = (int)bidAskLevelsNumericUpDown.Value;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    private void snapshotStrengthMeterCheckBox_CheckedChanged(object sender, EventArgs e) {
        depthGrid.Data.SnapshotMeterOn = snapshotStrengthMeterCheckBox.Checked;
        depthGrid.ChangeMeterState();
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
    }

    private void snapshotLevelsNumericUpDown_ValueChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.SnapshotMeterLevels = (int)snapshotLevelsNumericUpDown.Value;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    private void clearCurrentTradesNewPositionCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.ClearCurrentTradesNewPosition = clearCurrentTradesNewPositionCheckBox.Checked;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    private void clearCurrentTradesNewPositionAllWinCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.ClearCurrentTradesNewPositionAllWin = clearCurrentTradesNewPositionAllWinCheckBox.Checked;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    private void reCenterNewPositionCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.ReCenterNewPosition = reCenterNewPositionCheckBox.Checked;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    private void reCenterNewPositionAllWinCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.ReCenterNewPositionAllWin = reCenterNewPositionAllWinCheckBox.Checked;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    private void resetSMClearCurrentTradesCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.ResetSMClearCurrentTrades = resetSMClearCurrentTradesCheckBox.Checked;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// Refreshes the account name shown by tradingInterface before the appearance is saved.
    /// </summary>
    private void hideAccountNameCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.HideAccountName = hideAccountNameCheckBox.Checked;
            tradingInterface.UpdateAccountName(hideAccountNameCheckBox.Checked);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// Passes the stored HideAccountName flag rather than a checkbox value. The account name update
    /// therefore uses the hide setting Data already holds, with the new digit count already stored.
    /// </summary>
    private void hideAccountDigitsNumericUpDown_ValueChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.HideAccountDigits = (int)hideAccountDigitsNumericUpDown.Value;
            tradingInterface.UpdateAccountName(depthGrid.Data.HideAccountName);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// The order book histograms are rebuilt only while the order overview histogram box is
    /// checked; otherwise the new scaling is only stored and persisted.
    /// </summary>
    private void relativeHistogramScalingVolumeNumericUpDown_ValueChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.RelativeHistogramScalingVolume = (int)relativeHistogramScalingVolumeNumericUpDown.Value;
            if (orderOverviewHistogramCheckBox.Checked) depthGrid.CalculateOrderBookHistograms(update: true);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// The volume visuals are recalculated only when this option is turned on. Turning it off only
    /// stores and persists the flag.
    /// </summary>
    private void volumeProfileHistogramCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.VolumeHistogram = volumeProfileHistogramCheckBox.Checked;
            if (volumeProfileHistogramCheckBox.Checked) depthGrid.CalculateVolumeVisuals();
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// The isModified return sits inside the try. Any exception from the flag write,
    /// CalculateVolumeVisuals or the persistence assignment is caught with no message. If the
    /// recalculation throws, the flag is already in Data but the persistence assignment is skipped.
    /// </summary>
    private void bidTotalHistogramStateCheckBox_CheckedChanged(object sender, EventArgs e) {
        try {
            if (isModified) return;
            depthGrid.Data.BidTotalHistogramState = bidTotalHistogramStateCheckBox.Checked;
            if (bidTotalHistogramStateCheckBox.Checked) depthGrid.CalculateVolumeVisuals();
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
        catch (Exception) {
        }
    }

    /// <summary>
    /// Same guarded handler that catches all exceptions, for the ask total histogram.
    /// </summary>
    private void askTotalHistogramStateCheckBox_CheckedChanged(object sender, EventArgs e) {
        try {
            if (isModified) return;
            depthGrid.Data.AskTotalHistogramState = askTotalHistogramStateCheckBox.Checked;
            if (askTotalHistogramStateCheckBox.Checked) depthGrid.CalculateVolumeVisuals();
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
        catch (Exception) {
        }
    }

    /// <summary>
    /// Same guarded handler that catches all exceptions, for the bid current histogram.
    /// </summary>
    private void bidCurrentHistogramStateCheckBox_CheckedChanged(object sender, EventArgs e) {
        try {
            if (isModified) return;
            depthGrid.Data.BidCurrentHistogramState = bidCurrentHistogramStateCheckBox.Checked;
            if (bidCurrentHistogramStateCheckBox.Checked) depthGrid.CalculateVolumeVisuals();
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
        catch (Exception) {
        }
    }

    /// <summary>
    /// Same guarded handler that catches all exceptions, for the ask current histogram.
    /// </summary>
    private void askCurrentHistogramStateCheckBox_CheckedChanged(object sender, EventArgs e) {
        try {
            if (isModified) return;
            depthGrid.Data.AskCurrentHistogramState = askCurrentHistogramStateCheckBox.Checked;
            if (askCurrentHistogramStateCheckBox.Checked) depthGrid.CalculateVolumeVisuals();
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
        catch (Exception) {
        }
    }

    /// <summary>
    /// Point of control, value area and VWAP all follow the volume profile handler: recalculate on
    /// enabling, and only store the flag on disabling.
    /// </summary>
    private void pointOfControlCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.PointOfControl = pointOfControlCheckBox.Checked;
            if (pointOfControlCheckBox.Checked) depthGrid.CalculateVolumeVisuals();
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    private void valueAreaCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.ValueArea = valueAreaCheckBox.Checked;
            if (valueAreaCheckBox.Checked) depthGrid.CalculateVolumeVisuals();
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    private void vWAPCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.VWAP = vWAPCheckBox.Checked;
            if (vWAPCheckBox.Checked) depthGrid.CalculateVolumeVisuals();
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// The queue position and pulled order options are stored and persisted with no grid call here.
    /// </summary>
    private void queuePositionCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.QueuePosition = queuePositionCheckBox.Checked;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    private void pulledOrdersCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.PulledOrders = pulledOrdersCheckBox.Checked;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// The percentage is truncated to int by the cast before it is stored.
    /// </summary>
    private void pulledOrdersPercentageNumericUpDown_ValueChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.PulledOrdersPercentage = (int)pulledOrdersPercentageNumericUpDown.Value;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// Both order column options call ChangeOrderDataColumn after the flag is stored and before the
    /// persistence assignment.
    /// </summary>
    private void reduceOrderFontCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.ReduceOrderFont = reduceOrderFontCheckBox.Checked;
            depthGrid.ChangeOrderDataColumn();
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    private void displayOrdersVerticalCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.DisplayOrdersVertical = displayOrdersVerticalCheckBox.Checked;
            depthGrid.ChangeOrderDataColumn();
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    private void resetBidAskProfilesCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.ResetBidAskProfilesOnNewBar = resetBidAskProfilesCheckBox.Checked;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// Here the appearance is persisted before ChangeShowDepthHistory is called, the reverse of the
    /// order used in the order column handlers above.
    /// </summary>
    private void showDepthHistoryCheckBox_CheckedChanged(object sender, EventArgs e) {
        if (!isModified) {
            depthGrid.Data.ShowDepthHistory = showDepthHistoryCheckBox.Checked;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            depthGrid.ChangeShowDepthHistory(showDepthHistoryCheckBox.Checked);
        }
    }

    /// <summary>
    /// Adds the name with no duplicate check, so a name that is already in the list appears twice.
    /// Being protected internal, it can be called from outside this form's own handlers.
    /// </summary>
    protected internal void UpdateSchemeList(string schemeName) {
        displaySchemeComboBox.Items.Add(schemeName);
    }

    private void snapshotStyleLabel_Click(object sender, EventArgs e) {
    }

    /// <summary>
    /// Nothing changes when the dialog is cancelled or returns the colour the grid already uses.
    /// Color equality also compares whether a colour is named, so a named colour and an unnamed one
    /// with the same ARGB count as different and the update runs. The update order is: button,
    /// label text from GetColorName, grid colour, then persistence.
    /// </summary>
    private void bidTotalHistogramColorButton_Click(object sender, EventArgs e) {
        DialogResult dialogResult = colorDialog.ShowDialog();
        if (dialogResult == DialogResult.OK && depthGrid.BidTotalHistogram != colorDialog.Color) {
            bidTotalHistogramColorButton.BackColor = colorDialog.Color;
            bidTotalHistogramColorNameLabel.Text = GetColorName(colorDialog.Color);
            depthGrid.ChangeBidTotalHistogramColor(colorDialog.Color);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// Ask total counterpart, compared against depthGrid.AskTotalHistogram.
    /// </summary>
    private void askTotalHistogramColorButton_Click(object sender, EventArgs e) {
        DialogResult dialogResult = colorDialog.ShowDialog();
        if (dialogResult == DialogResult.OK && depthGrid.AskTotalHistogram != colorDialog.Color) {
            askTotalHistogramColorButton.BackColor = colorDialog.Color;
            askTotalHistogramColorNameLabel.Text = GetColorName(colorDialog.Color);
            depthGrid.ChangeAskTotalHistogramColor(colorDialog.Color);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// Bid current counterpart, compared against depthGrid.BidCurrentHistogram.
    /// </summary>
    private void bidCurrentHistogramColorButton_Click(object sender, EventArgs e) {
        DialogResult dialogResult = colorDialog.ShowDialog();
        if (dialogResult == DialogResult.OK && depthGrid.BidCurrentHistogram != colorDialog.Color) {
            bidCurrentHistogramColorButton.BackColor = colorDialog.Color;
            bidCurrentHistogramColorNameLabel.Text = GetColorName(colorDialog.Color);
            depthGrid.ChangeBidCurrentHistogramColor(colorDialog.Color);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    /// <summary>
    /// Ask current counterpart, compared against depthGrid.AskCurrentHistogram.
    /// </summary>
    private void askCurrentHistogramColorButton_Click(object sender, EventArgs e) {
        DialogResult dialogResult = colorDialog.ShowDialog();
        if (dialogResult == DialogResult.OK && depthGrid.AskCurrentHistogram != colorDialog.Color) {
            askCurrentHistogramColorButton.BackColor = colorDialog.Color;
            askCurrentHistogramColorNameLabel.Text = GetColorName(colorDialog.Color);
            depthGrid.ChangeAskCurrentHistogramColor(colorDialog.Color);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }
    }

    private void label7_Click(object sender, EventArgs e) {
    }

    private void askCurrentHistogramColorNameLabel_Click(object sender, EventArgs e) {
    }

    /// <summary>
    /// Drops the form's links to the grid, the depth and sales object and tradingInterface. Any handler
    /// that fires after this dereferences a null depthGrid.
    /// </summary>
    internal void ReleaseReferences() {
        depthGrid = null;
        depthAndSales = null;
        tradingInterface = null;
    }

    private void EmptyEventHandler(object sender, EventArgs e) {
    }

    /// <summary>
    /// The chart colour handlers compare against the colour held by the persistence object's
    /// CurrentAppearance, not Data, and then write through Data.ChartBackgroundColor.SetColor. When
    /// DepthHsitoryChart is null the colour is only stored and persisted, and no chart call is
    /// made.
    /// </summary>
    private void btnChartBackColor_Click(object sender, EventArgs e) {
        if (colorDialog.ShowDialog() == DialogResult.OK && depthGrid.JtPersistence.CurrentAppearance.ChartBackgroundColor.GetColor() != colorDialog.Color) {
            btnChartBackColor.BackColor = colorDialog.Color;
            lblChartBackgroundColor.Text = GetColorName(colorDialog.Color);
            depthGrid.Data.ChartBackgroundColor.SetColor(colorDialog.Color);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            if (depthGrid.DepthHsitoryChart != null) depthGrid.DepthHsitoryChart.ChangeBackgroundColor(colorDialog.Color);
        }
    }

    /// <summary>
    /// Axis colour, following the background colour handler, ending in ChangeAxisColor on the chart
    /// when one exists.
    /// </summary>
    private void btnChartAxisColor_Click(object sender, EventArgs e) {
        if (colorDialog.ShowDialog() == DialogResult.OK && depthGrid.JtPersistence.CurrentAppearance.ChartAxisColor.GetColor() != colorDialog.Color) {
            btnChartAxisColor.BackColor = colorDialog.Color;
            lblChartAxisColor.Text = GetColorName(colorDialog.Color);
            depthGrid.Data.ChartAxisColor.SetColor(colorDialog.Color);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            if (depthGrid.DepthHsitoryChart != null) depthGrid.DepthHsitoryChart.ChangeAxisColor(colorDialog.Color);
        }
    }

    /// <summary>
    /// Ask side colour for the chart, compared against the persisted ChartAskColor.
    /// </summary>
    private void btnChartAskColor_Click(object sender, EventArgs e) {
        if (colorDialog.ShowDialog() == DialogResult.OK && depthGrid.JtPersistence.CurrentAppearance.ChartAskColor.GetColor() != colorDialog.Color) {
            btnChartAskColor.BackColor = colorDialog.Color;
            lblChartAskSideColor.Text = GetColorName(colorDialog.Color);
            depthGrid.Data.ChartAskColor.SetColor(colorDialog.Color);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            // SetAskSideColor receives the ask colour, as it stands.
            if (depthGrid.DepthHsitoryChart != null) depthGrid.DepthHsitoryChart.SetAskSideColor(colorDialog.Color);
        }
    }

    /// <summary>
    /// Bid side colour for the chart, compared against the persisted ChartBidColor.
    /// </summary>
    private void btnChartBidColor_Click(object sender, EventArgs e) {
        if (colorDialog.ShowDialog() == DialogResult.OK && depthGrid.JtPersistence.CurrentAppearance.ChartBidColor.GetColor() != colorDialog.Color) {
            btnChartBidColor.BackColor = colorDialog.Color;
            lblChartBidSideColor.Text = GetColorName(colorDialog.Color);
            depthGrid.Data.ChartBidColor.SetColor(colorDialog.Color);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            // SetBidSideColor receives the bid colour, as it stands.
            if (depthGrid.DepthHsitoryChart != null) depthGrid.DepthHsitoryChart.SetBidSideColor(colorDialog.Color);
        }
    }

    /// <summary>
    /// Time line colour, following the same sequence as the other chart colour handlers, ending in
    /// ChangeTimeLineColor.
    /// </summary>
    private void btnChartTimeLineColor_Click(object sender, EventArgs e) {
        if (colorDialog.ShowDialog() == DialogResult.OK && depthGrid.JtPersistence.CurrentAppearance.ChartTimeLineColor.GetColor() != colorDialog.Color) {
            btnChartTimeLineColor.BackColor = colorDialog.Color;
            lblChartTimelineColor.Text = GetColorName(colorDialog.Color);
            depthGrid.Data.ChartTimeLineColor.SetColor(colorDialog.Color);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            if (depthGrid.DepthHsitoryChart != null) depthGrid.DepthHsitoryChart.ChangeTimeLineColor(colorDialog.Color);
        }
    }

    /// <summary>
    /// No isModified test; DsWriteData is stored and persisted on every change, with no grid call.
    /// </summary>
    private void chkDsWriteData_CheckedChanged(object sender, EventArgs e) {
        depthGrid.Data.DsWriteData = chkDsWriteData.Checked;
        depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
    }

    /// <summary>
    /// The excluded line colour follows the chart colour handlers: compare with the persisted
    /// value, write through Data, persist, then update the chart only if one exists.
    /// </summary>
    private void btnExcludedLineColor_Click(object sender, EventArgs e) {
        if (colorDialog.ShowDialog() == DialogResult.OK && depthGrid.JtPersistence.CurrentAppearance.ExcludedLineColor.GetColor() != colorDialog.Color) {
            btnExcludedLineColor.BackColor = colorDialog.Color;
            lblExcludedLineColor.Text = GetColorName(colorDialog.Color);
            depthGrid.Data.ExcludedLineColor.SetColor(colorDialog.Color);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            // SetExcludedLineColor receives the excluded line colour, as it stands.
            if (depthGrid.DepthHsitoryChart != null) depthGrid.DepthHsitoryChart.SetExcludedLineColor(colorDialog.Color);
        }
    }
}
}
