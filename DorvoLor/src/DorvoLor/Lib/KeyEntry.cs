/*
 * A WinForms control where the user types an install key and has it checked. On load it fills the
 * text box from the supplied client license when that reports licensed, then creates the License
 * object that the key handlers call. The Activate button trims the text and validates it. A result
 * code of 1 is reported through the LicenseValidated event, and any other code goes to
 * ShowValidationMessage with the parent form. Link labels open web pages, and the Cancel button
 * closes the parent form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
    public class KeyEntry : UserControl
    {
        public class LicenseUpdateEventArgs : EventArgs
        {
            private string message;
            public string Message
            {
                get { return this.message; }
                set { this.message = value; }
            }
        }

        #region ctor

        public KeyEntry()
        {
            InitializeComponent();
            clientLicense = null;
        }

        public KeyEntry(ZenvoRix.InstallKey.ClientSide.ClientLicense cl)
        {
            InitializeComponent();
            clientLicense = cl;
        }
        #endregion ctor

        #region Events

        /// <summary>
        /// Null when the parameterless constructor is used, in which case OnLoad leaves the text
        /// box empty.
        /// </summary>
        private readonly ZenvoRix.InstallKey.ClientSide.ClientLicense clientLicense = null;
        /// <summary>
        /// Created in OnLoad, not in the constructors, so it stays null while the control is hosted
        /// in design mode.
        /// </summary>
        private License lic = null;

        public event System.EventHandler<LicenseUpdateEventArgs> LicenseValidated;

        /// <summary>
        /// Raised by the key handlers to pass a message to subscribers instead of showing a dialog.
        /// </summary>
        protected void OnLicenseUpdate(LicenseUpdateEventArgs e)
        {
            EventHandler<LicenseUpdateEventArgs> handler = this.LicenseValidated;
            if (this.LicenseValidated != null)
                handler(this, e);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Cut, Copy and Paste forward to the key text box and act on its current selection.
        /// </summary>
        public void Cut()
        {
            this.txtIKey.Cut();
        }

        public void Copy()
        {
            this.txtIKey.Copy();
        }

        public void Paste()
        {
            this.txtIKey.Paste();
        }
        #endregion Methods

        #region UIEvents
        private void kryHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.kryHelp.LinkVisited = true;
                LaunchURL(@"http://203.0.113.10/dorvolor/pskeys.htm");
            }
            catch
            {
                MessageBox.Show("Error opening DorvoLor webpage.",
                    "Error: Unable to launch webpage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Any exception from Process.Start is shown as a dialog and swallowed, so callers never
        /// see the launch fail.
        /// </summary>
        private void LaunchURL(string url)
        {
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception)
            {
                MessageBox.Show("Error opening link.",
                    "Error: Unable to launch webpage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Returns before reading or creating any license object when the control runs inside
            // the designer.
            if (this.DesignMode)
                return;

            if (clientLicense != null && clientLicense.IsLicensed)
            {
                this.txtIKey.Text = clientLicense.InstallKey;
            }

            this.lic = new License();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblEnterKeyPrompt = new System.Windows.Forms.Label();
            this.txtIKey = new System.Windows.Forms.TextBox();
            this.kryPasteFromCBButton = new System.Windows.Forms.Button();
            this.btnClipboardPaste = new System.Windows.Forms.Button();
            this.kryHelp = new System.Windows.Forms.LinkLabel();
            this.kryGetLicenseLabel = new System.Windows.Forms.Label();
            this.kryNoLicenseLabel = new System.Windows.Forms.Label();
            this.kryWebsiteLink = new System.Windows.Forms.LinkLabel();
            this.cbFreeTrial = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(3, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(167, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Bring it on Baby!";
            // 
            // lblEnterKeyPrompt
            // 
            this.lblEnterKeyPrompt.AutoSize = true;
            this.lblEnterKeyPrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnterKeyPrompt.Location = new System.Drawing.Point(5, 59);
            this.lblEnterKeyPrompt.Name = "lblEnterKeyPrompt";
            this.lblEnterKeyPrompt.Size = new System.Drawing.Size(217, 17);
            this.lblEnterKeyPrompt.TabIndex = 1;
            this.lblEnterKeyPrompt.Text = "Enter your key or copy/paste from Email:";
            // 
            // txtIKey
            // 
            this.txtIKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIKey.Location = new System.Drawing.Point(8, 79);
            this.txtIKey.Name = "txtIKey";
            this.txtIKey.Size = new System.Drawing.Size(387, 23);
            this.txtIKey.TabIndex = 2;
            // 
            // kryPasteFromCBButton
            // 
            this.kryPasteFromCBButton.Location = new System.Drawing.Point(401, 79);
            this.kryPasteFromCBButton.Name = "kryPasteFromCBButton";
            this.kryPasteFromCBButton.Size = new System.Drawing.Size(76, 23);
            this.kryPasteFromCBButton.TabIndex = 3;
            this.kryPasteFromCBButton.Text = "Activate";
            this.kryPasteFromCBButton.UseVisualStyleBackColor = true;
            this.kryPasteFromCBButton.Click += new System.EventHandler((sender, e) =>
            {
                string key = this.txtIKey.Text.Trim();
                int code = this.lic.ValidateInstallKey(key);

                if (code == 1)
                {
                    LicenseUpdateEventArgs args = new LicenseUpdateEventArgs();
                    args.Message = "Field is blank";
                    OnLicenseUpdate(args);
                    return;
                }

                this.lic.ShowValidationMessage(code, this.ParentForm);
            });
            // 
            // btnClipboardPaste
            // 
            this.btnClipboardPaste.Location = new System.Drawing.Point(304, 108);
            this.btnClipboardPaste.Name = "btnClipboardPaste";
            this.btnClipboardPaste.Size = new System.Drawing.Size(91, 23);
            this.btnClipboardPaste.TabIndex = 4;
            this.btnClipboardPaste.Text = "Paste from Clipboard";
            this.btnClipboardPaste.UseVisualStyleBackColor = true;
            this.btnClipboardPaste.Visible = false;
            this.btnClipboardPaste.Click += new System.EventHandler((sender, e) =>
            {
                string key = this.lic.RequestTrialLicense(10);

                if (key.Length > 0)
                {
                    this.txtIKey.Text = key;
                    int code = this.lic.ValidateInstallKey(key);

                    if (code == 1)
                    {
                        LicenseUpdateEventArgs args = new LicenseUpdateEventArgs();
                        args.Message = "Key format is not valid.";
                        OnLicenseUpdate(args);
                        return;
                    }

                    this.lic.ShowValidationMessage(code, this.ParentForm);
                    return;
                }

                LicenseUpdateEventArgs largs = new LicenseUpdateEventArgs();
                largs.Message = "Clipboard does not contain a valid Install key.";
                OnLicenseUpdate(largs);
            });
            // 
            // kryHelp
            // 
            this.kryHelp.AutoSize = true;
            this.kryHelp.Location = new System.Drawing.Point(110, 136);
            this.kryHelp.Name = "kryHelp";
            this.kryHelp.Size = new System.Drawing.Size(117, 13);
            this.kryHelp.TabIndex = 16;
            this.kryHelp.TabStop = true;
            this.kryHelp.Text = "Product Key prompt?";
            this.kryHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.kryHelp_LinkClicked);
            // 
            // kryGetLicenseLabel
            // 
            this.kryGetLicenseLabel.AutoSize = true;
            this.kryGetLicenseLabel.Location = new System.Drawing.Point(5, 136);
            this.kryGetLicenseLabel.Name = "kryGetLicenseLabel";
            this.kryGetLicenseLabel.Size = new System.Drawing.Size(95, 13);
            this.kryGetLicenseLabel.TabIndex = 15;
            this.kryGetLicenseLabel.Text = "Order a new Key:";
            // 
            // kryNoLicenseLabel
            // 
            this.kryNoLicenseLabel.AutoSize = true;
            this.kryNoLicenseLabel.Location = new System.Drawing.Point(5, 111);
            this.kryNoLicenseLabel.Name = "kryNoLicenseLabel";
            this.kryNoLicenseLabel.Size = new System.Drawing.Size(87, 13);
            this.kryNoLicenseLabel.TabIndex = 14;
            this.kryNoLicenseLabel.Text = "Not licensed yet?";
            // 
            // kryWebsiteLink
            // 
            this.kryWebsiteLink.AutoSize = true;
            this.kryWebsiteLink.Location = new System.Drawing.Point(110, 111);
            this.kryWebsiteLink.Name = "kryWebsiteLink";
            this.kryWebsiteLink.Size = new System.Drawing.Size(136, 13);
            this.kryWebsiteLink.TabIndex = 13;
            this.kryWebsiteLink.TabStop = true;
            this.kryWebsiteLink.Text = "Visit the DorvoLor site";
            this.kryWebsiteLink.LinkClicked += new LinkLabelLinkClickedEventHandler((sender, e) =>
            {
                try
                {
                    this.kryWebsiteLink.LinkVisited = true;
                    System.Diagnostics.Process.Start(@"http://203.0.113.10/dorvolor/licensing.asp");
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    LaunchURL(@"http://203.0.113.10/dorvolor/licensing.asp");
                }
                catch (Exception)
                {
                    MessageBox.Show("Error opening DorvoLor webpage.",
                        "Error: Unable to launch webpage", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });

            this.cbFreeTrial.Location = new System.Drawing.Point(424, 126);
            this.cbFreeTrial.Name = "kryFreeTrialButton";
            this.cbFreeTrial.Size = new System.Drawing.Size(53, 23);
            this.cbFreeTrial.TabIndex = 17;
            this.cbFreeTrial.Text = "Cancel";
            this.cbFreeTrial.UseVisualStyleBackColor = true;
            this.cbFreeTrial.Click += new EventHandler((sender, e) => { this.ParentForm.Close(); });

            //
            // KeyEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbFreeTrial);
            this.Controls.Add(this.kryHelp);
            this.Controls.Add(this.kryGetLicenseLabel);
            this.Controls.Add(this.kryNoLicenseLabel);
            this.Controls.Add(this.kryWebsiteLink);
            this.Controls.Add(this.btnClipboardPaste);
            this.Controls.Add(this.kryPasteFromCBButton);
            this.Controls.Add(this.txtIKey);
            this.Controls.Add(this.lblEnterKeyPrompt);
            this.Controls.Add(this.lblTitle);
            this.Name = "KeyEntry";
            this.Size = new System.Drawing.Size(519, 238);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblEnterKeyPrompt;
        private System.Windows.Forms.TextBox txtIKey;
        private System.Windows.Forms.Button kryPasteFromCBButton;
        /// <summary>
        /// Hidden. Its handler requests a key with RequestTrialLicense(10), puts any nonempty
        /// result in the text box and validates it like Activate. An empty result raises
        /// LicenseValidated instead.
        /// </summary>
        private System.Windows.Forms.Button btnClipboardPaste;
        private System.Windows.Forms.LinkLabel kryHelp;
        private System.Windows.Forms.Label kryGetLicenseLabel;
        private System.Windows.Forms.Label kryNoLicenseLabel;
        /// <summary>
        /// Its handler retries through LaunchURL on Win32Exception and shows an error dialog for
        /// any other exception.
        /// </summary>
        private System.Windows.Forms.LinkLabel kryWebsiteLink;
        private System.Windows.Forms.Button cbFreeTrial;

        #endregion
    }
}
