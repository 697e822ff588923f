using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Edits the main form's hotkeys, one HotkeyUserControl row per action. A key combination
    /// typed into a row is registered for that action at once and replaces its old hotkey; Reset
    /// removes it. HotkeyRegister holds the hotkeys by ID, as the main form's map does.
    /// </summary>
    public class HotkeyForm : Form
    {
        private static readonly SimpleLogger logger = new SimpleLogger();
        private static IntPtr ownerHandle;

        /// <summary>
        /// The actions MainForm.HandleHotkey runs, with their row descriptions.
        /// </summary>
        private static readonly string[,] actions =
        {
            { "Maximize_Minimize", "Center:" },
            { "Mute", "Mute:" },
            { "AcknowledgeAlerts", "Ack. alerts:" },
            { "ResetVP", "Reset VP:" }
        };

        public static Dictionary<int, GlobalHotkey> HotkeyRegister = new Dictionary<int, GlobalHotkey>();

        private readonly FlowLayoutPanel rows;
        private readonly Button close;

        public HotkeyForm(MainForm mainForm, Dictionary<int, GlobalHotkey> hotkeys)
        {
            ownerHandle = mainForm.Handle;
            HotkeyRegister = hotkeys;

            rows = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            for (int i = 0; i < actions.GetLength(0); i++)
            {
                HotkeyUserControl row = new HotkeyUserControl { HotkeyAction = actions[i, 0] };
                row.HotkeyDescription = actions[i, 1];
                rows.Controls.Add(row);
            }
            close = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(rows);
            Controls.Add(close);
            AcceptButton = close;
            Text = "Hotkeys";
            ClientSize = new Size(340, 150);
        }

        /// <summary>
        /// The rows are scaled to the font when the form loads; the window is then fitted to them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Size rowsSize = rows.GetPreferredSize(Size.Empty);
            ClientSize = new Size(rowsSize.Width, rowsSize.Height + close.Height);
        }

        public static void Txt_Enter(TextBox textBox, string action)
        {
            textBox.BackColor = SystemColors.Info;
        }

        /// <summary>
        /// Shows the combination being pressed, in GlobalHotkey's "Control+Alt+Shift+Key" form.
        /// </summary>
        public static void Txt_KeyDown(TextBox textBox, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
            string sequence = string.Empty;
            if (e.Control) sequence += "Control+";
            if (e.Alt) sequence += "Alt+";
            if (e.Shift) sequence += "Shift+";
            if (e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.Menu && e.KeyCode != Keys.ShiftKey)
                sequence += e.KeyCode;
            textBox.Text = sequence;
        }

        /// <summary>
        /// A finished combination (one that ends in a key, not a modifier) becomes the action's
        /// hotkey. If it cannot be registered, the box shows the action's current hotkey again.
        /// </summary>
        public static void Txt_KeyUp(TextBox textBox, string action, KeyEventArgs e)
        {
            try
            {
                string sequence = textBox.Text;
                if (sequence.Length == 0 || sequence.EndsWith("+")) return;
                string current;
                if (CheckForBasicBinding(action, out current) && current == sequence) return;

                GlobalHotkey hotkey = new GlobalHotkey(sequence, ownerHandle, action);
                if (hotkey.Register())
                {
                    RemoveHotkeys(action);
                    HotkeyRegister[hotkey.ID] = hotkey;
                }
                else
                {
                    textBox.Text = current;
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                string current;
                CheckForBasicBinding(action, out current);
                textBox.Text = current;
            }
        }

        /// <summary>
        /// An unfinished combination is dropped when the box loses focus.
        /// </summary>
        public static void Txt_Leave(TextBox textBox, string action)
        {
            textBox.BackColor = Color.White;
            if (textBox.Text.EndsWith("+"))
            {
                string current;
                CheckForBasicBinding(action, out current);
                textBox.Text = current;
            }
        }

        public static void Btn_Reset(TextBox textBox, string action)
        {
            try
            {
                RemoveHotkeys(action);
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
            textBox.Text = string.Empty;
        }

        /// <summary>
        /// Finds the hotkey registered for an action in HotkeyRegister.
        /// </summary>
        public static bool CheckForBasicBinding(string action, out string sequence)
        {
            GlobalHotkey hotkey = HotkeyRegister.Values.FirstOrDefault(h => h.Name == action);
            sequence = hotkey != null ? hotkey.GetKeySequence() : string.Empty;
            return hotkey != null;
        }

        private static void RemoveHotkeys(string action)
        {
            foreach (GlobalHotkey old in HotkeyRegister.Values.Where(h => h.Name == action).ToList())
            {
                old.Unregister();
                HotkeyRegister.Remove(old.ID);
            }
        }
    }
}
