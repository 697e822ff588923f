/*
 * Handles the events of the depth grid's parameters window and turns key presses into shortcut
 * commands. Each control handler writes one setting (a column switch, the font or a color) into
 * the linked depthGrid and then assigns depthGrid.Data to JtPersistence.CurrentAppearance so the
 * change is stored. KeyDown collects the names of the pressed keys into defaultSchemeName. KeyUp
 * hands the finished sequence to RunShortcutCommand, which looks it up in the grid's
 * ShortcutDictionary and calls the matching grid, tracker or trading-interface action. The key
 * handlers share isCapturingKey, shortcutKey and defaultSchemeName, and isModified gates every
 * column checkbox handler.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;



namespace RalraVia.QualaVia
{

    public partial class JTDSParameters : Form
    {


        /// <summary>
        /// Turns a key code into the token used in shortcut sequences. Named keys get a fixed
        /// label, top-row digits D0 to D9 become bare digits, and any other key falls back to its
        /// Keys enum name, so A gives "A" and F5 gives "F5". The modifier flag and the virtual key
        /// of Alt, Control and Shift each map to one token, so ControlKey from a KeyDown gives the
        /// same "CNTRL" as Control. These tokens must match the values stored in ShortcutDictionary
        /// exactly, since RunShortcutCommand compares whole strings.
        /// </summary>
        internal static string KeyToShortcutText(Keys key)
        {
            string text = "";
            // The tests run top to bottom and the first match wins. NumPad digits keep a NUM
            // prefix, so they stay distinct from the top-row digits handled further down.
            if (key == Keys.Alt || key == Keys.Menu)
                text = "ALT";
            else if (key == Keys.Control || key == Keys.ControlKey)
                text = "CNTRL";
            else if (key == Keys.Shift || key == Keys.ShiftKey)
                text = "SHIFT";
            else if (key == Keys.Capital)
                text = "CAPS";
            else if (key == Keys.Tab)
                text = "TAB";
            else if (key == Keys.Escape)
                text = "ESC";
            else if (key == Keys.Home)
                text = "HOME";
            else if (key == Keys.End)
                text = "END";
            else if (key == Keys.Delete)
                text = "DEL";
            else if (key == Keys.Prior)
                text = "PGUP";
            else if (key == Keys.Next)
                text = "PGDN";
            else if (key == Keys.Insert)
                text = "INS";
            else if (key == Keys.Return)
                text = "ENTER";
            else if (key == Keys.NumLock)
                text = "NUM";
            else if (key == Keys.Scroll)
                text = "SCROLL";
            else if (key == Keys.Add)
                text = "+";
            else if (key == Keys.Subtract)
                text = "-";
            else if (key == Keys.Pause)
                text = "PAUSE";
            else if (key == Keys.Space)
                text = "SPACE";
            else if (key == Keys.Oemtilde)
                text = "TILDE";
            else if (key == Keys.Multiply)
                text = "*";
            else if (key == Keys.Left)
                text = "LEFT";
            else if (key == Keys.Right)
                text = "RIGHT";
            else if (key == Keys.Up)
                text = "UP";
            else if (key == Keys.Down)
                text = "DOWN";
            else if (key == Keys.Decimal)
                text = ".";
            else if (key == Keys.NumPad0)
                text = "NUM0";
            else if (key == Keys.NumPad1)
                text = "NUM1";
            else if (key == Keys.NumPad2)
                text = "NUM2";
            else if (key == Keys.NumPad3)
                text = "NUM3";
            else if (key == Keys.NumPad4)
                text = "NUM4";
            else if (key == Keys.NumPad5)
                text = "NUM5";
            else if (key == Keys.NumPad6)
                text = "NUM6";
            else if (key == Keys.NumPad7)
                text = "NUM7";
            else if (key == Keys.NumPad8)
                text = "NUM8";
            else if (key == Keys.NumPad9)
                text = "NUM9";
            else if (key == Keys.Back)
                text = "BACK";
            else if (key == Keys.D0)
                text = "0";
            else if (key == Keys.D1)
                text = "1";
            else if (key == Keys.D2)
                text = "2";
            else if (key == Keys.D3)
                text = "3";
            else if (key == Keys.D4)
                text = "4";
            else if (key == Keys.D5)
                text = "5";
            else if (key == Keys.D6)
                text = "6";
            else if (key == Keys.D7)
                text = "7";
            else if (key == Keys.D8)
                text = "8";
            else if (key == Keys.D9)
                text = "9";
            else
                text = key.ToString();
            return text;
        }

        /// <summary>
        /// Looks up keySequence, for example "CNTRL A", among the values of the grid's
        /// ShortcutDictionary and runs the action named by the matching key. Single-window commands
        /// act on depthGrid. The "All Windows" variants go through the static JTGridTracker, and
        /// button commands go to tradingInterface.
        /// </summary>
        internal static void RunShortcutCommand(JTGrid depthGrid, TradingInterface tradingInterface, string keySequence)
        {
            string command = "";
            // This is a linear scan over the values that stops at the first entry equal to the
            // sequence. If two commands share one sequence, only the one enumerated first runs.
            foreach (KeyValuePair<string, string> entry in depthGrid.Data.ShortcutDictionary)
            {
                if (entry.Value == keySequence)
                {
                    command = entry.Key;
                    break;
                }
            }
            // No entry matched, so the keys pressed are not a shortcut and nothing happens.
            if (command == "")
                return;

            // Command names are matched exactly, including case and spacing. A dictionary key with
            // no case here falls to default and does nothing.
            switch (command)
            {
                case "Auto Center":
                    depthGrid.AutoCenter();
                    break;
                case "Auto Center All Windows":
                    JTGridTracker.AutoCenterAll();
                    break;
                case "Clear All Totals":
                    // Passing true clears the total columns; the "Clear Current Trades" case below
                    // passes false to the same method.
                    depthGrid.ClearTotalColumns(true);
                    break;
                case "Clear All Totals All Windows":
                    JTGridTracker.ClearAllAll();
                    break;
                case "Clear Total Trades Up":
                    // The flag picks the side: true for trades up, false for trades down.
                    depthGrid.ClearTotalTradesUpDown(true);
                    break;
                case "Clear Total Trades Up All Windows":
                    JTGridTracker.ClearTotalTradesUp();
                    break;
                case "Clear Total Trades Down":
                    depthGrid.ClearTotalTradesUpDown(false);
                    break;
                case "Clear Total Trades Down All Windows":
                    JTGridTracker.ClearTotalTradesDown();
                    break;
                case "Clear Current Trades":
                    depthGrid.ClearTotalColumns(false);
                    break;
                case "Clear Current Trades All Windows":
                    JTGridTracker.ClearAll();
                    break;
                case "Clear Current Trades Up":
                    // The same true/false split between up and down applies to the temp totals of
                    // current trades.
                    depthGrid.ClearTempTotals(true);
                    break;
                case "Clear Current Trades Up All Windows":
                    JTGridTracker.ClearUpAll();
                    break;
                case "Clear Current Trades Down":
                    depthGrid.ClearTempTotals(false);
                    break;
                case "Clear Current Trades Down All Windows":
                    JTGridTracker.ClearDownAll();
                    break;
                case "Clear Alerts":
                    depthGrid.ClearAlerts();
                    break;
                case "Clear Alerts All Windows":
                    JTGridTracker.ClearAllAlerts();
                    break;
                case "Enable/Disable Orders":
                    depthGrid.EnableDisableTrades();
                    break;
                case "Launch Setting Window":
                    depthGrid.LaunchSettingsWindow();
                    break;
                case "Launch Trading Window":
                    depthGrid.LaunchTradingWindow();
                    break;
                case "Trading Window Orientation":
                    tradingInterface.ToggleButton();
                    break;
                case "Launch Strength Meter":
                    depthGrid.LaunchStrengthMeter();
                    break;
                case "Strength Meter Orientation":
                    // The strength meter may not exist yet, in which case the orientation toggle
                    // is skipped.
                    if (depthGrid.StrengthMeter == null)
                        return;
                    depthGrid.StrengthMeter.ToggleButton();
                    break;
                case "Reset Strength Meter":
                    // The reset runs only when the meter exists and the grid data has it switched
                    // on; otherwise the key press has no effect.
                    if (depthGrid.StrengthMeter != null && depthGrid.Data.StrengthMeterOn)
                        depthGrid.StrengthMeter.ResetTradeStrength();
                    break;
                case "Quantity 1 Button":
                    tradingInterface.QuantityOneButton();
                    break;
                case "Quantity 2 Button":
                    tradingInterface.QuantityTwoButton();
                    break;
                case "Quantity 3 Button":
                    tradingInterface.QuantityThreeButton();
                    break;
                case "Quantity 4 Button":
                    tradingInterface.QuantityFourButton();
                    break;
                case "Quantity 5 Button":
                    tradingInterface.QuantityFiveButton();
                    break;
                case "S2P Button":
                    // Passes false to ToggleS2P and ToggleL2P, as every shortcut call of these
                    // methods does here.
                    tradingInterface.ToggleS2P(false);
                    break;
                case "L2P Button":
                    tradingInterface.ToggleL2P(false);
                    break;
                case "OCO Button":
                    tradingInterface.OcoButton();
                    break;
                case "Buy Market Button":
                    tradingInterface.BuyMarketButton();
                    break;
                case "Sell Market Button":
                    tradingInterface.SellMarketButton();
                    break;
                case "Lift Offer Button":
                    tradingInterface.LiftOfferButton();
                    break;
                case "Hit Bid Button":
                    tradingInterface.HitBidButton();
                    break;
                case "Join Bid Button":
                    tradingInterface.JoinBidButton();
                    break;
                case "Join Offer Button":
                    tradingInterface.JoinOfferButton();
                    break;
                case "Flat Button":
                    tradingInterface.FlattenButton();
                    break;
                case "Cancel Button":
                    tradingInterface.CancelAllButton();
                    break;
                case "Page Up":
                    depthGrid.PageUp();
                    break;
                case "Page Down":
                    depthGrid.PageDown();
                    break;
                case "Cancel Order Moving":
                    // Both the order move and the drag move are cancelled, the same pair that the
                    // Escape key triggers in KeyDown.
                    depthGrid.CancelOrderMoving();
                    depthGrid.CancelDragMoving();
                    break;
                case "Clear Volume Profile":
                    depthGrid.ClearVolumeProfile();
                    break;
                case "Clear All Volume Profiles":
                    JTGridTracker.ClearAllVolumeProfiles();
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Returns the color with its red, green and blue kept and its alpha replaced. For example,
        /// alpha 128 on pure red (255, 0, 0) gives ARGB (128, 255, 0, 0). The histogram buttons use
        /// this to apply their stored alpha.
        /// </summary>
        private Color WithAlpha(int alpha, Color color)
        {
            return Color.FromArgb(alpha, (int) color.R, (int) color.G, (int) color.B);
        }

        /// <summary>
        /// Runs when the form loads: it places the window inside the screen work area, then fills
        /// the controls from the grid's settings, then flags the window as open in the grid data.
        /// </summary>
        private void JTDSParameters_Load(object sender, EventArgs e)
        {
            KeepWithinWorkingArea();
            PopulateSettings();
            // FormClosing clears this flag again, so it reads true while this window is open.
            depthGrid.Data.ParameterWindowState = true;
            // The window is raised to TopMost when the grid is not itself always on top; otherwise
            // TopMost is left as it was.
            if (!depthGrid.Data.AlwaysOnTop)
                TopMost = true;
        }

        /// <summary>
        /// Clears the open-window flag and hands the grid data to persistence one last time before
        /// the window goes away.
        /// </summary>
        private void JTDSParameters_FormClosing(object sender, FormClosingEventArgs e)
        {
            depthGrid.Data.ParameterWindowState = false;
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            depthGrid.Settings = null;
        }

        /// <summary>
        /// Builds a shortcut sequence while keys are held. Page Up and Page Down scroll the grid at
        /// once and are never added to the sequence. Escape cancels order and drag moving and then
        /// still falls through, so it is recorded as "ESC".
        /// </summary>
        private void JTDSParameters_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Prior)
                depthGrid.PageUp();
            else if (e.KeyCode == Keys.Next)
                depthGrid.PageDown();
            else
            {
                if (e.KeyCode == Keys.Escape)
                {
                    depthGrid.CancelOrderMoving();
                    depthGrid.CancelDragMoving();
                }
                // KeyUp sets isCapturingKey while it runs the command; at any other time a key
                // down is recorded.
                if (!isCapturingKey)
                {
                    Keys key = e.KeyCode;
                    // Comparing with the last recorded key drops auto-repeat: holding Ctrl and
                    // then pressing A yields "CNTRL A " once, not "CNTRL CNTRL CNTRL A ". A key
                    // pressed again after a different one, as in A, B, A, is recorded again.
                    if (key != shortcutKey)
                    {
                        // Each token is followed by a space, which KeyUp trims before the lookup.
                        defaultSchemeName = defaultSchemeName + KeyToShortcutText(key) + " ";
                        shortcutKey = key;
                    }
                    // The appearance is also handed to persistence on every recorded key down.
                    depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
                }
            }
        }

        /// <summary>
        /// Fires when the first key is released and ends the sequence. The trimmed text runs as a
        /// shortcut, then the buffer and last key are reset, so releasing the keys still held finds
        /// an empty buffer and runs nothing.
        /// </summary>
        private void JTDSParameters_KeyUp(object sender, KeyEventArgs e)
        {
            isCapturingKey = true;
            if (defaultSchemeName != "")
            {
                // TrimEnd with an empty char array trims trailing white space, turning "CNTRL A "
                // into "CNTRL A" to match the dictionary values.
                defaultSchemeName = defaultSchemeName.TrimEnd(new char[0]);
                RunShortcutCommand(depthGrid, tradingInterface, defaultSchemeName);
            }
            defaultSchemeName = "";
            shortcutKey = Keys.None;
            isCapturingKey = false;
            // The data is saved again after the sequence has run, so changes made by the shortcut
            // command are stored too.
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }

        /// <summary>
        /// Sets the form height by tab index before the chosen tab is shown. Index 0, and any index
        /// not listed, falls to the 358 default.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPageIndex == 2)
                Height = 900;
            else if (e.TabPageIndex == 1)
                Height = 410;
            else if (e.TabPageIndex == 3)
                Height = 335;
            else if (e.TabPageIndex == 4)
                Height = 299;
            else
                Height = 358;
        }

        /// <summary>
        /// Each column checkbox maps to a fixed grid column index, here 0. While isModified is set,
        /// the change is ignored and neither the grid nor the stored appearance is touched.
        /// Otherwise the column is switched to match the box and the data is saved.
        /// </summary>
        private void alertColumnCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isModified) return;
            if (alertColumnCheckBox.Checked)
                depthGrid.SwitchColumnOn(0);
            else
                depthGrid.SwitchColumnOff(0);
            // Every handler in this form ends by assigning depthGrid.Data to CurrentAppearance.
            // Leaving that step out would update the grid on screen without handing the new data
            // to persistence.
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }

        /// <summary>
        /// The bid columns run 3, 4, 5 (total, snapshot, current), and the ask handlers mirror them
        /// as 10, 9, 8.
        /// </summary>
        private void bidTotalColumnCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isModified) return;
            if (bidTotalColumnCheckBox.Checked)
                depthGrid.SwitchColumnOn(3);
            else
                depthGrid.SwitchColumnOff(3);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }

        private void bidSnapshotColumnCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isModified) return;
            if (bidSnapshotColumnCheckBox.Checked)
                depthGrid.SwitchColumnOn(4);
            else
                depthGrid.SwitchColumnOff(4);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }

        /// <summary>
        /// Column index 5, the one PopulateSettings reads.
        /// </summary>
        private void bidCurrentColumnCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isModified) return;
            if (bidCurrentColumnCheckBox.Checked)
                depthGrid.SwitchColumnOn(5);
            else
                depthGrid.SwitchColumnOff(5);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }

        /// <summary>
        /// Column index 8, the one PopulateSettings reads.
        /// </summary>
        private void askCurrentColumnCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isModified) return;
            if (askCurrentColumnCheckBox.Checked)
                depthGrid.SwitchColumnOn(8);
            else
                depthGrid.SwitchColumnOff(8);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }

        private void askSnapshotColumnCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isModified) return;
            if (askSnapshotColumnCheckBox.Checked)
                depthGrid.SwitchColumnOn(9);
            else
                depthGrid.SwitchColumnOff(9);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data; 
        }

        private void askTotalColumnCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isModified) return;
            if (askTotalColumnCheckBox.Checked)
                depthGrid.SwitchColumnOn(10);
            else
                depthGrid.SwitchColumnOff(10);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }

        /// <summary>
        /// The volume profile is column index 11, the highest index these checkbox handlers switch.
        /// </summary>
        private void volumeProfileCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isModified) return;
            if (volumeProfileCheckBox.Checked)
                depthGrid.SwitchColumnOn(11);
            else
                depthGrid.SwitchColumnOff(11);
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }

        /// <summary>
        /// The order column, index 2, needs more than an on/off switch.
        /// </summary>
        private void orderColumnCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isModified) return;
            if (orderColumnCheckBox.Checked)
            {
                depthGrid.SwitchColumnOn(2);
                // When the column is turned on, its contents are built right after the switch.
                // Turning it off does no rebuild.
                depthGrid.BuildODCColumn();
            }
            else
                depthGrid.SwitchColumnOff(2);
            // This runs in both branches, after the switch, so the armed button is set against the
            // new column state.
            depthGrid.SetArmedButton();
            depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
        }

        /// <summary>
        /// Opens the font dialog preset to the grid's current font. Cancel leaves the label, the
        /// grid and the stored data unchanged.
        /// </summary>
        private void fontButton_Click(object sender, EventArgs e)
        {
            fontDialog.Font = depthGrid.DisplayFont;
            DialogResult result = fontDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                Font font = fontDialog.Font;
                Label label = fontDescriptionLabel;
                // Builds the label text as name, size and style joined by spaces, for example
                // "Segoe UI 9.75 Regular". The joined string is then passed through string.Format
                // with no arguments.
                var parts = new object[5];
                parts[0] = font.Name;
                parts[1] = " ";
                parts[2] = font.Size;
                parts[3] = " ";
                parts[4] = font.Style;
                label.Text = string.Format(string.Concat(parts), new object[0]);
                depthGrid.ChangeFont(font);
                // After the grid font changes, the window is placed inside the work area again,
                // the same step Load runs first.
                KeepWithinWorkingArea();
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            }
        }

        /// <summary>
        /// Plain color buttons follow one shape. The handler goes on only if the user pressed OK
        /// and picked a color different from the grid's current one. It then updates the swatch,
        /// shows the name from GetColorName, applies the color to the grid and saves the data.
        /// Cancelling or picking the same color writes nothing.
        /// </summary>
        private void gridLineButton_Click(object sender, EventArgs e)
        {
            // Color equality also compares how a color was made, so Color.Red and FromArgb(255,
            // 255, 0, 0) count as different and the color would be applied.
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.GridLineColor != colorDialog.Color)) return;
            
                gridLineButton.BackColor = colorDialog.Color;
                gridLineColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeGridLineColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        /// <summary>
        /// The center line color uses the same OK-and-changed gate as the grid line button.
        /// </summary>
        private void centerLineButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.CenterLineColor != colorDialog.Color)) return;
            
                centerLineButton.BackColor = colorDialog.Color;
                centerLineColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeCenterLineColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        /// <summary>
        /// The alert fore and back colors are each compared against their own grid property before
        /// being applied.
        /// </summary>
        private void alertForeButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.AlertFore != colorDialog.Color)) return;
            
                alertForeButton.BackColor = colorDialog.Color;
                alertForeColorNamelabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeAlertForeColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        private void alertBackButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.AlertBack != colorDialog.Color)) return;
            
                alertBackButton.BackColor = colorDialog.Color;
                alertBackColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeAlertBackColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        /// <summary>
        /// Histogram buttons skip the same-color check, so pressing OK always reapplies the color.
        /// The swatch and name label show the color with the stored AddAlpha applied. The grid
        /// receives both that color and the raw dialog color.
        /// </summary>
        private void addOrdersHistogramButton_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != DialogResult.OK) return;
            
                Color color = WithAlpha(depthGrid.Data.AddAlpha, colorDialog.Color);
                addOrdersHistogramButton.BackColor = color;
                addOrdersHistogramColorNameLabel.Text = GetColorName(color);
                // Passing true selects the added-orders histogram; the pulled-orders handler
                // passes false to this same method.
                depthGrid.AddOrdersHistogram(color, true, colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        /// <summary>
        /// The ask histogram uses AskAlpha and passes false to AskBidOrdersHistogram; the bid
        /// handler below passes true with BidAlpha.
        /// </summary>
        private void askOrderHistogramButton_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != DialogResult.OK) return;
            
                Color color = WithAlpha(depthGrid.Data.AskAlpha, colorDialog.Color);
                askOrderHistogramButton.BackColor = color;
                askOrderHistogramNameLabel.Text = GetColorName(color);
                depthGrid.AskBidOrdersHistogram(color, false, colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        private void bidOrderHistogramButton_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != DialogResult.OK) return;
            
                Color color = WithAlpha(depthGrid.Data.BidAlpha, colorDialog.Color);
                bidOrderHistogramButton.BackColor = color;
                bidOrderHistogramNameLabel.Text = GetColorName(color);
                depthGrid.AskBidOrdersHistogram(color, true, colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        /// <summary>
        /// Pulled orders share AddOrdersHistogram with added orders, told apart by the false flag,
        /// and take their alpha from PullAlpha.
        /// </summary>
        private void pulledOrdersHistogramColorButton_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != DialogResult.OK) return;
            
                Color color = WithAlpha(depthGrid.Data.PullAlpha, colorDialog.Color);
                pulledOrdersHistogramColorButton.BackColor = color;
                pullOrdersHistogramColorNameLabel.Text = GetColorName(color);
                depthGrid.AddOrdersHistogram(color, false, colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        /// <summary>
        /// Sets the back color of the order data, with the same OK-and-changed gate as the other
        /// plain color buttons.
        /// </summary>
        private void orderDataBackButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.OrderDataBack != colorDialog.Color)) return;
            
                orderDataBackButton.BackColor = colorDialog.Color;
                orderDataBackColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeOrderDataBackColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        /// <summary>
        /// For the total, snapshot, current and depth colors below, label fields use names like
        /// totalTradesAtBid… while the grid members use BidTotal…, so tracing one setting is
        /// easiest by the button name.
        /// </summary>
        private void bidTotalForeButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.BidTotalFore != colorDialog.Color)) return;
            
                bidTotalForeButton.BackColor = colorDialog.Color;
                totalTradesAtBidFontColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeBidTotalForeColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        private void bidTotalBackButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.BidTotalBack != colorDialog.Color)) return;
            
                bidTotalBackButton.BackColor = colorDialog.Color;
                totalTradesAtBidBackColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeBidTotalBackColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        private void askTotalForeButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.AskTotalFore != colorDialog.Color)) return;
            
                askTotalForeButton.BackColor = colorDialog.Color;
                totalTradesAtAskFontColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeAskTotalForeColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        private void askTotalBackButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.AskTotalBack != colorDialog.Color)) return;
            
                askTotalBackButton.BackColor = colorDialog.Color;
                totalTradesAtAskBackColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeAskTotalBackColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        /// <summary>
        /// Snapshot fore colors have one button per side: bid here, ask further down.
        /// </summary>
        private void bidSnapshotForeButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.BidSnapshotFore != colorDialog.Color)) return;
            
                bidSnapshotForeButton.BackColor = colorDialog.Color;
                bidSnapshotFontColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeBidSnapshotForeColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        /// <summary>
        /// Sets the depth back color for the bid side; askDepthBackButton sets its counterpart.
        /// </summary>
        private void bidDepthBackButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.BidDepthBack != colorDialog.Color)) return;
            
                bidDepthBackButton.BackColor = colorDialog.Color;
                bidDepthBackColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeBidDepthBackColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        private void bidCurrentForeButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.BidCurrentFore != colorDialog.Color)) return;
            
                bidCurrentForeButton.BackColor = colorDialog.Color;
                currentTradesAtBidFontColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeBidCurrentForeColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        private void askCurrentForeButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.AskCurrentFore != colorDialog.Color)) return;
            
                askCurrentForeButton.BackColor = colorDialog.Color;
                currentTradesAtAskFontColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeAskCurrentForeColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        private void askDepthBackButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.AskDepthBack != colorDialog.Color)) return;
            
                askDepthBackButton.BackColor = colorDialog.Color;
                askDepthBackColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeAskDepthBackColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        private void askSnapshotForeButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.AskSnapshotFore != colorDialog.Color)) return;
            
                askSnapshotForeButton.BackColor = colorDialog.Color;
                askSnapshotFontColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeAskSnapshotForeColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        private void bidSnapshotBackButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.BidSnapshotBack != colorDialog.Color)) return;
            
                bidSnapshotBackButton.BackColor = colorDialog.Color;
                bidSnapshotBackColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeBidSnapshotBackColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        /// <summary>
        /// The inside variants set a back color separate from the plain snapshot back, each with
        /// its own grid property and setter.
        /// </summary>
        private void bidSnapshotInsideBackButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.BidSnapshotInsideBack != colorDialog.Color)) return;
            
                bidSnapshotInsideBackButton.BackColor = colorDialog.Color;
                insideBidSnapshotBackColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeBidSnapshotInsideBackColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        private void askSnapshotBackButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.AskSnapshotBack != colorDialog.Color)) return;
            
                askSnapshotBackButton.BackColor = colorDialog.Color;
                askSnapshotBackColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeAskSnapshotBackColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        private void askSnapshotInsideBackButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.AskSnapshotInsideBack != colorDialog.Color)) return;
            
                askSnapshotInsideBackButton.BackColor = colorDialog.Color;
                insideAskSnapshotBackColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeAskSnapshotInsideBackColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        private void bidCurrentBackButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.BidCurrentBack != colorDialog.Color)) return;
            
                bidCurrentBackButton.BackColor = colorDialog.Color;
                currentTradesAtBidBackColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeBidCurrentBackColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        private void askCurrentBackButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.AskCurrentBack != colorDialog.Color)) return;
            
                askCurrentBackButton.BackColor = colorDialog.Color;
                currentTradesAtAskBackColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeAskCurrentBackColor(colorDialog.Color);
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }

        /// <summary>
        /// Sets the inside back color of current trades on the bid side, with the same gate, grid
        /// call and save as the others.
        /// </summary>
        private void bidCurrentInsideBackButton_Click(object sender, EventArgs e)
        {
            if (!(colorDialog.ShowDialog() == DialogResult.OK && depthGrid.BidCurrentInsideBack != colorDialog.Color)) return;
            
                bidCurrentInsideBackButton.BackColor = colorDialog.Color;
                currentTradesInsideBidBackColorNameLabel.Text = GetColorName(colorDialog.Color);
                depthGrid.ChangeBidCurrentInsideBackColor(colorDialog.Color);
                // Saving last, after the grid holds the new color, means the data handed to
                // persistence includes it.
                depthGrid.JtPersistence.CurrentAppearance = depthGrid.Data;
            
        }
        


    }

}
