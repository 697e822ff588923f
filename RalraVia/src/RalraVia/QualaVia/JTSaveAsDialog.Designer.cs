using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace RalraVia.QualaVia {
	public class JTSaveAsDialog : System.Windows.Forms.Form {

        private static JTSaveAsDialog dialog;
        private static string result;
        private static string schemeName;
        private System.ComponentModel.IContainer components;
        private Label shemeNameLabel;
        private TextBox schemeNameTextBox;
        private Button okButton;
        private Button cancelButton;

		static JTSaveAsDialog()
		{
			dialog = null;
			result = "";
			schemeName = "";
		}
		
		private JTSaveAsDialog()
		{
			components = null;
			this.InitializeComponent();
		}
		
		public static string ShowScheme()
		{
			JTSaveAsDialog.result = "";
			JTSaveAsDialog.schemeName = "";
			JTSaveAsDialog.dialog = new JTSaveAsDialog();
			JTSaveAsDialog.dialog.ShowDialog();
			return JTSaveAsDialog.result;
		}
		
		private void okButton_Click(object sender, System.EventArgs e)
		{
			JTSaveAsDialog.schemeName = schemeNameTextBox.Text;
			JTSaveAsDialog.result = "OK";
			JTSaveAsDialog.dialog.Close();
        }

       private void cancelButton_Click(object sender, EventArgs e)
        {
           schemeName = "";
           JTSaveAsDialog.result = "Cancel";
           JTSaveAsDialog.dialog.Close();
        }	
        	
        public static string SchemeName
        {
            get
            {
                return JTSaveAsDialog.schemeName;
            }       
        }
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JTSaveAsDialog));
            this.shemeNameLabel = new System.Windows.Forms.Label();
            this.schemeNameTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // shemeNameLabel
            // 
            this.shemeNameLabel.AutoSize = true;
            this.shemeNameLabel.Location = new System.Drawing.Point(9, 15);
            this.shemeNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.shemeNameLabel.Name = "shemeNameLabel";
            this.shemeNameLabel.Size = new System.Drawing.Size(77, 13);
            this.shemeNameLabel.TabIndex = 0;
            this.shemeNameLabel.Text = "Scheme Name";
            // 
            // schemeNameTextBox
            // 
            this.schemeNameTextBox.Location = new System.Drawing.Point(88, 12);
            this.schemeNameTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.schemeNameTextBox.Name = "schemeNameTextBox";
            this.schemeNameTextBox.Size = new System.Drawing.Size(99, 20);
            this.schemeNameTextBox.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(11, 63);
            this.okButton.Margin = new System.Windows.Forms.Padding(2);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(56, 19);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(130, 63);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(56, 19);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // JTSaveAsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(213, 99);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.schemeNameTextBox);
            this.Controls.Add(this.shemeNameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "JTSaveAsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Scheme";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
	
}
