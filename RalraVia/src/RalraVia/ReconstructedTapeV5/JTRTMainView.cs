using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Media;
using System.Windows.Forms;

namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// The Reconstructed Tape window. It paints the consolidator's lines newest first below a
    /// toolbar that opens the settings, the strength meter and the squawk (DorvoLor).
    /// </summary>
    public class JTRTMainView : Form
    {
        private const int MINIMUM_X_BAR_INTERSECTION = 50;

        #region Private Variables
        private IContainer components;
        private Font _displayFont;
        private float _rowHeight;
        private SolidBrush _foreSb;
        private SolidBrush _backSb;

        private JTCircularList _toSaveList = null;
        private JTRTConsolidator _consolidator;
        private IJTRTPersistence _persistence;
        private string _platformId;
        private JTRTSettings _settings;
        private JTRTStrengthMeter _strengthMeter;
        private bool _squawkPending;

        private SoundPlayer _blockBuy = new SoundPlayer(BlockSoundResources.BlockBuy());
        private SoundPlayer _blockSell = new SoundPlayer(BlockSoundResources.BlockSell());
        private ToolStripEx toolStripEx;
        private ToolStripButton settingsButton;
        private ToolStripButton strengthMeterButton;
        private ToolStripButton squawkButton;
        private bool initializing = true;
        #endregion

        public JTRTMainView(JTRTConsolidator consolidator, IJTRTPersistence persistence, string instrumentName, string platformId)
        {
            InitializeComponent();
            _consolidator = consolidator;
            _persistence = persistence;
            _platformId = platformId;

            Text = "Reconstructed Tape - " + instrumentName;

            _displayFont = _consolidator.Data.TextFontJT.GetFont();
            _rowHeight = _displayFont.Height;
            _foreSb = new SolidBrush(Color.Empty);
            _backSb = new SolidBrush(Color.Empty);

            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
            true);

            TopMost = _consolidator.Data.AlwaysOnTop;

            MoveWindowToPreviousPosition();

            JTViewTracker.RegisterView(this);

            initializing = false;
        }

        #region Window position
        /// <summary>
        /// A saved position that no screen shows at least 50 px of is reset to -1, so the window
        /// opens at its default place. WindowPosition holds {height, width, x, y}.
        /// </summary>
        private void SetPosition()
        {
            int[] pos = _persistence.WindowPosition;
            if (pos[0] != -1)
            {
                Rectangle rec = new Rectangle(pos[2], pos[3], pos[1], pos[0]);
                bool matchFound = false;
                foreach (Screen screen in Screen.AllScreens)
                {
                    Rectangle bounds = screen.Bounds;
                    if (bounds.IntersectsWith(rec)
                        && rec.X + rec.Width >= bounds.X + MINIMUM_X_BAR_INTERSECTION
                        && rec.X <= bounds.X + bounds.Width - MINIMUM_X_BAR_INTERSECTION
                        && rec.Y >= bounds.Y - SystemInformation.CaptionHeight
                        && rec.Y <= bounds.Y + bounds.Height - SystemInformation.CaptionHeight)
                    {
                        matchFound = true;
                        break;
                    }
                }

                if (!matchFound)
                {
                    pos[0] = -1;
                    pos[1] = -1;
                    pos[2] = -1;
                    pos[3] = -1;
                }
            }
        }

        private void MoveWindowToPreviousPosition()
        {
            SetPosition();

            int[] pos = _persistence.WindowPosition;
            if (pos[0] != -1)
            {
                Height = pos[0];
                Width = pos[1];
                WindowState = FormWindowState.Normal;
                Location = new Point(pos[2], pos[3]);
                StartPosition = FormStartPosition.Manual;
            }
        }

        private void StoreWindowPosition()
        {
            // Only the Normal state is saved, so maximized or minimized bounds never replace the
            // restorable ones.
            if (WindowState == FormWindowState.Normal)
            {
                _persistence.WindowPosition[1] = Width;
                _persistence.WindowPosition[0] = Height;
                _persistence.WindowPosition[2] = Location.X;
                _persistence.WindowPosition[3] = Location.Y;
            }
        }
        #endregion

        public void DisplayTrades(JTCircularList ulist)
        {
            if (ulist != null)
            {
                try
                {
                    _toSaveList = ulist;

                    // Invalidate followed by Update repaints at once instead of waiting for the
                    // message loop.
                    Invalidate();
                    Update();
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
            // A squawk that was open when the tape last closed starts again with the first line,
            // once the chart has a price (GetCloses) to start it from.
            if (_squawkPending)
            {
                _squawkPending = false;
                OpenSquawk();
            }
        }

        /// <summary>
        /// 1 = block buy, 2 = block sell. A custom file plays when the setting is "custom" and the
        /// file exists; otherwise the built-in sound plays.
        /// </summary>
        public void PlaySounds(int whichSound)
        {
            switch (whichSound)
            {
                case 1:
                    if (_consolidator.Data.BlockBuyAudio == "custom" && _consolidator.Data.BlockBuyAudioFile != "" && System.IO.File.Exists(_consolidator.Data.BlockBuyAudioFile))
                        playSound(_consolidator.Data.BlockBuyAudioFile);
                    else
                        _blockBuy.Play();
                    break;
                case 2:
                    if (_consolidator.Data.BlockSellAudio == "custom" && _consolidator.Data.BlockSellAudioFile != "" && System.IO.File.Exists(_consolidator.Data.BlockSellAudioFile))
                        playSound(_consolidator.Data.BlockSellAudioFile);
                    else
                        _blockSell.Play();
                    break;
                default:
                    break;
            }
        }

        private void playSound(string fileName)
        {
            // Where winmm is missing (Mono) the sound is skipped, so the alert still completes.
            try
            {
                PlaySound(fileName, UIntPtr.Zero, (uint)(SND_FILENAME | SND_ASYNC));
            }
            catch (Exception ex) { ex.ToString(); }
        }

        /// <summary>
        /// Zeroes the trade totals and both turn power meters, then redraws the strength meter.
        /// </summary>
        public void ResetStrength()
        {
            _consolidator.TotalTradesAtBid = 0;
            _consolidator.TotalTradesAtAsk = 0;
            _consolidator.ShortTermBidLevelOrders = 0;
            _consolidator.LongTermBidSnapshotTotals = 0;
            CalculateStrength();
        }

        public void CalculateStrength()
        {
            if (_strengthMeter != null)
                _strengthMeter.CalculateStrength();
        }

        /// <summary>
        /// Re-reads the tape font from the settings.
        /// </summary>
        public void ChangeFont()
        {
            _displayFont = _consolidator.Data.TextFontJT.GetFont();
            _rowHeight = _displayFont.Height;
            Invalidate();
        }

        public void JTHide()
        {
            Visible = false;
            if (_strengthMeter != null)
                _strengthMeter.Visible = false;
        }

        public void JTAppear()
        {
            Visible = true;
            if (_strengthMeter != null)
                _strengthMeter.Visible = true;
        }

        private void OpenStrengthMeter()
        {
            if (_strengthMeter == null)
            {
                _strengthMeter = new JTRTStrengthMeter(_consolidator, _persistence, this);
                _strengthMeter.Show();
            }
            else
            {
                _strengthMeter.Activate();
            }
        }

        /// <summary>
        /// Creates the DorvoLor host (its window shows itself), hands it to the consolidator,
        /// saves its settings with the indicator's whenever they change, and starts it.
        /// </summary>
        private void OpenSquawk()
        {
            DorvoLor.Wrapper.Host host = new DorvoLor.Wrapper.Host();
            _consolidator.PSHost = host;
            host.PSSettingsChanged += (sender, e) => _consolidator.SaveDorvoLorSettings();
            // A tape that has never kept squawk settings (a new wrapper's settings are all empty)
            // takes the ones DorvoLor's window opens with, and keeps them from now on.
            if (_consolidator.SquawkSettings.Name == null)
                _consolidator.SaveDorvoLorSettings();
            try
            {
                _consolidator.InitializeDorvoLor();
            }
            catch (Exception ex)
            {
                JTRTConsolidator.Log("InitializeDorvoLor " + ex);
            }
        }

        private void JTRTMainView_Shown(object sender, EventArgs e)
        {
            // Windows that were open when the tape last closed come back with it.
            if (_consolidator.Data.StrengthMeterState)
                OpenStrengthMeter();
            _squawkPending = _consolidator.Data.PSWindowState;
        }

        private void JTRTMainView_Paint(object sender, PaintEventArgs e)
        {
            if (_toSaveList != null)
            {
                Graphics gfx = e.Graphics;
                gfx.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                float y = toolStripEx.Height;
                foreach (JTRTTrade line in _toSaveList)
                {
                    if (y > ClientSize.Height)
                        break;
                    _foreSb.Color = line.ForColor;
                    _backSb.Color = line.BackColor;
                    gfx.FillRectangle(_backSb, 0, y, ClientSize.Width, _rowHeight);
                    gfx.DrawString(line.TradeText, _displayFont, _foreSb, 0, y);
                    y += _rowHeight;
                }
            }
        }

        private void JTRTMainView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_settings != null)
            {
                _settings.Close();
                _settings = null;
            }
            // The meter's own closing clears StrengthMeterState; a meter closed with the tape is
            // marked open again so it comes back on the next start.
            if (_strengthMeter != null)
            {
                _strengthMeter.Close();
                _consolidator.Data.StrengthMeterState = true;
            }
            JTViewTracker.DeRegisterView(this);
            _persistence.Settings = _consolidator.Data;
        }

        private void settingsButton_Click(object sender, EventArgs e)
        {
            // One settings window at a time; a second click brings it to the front.
            if (_settings == null)
            {
                _settings = new JTRTSettings(_consolidator, _persistence, this, "JTRT Settings " + Text, _platformId);
                _settings.Show();
            }
            else
            {
                _settings.Activate();
            }
        }

        private void strengthMeterButton_Click(object sender, EventArgs e)
        {
            OpenStrengthMeter();
        }

        /// <summary>
        /// Opens the squawk, or closes it while its window shows. PSWindowState keeps the choice
        /// for the next start.
        /// </summary>
        private void squawkButton_Click(object sender, EventArgs e)
        {
            DorvoLor.Wrapper.Host host = _consolidator.PSHost;
            if (host != null && host.Visible)
            {
                host.Close();
                _consolidator.PSHost = null;
                _consolidator.Data.PSWindowState = false;
            }
            else
            {
                // A host whose window the user closed is dropped and a new one started.
                if (host != null)
                    host.Close();
                OpenSquawk();
                _consolidator.Data.PSWindowState = true;
            }
            _persistence.Settings = _consolidator.Data;
        }

        private void JTRTMainView_Move(object sender, EventArgs e)
        {
            if (!initializing)
                StoreWindowPosition();
        }

        private void JTRTMainView_ResizeEnd(object sender, EventArgs e)
        {
            if (!initializing)
                StoreWindowPosition();
        }

        #region Properties

        protected internal Font DisplayFont
        {
            get => _displayFont;
        }

        protected internal JTRTSettings Settings
        {
            set => _settings = value;
        }

        /// <summary>
        /// The open strength meter, or null; the meter clears it when it closes.
        /// </summary>
        protected internal JTRTStrengthMeter StrengthMeter
        {
            get => _strengthMeter;
            set => _strengthMeter = value;
        }
        #endregion

        [System.Runtime.InteropServices.DllImport("winmm.dll", SetLastError = true)]
        static extern bool PlaySound(String pszSound, UIntPtr hMod, uint fdwSound);

        private const int SND_ASYNC = 0x0001;
        private const int SND_FILENAME = 0x00020000;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Design

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolStripEx = new ToolStripEx();
            settingsButton = new System.Windows.Forms.ToolStripButton();
            strengthMeterButton = new System.Windows.Forms.ToolStripButton();
            squawkButton = new System.Windows.Forms.ToolStripButton();
            toolStripEx.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripEx
            // 
            toolStripEx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            settingsButton,
            strengthMeterButton,
            squawkButton});
            toolStripEx.Location = new System.Drawing.Point(0, 0);
            toolStripEx.Name = "toolStripEx";
            toolStripEx.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            toolStripEx.Size = new System.Drawing.Size(233, 25);
            toolStripEx.TabIndex = 0;
            // 
            // settingsButton
            // 
            settingsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            settingsButton.Name = "settingsButton";
            settingsButton.Text = "Settings";
            settingsButton.Click += new System.EventHandler(settingsButton_Click);
            // 
            // strengthMeterButton
            // 
            strengthMeterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            strengthMeterButton.Name = "strengthMeterButton";
            strengthMeterButton.Text = "Meter";
            strengthMeterButton.ToolTipText = "Strength Meter";
            strengthMeterButton.Click += new System.EventHandler(strengthMeterButton_Click);
            // 
            // squawkButton
            // 
            squawkButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            squawkButton.Name = "squawkButton";
            squawkButton.Text = "Squawk";
            squawkButton.ToolTipText = "DorvoLor price audio";
            squawkButton.Click += new System.EventHandler(squawkButton_Click);
            // 
            // JTRTMainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            ClientSize = new System.Drawing.Size(233, 581);
            Controls.Add(toolStripEx);
            Name = "JTRTMainView";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(JTRTMainView_FormClosing);
            Shown += new System.EventHandler(JTRTMainView_Shown);
            ResizeEnd += new System.EventHandler(JTRTMainView_ResizeEnd);
            Paint += new System.Windows.Forms.PaintEventHandler(JTRTMainView_Paint);
            Move += new System.EventHandler(JTRTMainView_Move);
            toolStripEx.ResumeLayout(false);
            toolStripEx.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
