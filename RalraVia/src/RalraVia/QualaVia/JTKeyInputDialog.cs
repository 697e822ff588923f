/*
 * A modal dialog that records a run of keystrokes as space-separated key names. ShowKeys builds a
 * fresh form, shows it modally and returns "OK", "Cancel" or "" once the form closes. The recorded
 * text stays in the static KeyInput for the caller to read afterwards. PreviewKey, set beforehand,
 * appears in the caption label. Each KeyDown on the form or any button appends the key's name
 * unless it repeats the previous key. The recorded state is static, so it is shared by every
 * instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace RalraVia.QualaVia
{
    public class JTKeyInputDialog : Form
    {
        /// <summary>
        /// Holds the dialog being shown; the button handlers close the form through this field.
        /// </summary>
        private static JTKeyInputDialog jtkeyInputDialog;
        /// <summary>
        /// Accumulated key names, each followed by a space; OK trims the trailing space and Cancel
        /// empties the text.
        /// </summary>
        private static string keyInput = "";
        /// <summary>
        /// Reset before showing, so a closed-by-title-bar dialog returns an empty result.
        /// </summary>
        private static string result = "";
        private static string previewKey = "";
        /// <summary>
        /// The key appended last, compared in KeyDown so a held key is recorded once. new Keys() is
        /// Keys.None, so any real first key gets through.
        /// </summary>
        private Keys lastKey;

        private IContainer components = null;
        private Label keyInputLabel;
        private Button okButton;
        private Button cancelButton;
        private Button clearButton;
        private Label keyLabel;

        /// <summary>
        /// The constructor is private, so the dialog is built only through ShowKeys; clearing
        /// keyInput here stops text from an earlier run carrying over.
        /// </summary>
        private JTKeyInputDialog()
        {
            lastKey = new Keys();
            InitializeComponent();
            keyInputLabel.Text = "";
            keyInput = "";
            keyLabel.Text = previewKey;
        }

        /// <summary>
        /// Returns "OK", "Cancel", or "" when closed otherwise; the keys themselves are read afterwards through KeyInput.
        /// </summary>
        public static String ShowKeys()
        {
            result = "";
            // Each call makes a new form; the earlier instance is simply replaced once its
            // ShowDialog has returned.
            jtkeyInputDialog = new JTKeyInputDialog();
            jtkeyInputDialog.TopMost = true;
            // Blocks until a button handler or the title bar closes the form.
            jtkeyInputDialog.ShowDialog();
            return result;
        }

        // Returns the Keys customized
        private string GetKeys(Keys key)
        {
            string k = "";

            // Modifier, navigation and numpad keys get short names, and the top-row digits D0 to
            // D9 become plain digits. Any other key falls back to its Keys name, so Keys.A gives
            // "A" and Keys.F5 gives "F5". Keys.Menu maps to "ALT" because KeyCode reports Menu for
            // the Alt key.
            if (key == Keys.Alt || key == Keys.Menu) { k = "ALT";  }
            else if (key == Keys.Control || key == Keys.ControlKey) k = "CNTRL";
            else if (key == Keys.Shift || key == Keys.ShiftKey) k = "SHIFT";
            else if (key == Keys.Capital || key == Keys.Capital) k = "CAPS";
            else if (key == Keys.Tab) k = "TAB";
            else if (key == Keys.Escape) k = "ESC";
            else if (key == Keys.Home) k = "HOME";
            else if (key == Keys.End) k = "END";
            else if (key == Keys.Delete) k = "DEL";
            else if (key == Keys.Prior) k = "PGUP";
            else if (key == Keys.Next || key == Keys.Next) k = "PGDN";
            else if (key == Keys.Insert) k = "INS";
            else if (key == Keys.Return || key == Keys.Return) k = "ENTER";
            else if (key == Keys.NumLock) k = "NUM";
            else if (key == Keys.Scroll) k = "SCROLL";
            else if (key == Keys.Add) k = "+";
            else if (key == Keys.Subtract) k = "-";
            else if (key == Keys.Pause) k = "PAUSE";
            else if (key == Keys.Space) k = "SPACE";
            else if (key == Keys.Oemtilde) k = "TILDE";
            else if (key == Keys.Multiply) k = "*";
            else if (key == Keys.Left) k = "LEFT";
            else if (key == Keys.Right) k = "RIGHT";
            else if (key == Keys.Up) k = "UP";
            else if (key == Keys.Down) k = "DOWN";
            else if (key == Keys.Decimal) k = ".";
            else if (key == Keys.NumPad0) k = "NUM0";
            else if (key == Keys.NumPad1) k = "NUM1";
            else if (key == Keys.NumPad2) k = "NUM2";
            else if (key == Keys.NumPad3) k = "NUM3";
            else if (key == Keys.NumPad4) k = "NUM4";
            else if (key == Keys.NumPad5) k = "NUM5";
            else if (key == Keys.NumPad6) k = "NUM6";
            else if (key == Keys.NumPad7) k = "NUM7";
            else if (key == Keys.NumPad8) k = "NUM8";
            else if (key == Keys.NumPad9) k = "NUM9";
            else if (key == Keys.Back) k = "BACK";
            else if (key == Keys.D0) k = "0";
            else if (key == Keys.D1) k = "1";
            else if (key == Keys.D2) k = "2";
            else if (key == Keys.D3) k = "3";
            else if (key == Keys.D4) k = "4";
            else if (key == Keys.D5) k = "5";
            else if (key == Keys.D6) k = "6";
            else if (key == Keys.D7) k = "7";
            else if (key == Keys.D8) k = "8";
            else if (key == Keys.D9) k = "9";
            else k = key.ToString();

            return k;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            keyInput = keyInputLabel.Text;
            // Drops the trailing separator, so "CNTRL SHIFT A " becomes "CNTRL SHIFT A".
            keyInput = keyInput.TrimEnd();
            result = "OK";
            // Closing the modal form ends ShowDialog, which then returns result to the caller (a
            // form disposed inside its own modal loop leaves the other windows disabled under Mono).
            jtkeyInputDialog.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            keyInput = "";
            result = "Cancel";
            jtkeyInputDialog.Close();
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            // Resetting lastKey lets the same key be recorded again straight after a clear.
            keyInput = keyInputLabel.Text = "";
            lastKey = new Keys();
        }

        private void JTKeyInputDialog_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;

            // Only a repeat of the immediately previous key is dropped. A, B, A records all three,
            // but A pressed twice, or held down, records a single A.
            if (key != lastKey)
            {
                keyInput += GetKeys(key) + " ";
                lastKey = key;
            }

            keyInputLabel.Text = keyInput;
        }

        private void JTKeyInputDialog_KeyUp(object sender, KeyEventArgs e)
        {
            // Marks a Space release as suppressed, which also sets Handled; this handler is wired
            // to the form's KeyUp only.
            if(e.KeyCode == Keys.Space) e.SuppressKeyPress = true;
        }

        public static string KeyInput
        {
            get { return keyInput; }
            set { keyInput = value; }
        }

        public static string PreviewKey
        {
            get { return previewKey; }
            set { previewKey = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyDown is wired on the form and on all three buttons, so keys are recorded whichever
        /// control has focus.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(JTKeyInputDialog));
            this.keyInputLabel = new Label();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.clearButton = new Button();
            this.keyLabel = new Label();
            this.SuspendLayout();
            // 
            // keyInputLabel
            // 
            this.keyInputLabel.BorderStyle = BorderStyle.FixedSingle;
            this.keyInputLabel.Location = new Point(11, 33);
            this.keyInputLabel.Margin = new Padding(2, 0, 2, 0);
            this.keyInputLabel.Name = "keyInputLabel";
            this.keyInputLabel.Size = new Size(191, 18);
            this.keyInputLabel.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Location = new Point(11, 63);
            this.okButton.Margin = new Padding(2);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(56, 19);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.okButton.KeyDown += new KeyEventHandler(this.JTKeyInputDialog_KeyDown);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(145, 63);
            this.cancelButton.Margin = new Padding(2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(56, 19);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.cancelButton.KeyDown += new KeyEventHandler(this.JTKeyInputDialog_KeyDown);
            // 
            // clearButton
            // 
            this.clearButton.Location = new Point(78, 63);
            this.clearButton.Margin = new Padding(2);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new Size(56, 19);
            this.clearButton.TabIndex = 4;
            this.clearButton.Text = "Clear";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new EventHandler(this.clearButton_Click);
            this.clearButton.KeyDown += new KeyEventHandler(this.JTKeyInputDialog_KeyDown);
            // 
            // keyLabel
            // 
            this.keyLabel.AutoSize = true;
            this.keyLabel.Location = new Point(12, 9);
            this.keyLabel.Name = "keyLabel";
            this.keyLabel.Size = new Size(35, 13);
            this.keyLabel.TabIndex = 5;
            this.keyLabel.Text = "label1";
            // 
            // JTKeyInputDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(213, 99);
            this.Controls.Add(this.keyLabel);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.keyInputLabel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2);
            this.Name = "JTKeyInputDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Input Keystrokes";
            this.TopMost = true;
            this.KeyDown += new KeyEventHandler(this.JTKeyInputDialog_KeyDown);
            this.KeyUp += new KeyEventHandler(this.JTKeyInputDialog_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
