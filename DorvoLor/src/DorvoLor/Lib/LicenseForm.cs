/*
 * Shows a licensing dialog whose main panel holds either a LicensedControl, when the stored client
 * license is valid, or a KeyEntry for typing a key. The client license is loaded in the
 * constructor and loaded again in OnLoad and on every UpdateLicenseStatus call.
 * UpdateLicenseStatus toggles menu items, sets the status text and swaps a KeyEntry for a
 * LicensedControl once the license becomes valid. Edit commands forward to whichever control fills
 * the panel, and print captures the form from the screen and prints that image. On close,
 * LicenseFormClosed reports 0 if a KeyEntry is showing, else 1; methods other than Dispose and
 * InitializeComponent log exceptions instead of rethrowing.
 */
namespace DorvoLor.Lib {
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;
	using System.ComponentModel;

	// presents the license dialog
	public class LicenseForm : Form {
		/// <summary>
		/// Read by LicenseForm_Shown, which only shows a validation message for values above 1, so
		/// the default 0 shows nothing.
		/// </summary>
		public int OpenStatus = 0;
		private readonly License license;
		/// <summary>
		/// May be null when LoadClientLicense finds nothing; OnLoad then stops before adding any
		/// control to the panel.
		/// </summary>
		private ZenvoRix.InstallKey.ClientSide.ClientLicense clientLicense;
		private readonly SimpleLogger logger = new SimpleLogger();
		/// <summary>
		/// Result of the last validity check in UpdateLicenseStatus, which uses it to decide which
		/// menu items are visible.
		/// </summary>
		private bool isLicensed = false;
		private readonly System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
		/// <summary>
		/// Written by CaptureForm and drawn by PrintDocument_PrintPage, so it must be captured
		/// before printing starts.
		/// </summary>
		private Bitmap formImage;

		private System.ComponentModel.IContainer components = null;
		private MenuStrip TopMenuStrip;
		private ToolStripMenuItem FileMenuItem;
		private ToolStripSeparator toolStripMenuItem4;
		private ToolStripSeparator toolStripMenuItem5;
		private ToolStripMenuItem LicenseMenuItem;
		private ToolStripSeparator toolStripMenuItem7;
		private ToolStripMenuItem CloseMenuItem;
		private ToolStripMenuItem EditMenuItem;
		private ToolStripSeparator toolStripMenuItem9;
		private ToolStripMenuItem CopyMenuItem;
		private ToolStripMenuItem KeyEntryMenuItem;
		private ToolStripSeparator toolStripMenuItem11;
		private ToolStripMenuItem HelpMenuItem;
		private ToolStripSeparator toolStripMenuItem13;
		private ToolStripMenuItem AboutMenuItem;
		private StatusStrip MainStatusStrip;
		private Panel MainPanel;
		private ToolStripStatusLabel StatusLabel;
		private ToolStripMenuItem UnlicensedMenuItem;
		private ToolStripMenuItem NewKeyMenuItem;

