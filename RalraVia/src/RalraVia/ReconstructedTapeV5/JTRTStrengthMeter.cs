using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// The tape's strength meter window: trades at bid against trades at ask, and the short- and
    /// long-term turn power meters, each as one bar split between bid (top or left) and ask. Only
    /// the meters switched on in the settings are drawn, side by side.
    /// </summary>
    public class JTRTStrengthMeter : System.Windows.Forms.Form
    {
        #region private declarations
        private const int BUTTON_SIZE = 24;
        private JTRTConsolidator consolidator;
        private IJTRTPersistence persistence;
        private JTRTMainView mainView;
        private SolidBrush bidBrush;
        private SolidBrush askBrush;
        private SolidBrush textBrush;
        private Pen framePen;
        private Font textFont;
        private Button resetButton;
        private Button toggleButton;
        // Values drawn last: trades, short term, long term; a change triggers a repaint.
        private long[] bidValues = new long[3];
        private long[] askValues = new long[3];
        private bool fullInit = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public JTRTStrengthMeter(JTRTConsolidator jtConsolidator, IJTRTPersistence jtPersistence, JTRTMainView jtMainView)
        {
            // Move and ResizeEnd raised while the position is restored must not save half-set
            // values.
            fullInit = true;
            InitializeComponent();
            consolidator = jtConsolidator;
            persistence = jtPersistence;
            mainView = jtMainView;

            bidBrush = new SolidBrush(consolidator.TradesAtBidBackColor);
            askBrush = new SolidBrush(consolidator.TradesAtAskBackColor);
            textBrush = new SolidBrush(consolidator.StrengthMeterTextColor);
            textFont = consolidator.StrengthMeterTextFont;
            framePen = new Pen(Color.Gray, 1F);

            CreateStrengthMeterWindow();
            TopMost = consolidator.Data.AlwaysOnTop;
            fullInit = false;
        }

        #region Save/Load Window State
        /// <summary>
        /// StrengthMeterWindowPosition holds {height, width, x, y}; -1 means never placed, and the
        /// meter then opens beside the tape window in the default size for its orientation.
        /// </summary>
        private void CreateStrengthMeterWindow()
        {
            int[] pos = consolidator.Data.StrengthMeterWindowPosition;
            if (pos[0] != -1)
            {
                Rectangle rec = new Rectangle(pos[2], pos[3], pos[1], pos[0]);
                bool onScreen = false;
                foreach (Screen scrn in Screen.AllScreens)
                    if (scrn.Bounds.IntersectsWith(rec))
                        onScreen = true;
                if (!onScreen)
                {
                    pos[0] = -1;
                    pos[1] = -1;
                    pos[2] = -1;
                    pos[3] = -1;
                }
            }
            StartPosition = FormStartPosition.Manual;
            if (pos[0] != -1)
            {
                Size = new Size(pos[1], pos[0]);
                Location = new Point(pos[2], pos[3]);
            }
            else
            {
                Size = consolidator.Data.StrengthMeterOrientation ? new Size(67, 508) : new Size(508, 67);
                Location = new Point(mainView.Location.X + mainView.Width, mainView.Location.Y);
            }
            LayoutButtons();
        }

        private void UpdateStrengthMeterWindowPosition()
        {
            consolidator.Data.StrengthMeterWindowPosition[1] = Width;
            consolidator.Data.StrengthMeterWindowPosition[0] = Height;
            consolidator.Data.StrengthMeterWindowPosition[2] = Location.X;
            consolidator.Data.StrengthMeterWindowPosition[3] = Location.Y;
            persistence.Settings = consolidator.Data;
        }
        #endregion

        #region Meters
        /// <summary>
        /// Reads the totals from the consolidator and repaints when any of them changed.
        /// </summary>
        public void CalculateStrength()
        {
            long[] bid = { consolidator.TotalTradesAtBid, consolidator.ShortTermBidLevelOrders, consolidator.LongTermBidSnapshotTotals };
            long[] ask = { consolidator.TotalTradesAtAsk, consolidator.ShortTermAskLevelOrders, consolidator.LongTermAskSnapshotTotals };
            bool changed = false;
            for (int i = 0; i < 3; i++)
            {
                if (bid[i] != bidValues[i] || ask[i] != askValues[i])
                    changed = true;
                bidValues[i] = bid[i];
                askValues[i] = ask[i];
            }
            if (changed)
                Invalidate();
        }

        /// <summary>
        /// Takes the bid, ask and text colours and the text font again from the consolidator.
        /// </summary>
        public void ChangeColors()
        {
            bidBrush.Color = consolidator.TradesAtBidBackColor;
            askBrush.Color = consolidator.TradesAtAskBackColor;
            textBrush.Color = consolidator.StrengthMeterTextColor;
            textFont = consolidator.StrengthMeterTextFont;
            Invalidate();
        }

        /// <summary>
        /// The share of each side sets its part of the bar. For example 30 at ask and 10 at bid on
        /// a 400 px bar give 100 px of bid at the top and 300 px of ask below it.
        /// </summary>
        private void DrawMeter(Graphics g, Rectangle frame, long bid, long ask, bool vertical)
        {
            long total = bid + ask;
            if (total > 0)
            {
                if (vertical)
                {
                    int bidLength = (int)(frame.Height * bid / total);
                    g.FillRectangle(bidBrush, frame.X, frame.Y, frame.Width, bidLength);
                    g.FillRectangle(askBrush, frame.X, frame.Y + bidLength, frame.Width, frame.Height - bidLength);
                }
                else
                {
                    int bidLength = (int)(frame.Width * bid / total);
                    g.FillRectangle(bidBrush, frame.X, frame.Y, bidLength, frame.Height);
                    g.FillRectangle(askBrush, frame.X + bidLength, frame.Y, frame.Width - bidLength, frame.Height);
                }
            }
            g.DrawRectangle(framePen, frame);
            // A count of zero is not written, so a reset leaves no text behind.
            StringFormat start = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
            StringFormat end = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far };
            if (!vertical)
            {
                start = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
                end = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            }
            if (bid != 0)
                g.DrawString(bid.ToString(), textFont, textBrush, frame, start);
            if (ask != 0)
                g.DrawString(ask.ToString(), textFont, textBrush, frame, end);
        }

        private void JTRTStrengthMeter_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                bool vertical = consolidator.Data.StrengthMeterOrientation;
                bool[] on = { consolidator.Data.StrengthMeterOn, consolidator.Data.ShortTermTurnPowerMeterOn, consolidator.Data.LongTermTurnPowerMeterOn };
                int count = 0;
                foreach (bool meterOn in on)
                    if (meterOn)
                        count++;
                if (count == 0)
                    return;
                // Vertical: the buttons sit on the top row and the bars stand side by side below
                // them. Horizontal: the buttons sit in the right column and the bars lie one under
                // the other to their left.
                Rectangle area = vertical
                    ? new Rectangle(2, BUTTON_SIZE + 2, ClientSize.Width - 4, ClientSize.Height - BUTTON_SIZE - 4)
                    : new Rectangle(2, 2, ClientSize.Width - BUTTON_SIZE - 4, ClientSize.Height - 4);
                int slot = 0;
                for (int i = 0; i < 3; i++)
                {
                    if (!on[i])
                        continue;
                    Rectangle frame = vertical
                        ? new Rectangle(area.X + area.Width * slot / count, area.Y, area.Width / count - 2, area.Height)
                        : new Rectangle(area.X, area.Y + area.Height * slot / count, area.Width, area.Height / count - 2);
                    DrawMeter(e.Graphics, frame, bidValues[i], askValues[i], vertical);
                    slot++;
                }
            }
            catch { }
        }
        #endregion

        #region EventHandler
        private void LayoutButtons()
        {
            if (consolidator.Data.StrengthMeterOrientation)
            {
                resetButton.Location = new Point(0, 0);
                toggleButton.Location = new Point(BUTTON_SIZE, 0);
            }
            else
            {
                resetButton.Location = new Point(ClientSize.Width - BUTTON_SIZE, 0);
                toggleButton.Location = new Point(ClientSize.Width - BUTTON_SIZE, BUTTON_SIZE);
            }
        }

        private void JTRTStrengthMeter_Load(object sender, EventArgs e)
        {
            consolidator.Data.StrengthMeterState = true;
            persistence.Settings = consolidator.Data;
        }

        private void JTRTStrengthMeter_FormClosing(object sender, FormClosingEventArgs e)
        {
            UpdateStrengthMeterWindowPosition();
            consolidator.Data.StrengthMeterState = false;
            persistence.Settings = consolidator.Data;
            // Clearing the view's reference lets it open a new meter.
            mainView.StrengthMeter = null;
        }

        private void JTRTStrengthMeter_Move(object sender, EventArgs e)
        {
            if (!fullInit)
                UpdateStrengthMeterWindowPosition();
        }

        private void JTRTStrengthMeter_Resize(object sender, EventArgs e)
        {
            if (!fullInit)
            {
                LayoutButtons();
                Invalidate();
            }
        }

        private void JTRTStrengthMeter_ResizeEnd(object sender, EventArgs e)
        {
            if (!fullInit)
                UpdateStrengthMeterWindowPosition();
        }

        /// <summary>
        /// The left button resets this tape's meters, the right button those of every open tape.
        /// </summary>
        private void resetButton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                    mainView.ResetStrength();
                else if (e.Button == MouseButtons.Right)
                    JTViewTracker.ResetAllStrength();
            }
            catch { }
        }

        /// <summary>
        /// Switches between vertical and horizontal bars. Height and width swap, so a 67x508
        /// window becomes 508x67.
        /// </summary>
        private void toggleButton_Click(object sender, EventArgs e)
        {
            consolidator.Data.StrengthMeterOrientation = !consolidator.Data.StrengthMeterOrientation;
            Size = new Size(Height, Width);
            LayoutButtons();
            UpdateStrengthMeterWindowPosition();
            Invalidate();
        }
        #endregion

        #region Generated Code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (this.components != null)
                    this.components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.resetButton = new System.Windows.Forms.Button();
            this.toggleButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // resetButton
            // 
            this.resetButton.BackColor = System.Drawing.Color.RoyalBlue;
            this.resetButton.FlatAppearance.BorderSize = 0;
            this.resetButton.ForeColor = System.Drawing.Color.White;
            this.resetButton.Margin = new System.Windows.Forms.Padding(0);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(24, 23);
            this.resetButton.TabIndex = 0;
            this.resetButton.Text = "R";
            this.resetButton.UseVisualStyleBackColor = false;
            this.resetButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resetButton_MouseDown);
            // 
            // toggleButton
            // 
            this.toggleButton.BackColor = System.Drawing.Color.LimeGreen;
            this.toggleButton.FlatAppearance.BorderSize = 0;
            this.toggleButton.ForeColor = System.Drawing.Color.White;
            this.toggleButton.Margin = new System.Windows.Forms.Padding(0);
            this.toggleButton.Name = "toggleButton";
            this.toggleButton.Size = new System.Drawing.Size(24, 23);
            this.toggleButton.TabIndex = 1;
            this.toggleButton.Text = "T";
            this.toggleButton.UseVisualStyleBackColor = false;
            this.toggleButton.Click += new System.EventHandler(this.toggleButton_Click);
            // 
            // JTRTStrengthMeter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(51, 469);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.toggleButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JTRTStrengthMeter";
            this.ShowInTaskbar = false;
            this.Text = "Strength";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JTRTStrengthMeter_FormClosing);
            this.Load += new System.EventHandler(this.JTRTStrengthMeter_Load);
            this.Move += new System.EventHandler(this.JTRTStrengthMeter_Move);
            this.Resize += new System.EventHandler(this.JTRTStrengthMeter_Resize);
            this.ResizeEnd += new System.EventHandler(this.JTRTStrengthMeter_ResizeEnd);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.JTRTStrengthMeter_Paint);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
