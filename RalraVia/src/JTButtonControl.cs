/*
 * Shows an inline quantity editor over a button of the trading interface: a text box with up and
 * down stepper buttons plus OK and cancel buttons. The constructor stores the edited button, the
 * grid and the font-source text box, and then CalculateBounds sizes the children to the button's
 * height. It chooses a width and a left-to-right or right-to-left arrangement from the interface's
 * Orientation and the button's Name, and returns the control's bounds. OK or Return writes the
 * edited text back to the button, and OK, Return, cancel and Escape each end with
 * tradingInterface.EndButtonEditing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal class JTButtonControl : UserControl
{
    /// <summary>
    /// Supplies OrderQtyStep for the stepper buttons and the trading interface whose layout the
    /// editor follows.
    /// </summary>
    private RalraVia.QualaVia.JTGrid grid;
    /// <summary>
    /// Button whose Text is edited and whose position and size anchor the layout.
    /// </summary>
    private Button editedButton;
    /// <summary>
    /// Only its Font is read, and it is copied onto the edit box.
    /// </summary>
    private TextBox fontSourceTextBox;
    private RalraVia.QualaVia.TradingInterface tradingInterface;
    private IDisposable components = null;
    private TextBox editTextBox;
    private Button cancelButton;
    private Button okButton;
    private Button downButton;
    private Button upButton;

    /// <summary>
    /// Called once from the constructor after all fields are set. It sets the child heights, calls
    /// SizeButtons and one Arrange method, and gives back a rectangle in the same coordinates as
    /// editedButton.Location.
    /// </summary>
    private Rectangle CalculateBounds()
    {
        Rectangle rectangle = new Rectangle();
        rectangle.Y = this.editedButton.Location.Y;
        int height = this.cancelButton.Height = this.editedButton.Height;
        this.okButton.Height = height;
        this.editTextBox.Height = height;
        rectangle.Height = height;
        // The up and down buttons stack in one column that fills the button height. For an odd
        // height of 21, up gets 11 and down gets 10.
        if ((this.editedButton.Height % 2) == 0)
        {
            this.upButton.Height = this.downButton.Height = this.editedButton.Height / 2;
        }
        else
        {
            int halfHeight = this.editedButton.Height / 2;
            this.upButton.Height = halfHeight + 1;
            this.downButton.Height = halfHeight;
        }
        if (this.tradingInterface.Orientation)
        {
            // Here these three buttons grow rightward from their own left edge to the interface's
            // right edge.
            if ((this.editedButton.Name == "qtyButton1") || ((this.editedButton.Name == "qtyButton4") || (this.editedButton.Name == "qtyButton5")))
            {
                rectangle.Width = this.tradingInterface.ClientSize.Width - this.editedButton.Location.X;
                this.SizeButtons(rectangle);
                this.ArrangeLeftToRight();
                rectangle.X = this.editedButton.Location.X;
            }
            else
            {
                // This reduces to the button's right edge, so the editor spans from x 0 to that
                // edge. For example, X 50 and Width 40 give width 90, and rectangle.X becomes 0.
                rectangle.Width = this.tradingInterface.ClientSize.Width - (this.tradingInterface.ClientSize.Width - (this.editedButton.Location.X + this.editedButton.Width));
                this.SizeButtons(rectangle);
                this.ArrangeRightToLeft();
                rectangle.X = (this.editedButton.Location.X + this.editedButton.Width) - rectangle.Width;
            }
        }
        else if ((this.editedButton.Name == "qtyButton1") || ((this.editedButton.Name == "qtyButton4") || (this.editedButton.Name == "qtyButton5")))
        {
            if (this.editedButton.Name == "qtyButton5")
            {
                // qtyButton5 extends to the right edge of TextBoxToHide, while qtyButton1 and
                // qtyButton4 extend to the right edge of ButtonToHide.
                rectangle.Width = (this.tradingInterface.TextBoxToHide.Location.X + this.tradingInterface.TextBoxToHide.Width) - this.editedButton.Location.X;
            }
            else
            {
                rectangle.Width = (this.tradingInterface.ButtonToHide.Location.X + this.tradingInterface.ButtonToHide.Width) - this.editedButton.Location.X;
            }
            this.SizeButtons(rectangle);
            this.ArrangeLeftToRight();
            rectangle.X = this.editedButton.Location.X;
        }
        else
        {
            // The editor spans from ButtonToHide's left edge to the edited button's right edge and
            // starts at that left edge.
            rectangle.Width = (this.editedButton.Location.X + this.editedButton.Width) - this.tradingInterface.ButtonToHide.Location.X;
            this.SizeButtons(rectangle);
            this.ArrangeRightToLeft();
            rectangle.X = this.tradingInterface.ButtonToHide.Location.X;
        }
        this.editTextBox.TextAlign = HorizontalAlignment.Center;
        this.editTextBox.Text = this.editedButton.Text;
        this.editTextBox.Font = this.fontSourceTextBox.Font;
        this.editTextBox.BackColor = Color.Black;
        this.editTextBox.ForeColor = Color.White;
        // Replaces the borderless style set in InitializeComponent.
        this.editTextBox.BorderStyle = BorderStyle.Fixed3D;
        this.editTextBox.HideSelection = true;
        this.editTextBox.Multiline = true;
        base.Visible = true;
        return rectangle;
    }

    /// <summary>
    /// The edit box keeps the button's width, and the rest is split into three equal columns:
    /// stepper, OK and cancel. For example, a bounds width of 100 with a button width of 40 gives
    /// 20 per column.
    /// </summary>
    private void SizeButtons(Rectangle bounds)
    {
        int num = 0;
        this.editTextBox.Width = this.editedButton.Width;
        int partWidth = (bounds.Width - this.editTextBox.Width) / 3;
        if ((partWidth * 3) <= bounds.Width)
        {
            this.upButton.Width = this.downButton.Width = partWidth;
        }
        else
        {
            num = (partWidth * 3) - bounds.Width;
            this.upButton.Width = this.downButton.Width = partWidth - num;
        }
        this.cancelButton.Width = this.okButton.Width = partWidth;
    }

    /// <summary>
    /// The order from the left is text box, then up over down, then OK, then cancel. The down
    /// button is offset by upButton.Height, so the heights must already be set.
    /// </summary>
    private void ArrangeLeftToRight()
    {
        this.editTextBox.Location = new Point(0, 0);
        this.upButton.Location = new Point(this.editTextBox.Width, 0);
        this.downButton.Location = new Point(this.editTextBox.Width, this.upButton.Height);
        this.okButton.Location = new Point(this.editTextBox.Width + this.upButton.Width, 0);
        this.cancelButton.Location = new Point((this.editTextBox.Width + this.upButton.Width) + this.okButton.Width, 0);
    }

    /// <summary>
    /// This is the mirror order, so the text box ends at the control's right edge.
    /// </summary>
    private void ArrangeRightToLeft()
    {
        this.cancelButton.Location = new Point(0, 0);
        this.okButton.Location = new Point(this.cancelButton.Width, 0);
        this.upButton.Location = new Point(this.cancelButton.Width + this.okButton.Width, 0);
        this.downButton.Location = new Point(this.cancelButton.Width + this.okButton.Width, this.upButton.Height);
        this.editTextBox.Location = new Point((this.cancelButton.Width + this.okButton.Width) + this.upButton.Width, 0);
    }

    /// <summary>
    /// InitializeComponent must run first because CalculateBounds resizes the child controls it
    /// creates.
    /// </summary>
    public JTButtonControl(Button button, TextBox textBox, RalraVia.QualaVia.JTGrid grid)
    {
        this.InitializeComponent();
        this.editedButton = button;
        this.grid = grid;
        this.tradingInterface = this.grid.JTTradingInterface;
        this.fontSourceTextBox = textBox;
        this.Bounds = this.CalculateBounds();
        base.Show();
    }

    private void upButton_Click(object sender, EventArgs e)
    {
        int num;
        // A failed parse leaves num at 0, so pressing up on empty text yields OrderQtyStep.
        int.TryParse(this.editTextBox.Text, out num);
        num += this.grid.Data.OrderQtyStep;
        this.editTextBox.Text = num.ToString();
        this.editTextBox.Focus();
    }

    private void downButton_Click(object sender, EventArgs e)
    {
        int num;
        int.TryParse(this.editTextBox.Text, out num);
        num -= this.grid.Data.OrderQtyStep;
        // Clamps the value to at least 1. For example, "5" with a step of 10 gives -5 and then 1.
        if ((num == 0) || (num < 0))
        {
            num = 1;
        }
        this.editTextBox.Text = num.ToString();
        this.editTextBox.Focus();
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        // Empty text commits "1" rather than leaving the button blank.
        if (this.editTextBox.Text != "")
        {
            this.editedButton.Text = this.editTextBox.Text;
        }
        else
        {
            this.editedButton.Text = "1";
        }
        this.tradingInterface.EndButtonEditing();
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        this.tradingInterface.EndButtonEditing();
    }

    private void editTextBox_KeyDown(object sender, KeyEventArgs e)
    {
        // Return commits the text the same way as okButton_Click, and Escape discards it like
        // cancelButton_Click.
        if (e.KeyCode == Keys.Return)
        {
            if (this.editTextBox.Text != "")
            {
                this.editedButton.Text = this.editTextBox.Text;
            }
            else
            {
                this.editedButton.Text = "1";
            }
            this.tradingInterface.EndButtonEditing();
        }
        else if (e.KeyCode == Keys.Escape)
        {
            this.tradingInterface.EndButtonEditing();
        }
    }

    private void editTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Blocks every typed character except digits and backspace.
        if (!(char.IsDigit(e.KeyChar) || (e.KeyChar == '\b')))
        {
            e.Handled = true;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the child controls and wires their handlers. The locations and sizes set here are
    /// replaced by CalculateBounds.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(JTButtonControl));
        this.editTextBox = new TextBox();
        this.cancelButton = new Button();
        this.okButton = new Button();
        this.downButton = new Button();
        this.upButton = new Button();
        base.SuspendLayout();
        this.editTextBox.BorderStyle = BorderStyle.None;
        this.editTextBox.Location = new Point(15, 0x11);
        this.editTextBox.Multiline = true;
        this.editTextBox.Name = "editTextBox";
        this.editTextBox.Size = new Size(0x37, 20);
        this.editTextBox.TabIndex = 2;
        this.editTextBox.KeyDown += new KeyEventHandler(this.editTextBox_KeyDown);
        this.editTextBox.KeyPress += new KeyPressEventHandler(this.editTextBox_KeyPress);
        this.cancelButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.cancelButton.Location = new Point(0xa9, 0x1f);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new Size(0x19, 20);
        this.cancelButton.TabIndex = 0x11;
        this.cancelButton.Text = "X";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
        this.okButton.Image = (Image) resources.GetObject("okButton.Image");
        this.okButton.Location = new Point(0x75, 0x1f);
        this.okButton.Name = "okButton";
        this.okButton.Size = new Size(0x19, 20);
        this.okButton.TabIndex = 0x10;
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new EventHandler(this.okButton_Click);
        this.downButton.FlatStyle = FlatStyle.Flat;
        this.downButton.Image = (Image) resources.GetObject("downButton.Image");
        this.downButton.Location = new Point(0x53, 0x2c);
        this.downButton.Name = "downButton";
        this.downButton.Size = new Size(15, 10);
        this.downButton.TabIndex = 15;
        this.downButton.UseVisualStyleBackColor = true;
        this.downButton.Click += new EventHandler(this.downButton_Click);
        this.upButton.FlatStyle = FlatStyle.Flat;
        this.upButton.Image = (Image) resources.GetObject("upButton.Image");
        this.upButton.Location = new Point(0x3e, 0x2c);
        this.upButton.Name = "upButton";
        this.upButton.Size = new Size(15, 10);
        this.upButton.TabIndex = 14;
        this.upButton.UseVisualStyleBackColor = true;
        this.upButton.Click += new EventHandler(this.upButton_Click);
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.Controls.Add(this.cancelButton);
        base.Controls.Add(this.okButton);
        base.Controls.Add(this.downButton);
        base.Controls.Add(this.upButton);
        base.Controls.Add(this.editTextBox);
        base.Name = "JTButtonControl";
        base.Size = new Size(0x100, 0x54);
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