		public LicenseForm() {
			try {
				InitializeComponent();
				this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument_PrintPage);
				this.license = new License();
				// Loaded at construction so RequestInstallKey and GetInstallKey have a license to
				// read; OnLoad loads it again.
				this.clientLicense = this.license.LoadClientLicense();
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Copies the screen pixels in the rectangle at the form's location and outer size into
		/// formImage, so whatever is on screen there is captured; for example, a form at (100, 50)
		/// sized 515x248 yields a 515x248 bitmap of that screen area.
		/// </summary>
		private void CaptureForm() {
			try {
				Graphics _graphics = this.CreateGraphics();
				Size _size = this.Size;
				this.formImage = new Bitmap(_size.Width, _size.Height, _graphics);
				Graphics _memory = System.Drawing.Graphics.FromImage(this.formImage);
				_memory.CopyFromScreen(this.Location.X, this.Location.Y, 0, 0, _size);
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		private void PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
			try {
				// Draws the captured image at the top-left of the printable page.
				e.Graphics.DrawImage(this.formImage, 0, 0);
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		// use this to open initial dialog
		internal string RequestInstallKey(MainForm mainWindow) {
			try {
				this.ShowIcon = false;
				this.TopMost = true;
				this.MinimizeBox = false;
				this.MaximizeBox = false;
				// With no control box there is no close button, so the File close item is the way
				// out.
				this.ControlBox = false;
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
				this.SizeGripStyle = SizeGripStyle.Hide;
				this.StartPosition = FormStartPosition.CenterScreen;
				if (mainWindow.InvokeRequired)
					mainWindow.BeginInvoke((MethodInvoker)(() => this.ShowDialog(mainWindow)));
				else
					this.ShowDialog(mainWindow);

				return this.license.IsLicenseValid(this.clientLicense) ? this.clientLicense.InstallKey : string.Empty;
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
				return string.Empty;
			}
		}

		// return the value of the install key
		internal string GetInstallKey(ZenvoRix.InstallKey.ClientSide.ClientLicense clientLicense) {
			try {
				// Returns the key of the stored clientLicense field; the argument is not read.
				return this.clientLicense.InstallKey;
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
				return string.Empty;
			}
		}

		protected override void OnLoad(EventArgs e) {
			try {
				base.OnLoad(e);
				// Skips license loading when hosted in the designer.
				if (this.DesignMode) return;
				this.clientLicense = this.license.LoadClientLicense();
				if (this.clientLicense == null) return;
				// A valid license gets the LicensedControl; otherwise a KeyEntry whose
				// LicenseValidated event feeds its message back into UpdateLicenseStatus.
				if (this.license.IsLicenseValid(this.clientLicense)) {
					var _kc = new LicensedControl(this.clientLicense);
					this.MainPanel.Controls.Add(_kc);
					_kc.Dock = DockStyle.Fill;
				}
				else {
					var _ke = new KeyEntry(this.clientLicense);
					_ke.LicenseValidated += new EventHandler<KeyEntry.LicenseUpdateEventArgs>(this.KeyEntry_LicenseValidated);
					this.MainPanel.Controls.Add(_ke);
					_ke.Dock = DockStyle.Fill;
				}
				// Empty message selects the default status text.
				this.UpdateLicenseStatus(string.Empty);
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		private void KeyEntry_LicenseValidated(object sender, KeyEntry.LicenseUpdateEventArgs e) {
			try {
				this.UpdateLicenseStatus(e.Message);
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		private void CloseMenuItem_Click(object sender, EventArgs e) {
			try {
				this.Close();
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		private void UpdateLicenseStatus(string message) {
			try {
				// Loaded again rather than reusing the field, so a key just accepted by KeyEntry
				// is seen.
				this.clientLicense = this.license.LoadClientLicense();
				this.isLicensed = this.license.IsLicenseValid(this.clientLicense);
				// Licensed state shows the print item and the separators; unlicensed state shows
				// the cut and paste items instead; copy and new-key stay visible either way.
				this.LicenseMenuItem.Visible = this.isLicensed;
				this.UnlicensedMenuItem.Visible = !this.isLicensed;
				this.KeyEntryMenuItem.Visible = !this.isLicensed;
				this.toolStripMenuItem5.Visible = this.isLicensed;
				this.toolStripMenuItem7.Visible = this.isLicensed;
				this.toolStripMenuItem9.Visible = this.isLicensed;
				this.toolStripMenuItem11.Visible = this.isLicensed;
				this.toolStripMenuItem13.Visible = this.isLicensed;
				this.toolStripMenuItem4.Visible = this.isLicensed;

				// A non-empty message from KeyEntry wins; otherwise the text depends on licensed,
				// trial-expired or neither.
				if (message != string.Empty)
					this.StatusLabel.Text = message;
				else {
					if (this.isLicensed)
						this.StatusLabel.Text = "Loma Consultants Internet License";
					else if (License.IsTrialExpired(this.clientLicense))
						this.StatusLabel.Text = "You must acknowledge your license.";
					else
						this.StatusLabel.Text = "Loma Consultants Demo Version";
				}

				// Only the first panel control is checked; when the license is now valid and a
				// KeyEntry is shown, it is removed from the panel before being disposed and
				// replaced with a LicensedControl.
				bool _ke = this.MainPanel.Controls[0].GetType() == typeof(KeyEntry);
				if (this.isLicensed && _ke) {
					Control _c = this.MainPanel.Controls[0];
					this.MainPanel.Controls.Clear();
					_c.Dispose();
					_c = new LicensedControl(this.clientLicense);
					this.MainPanel.Controls.Add(_c);
					_c.Dock = DockStyle.Fill;
				}
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		private void LicenseForm_Shown(object sender, EventArgs e) {
			try {
				if (this.OpenStatus > 1)
					this.license.ShowValidationMessage(this.OpenStatus, this);
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		private void LicenseMenuItem_Click(object sender, EventArgs e) {
			try {
				// Capture must come before Print because the print handler draws formImage.
				this.CaptureForm();
				this.printDocument.Print();
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		private void UnlicensedMenuItem_Click(object sender, EventArgs e) {
			try {
				// Cut applies only to a KeyEntry; with a LicensedControl showing, nothing happens.
				KeyEntry _ke = this.MainPanel.Controls[0] as KeyEntry;
				if (_ke == null) return;
				_ke.Cut();
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		private void CopyMenuItem_Click(object sender, EventArgs e) {
			try {
				KeyEntry _ke = this.MainPanel.Controls[0] as KeyEntry;
				// The as-casts yield null for the other type, so only the control actually shown
				// is asked to copy.
				LicensedControl _lc = this.MainPanel.Controls[0] as LicensedControl;
				if (_ke != null)
					_ke.Copy();
				if (_lc != null)
					_lc.Copy();
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		private void KeyEntryMenuItem_Click(object sender, EventArgs e) {
			try {
				KeyEntry _ke = this.MainPanel.Controls[0] as KeyEntry;
				if (_ke == null) return;
				_ke.Paste();
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		private void AboutMenuItem_Click(object sender, EventArgs e) {
			try {
				using (AboutBox _about = new AboutBox()) {
					_about.ShowDialog();
				}
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		private void NewKeyMenuItem_Click(object sender, EventArgs e) {
			try {
				// Replaces whatever fills the panel with a new KeyEntry, even when the license is
				// valid, so the user can enter another key.
				KeyEntry _ke = new KeyEntry(this.clientLicense);
				_ke.LicenseValidated += new EventHandler<KeyEntry.LicenseUpdateEventArgs>(this.KeyEntry_LicenseValidated);
				this.MainPanel.Controls.Clear();
				this.MainPanel.Controls.Add(_ke);
				_ke.Dock = DockStyle.Fill;
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		private void LicenseForm_FormClosed(object sender, FormClosedEventArgs e) {
			try {
				bool _ke = this.MainPanel.Controls[0].GetType() == typeof(KeyEntry);
				LicenseFormClosedEventArgs _args = new LicenseFormClosedEventArgs();
				// 0 when a KeyEntry is still shown, 1 otherwise; after choosing a new key and
				// closing, this gives 0 even with a valid license.
				_args.LicenseStatus = _ke ? 0 : 1;
				this.OnLicenseFormClosed(_args);
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		public event EventHandler<LicenseFormClosedEventArgs> LicenseFormClosed;

		protected virtual void OnLicenseFormClosed(LicenseFormClosedEventArgs e) {
			try {
				// Copied to a local so an unsubscribe between the null check and the call cannot
				// leave a null delegate.
				var _handler = this.LicenseFormClosed;
				if (_handler != null)
					_handler(this, e);
			}
			catch (Exception ex) {
				this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ComponentResourceManager _resources = new ComponentResourceManager(typeof(LicenseForm));
			this.TopMenuStrip = new MenuStrip();
			this.FileMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem4 = new ToolStripSeparator();
			this.toolStripMenuItem5 = new ToolStripSeparator();
			this.LicenseMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem7 = new ToolStripSeparator();
			this.CloseMenuItem = new ToolStripMenuItem();
			this.EditMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem9 = new ToolStripSeparator();
			this.UnlicensedMenuItem = new ToolStripMenuItem();
			this.CopyMenuItem = new ToolStripMenuItem();
			this.KeyEntryMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem11 = new ToolStripSeparator();
			this.HelpMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem13 = new ToolStripSeparator();
			this.AboutMenuItem = new ToolStripMenuItem();
			this.MainStatusStrip = new StatusStrip();
			this.StatusLabel = new ToolStripStatusLabel();
			this.MainPanel = new Panel();
			this.NewKeyMenuItem = new ToolStripMenuItem();
			this.TopMenuStrip.SuspendLayout();
			this.MainStatusStrip.SuspendLayout();
			this.SuspendLayout();
			//
			// TopMenuStrip
			//
			this.TopMenuStrip.Items.AddRange(new ToolStripItem[] {
				this.FileMenuItem,
				this.EditMenuItem,
				this.HelpMenuItem});
			this.TopMenuStrip.Location = new Point(0, 0);
			this.TopMenuStrip.Name = EncryptedStrings.DecodeString(1336670255);
			this.TopMenuStrip.Size = new Size(499, 24);
			this.TopMenuStrip.TabIndex = 0;
			this.TopMenuStrip.Text = EncryptedStrings.DecodeString(1336670255);
			//
			// FileMenuItem
			//
			this.FileMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.toolStripMenuItem4,
				this.toolStripMenuItem5,
				this.LicenseMenuItem,
				this.toolStripMenuItem7,
				this.CloseMenuItem});
			this.FileMenuItem.Name = EncryptedStrings.DecodeString(1336670270);
			this.FileMenuItem.Size = new Size(37, 20);
			this.FileMenuItem.Text = EncryptedStrings.DecodeString(1336671194);
			//
			// toolStripMenuItem4
			//
			this.toolStripMenuItem4.Name = EncryptedStrings.DecodeString(1336671190);
			this.toolStripMenuItem4.Size = new Size(149, 6);
			//
			// toolStripMenuItem5
			//
			this.toolStripMenuItem5.Name = EncryptedStrings.DecodeString(1336671217);
			this.toolStripMenuItem5.Size = new Size(149, 6);
			//
			// LicenseMenuItem
			//
			this.LicenseMenuItem.Image = (Image)_resources.GetObject(EncryptedStrings.DecodeString(1336671131));
			this.LicenseMenuItem.ImageTransparentColor = Color.Magenta;
			this.LicenseMenuItem.Name = EncryptedStrings.DecodeString(1336671164);
			this.LicenseMenuItem.ShortcutKeys = Keys.Control | Keys.P;
			this.LicenseMenuItem.Size = new Size(152, 22);
			this.LicenseMenuItem.Text = EncryptedStrings.DecodeString(1336671067);
			this.LicenseMenuItem.Click += new EventHandler(this.LicenseMenuItem_Click);
			//
			// toolStripMenuItem7
			//
			this.toolStripMenuItem7.Name = EncryptedStrings.DecodeString(1336671062);
			this.toolStripMenuItem7.Size = new Size(149, 6);
			//
			// CloseMenuItem
			//
			this.CloseMenuItem.Name = EncryptedStrings.DecodeString(1336671088);
			this.CloseMenuItem.Size = new Size(152, 22);
			this.CloseMenuItem.Text = EncryptedStrings.DecodeString(1336671004);
			this.CloseMenuItem.Click += new EventHandler(this.CloseMenuItem_Click);
			//
			// EditMenuItem
			//
			this.EditMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.toolStripMenuItem9,
				this.NewKeyMenuItem,
				this.UnlicensedMenuItem,
				this.CopyMenuItem,
				this.KeyEntryMenuItem,
				this.toolStripMenuItem11});
			this.EditMenuItem.Name = EncryptedStrings.DecodeString(1336671016);
			this.EditMenuItem.Size = new Size(39, 20);
			this.EditMenuItem.Text = EncryptedStrings.DecodeString(1336671028);
			//
			// toolStripMenuItem9
			//
			this.toolStripMenuItem9.Name = EncryptedStrings.DecodeString(1336670912);
			this.toolStripMenuItem9.Size = new Size(149, 6);
			//
			// UnlicensedMenuItem
			//
			this.UnlicensedMenuItem.Image = (Image)_resources.GetObject(EncryptedStrings.DecodeString(1336670954));
			this.UnlicensedMenuItem.ImageTransparentColor = Color.Magenta;
			this.UnlicensedMenuItem.Name = EncryptedStrings.DecodeString(1336670861);
			this.UnlicensedMenuItem.ShortcutKeys = Keys.Control | Keys.X;
			this.UnlicensedMenuItem.Size = new Size(152, 22);
			this.UnlicensedMenuItem.Text = EncryptedStrings.DecodeString(1336670870);
			this.UnlicensedMenuItem.Click += new EventHandler(this.UnlicensedMenuItem_Click);
			//
			// CopyMenuItem
			//
			this.CopyMenuItem.Image = (Image)_resources.GetObject(EncryptedStrings.DecodeString(1336670883));
			this.CopyMenuItem.ImageTransparentColor = Color.Magenta;
			this.CopyMenuItem.Name = EncryptedStrings.DecodeString(1336670789);
			this.CopyMenuItem.ShortcutKeys = Keys.Control | Keys.C;
			this.CopyMenuItem.Size = new Size(152, 22);
			this.CopyMenuItem.Text = EncryptedStrings.DecodeString(1336670817);
			this.CopyMenuItem.Click += new EventHandler(this.CopyMenuItem_Click);
			//
			// KeyEntryMenuItem
			//
			this.KeyEntryMenuItem.Image = (Image)_resources.GetObject(EncryptedStrings.DecodeString(1336670845));
			this.KeyEntryMenuItem.ImageTransparentColor = Color.Magenta;
			this.KeyEntryMenuItem.Name = EncryptedStrings.DecodeString(1336670750);
			this.KeyEntryMenuItem.ShortcutKeys = Keys.Control | Keys.V;
			this.KeyEntryMenuItem.Size = new Size(152, 22);
			this.KeyEntryMenuItem.Text = EncryptedStrings.DecodeString(1336670781);
			this.KeyEntryMenuItem.Click += new EventHandler(this.KeyEntryMenuItem_Click);
			//
			// toolStripMenuItem11
			//
			this.toolStripMenuItem11.Name = EncryptedStrings.DecodeString(1336640968);
			this.toolStripMenuItem11.Size = new Size(149, 6);
			//
			// HelpMenuItem
			//
			this.HelpMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.toolStripMenuItem13,
				this.AboutMenuItem});
			this.HelpMenuItem.Name = EncryptedStrings.DecodeString(1336640978);
			this.HelpMenuItem.Size = new Size(44, 20);
			this.HelpMenuItem.Text = EncryptedStrings.DecodeString(1336641022);
			//
			// toolStripMenuItem13
			//
			this.toolStripMenuItem13.Name = EncryptedStrings.DecodeString(1336640906);
			this.toolStripMenuItem13.Size = new Size(113, 6);
			//
			// AboutMenuItem
			//
			this.AboutMenuItem.Name = EncryptedStrings.DecodeString(1336640916);
			this.AboutMenuItem.Size = new Size(116, 22);
			this.AboutMenuItem.Text = EncryptedStrings.DecodeString(1336640947);
			this.AboutMenuItem.Click += new EventHandler(this.AboutMenuItem_Click);
			//
			// MainStatusStrip
			//
			this.MainStatusStrip.Items.AddRange(new ToolStripItem[] {
				this.StatusLabel});
			this.MainStatusStrip.Location = new Point(0, 187);
			this.MainStatusStrip.Name = EncryptedStrings.DecodeString(1336640835);
			this.MainStatusStrip.Size = new Size(499, 22);
			this.MainStatusStrip.TabIndex = 1;
			this.MainStatusStrip.Text = EncryptedStrings.DecodeString(1336640835);
			//
			// StatusLabel
			//
			this.StatusLabel.Name = EncryptedStrings.DecodeString(1336640852);
			this.StatusLabel.Size = new Size(118, 17);
			this.StatusLabel.Text = EncryptedStrings.DecodeString(1336640852);
			//
			// MainPanel
			//
			this.MainPanel.Dock = DockStyle.Fill;
			this.MainPanel.Location = new Point(0, 24);
			this.MainPanel.Name = EncryptedStrings.DecodeString(1336640880);
			this.MainPanel.Size = new Size(499, 163);
			this.MainPanel.TabIndex = 2;
			//
			// NewKeyMenuItem
			//
			this.NewKeyMenuItem.Name = EncryptedStrings.DecodeString(1336640773);
			this.NewKeyMenuItem.Size = new Size(152, 22);
			this.NewKeyMenuItem.Text = EncryptedStrings.DecodeString(1336640802);
			this.NewKeyMenuItem.Click += new EventHandler(this.NewKeyMenuItem_Click);
			//
			// LicenseForm
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(499, 209);
			this.Controls.Add(this.MainPanel);
			this.Controls.Add(this.MainStatusStrip);
			this.Controls.Add(this.TopMenuStrip);
			this.Name = EncryptedStrings.DecodeString(1336640816);
			this.Text = EncryptedStrings.DecodeString(1336640706);
			this.FormClosed += new FormClosedEventHandler(this.LicenseForm_FormClosed);
			this.Shown += new EventHandler(this.LicenseForm_Shown);
			this.TopMenuStrip.ResumeLayout(false);
			this.TopMenuStrip.PerformLayout();
			this.MainStatusStrip.ResumeLayout(false);
			this.MainStatusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Carries the 0 or 1 status set in LicenseForm_FormClosed.
		/// </summary>
		public class LicenseFormClosedEventArgs : EventArgs {
			private int licenseStatus;
			public int LicenseStatus {
				get {
					return this.licenseStatus;
				}

				set {
					this.licenseStatus = value;
				}
			}
		}
	}
}
