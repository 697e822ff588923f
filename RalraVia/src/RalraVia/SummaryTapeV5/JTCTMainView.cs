/*
 * A Windows Forms window that paints a list of trade rows, each with tick text and delta text in
 * per-row colours, below a toolbar holding settings and chat buttons. Callers pass a
 * JTCircularList to DisplayTrades, which repaints every row, or to DisplayFirstLine, which
 * invalidates only one row-high strip so the Paint handler redraws just the top row from
 * GetLastTrade. At start the window restores its saved size and place from IJTCTPersistence after
 * checking that rectangle against the attached screens, and it writes the bounds back on every
 * move or resize end. A ten-second timer copies the summary's settings into the same persistence
 * object, and PlaySounds maps alert codes to a custom wave file or a built-in sound.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Media;
using System.Windows.Forms;

namespace RalraVia.SummaryTapeV5
{
    public class JTCTMainView: Form
    {
        /// <summary>
        /// Window message and hit-test code that the MouseDown handler sends so a left drag
        /// anywhere on the client area moves the window as a title-bar drag would.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        /// <summary>
        /// Pixel count of the saved window's horizontal span that must still overlap a screen for
        /// matchIsValid to accept it.
        /// </summary>
        private const int MINIMUM_X_BAR_INTERSECTION = 50;


        #region Private Variables
        private Font _displayFont;
        private IContainer components;
        /// <summary>
        /// Set once in the constructor from IsXP, which returns true when the OS major version is 6
        /// or higher; Paint picks ClearType text when it is true and antialiased text otherwise.
        /// </summary>
        private readonly bool _isXP;
        private Timer _locationTimer;
        /// <summary>
        /// Pixel width of _tempDisplay in the display font, measured once in the constructor and
        /// exposed as TextWidth.
        /// </summary>
        private float _width = 0;
        /// <summary>
        /// These three brushes are reused for every row; Paint only changes their Color before each
        /// fill or draw, so no brush is created per row.
        /// </summary>
        private SolidBrush _tickSb;
        private SolidBrush _deltaSb;
        private SolidBrush _backColorSb;
        /// <summary>
        /// Nothing in this class assigns this field, so it keeps its default of zero and the row
        /// positions in Paint reduce to the toolbar height plus whole row heights.
        /// </summary>
        private float _startPosX;
        /// <summary>
        /// Row height in pixels, taken from the display font's Height; Paint also compares it with
        /// the clip height to recognise a single-row repaint.
        /// </summary>
        private float _startPosY;
        /// <summary>
        /// Character count of the last measured tick text. It starts at the length of
        /// _tempDisplayBeginning and is compared with JTCircularList.GetCharacters to decide when
        /// to remeasure.
        /// </summary>
        private int _maxNrChars;
        /// <summary>
        /// Pixel width of the tick text, exposed as TickTextWidth; it is remeasured whenever the
        /// character count or the font changes.
        /// </summary>
        private float _maxStrLenght;
        /// <summary>
        /// Strip invalidated by DisplayFirstLine; its height, equal to _startPosY, is what routes
        /// Paint to the single-row path.
        /// </summary>
        private Rectangle _lastPrintedRec;

        /// <summary>
        /// List last handed to DisplayTrades or DisplayFirstLine; Paint draws nothing while it is
        /// null.
        /// </summary>
        private JTCircularList _toSaveList = null;
        private JTSummary _jtsummary;
        private IJTCTPersistence _ctpersistance;
        private JTSTSettings _ctst;
        /// <summary>
        /// Sample strings measured in the display font to size the text columns; the shorter one
        /// sets the starting tick width and character count.
        /// </summary>
        private string _tempDisplay = " HH:mm:ss 999999 9999 9999 999999 999999999 ";
        private string _tempDisplayBeginning = " HH:mm:ss 999999 9999 9999 999999 ";

        /// <summary>
        /// Built-in alert sounds loaded once from SoundResources, used by PlaySounds when no custom
        /// file applies.
        /// </summary>
        private SoundPlayer _askIce = new SoundPlayer(SoundResources.AskIce());
        private SoundPlayer _bidIce = new SoundPlayer(SoundResources.BidIce());
        private SoundPlayer _askBigOrder = new SoundPlayer(SoundResources.AskVolume());
        private SoundPlayer _bidBigOrder = new SoundPlayer(SoundResources.BidVolume());
        private SoundPlayer _bearDiv = new SoundPlayer(SoundResources.BearDivergence());
        private SoundPlayer _bullDiv = new SoundPlayer(SoundResources.BullDivergence());
        private ToolStripEx toolStripEx;
        private ToolStripButton settingsButton;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton chatButton;
        /// <summary>
        /// Stays true until the constructor finishes, so the Move and ResizeEnd handlers do not
        /// write into WindowPosition while the saved values are being applied.
        /// </summary>
        private bool initializing = true;
        #endregion

        public JTCTMainView(JTSummary jtsummary, IJTCTPersistence persistance, string title)
        {
            // Must run first, because it creates the toolbar, the timer and the components
            // container that the rest of the constructor uses.
            InitializeComponent();
            _jtsummary = jtsummary;

            _ctpersistance = persistance;

            this.Text = title;

            // The font is read before any measurement because ComputeStrWidth measures in
            // _displayFont.
            _displayFont = _jtsummary.Data.TextFontJT.GetFont();

            _startPosY = _displayFont.Height;

            _isXP = IsXP();

            _tickSb = new SolidBrush(Color.Empty);
            _deltaSb = new SolidBrush(Color.Empty);
            _backColorSb = new SolidBrush(Color.Empty);
            _maxNrChars = _tempDisplayBeginning.Length;
            _width = ComputeStrWidth(_tempDisplay);
            _maxStrLenght = ComputeStrWidth(_tempDisplayBeginning);


            setFormStyle();

            // Applied once here from the AlwaysOnTop setting.
            TopMost = _jtsummary.Data.AlwaysOnTop;

            // Restores the saved bounds only if SetPosition finds them still visible on a screen;
            // otherwise the form keeps its default start position.
            MoveWindowToPreviousPosition();

            // Starts the ten-second settings save; setting Enabled and calling Start both switch
            // on the same timer.
            _locationTimer.Enabled = true;
            _locationTimer.Start();

            initializing = false;
        }

        private void setFormStyle()
        {
            // With UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer, all drawing happens
            // in the Paint handler into a back buffer, which avoids flicker. ResizeRedraw makes a
            // resize invalidate the whole client area, so a resize uses Paint's full-list path.
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
            true);
        }


        /// <summary>
        /// Determine if the OS is Vista or newer.
        /// </summary>
        private bool IsXP()
        {
            // True for major version 6 and above, which covers Vista and every later Windows
            // version.
            return System.Environment.OSVersion.Version.Major >= 6;
        }

        /// <summary>
        /// Checks the saved bounds in WindowPosition, laid out as [0] height, [1] width, [2] X, [3]
        /// Y, with -1 in [0] meaning nothing saved. It accepts the first intersecting screen that
        /// also passes matchIsValid; on OS version 6.1 any intersection is enough. If no screen
        /// qualifies, all four entries become -1, so MoveWindowToPreviousPosition leaves the window
        /// where Windows places it.
        /// </summary>
        private void SetPosition()
        {
            // check that the saved size conforms to current screen size
            if (_ctpersistance.WindowPosition[0] != -1)
            {
                Rectangle rec;
                bool matchFound = false;
                // Rectangle takes x, y, width and height, so the array is read in the order 2, 3,
                // 1, 0.
                rec = new Rectangle(
                     _ctpersistance.WindowPosition[2],
                     _ctpersistance.WindowPosition[3],
                     _ctpersistance.WindowPosition[1],
                     _ctpersistance.WindowPosition[0]);

                foreach (Screen screen in Screen.AllScreens)
                    if (screen.Bounds.IntersectsWith(rec))
                    {
                        if (System.Environment.OSVersion.Version.Major == 6 && System.Environment.OSVersion.Version.Minor == 1)
                        {
                            matchFound = true;
                            break;
                        }
                        else if (matchFound = matchIsValid(screen.Bounds, rec))
                            break;
                        else
                            continue;
                    }

                if (!matchFound)
                {
                    _ctpersistance.WindowPosition[0] = -1;
                    _ctpersistance.WindowPosition[1] = -1;
                    _ctpersistance.WindowPosition[2] = -1;
                    _ctpersistance.WindowPosition[3] = -1;
                }
            }
        }

        /// <summary>
        /// Determine if the form is accessible on at least 50 px on the X-axis and inside the monitors boundaries.
        /// </summary>
        /// <param name="screenBounds">The screen/monitor bounds where the main window it at.</param>
        /// <param name="rec">The boundary of the saved window location.</param>
        /// <returns></returns>
        private bool matchIsValid(Rectangle screenBounds, Rectangle rec)
        {
            // The title bar of the form is always on the top starting from the left
            var validMatching = true; // we assume it's true only to flip it to false if we don't match something since some calls are early exit
            // Example with a 1920x1080 screen at 0,0 and a 23 px caption: Y = -10 passes here
            // because only 10 px are above the screen, while Y = -30 fails. Y = 1060 fails the
            // bottom test because it exceeds 1057. X = -300 with width 233 fails the left test
            // because -67 < 50, and X = 1880 fails the right test because it exceeds 1870.
            if (rec.Y < screenBounds.Y)
            {
                // the top of the window is outside the screen's bounds
                var diffY = Math.Abs(rec.Y - screenBounds.Y);
                // Up to one caption height above the screen's top edge is tolerated.
                if (diffY > SystemInformation.CaptionHeight) // take in account the form title bar
                    validMatching = false;
            }

            // This compares against the screen's bottom edge, so for a monitor whose Y is not zero
            // the limit is measured from that monitor's own position.
            if (validMatching && rec.Y > screenBounds.Bottom - SystemInformation.CaptionHeight)
                validMatching = false; // the titlebar is underlaping the screen 

            if (validMatching && (rec.X + rec.Width) < screenBounds.X + MINIMUM_X_BAR_INTERSECTION)
                validMatching = false; // at least 50px of the titlebar is outside the left side of the monitor

            if (validMatching && rec.X > (screenBounds.X + screenBounds.Width - MINIMUM_X_BAR_INTERSECTION))
                validMatching = false; // at least 50px of the titlebar is outside the right side of the monitor 

            return validMatching;
        }

        /// <summary>
        /// Move the window to the last known position
        /// </summary>
        private void MoveWindowToPreviousPosition()
        {
            // Runs first so that invalid saved bounds are already reset to -1 before the check
            // below.
            SetPosition();

            if (_ctpersistance.WindowPosition[0] != -1)
            {
                // Size is applied before Location, and WindowState is forced to Normal so a
                // minimized or maximized state does not override the restored size.
                this.Height = _ctpersistance.WindowPosition[0];
                this.Width = _ctpersistance.WindowPosition[1];

                WindowState = FormWindowState.Normal;

                Point newLocation = new Point(_ctpersistance.WindowPosition[2], _ctpersistance.WindowPosition[3]);
                Location = newLocation;

                // A Manual start position keeps Windows from placing the form somewhere other than
                // the restored Location when it is first shown.
                StartPosition = FormStartPosition.Manual;
            }
        }

        private void StoreWindowPosition()
        {
            // Only the Normal state is recorded, so minimizing or maximizing does not replace the
            // last restorable bounds; the indices match those read by
            // MoveWindowToPreviousPosition.
            if (WindowState == FormWindowState.Normal)
            {
                _ctpersistance.WindowPosition[1] = Width;
                _ctpersistance.WindowPosition[0] = Height;
                _ctpersistance.WindowPosition[2] = Location.X;
                _ctpersistance.WindowPosition[3] = Location.Y;
            }
        }

        /// <summary>
        /// Takes the latest list and repaints only the top row. Any exception is caught and
        /// discarded, so a failing list leaves the window showing its previous content.
        /// </summary>
        public void DisplayFirstLine(JTCircularList ulist)
        {
            if (ulist != null)
            {
                try
                {
                    _toSaveList = ulist;

                    int tempWidth = _toSaveList.GetCharacters();
                    // Remeasures only when the count changes in either direction. For example, the
                    // initial count of 34 (the length of _tempDisplayBeginning) changing to 36
                    // triggers one MeasureString call on the list's Get string, while an equal
                    // count triggers none.
                    if (tempWidth > _maxNrChars || tempWidth < _maxNrChars)
                    {
                        _maxNrChars = tempWidth;
                        _maxStrLenght = ComputeStrWidth(_toSaveList.Get());
                    }

                    // trace only first line of tape
                    _lastPrintedRec.X = (int)_startPosX;
                    // The Y value is the toolbar height plus _startPosX, the same top that Paint
                    // computes for its first row, so the invalidated strip and the drawn row
                    // coincide.
                    _lastPrintedRec.Y = toolStripEx.Size.Height + (int)_startPosX;
                    _lastPrintedRec.Width = ClientRectangle.Width;
                    // Exactly one row high; Paint checks this clip height to choose the single-row
                    // path.
                    _lastPrintedRec.Height = (int)_startPosY;

                    // Invalidate followed by Update makes the paint run synchronously before this
                    // method returns.
                    Invalidate(_lastPrintedRec);
                    Update();
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }

        /// <summary>
        /// Uses the same width bookkeeping as DisplayFirstLine but invalidates the whole client
        /// area, so Paint redraws every row in the list; exceptions are caught and dropped in the
        /// same way.
        /// </summary>
        public void DisplayTrades(JTCircularList ulist)
        {
            if (ulist != null)
            {
                try
                {
                    _toSaveList = ulist;

                    int tempWidth = _toSaveList.GetCharacters();
                    if (tempWidth > _maxNrChars || tempWidth < _maxNrChars)
                    {
                        _maxNrChars = tempWidth;
                        _maxStrLenght = ComputeStrWidth(_toSaveList.Get());
                    }

                    // For any client area taller than one row, a full invalidation gives a clip
                    // taller than one row, so Paint enumerates the entire list.
                    Invalidate();
                    Update();
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }


        /// <summary>
        /// Codes 1 to 6 select ask iceberg, bid iceberg, ask large quantity, bid large quantity,
        /// bearish divergence and bullish divergence; any other code plays nothing. A custom file
        /// is used only when the matching AlertWav setting is exactly "custom", its path is
        /// non-empty and the file exists; otherwise the built-in SoundPlayer plays, and Play does
        /// not block the caller.
        /// </summary>
        public void PlaySounds(int whichSound)
        {
            switch (whichSound)
            {
                case 1:
                    if(_jtsummary.Data.AskIcebergAlertWav == "custom" && _jtsummary.Data.IcebergAskAudio != "" && System.IO.File.Exists( _jtsummary.Data.IcebergAskAudio))
                        playSound(_jtsummary.Data.IcebergAskAudio );
                    else
                        _askIce.Play();
                    break;
                case 2:
                    if (_jtsummary.Data.BidIcebergAlertWav == "custom" && _jtsummary.Data.IcebergBidAudio != "" && System.IO.File.Exists( _jtsummary.Data.IcebergBidAudio))
                        playSound(_jtsummary.Data.IcebergBidAudio);
                    else
                        _bidIce.Play();
                    break;
                case 3:
                    if (_jtsummary.Data.AskLargeQtyAlertWav == "custom" && _jtsummary.Data.LargeQtyAskAudio != "" && System.IO.File.Exists(_jtsummary.Data.LargeQtyAskAudio))
                        playSound(_jtsummary.Data.LargeQtyAskAudio);
                    else
                        _askBigOrder.Play();
                    break;
                case 4:
                    if (_jtsummary.Data.BidLargeQtyAlertWav == "custom" && _jtsummary.Data.LargeQtyBidAudio != "" && System.IO.File.Exists(_jtsummary.Data.LargeQtyBidAudio))
                        playSound(_jtsummary.Data.LargeQtyBidAudio);
                    else
                        _bidBigOrder.Play();
                    break;
                case 5:
                    if (_jtsummary.Data.BearDivAlertWav == "custom" && _jtsummary.Data.DivergenceBearishAudio != "" && System.IO.File.Exists(_jtsummary.Data.DivergenceBearishAudio))
                        playSound(_jtsummary.Data.DivergenceBearishAudio);
                    else
                        _bearDiv.Play();
                    break;
                case 6:
                    if (_jtsummary.Data.BullDivAlertWav == "custom" && _jtsummary.Data.DivergenceBullishAudio != "" && System.IO.File.Exists(_jtsummary.Data.DivergenceBullishAudio))
                        playSound(_jtsummary.Data.DivergenceBullishAudio);
                    else
                        _bullDiv.Play();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Plays a wave file by path through winmm's PlaySound, passing the file-name flag.
        /// </summary>
        private void playSound(string fileName)
        {
            // SND_ASYNC returns immediately, and a new call cuts off any sound still playing; the
            // return value is not checked. Where winmm is missing (Mono) the sound is skipped, so
            // the alert and the row update that called this still complete.
            try
            {
                bool Success = PlaySound(fileName, UIntPtr.Zero, (uint)(SoundFlags.SND_FILENAME | SoundFlags.SND_ASYNC));
            }
            catch (Exception ex) { ex.ToString(); }
        }

        /// <summary>
        /// Keeps a single settings window per view: the first call creates and shows it, and later
        /// calls bring the existing one to the front. _ctst is cleared again in FormClosing or can
        /// be replaced through the Settings property, after which the next call builds a new
        /// window.
        /// </summary>
        private void ApplySettings()
        {
            if (_ctst == null)
            {
                _ctst = new JTSTSettings(_jtsummary, _ctpersistance, this, "JTRT Settings " + Text);
                _ctst.Show();
            }
            else
            {
                _ctst.Activate();
            }
        }

        /// <summary>
        /// Fonction appeler pour appliquer un changement de fonte. Suite à une fonte plus grosse, il y aura recalcul de texte + 
        /// </summary>
        public void ChangeFont()
        {
            // Rereads the font, then updates the row height and the tick width measured from the
            // current list's Get string, and sets Reformat on the summary. It needs a list to have
            // been displayed already, because it reads _toSaveList.
            _displayFont = _jtsummary.Data.TextFontJT.GetFont();

            _startPosY = _displayFont.Height;

            _maxStrLenght = ComputeStrWidth(_toSaveList.Get());
            _jtsummary.Reformat = true;
        }

        private void CalculateStringSize()
        {
            Graphics g = this.CreateGraphics();
            _width = (float)g.MeasureString(_tempDisplay, _displayFont).Width;
        }

        /// <summary>
        /// Measures a string's pixel width in the current _displayFont using a Graphics created
        /// from this form, so the window handle and the font must both exist; the constructor calls
        /// this only after both are set.
        /// </summary>
        private float ComputeStrWidth(string str)
        {
            Graphics g = this.CreateGraphics();
            return (float)g.MeasureString(str, _displayFont).Width;
        }

        /// <summary>
        /// Determine von welchem Browser is wird standardmässig geöffnet 
        /// </summary>
        /// <returns></returns>
        private string GetDefaultBrowserPath()
        {
            string browserPath = string.Empty;
            Microsoft.Win32.RegistryKey key = null;
            try
            {
                // Reads the default value of HKEY_CLASSES_ROOT\HTTP\shell\open\command, which
                // holds the command line of the program registered for web links. A missing key or
                // value makes the chained calls throw, and the exception passes to
                // chatButton_Click.
                key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("HTTP\\shell\\open\\command", false);

                //trim off quotes
                browserPath = key.GetValue(null).ToString().ToLower().Replace("\"", "");
                // Example: a value of "C:\Apps\Browser.exe" -- "%1" becomes c:\apps\browser.exe --
                // %1 after lowercasing and quote removal, then is cut after the last .exe to
                // c:\apps\browser.exe. A value that already ends in exe is kept whole.
                if (!browserPath.EndsWith("exe"))
                    //get rid of everything after the ".exe"
                    browserPath = browserPath.Substring(0, browserPath.LastIndexOf(".exe") + 4);
            }
            finally
            {
                // The key is closed whether the read succeeds or throws.
                if (key != null) key.Close();
            }
            return browserPath;
        }


        /// <summary>
        /// Méthode use par JTNinja pour rendre disparaitre la fenetre durant le repaint
        /// </summary>
        public void JTHide()
        {
            // Only toggles Visible; the trade list and the saved position are left as they are.
            Visible = false;
        }

        /// <summary>
        /// Méthode use par JTNinja pour rendre apparaitre la fenetre durant le repaint
        /// </summary>
        public void JTAppear()
        {
            Visible = true;
        }

        /// <summary>
        /// Draws rows from _toSaveList in one of two modes. A clip exactly one row high draws only
        /// GetLastTrade in the top row, and any other clip walks the whole list from the top. Each
        /// row fills its background across the client width, then draws TickText at the left and
        /// DeltaText at the row's TickTextSize plus _startPosX.
        /// </summary>
        private void JTCTMainView_Paint(object sender, PaintEventArgs e)
        {
            if (_toSaveList != null)
            {
                bool first = true;
                float start = _startPosX;
                float firstPrinted = 0;
                var gfx = e.Graphics;


                if (_isXP)
                    gfx.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                else
                    gfx.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

                // Any paint whose clip height equals one row height takes this path, whatever
                // invalidated it, and the row is drawn at the top position.
                if (e.ClipRectangle.Height == (int)_startPosY)
                {
                    //Write only last printed line
                    var line = _toSaveList.GetLastTrade();
                    _tickSb.Color = line.TickForeColor;
                    _deltaSb.Color = line.DeltaForeColor;
                    _backColorSb.Color = line.BackColor;

                    var toolStripHeight = toolStripEx.Size.Height;
                    // For example, with _startPosX at zero and a 31 px toolbar, both the text and
                    // the background of this row start at y = 31.
                    firstPrinted = toolStripHeight + _startPosX;

                    gfx.FillRectangle(_backColorSb, start - _startPosX, firstPrinted + _startPosX, ClientSize.Width, _startPosY);
                    gfx.DrawString(line.TickText, _displayFont, _tickSb, start, firstPrinted);
                    gfx.DrawString(line.DeltaText, _displayFont, _deltaSb, line.TickTextSize + _startPosX, firstPrinted);
                }
                else
                {
                    //We do a foreach because we want to write all of the trades.
                    //Prettier for complete painting than to break;
                    foreach (JTCTTrade line in _toSaveList)
                    {
                        _tickSb.Color = line.TickForeColor;
                        _deltaSb.Color = line.DeltaForeColor;
                        _backColorSb.Color = line.BackColor;

                        // Rows stack one row height apart: with a 31 px toolbar and a 15 px row
                        // height they start at 31, 46, 61 and so on until the list ends, and rows
                        // below the client area are drawn but clipped.
                        if (first)
                        {
                            var toolstripHeight = toolStripEx.Size.Height;
                            firstPrinted = toolstripHeight + _startPosX;
                            first = false;
                        }
                        else
                            firstPrinted += _startPosY + _startPosX;

                        gfx.FillRectangle(_backColorSb, start - _startPosX, firstPrinted + _startPosX, ClientSize.Width, _startPosY);
                        gfx.DrawString(line.TickText, _displayFont, _tickSb, start, firstPrinted);
                        gfx.DrawString(line.DeltaText, _displayFont, _deltaSb, line.TickTextSize + _startPosX, firstPrinted);
                    }
                }
            }
        }

        /// <summary>
        /// Hides the settings window and drops the reference, so a later ApplySettings call builds
        /// a new one.
        /// </summary>
        private void JTCTMainView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_ctst != null)
            {
                _ctst.Hide();
                _ctst = null;
            }
        }

        private void settingsButton_Click(object sender, EventArgs e)
        {
            ApplySettings();
        }

        /// <summary>
        /// Launches the program found by GetDefaultBrowserPath with a fixed chat address as its
        /// argument; any failure, including a missing registry entry, is caught and discarded.
        /// </summary>
        private void chatButton_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = GetDefaultBrowserPath();
                p.StartInfo.Arguments = "http://www.ralravia.example/chat/";
                p.StartInfo.UseShellExecute = true;
                p.Start();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Runs every 10 seconds, the Interval set in InitializeComponent, and assigns the
        /// summary's current settings object to the persistence layer.
        /// </summary>
        private void locationTimer_Tick(object sender, EventArgs e)
        {
            _ctpersistance.Settings = _jtsummary.Data;
        }

        /// <summary>
        /// Move and ResizeEnd both record the bounds once construction is done; drags started by
        /// MouseDown also reach this method through the Move event.
        /// </summary>
        private void JTCTMainView_Move(object sender, EventArgs e)
        {
            if (!initializing)
                StoreWindowPosition();
        }

        private void JTCTMainView_ResizeEnd(object sender, EventArgs e)
        {
            if (!initializing)
                StoreWindowPosition();
        }

        #region Properties

        /// <summary>
        /// The setter only replaces the field; the row height and widths are recomputed only by
        /// ChangeFont.
        /// </summary>
        protected internal Font DisplayFont { get => _displayFont; set => _displayFont = value; }

        protected internal JTSTSettings Settings
        {
            set => _ctst = value;
        }

        /// <summary>
        /// Width in pixels of the list's tick string as last measured.
        /// </summary>
        protected internal float TickTextWidth
        {
            get => _maxStrLenght;
        }

        /// <summary>
        /// Width of the full _tempDisplay sample, measured at construction.
        /// </summary>
        protected internal float TextWidth
        {
            get => _width;
        }
        #endregion

        /// <summary>
        /// Used together with SendMessage by the MouseDown handler.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        [System.Runtime.InteropServices.DllImport("winmm.dll", SetLastError = true)]
        static extern bool PlaySound(String pszSound, UIntPtr hMod, uint fdwSound);

        // Declaring the bitmask. If you don't know
        // what this thing is that's fine
        enum SoundFlags : int // Named constant for sound flag
        {
            SND_SYNC = 0x0000, // play synchronously (default)
            SND_ASYNC = 0x0001, // play asynchronously
            SND_NODEFAULT = 0x0002, // silence if not found
            SND_MEMORY = 0x0004, // pszSound is a memory file
            SND_LOOP = 0x0008, // loop the sound until next call
            SND_NOSTOP = 0x0010, // don't stop any currently playing sound
            SND_NOWAIT = 0x00002000, // don't wait if the driver is busy
            SND_ALIAS = 0x00010000, // name is a registry alias
            SND_ALIAS_START = 0, // alias is a predefined id
            SND_FILENAME = 0x00020000, // name is file name
            SND_RESOURCE = 0x00040004  // name is resource name or atom
        }

        /// <summary>
        /// Cette méthode nous permet de bouger l'appication librement sur l'écran
        /// </summary>
        private void JTCTMainView_MouseDown(object sender, MouseEventArgs e)
        {
            // ReleaseCapture ends the mouse capture that the click started, then WM_NCLBUTTONDOWN
            // with HTCAPTION makes Windows run its title-bar drag loop, so a left drag anywhere on
            // the form moves it.
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the location timer, so disposing it stops and releases the timer;
            // the brushes and sound players are not part of this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Design

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JTCTMainView));
            _locationTimer = new System.Windows.Forms.Timer(components);
            toolStripEx = new ToolStripEx();
            settingsButton = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            chatButton = new System.Windows.Forms.ToolStripButton();
            toolStripEx.SuspendLayout();
            this.SuspendLayout();
            // 
            // _locationTimer
            // 
            _locationTimer.Interval = 10000;
            _locationTimer.Tick += new System.EventHandler(locationTimer_Tick);
            // 
            // toolStripEx
            // 
            toolStripEx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            settingsButton,
            toolStripSeparator2,
            chatButton});
            toolStripEx.Location = new System.Drawing.Point(0, 0);
            toolStripEx.Name = "toolStripEx";
            toolStripEx.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            toolStripEx.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            toolStripEx.Size = new System.Drawing.Size(233, 31);
            toolStripEx.TabIndex = 0;
            toolStripEx.Text = "toolStripEx1";
            // 
            // settingsButton
            // 
            settingsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            settingsButton.Image = (System.Drawing.Image)resources.GetObject("settingsButton.Image");
            settingsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            settingsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            settingsButton.Name = "settingsButton";
            settingsButton.Size = new System.Drawing.Size(28, 28);
            settingsButton.ToolTipText = "Settings";
            settingsButton.Click += new System.EventHandler(settingsButton_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // chatButton
            // 
            chatButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            chatButton.Image = (System.Drawing.Image)resources.GetObject("chatButton.Image");
            chatButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            chatButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            chatButton.Name = "chatButton";
            chatButton.Size = new System.Drawing.Size(28, 28);
            chatButton.ToolTipText = "Community Chat";
            chatButton.Click += new System.EventHandler(chatButton_Click);
            // 
            // JTCTMainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            ClientSize = new System.Drawing.Size(233, 581);
            Controls.Add(toolStripEx);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(2);
            Name = "JTCTMainView";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(JTCTMainView_FormClosing);
            MouseDown += new System.Windows.Forms.MouseEventHandler(JTCTMainView_MouseDown);
            ResizeEnd += new System.EventHandler(JTCTMainView_ResizeEnd);
            Paint += new System.Windows.Forms.PaintEventHandler(JTCTMainView_Paint);
            Move += new System.EventHandler(JTCTMainView_Move);
            toolStripEx.ResumeLayout(false);
            toolStripEx.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
