using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalraVia.QualaVia {
	internal class JTOrderControl : System.Windows.Forms.UserControl {
		
		private RalraVia.QualaVia.JTGrid grid;
		
		private RalraVia.QualaVia.JTCell cell;
		
		private RalraVia.QualaVia.JTOrderItem order;
		
		private IDisposable components;
		
		private Button upButton;
		
		private TextBox editTextBox;
		
		private Button downButton;
		
		private Button okButton;
		
		private Button cancelButton;
		
		private Rectangle AdjustedOrderItemBounds(Rectangle orderItemBounds) {
			Rectangle result;
            result = new Rectangle();

			result.Y = (orderItemBounds.Y - (-1 * (grid.ClientYOffset)));
            result.Width = editTextBox.Width + upButton.Width + okButton.Width + cancelButton.Width;
			result.Height = orderItemBounds.Height;
			int height;
			this.cancelButton.Height = (height = orderItemBounds.Height);
			this.okButton.Height = height;
			this.editTextBox.Height = height;
			if ((orderItemBounds.Height % 2) == 0) {
				int halfHeight = orderItemBounds.Height / 2;
				this.downButton.Height = halfHeight;
				this.upButton.Height = halfHeight;
			}
			else {
				int halfHeight = orderItemBounds.Height / 2;
				this.upButton.Height = halfHeight + 1;
				this.downButton.Height = halfHeight;
			}
            if (grid.Data.ColumnPositions[2] != grid.NumberOfColumns)
            {
			    result.X = orderItemBounds.X;
            }
            else
            {
                result.X = orderItemBounds.X + orderItemBounds.Width - result.Width;
            }
            AdjustControlPointLocations();
			this.editTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.editTextBox.Text = this.order.Quantity.ToString();
            this.editTextBox.Font = grid.DisplayFont;
            this.editTextBox.BackColor = Color.Black;
            this.editTextBox.ForeColor = Color.White;
            this.editTextBox.BorderStyle = BorderStyle.None;
			this.editTextBox.HideSelection = true;
			this.editTextBox.Visible = true;
			this.editTextBox.Focus();
			return result;
		}
		
		private void AdjustControlPointLocations() {
			this.editTextBox.Location = new Point(0, 0);
			this.upButton.Location = new Point(this.editTextBox.Width, 0);
			this.downButton.Location = new Point(this.editTextBox.Width, this.upButton.Height);
			this.okButton.Location = new Point(this.editTextBox.Width + this.upButton.Width, 0);
			this.cancelButton.Location = new Point(this.editTextBox.Width + this.upButton.Width + this.okButton.Width, 0);            
		}
		
		public JTOrderControl(RalraVia.QualaVia.JTGrid grid, RalraVia.QualaVia.JTCell cell, RalraVia.QualaVia.JTOrderItem order) {
			this.grid = null;
			this.cell = null;
			this.components = null;
            this.InitializeComponent();
            this.grid = grid;
			this.cell = cell;
			this.order = order;
			this.Bounds = AdjustedOrderItemBounds(cell.Coordinates);
			this.Show();
		}
		
		private int EditTextValue() {
			return this.editTextBox.Text.Length == 0 ? 0 : System.Convert.ToInt32(this.editTextBox.Text);
		}
		
		private void upButton_Click(object sender, EventArgs e) {
			int num = EditTextValue();
			num += this.grid.Data.OrderQtyStep;
			this.editTextBox.Text = num.ToString();
			this.editTextBox.Focus();
		}
		
		private void downButton_Click(object sender, EventArgs e) {
			int num = EditTextValue();
			num -= this.grid.Data.OrderQtyStep;
			if (num == 0 || num < 0)
			{
				num = 1;
			}
			this.editTextBox.Text = num.ToString();
			this.editTextBox.Focus();
		}
		
		private void okButton_Click(object sender, EventArgs e) {
			if (this.order.Quantity != EditTextValue())
			{
				this.order.Quantity = EditTextValue();
				this.grid.EndODCEditing(this.order);
			}
			else
			{
				this.order.Quantity = 0;
				this.grid.EndODCEditing(this.order);
			}
		}
		
		private void cancelButton_Click(object sender, EventArgs e) {
			this.order.Quantity = 0;
			this.grid.EndODCEditing(this.order);
		}
		
		private void cancelButton_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return)
			{
				if (this.order.Quantity != EditTextValue())
				{
					this.order.Quantity = EditTextValue();
					this.grid.EndODCEditing(this.order);
				}
				else
				{
					this.order.Quantity = 0;
					this.grid.EndODCEditing(this.order);
				}
			}
			else
			{
				if (e.KeyCode == Keys.Escape)
				{
					this.order.Quantity = 0;
					this.grid.EndODCEditing(this.order);
				}
			}
		}
		
		private void editTextBox_KeyPress(object sender, KeyPressEventArgs e) {
			if (!Char.IsDigit(e.KeyChar))
			{
				if (e.KeyChar != '\b')
				{
					e.Handled = true;
				}
			}
		}
		
		internal void ReleaseItems() {
			this.grid = null;
			this.cell = null;
			this.order = null;
		}
		
		protected override void Dispose(bool disposing) {
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JTOrderControl));
			this.upButton = new System.Windows.Forms.Button();
			this.editTextBox = new System.Windows.Forms.TextBox();
			this.downButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// upButton
			// 
			this.upButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.upButton.Image = ((System.Drawing.Image)(resources.GetObject("upButton.Image")));
			this.upButton.Location = new System.Drawing.Point(72, 31);
			this.upButton.Name = "upButton";
			this.upButton.Size = new System.Drawing.Size(15, 10);
			this.upButton.TabIndex = 10;
			this.upButton.UseVisualStyleBackColor = true;
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            this.upButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancelButton_KeyDown);
			// 
			// editTextBox
			// 
			this.editTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.editTextBox.Location = new System.Drawing.Point(3, 31);
			this.editTextBox.Multiline = true;
			this.editTextBox.Name = "editTextBox";
			this.editTextBox.Size = new System.Drawing.Size(55, 20);
			this.editTextBox.TabIndex = 1;
            this.editTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancelButton_KeyDown);
            this.editTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editTextBox_KeyPress);
			// 
			// downButton
			// 
			this.downButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.downButton.Image = ((System.Drawing.Image)(resources.GetObject("downButton.Image")));
			this.downButton.Location = new System.Drawing.Point(93, 31);
			this.downButton.Name = "downButton";
			this.downButton.Size = new System.Drawing.Size(15, 10);
			this.downButton.TabIndex = 11;
			this.downButton.UseVisualStyleBackColor = true;
			this.downButton.Click += new System.EventHandler(this.downButton_Click);
            this.downButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancelButton_KeyDown);
			// 
			// okButton
			// 
			this.okButton.Image = ((System.Drawing.Image)(resources.GetObject("okButton.Image")));
			this.okButton.Location = new System.Drawing.Point(127, 18);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(25, 20);
			this.okButton.TabIndex = 12;
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.okButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancelButton_KeyDown);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(179, 18);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(25, 20);
			this.cancelButton.TabIndex = 13;
			this.cancelButton.Text = "X";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.cancelButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cancelButton_KeyDown);
			// 
			// JTOrderControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.downButton);
			this.Controls.Add(this.editTextBox);
			this.Controls.Add(this.upButton);
			this.Name = "JTOrderControl";
			this.Size = new System.Drawing.Size(244, 65);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
	
}
