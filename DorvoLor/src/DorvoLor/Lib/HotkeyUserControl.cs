/*
 * A settings row for capturing the hotkey of one named action. Its focus, key and reset events all
 * go to static HotkeyForm methods along with HotkeyAction, so HotkeyAction should be set before
 * the control loads or gets input. The box is read-only, so its text changes only through those
 * methods and the Load handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
    /// <summary>
    /// One row with a label, a read-only box showing the shortcut, and a Reset button, all bound to
    /// HotkeyAction.
    /// </summary>
    public class HotkeyUserControl : UserControl
    {
        public HotkeyUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This name is the key for every HotkeyForm call and register lookup. It is stored
        /// unchecked, so a null or unknown name reaches those calls as it is.
        /// </summary>
        public string HotkeyAction
        {
            get
            {
                return this._hotkeyAction;
            }
            set
            {
                this._hotkeyAction = value;
            }
        }
        /// <summary>
        /// Writing this replaces the label's default "Hotkey for:" caption.
        /// </summary>
        public string HotkeyDescription
        {
            get
            {
                return this.lblAction.Text;
            }
            set
            {
                this.lblAction.Text = value;
            }
        }

        #region Events
        /// <summary>
        /// Key handling is passed to HotkeyForm along with this row's action name.
        /// </summary>
        private void txtHotkey_KeyUp(object sender, KeyEventArgs e)
        {
            HotkeyForm.Txt_KeyUp(this.HotkeyTextBox, this.HotkeyAction, e);
        }
        /// <summary>
        /// Leaving the box hands the current text and action to HotkeyForm.
        /// </summary>
        private void txtHotkey_Leave(object sender, EventArgs e)
        {
            HotkeyForm.Txt_Leave(this.HotkeyTextBox, this.HotkeyAction);
        }
        #endregion Events

        #region UserControl Overrides
        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so the null check is what keeps Dispose
            // from failing here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Load handler first fills the box from the basic binding, then from the global
        /// register, so a registered hotkey overrides the basic one. The PreviewKeyDown handler
        /// marks Ctrl combinations and V as input keys so they reach KeyDown as hotkey candidates,
        /// since ShortcutsEnabled is off.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnReset = new System.Windows.Forms.Button();
            this.lblAction = new System.Windows.Forms.Label();
            this.HotkeyTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(269, 3);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(48, 20);
            this.btnReset.TabIndex = 11;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler((sender, e) =>
            {
                HotkeyForm.Btn_Reset(this.HotkeyTextBox, this.HotkeyAction);
            });
            // 
            // lblAction
            // 
            this.lblAction.AutoSize = true;
            this.lblAction.Location = new System.Drawing.Point(0, 6);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(60, 13);
            this.lblAction.TabIndex = 10;
            this.lblAction.Text = "Hotkey for:";
            // 
            // HotkeyTextBox
            // 
            this.HotkeyTextBox.BackColor = System.Drawing.Color.White;
            this.HotkeyTextBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HotkeyTextBox.Location = new System.Drawing.Point(77, 3);
            this.HotkeyTextBox.Name = "HotkeyTextBox";
            this.HotkeyTextBox.ReadOnly = true;
            this.HotkeyTextBox.ShortcutsEnabled = false;
            this.HotkeyTextBox.Size = new System.Drawing.Size(186, 20);
            this.HotkeyTextBox.TabIndex = 9;
            this.HotkeyTextBox.TabStop = false;
            this.HotkeyTextBox.Enter += new System.EventHandler((sender, e) =>
            {
                HotkeyForm.Txt_Enter(this.HotkeyTextBox, this.HotkeyAction);
            });
            this.HotkeyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler((sender, e) =>
            {
                HotkeyForm.Txt_KeyDown(this.HotkeyTextBox, e);
            });
            this.HotkeyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler((this.txtHotkey_KeyUp));
            this.HotkeyTextBox.Leave += new System.EventHandler((this.txtHotkey_Leave));
            this.HotkeyTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler((sender, e) =>
            {
                if(e.Control)
                    e.IsInputKey = true;
                if(e.KeyCode == Keys.V)
                    e.IsInputKey = true;
            });
            // 
            // HotkeyUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblAction);
            this.Controls.Add(this.HotkeyTextBox);
            this.Name = "HotkeyUserControl";
            this.Size = new System.Drawing.Size(323, 27);
            this.Load += new System.EventHandler((object sender, EventArgs e) =>
            {
                if (this.DesignMode)
                    return;
                string binds = string.Empty;
                if (HotkeyForm.CheckForBasicBinding(this.HotkeyAction, out binds))
                    this.HotkeyTextBox.Text = binds;
                if (GlobalHotkeyRegister.Instance.Lookup(this.HotkeyAction, out binds))
                    this.HotkeyTextBox.Text = binds;
            });
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion UserControl Overrides
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.TextBox HotkeyTextBox;
        /// <summary>
        /// Backing store for HotkeyAction.
        /// </summary>
        private string _hotkeyAction;
    }
}
