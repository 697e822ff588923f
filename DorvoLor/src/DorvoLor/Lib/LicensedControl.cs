/*
 * A user control that shows one ClientLicense: customer name, install key, trial expiry, a Yes/No
 * from License.IsProfessional, and whether the licence is a trial or full licence. OnLoad fills
 * the labels from the licence passed to the constructor. Copy and copyButton put the install key
 * label's text on the clipboard, and closeButton closes the hosting form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenvoRix.InstallKey.ClientSide;
using ZenvoRix.InstallKey.Common;

namespace DorvoLor.Lib
{
    public class LicensedControl : UserControl
    {
        /// <summary>
        /// The licence whose details are shown; the parameterless constructor leaves it null.
        /// </summary>
        readonly ClientLicense _cl = null;
        readonly License _license = null;

        private IContainer components = null;
        private Label label1;
        private Label label5;
        private Label label6;
        private Label label2;
        private Label label3;
        private Label label7;
        private Label label8;
        private Button closeButton;
        private Label label12;
        private Label label10;
        private Label label9;
        private Button copyButton;

        #region Constructor

        public LicensedControl()
        {
            InitializeComponent();

            _cl = null;

            _license = new License();
        }

        public LicensedControl(ClientLicense cl)
        {
            InitializeComponent();

            _cl = cl;

            _license = new License();
        }

        #endregion

        #region Public Methods

        public void Copy()
        {
            // The text is trimmed here, unlike in copyButton_Click, so whitespace around the
            // install key label is not copied.
            var temp = label6.Text.Trim();

            Clipboard.SetText(temp);
        }

        #endregion

        #region Public Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer there is no licence to read, so the labels keep their design-time
            // text.
            if (DesignMode)
            {
                return;
            }

            label3.Text = _cl.CustomerName;
            label6.Text = _cl.InstallKey;
            label8.Text = _cl.TrialExpires.ToString();
            label10.Text = (_license.IsProfessional(_cl)) ? "Yes" : "No";
            label12.Text = (_cl.IsTrial) ? "TRIAL LICENSE" : "FULL LICENSE";
        }

        void copyButton_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(label6.Text);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Lays out twelve controls, ten labels and two buttons, at fixed positions, taking fonts,
        /// names and text from EncryptedStrings. It also wires closeButton to close the parent form
        /// and copyButton to copyButton_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.closeButton = new Button();
            this.label12 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.copyButton = new Button();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Font = new Font(EncryptedStrings.DecodeString(1336668756), 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(3, 9);
            this.label1.Name = EncryptedStrings.DecodeString(1336667471);
            this.label1.Size = new Size(183, 26);
            this.label1.TabIndex = 1;
            this.label1.Text = EncryptedStrings.DecodeString(1336670560);

            this.label5.AutoSize = true;
            this.label5.Font = new Font(EncryptedStrings.DecodeString(1336668756), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(5, 93);
            this.label5.Name = EncryptedStrings.DecodeString(1336667384);
            this.label5.Size = new Size(89, 17);
            this.label5.TabIndex = 2;
            this.label5.Text = EncryptedStrings.DecodeString(1336667454);

            this.label6.AutoSize = true;
            this.label6.Font = new Font(EncryptedStrings.DecodeString(1336668756), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(115, 93);
            this.label6.Name = EncryptedStrings.DecodeString(1336670472);
            this.label6.Size = new Size(101, 17);
            this.label6.TabIndex = 3;
            this.label6.Text = EncryptedStrings.DecodeString(1336670488);

            this.label2.AutoSize = true;
            this.label2.Font = new Font(EncryptedStrings.DecodeString(1336668756), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(5, 43);
            this.label2.Name = EncryptedStrings.DecodeString(1336667427);
            this.label2.Size = new Size(90, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = EncryptedStrings.DecodeString(1336670510);

            this.label3.AutoSize = true;
            this.label3.Font = new Font(EncryptedStrings.DecodeString(1336668756), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(115, 43);
            this.label3.Name = EncryptedStrings.DecodeString(1336670515);
            this.label3.Size = new Size(142, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = EncryptedStrings.DecodeString(1336670426);

            this.label7.AutoSize = true;
            this.label7.Font = new Font(EncryptedStrings.DecodeString(1336668756), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.Location = new Point(5, 118);
            this.label7.Name = EncryptedStrings.DecodeString(1336667303);
            this.label7.Size = new Size(103, 17);
            this.label7.TabIndex = 6;
            this.label7.Text = EncryptedStrings.DecodeString(1336670437);

            this.label8.AutoSize = true;
            this.label8.Font = new Font(EncryptedStrings.DecodeString(1336668756), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label8.Location = new Point(115, 118);
            this.label8.Name = EncryptedStrings.DecodeString(1336670347);
            this.label8.Size = new Size(79, 17);
            this.label8.TabIndex = 7;
            this.label8.Text = EncryptedStrings.DecodeString(1336670364);

            this.closeButton.Location = new Point(443, 127);
            this.closeButton.Name = EncryptedStrings.DecodeString(1336668060);
            this.closeButton.Size = new Size(53, 23);
            this.closeButton.TabIndex = 18;
            this.closeButton.Text = EncryptedStrings.DecodeString(1336668078);
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += (sender, e) => this.ParentForm.Close();

            this.label12.AutoSize = true;
            this.label12.Font = new Font(EncryptedStrings.DecodeString(1336668756), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label12.Location = new Point(219, 68);
            this.label12.Name = EncryptedStrings.DecodeString(1336670382);
            this.label12.Size = new Size(46, 17);
            this.label12.TabIndex = 21;
            this.label12.Text = EncryptedStrings.DecodeString(1336659379);

            this.label10.AutoSize = true;
            this.label10.Font = new Font(EncryptedStrings.DecodeString(1336668756), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label10.Location = new Point(115, 68);
            this.label10.Name = EncryptedStrings.DecodeString(1336670283);
            this.label10.Size = new Size(89, 17);
            this.label10.TabIndex = 20;
            this.label10.Text = EncryptedStrings.DecodeString(1336667511);

            this.label9.AutoSize = true;
            this.label9.Font = new Font(EncryptedStrings.DecodeString(1336668756), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label9.Location = new Point(5, 68);
            this.label9.Name = EncryptedStrings.DecodeString(1336667152);
            this.label9.Size = new Size(97, 17);
            this.label9.TabIndex = 19;
            this.label9.Text = EncryptedStrings.DecodeString(1336667482);

            this.copyButton.AutoEllipsis = true;
            this.copyButton.Location = new Point(443, 90);
            this.copyButton.Name = EncryptedStrings.DecodeString(1336668090);
            this.copyButton.Size = new Size(53, 23);
            this.copyButton.TabIndex = 22;
            this.copyButton.Text = EncryptedStrings.DecodeString(1336667981);
            this.copyButton.UseVisualStyleBackColor = true;
            this.copyButton.Click += new EventHandler(this.copyButton_Click);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Name = EncryptedStrings.DecodeString(1336670291);
            this.Size = new Size(536, 312);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
