/*
 * Borderless, resizable Windows Forms tool window that draws up to three proportional two-part bar
 * meters for a JTGrid: trades at bid versus ask, bid versus ask level orders, and bid versus ask
 * snapshot totals. Which meters are on, and whether they run vertically or horizontally, come from
 * jtGrid.Data. ChangeMeterState turns those switches into a slot layout, the SetMeter*Orientation
 * helpers size each meter's frame, and the Calculate* methods split each frame into two segments
 * by the ratio of the grid's counts. The Paint handler then fills the segments with gradients,
 * outlines the frame, adds tick marks and writes the counts. Window size and position live in
 * jtGrid.Data.StrengthMeterWindowPosition and are saved on move, resize, toggle and close, and key
 * presses are gathered into a sequence that is matched against the grid's shortcut dictionary.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
#endregion

namespace RalraVia.QualaVia
{
    /// <summary>
    /// Keeps a single JTGrid reference as its data source: every count, colour, font and setting it
    /// draws is read from that grid, and only the reset methods write counts back to it.
    /// </summary>
    public class JTStrengthMeter : System.Windows.Forms.Form
    {
        #region private declarations
        /// <summary>
        /// Source of all counts, colours, the display font and the persisted settings in Data.
        /// FormClosing sets it to null, so no member that reads it may run once closing has
        /// started.
        /// </summary>
        private JTGrid                  jtGrid;             //  Reference to jtGrid class
        /// <summary>
        /// SetTradingMeterOrientation sets this when no meter is on. The Paint handler then clears
        /// recTradingMeter once and resets the flag.
        /// </summary>
        private bool                    changed = false;    //  Set when the single meter area needs clearing.
        /// <summary>
        /// Starts at the strength frame's origin. CalculateTradeStrength sets its length along the
        /// meter axis to the TotalTradesAtBid share of the frame.
        /// </summary>
        private Rectangle               recBackNegStrength; //  Bid portion of the strength meter
        /// <summary>
        /// Set by the SetMeter*Orientation helper chosen for the strength meter's slot. Both
        /// strength segments are measured against its height in vertical mode and its width in
        /// horizontal mode.
        /// </summary>
        private Rectangle               recBackPosStrength; //  Frame of the strength meter
        /// <summary>
        /// Starts at the level frame's origin. CalculateLevelStrength sizes it to the
        /// AskLevelOrders share of the frame.
        /// </summary>
        private Rectangle               recBackBidLevelOrders; //  Ask portion of the level meter
        /// <summary>
        /// Level frame. Both level segments are fractions of its length along the meter axis.
        /// </summary>
        private Rectangle               recBackAskLevelORders; //  Frame of the level meter
        /// <summary>
        /// Starts at the snapshot frame's origin. CalculateSnapshotStrength sizes it to the
        /// AskSnapshotTotals share of the frame.
        /// </summary>
        private Rectangle               recBackSnapTotalBid; //  Ask portion of the snapshot meter
        /// <summary>
        /// Snapshot frame. Both snapshot segments are fractions of its length along the meter axis.
        /// </summary>
        private Rectangle               recBackSnapTotalAsk; //  Frame of the snapshot meter
        /// <summary>
        /// Placed directly after recBackNegStrength along the axis. Its length is the
        /// TotalTradesAtAsk share of the strength frame.
        /// </summary>
        private Rectangle               recDraw;            //  Ask portion of the strength meter
        /// <summary>
        /// Placed directly after recBackBidLevelOrders. Its length is the BidLevelOrders share of
        /// the level frame.
        /// </summary>
        private Rectangle               recLevelDrawBid;            //  Bid portion of the level meter
        /// <summary>
        /// Placed directly after recBackSnapTotalBid. Its length is the BidSnapshotTotals share of
        /// the snapshot frame.
        /// </summary>
        private Rectangle               recSnapDrawBid;            //  Bid portion of the snapshot meter
        /// <summary>
        /// Built by SetTradingMeterOrientation with the same bounds as a full-area meter, and
        /// blanked by ClearStrength.
        /// </summary>
        private Rectangle               recTradingMeter;    //  Area used when no meter is switched on
        /// <summary>
        /// Its position bounds the meter area. Vertical meters start two pixels below its bottom
        /// edge, and horizontal meters are toggleButton.Location.X - 4 pixels wide starting at X =
        /// 2.
        /// </summary>
        private Button toggleButton;
        /// <summary>
        /// levelBrushBid, levelBrushAsk and snapBrushBid2 take AskDepthFore, while levelBrushAsk2,
        /// snapBrushBid and snapBrushAsk2 take BidDepthFore. In every meter the digits of the first
        /// segment use a BidDepthFore brush and those of the second segment use an AskDepthFore
        /// brush.
        /// </summary>
        private SolidBrush              levelBrushBid;      //  Solid brushes, we don't want to be calling these on
        private SolidBrush              levelBrushAsk;      //  each refresh, they should all be created at the
        private SolidBrush levelBrushAsk2;                  //  construction of the meter
        private SolidBrush              snapBrushBid;
        private SolidBrush snapBrushBid2;
        private SolidBrush snapBrushAsk2;
        /// <summary>
        /// Each of these holds the LinearGradientBrush made for one segment during a paint. Each
        /// brush is disposed right after its FillRectangle, so between paints these fields refer to
        /// disposed brushes and must not be drawn with.
        /// </summary>
        private Brush                   backBrush1;         //  Non-solid
        private Brush                   backBrush2;         //  Brushes used to create
        private Brush                   backBrush3;         //  Linear gradients.
        private Brush                   backBrush4;
        private Brush                   backBrush5;
        private Brush                   backBrush6;
        /// <summary>
        /// Built once from the form's BackColor. It blanks a frame whose two segments are both
        /// empty and clears recTradingMeter.
        /// </summary>
        private SolidBrush              backBrush7;         //  Solid brush
        /// <summary>
        /// ChangeColors updates this pen's Color in place when the grid colours change.
        /// </summary>
        private Pen                     gridPen;//  Pen that draws the meter borders, it's color is based on the grid color set by the user.
        /// <summary>
        /// Draws the tick marks of all three meters.
        /// </summary>
        private Pen blackPen;
        /// <summary>
        /// A left press resets this window's trade strength and a right press resets it everywhere.
        /// The Calculate methods enable or disable it depending on StrengthMeterOn.
        /// </summary>
        private Button resetButton;
        private Button closeButton;
        /// <summary>
        /// Holds the strength frame's centre across the meter axis: an X coordinate in vertical
        /// mode and a Y coordinate in horizontal mode. Digits are centred on it.
        /// </summary>
        private float                   stringXPosition = 0; //  X position that the bid/ask count aligns on the X axis
        /// <summary>
        /// stringXPosition2 and stringXPosition3 play the same role for the level and snapshot
        /// frames.
        /// </summary>
        private float                   stringXPosition2 = 0;
        private float                   stringXPosition3 = 0;
        /// <summary>
        /// Set only by CreateMeterPanels, for the layout with all three meters on. Slot 4 spans up
        /// to columnWidth, slot 5 up to columnWidth2 and slot 6 takes the rest.
        /// </summary>
        private int                     columnWidth = 0;
        private int                     columnWidth2 = 0;
        /// <summary>
        /// Space-separated names of the distinct keys pressed since the last key release. KeyDown
        /// builds it and KeyUp dispatches it; for example, Ctrl then 1 gives "CNTRL 1 ".
        /// </summary>
        private string shortCutSequence = "";
        /// <summary>
        /// The last key added to the sequence, so auto-repeated KeyDown events for a held key add
        /// nothing.
        /// </summary>
        private Keys keyPressed = Keys.None;
        /// <summary>
        /// True only while KeyUp dispatches and clears the sequence, so KeyDown records no keys
        /// during that time.
        /// </summary>
        private bool blockProcess = false;
        /// <summary>
        /// True while the constructor or Load runs. Move and ResizeEnd skip saving the position
        /// then, because setting Location during setup raises Move.
        /// </summary>
        private bool fullInit = false;
        #endregion

        #region Initializations

        /// <summary>
        /// Constructor for the StrengthMeter class.
        /// </summary>
        /// <param name="jtGrid1">The jtGrid1 class</param>
        public JTStrengthMeter(JTGrid jtGrid1)
        {
            // Set before InitializeComponent and CreateStrengthMeterWindow change Size and
            // Location, so Move does not persist values mid-setup. It is cleared at the end of the
            // constructor.
            fullInit = true;

            this.InitializeComponent();
            // Replaces the tool-window border set in InitializeComponent. CreateParams still adds
            // WS_THICKFRAME so the edges can be dragged, and WndProc lets the client area act as a
            // caption.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            // Must be assigned before the brushes and pens below, which read their colours from
            // the grid.
            jtGrid = jtGrid1;

            //  The rectangle that represents the outside border of the meter itself, this assumes the meters are 
            //  portrait oriented.
            recBackPosStrength = new Rectangle();
            recBackAskLevelORders = new Rectangle();
            recBackBidLevelOrders = new Rectangle();
            recBackSnapTotalAsk = new Rectangle();
            recBackSnapTotalBid = new Rectangle();

            //  Draw rectangle for the bar itself.  Also assumes a portrait orientation
            recDraw = new Rectangle();
            recLevelDrawBid = new Rectangle();
            recSnapDrawBid = new Rectangle();
            recTradingMeter = new Rectangle();

            //  Set solid-brushes for the text here, this way we're not calling these on every refresh.
            backBrush7 = new SolidBrush(this.BackColor);
            // Colours are copied in here. ChangeColors can later change them in place without
            // creating new brushes.
            levelBrushAsk = new SolidBrush(jtGrid.AskDepthFore);
            levelBrushAsk2 = new SolidBrush(jtGrid.BidDepthFore);
            levelBrushBid = new SolidBrush(jtGrid.AskDepthFore);
            snapBrushAsk2 = new SolidBrush(jtGrid.BidDepthFore);
            snapBrushBid = new SolidBrush(jtGrid.BidDepthFore);
            snapBrushBid2 = new SolidBrush(jtGrid.AskDepthFore);

            //  Create the pen that draws the meter borders.  It uses the grid line color,
            //  the hatch marks are drawn with the black pen.
            this.gridPen = new Pen(jtGrid.GridLineColor, 1F);
            this.blackPen = new Pen(Color.Black, 1F);

            //Get our position from the persistance file
            CreateStrengthMeterWindow();

            //Check always on top/ not always on top
            TopMost = jtGrid.Data.AlwaysOnTop;

            fullInit = false;
        }
        #endregion

        #region Save/Load Window State
        /// <summary>
        /// Applies a saved window rectangle after TrimOffScreen has discarded any rectangle that no
        /// screen shows. With no saved rectangle (index 0 is -1), the initial size and default
        /// start position stay as they are.
        /// </summary>
        private void CreateStrengthMeterWindow()
        {
            // Must run first, because it may reset the saved values to -1, and the test below
            // reads them.
            TrimOffScreen();
            if (jtGrid.Data.StrengthMeterWindowPosition[0] != -1)
            {
                this.Width = jtGrid.Data.StrengthMeterWindowPosition[1];
                // Index 0 holds the height and index 1 the width, the reverse of the order Size
                // uses.
                this.Height = jtGrid.Data.StrengthMeterWindowPosition[0];
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                this.Location = new System.Drawing.Point(jtGrid.Data.StrengthMeterWindowPosition[2], jtGrid.Data.StrengthMeterWindowPosition[3]);
                // Without Manual, Windows Forms ignores the Location set above when the form is
                // first shown.
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            }
        }

        //Check incase the user disconnects second monitor or moves the window somehow off the desktop 
        private void TrimOffScreen()
        {
            // There is nothing to check when no rectangle has been saved.
            if (jtGrid.Data.StrengthMeterWindowPosition[0] != -1)
            {
                bool onScreen = false;
                //Check if a monitor is hooked up
                Rectangle rect1 = new Rectangle(jtGrid.Data.StrengthMeterWindowPosition[2],
                                            jtGrid.Data.StrengthMeterWindowPosition[3],
                                            jtGrid.Data.StrengthMeterWindowPosition[1],
                                            jtGrid.Data.StrengthMeterWindowPosition[0]);


                // The loop stops at the first screen that passes RectangleInsideRect. If none
                // passes, onScreen stays false.
                foreach (Screen scrn in Screen.AllScreens)
                {
                    // On Windows version 6.1 the saved rectangle is accepted without any
                    // per-screen test.
                    if (System.Environment.OSVersion.Version.Major == 6 && System.Environment.OSVersion.Version.Minor == 1) //Windows 7
                    {
                        //You can always access Windows 7 taskbar, feels like restricting something thats available
                        onScreen = true;
                        break;
                    }
                    onScreen = RectangleInsideRect(scrn.Bounds, rect1);
                    if (onScreen)
                        break;
                }

                // Setting all four entries to -1 makes CreateStrengthMeterWindow keep the default
                // placement. It also makes DrawVertical fall back to its default size and a
                // location taken from the grid.
                if (!onScreen)
                {
                    jtGrid.Data.StrengthMeterWindowPosition[0] = -1;
                    jtGrid.Data.StrengthMeterWindowPosition[1] = -1;
                    jtGrid.Data.StrengthMeterWindowPosition[2] = -1;
                    jtGrid.Data.StrengthMeterWindowPosition[3] = -1;
                }
            }
        }
        /// <summary>
        /// Check if a rectangle is inside a rectangle          
        /// </summary>
        private bool RectangleInsideRect(Rectangle BigRect, Rectangle SmallRect)
        {
            // This is a lenient visibility test, not a containment test: the window passes unless
            // one of four checks finds it too far outside BigRect. On a screen at 0,0 sized
            // 1920x1080, a 67-pixel-wide window at X = -60 fails because its right edge, 7, is
            // left of 0 + 10. A window at X = 1915 fails because 1915 > 1920 - 10.
            bool retval = true;

            // Overhanging the top edge is tolerated until the window's full height plus 10 pixels
            // lies above it. For a 508-pixel window on a screen at Y 0, Y = -518 still passes and
            // Y = -519 fails.
            if (SmallRect.Y < BigRect.Y)
            {
                int val = Math.Abs(SmallRect.Y - BigRect.Y);
                if (val > SmallRect.Height + 10) //Add 10 pixels so user cant do smallest trick and trap the window off screen, there is an option to reset the window
                    retval = false;
            }
            // Fails once the window's top lies below the screen bottom minus one system caption
            // height.
            if(retval)
                if (SmallRect.Y > BigRect.Y + BigRect.Height - SystemInformation.CaptionHeight)
                    retval = false;
            if (retval)
                if (SmallRect.X + SmallRect.Width < BigRect.X + 10)
                    retval = false;
            if (retval)
                if (SmallRect.X > BigRect.X + BigRect.Width - 10)
                    retval = false;
            return retval;
        }

        /// <summary>
        /// Draw the Vert/Horiz Bid/Ask line
        /// </summary>
        /// <param name="graphics1"></param>
        private void DrawLevelCenterLine(Graphics graphics1)
        {
            // Draws nine tick marks at eighths of the level frame with blackPen. Quarter marks
            // reach 70% across, odd eighths reach 30%, and the halfway mark spans the whole frame.
            // For a frame at Y 50 with height 400, the marks fall at 50, 100, 150 and so on up to
            // 450, with the full-width mark at 250.
            Rectangle rectBack = this.recBackAskLevelORders;
            // Throughout this class, Data.StrengthMeterOrientation true means vertical meters and
            // false means horizontal ones.
            if (jtGrid.Data.StrengthMeterOrientation) //Vertical
            {
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y, (float)(rectBack.X + (rectBack.Width * 0.7)), rectBack.Y);
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.125), (float)(rectBack.X + (rectBack.Width * 0.3)), rectBack.Y + (float)(rectBack.Height * 0.125));
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.25), (float)(rectBack.X + (rectBack.Width * 0.7)), rectBack.Y + (float)(rectBack.Height * 0.25));
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.375), (float)(rectBack.X + (rectBack.Width * 0.3)), rectBack.Y + (float)(rectBack.Height * 0.375));
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.5), (float)(rectBack.X + (rectBack.Width)), rectBack.Y + (float)(rectBack.Height * 0.5));  //Center line
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.625), (float)(rectBack.X + (rectBack.Width * 0.3)), rectBack.Y + (float)(rectBack.Height * 0.625));
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.75), (float)(rectBack.X + (rectBack.Width * 0.7)), rectBack.Y + (float)(rectBack.Height * 0.75));
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.875), (float)(rectBack.X + (rectBack.Width * 0.3)), rectBack.Y + (float)(rectBack.Height * 0.875));
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height), (float)(rectBack.X + (rectBack.Width * 0.7)), rectBack.Y + (float)(rectBack.Height));
            }
            else //Horizontal
            {
                // In horizontal mode the ticks become vertical lines spaced at eighths of the
                // width, starting one pixel below the frame top.
                graphics1.DrawLine(blackPen, rectBack.X, rectBack.Y + 1, rectBack.X, (float)(rectBack.Height * 0.7));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.125), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.125), rectBack.Y + (float)(rectBack.Height * 0.3));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.25), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.25), rectBack.Y + (float)(rectBack.Height * 0.7));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.375), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.375), rectBack.Y + (float)(rectBack.Height * 0.3));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.5), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.5), rectBack.Y + (float)(rectBack.Height));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.625), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.625), rectBack.Y + (float)(rectBack.Height * 0.3));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.75), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.75), rectBack.Y + (float)(rectBack.Height * 0.7));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.875), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.875), rectBack.Y + (float)(rectBack.Height * 0.3));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width), rectBack.Y + (float)(rectBack.Height * 0.7));
            }
        }
        /// <summary>
        /// Draw the Vert/Horiz Bid/Ask line
        /// </summary>
        /// <param name="graphics1"></param>
        private void DrawStrengthCenterLine(Graphics graphics1)
        {
            // Applies the same eighth-tick pattern to the strength frame. DrawTradeStrength calls
            // it after the fill and border, so the marks sit on top of the bars.
            Rectangle rectBack = this.recBackPosStrength;
              if (jtGrid.Data.StrengthMeterOrientation) //Vertical
              {
                  //Top
                  graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y, (float)(rectBack.Width * 0.7), rectBack.Y);
                  graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.125), (float)(rectBack.Width * 0.3), rectBack.Y + (float)(rectBack.Height * 0.125));
                  graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.25), (float)(rectBack.Width * 0.7), rectBack.Y + (float)(rectBack.Height * 0.25));
                  graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.375), (float)(rectBack.Width * 0.3), rectBack.Y + (float)(rectBack.Height * 0.375));
                  //Center
                  graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.5), (float)(rectBack.Width), rectBack.Y + (float)(rectBack.Height * 0.5));  //Center line
                  graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.625), (float)(rectBack.Width * 0.3), rectBack.Y + (float)(rectBack.Height * 0.625));
                  graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.75), (float)(rectBack.Width * 0.7), rectBack.Y + (float)(rectBack.Height * 0.75));
                  graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.875), (float)(rectBack.Width * 0.3), rectBack.Y + (float)(rectBack.Height * 0.875));
                  //Bottom
                  graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height), (float)(rectBack.Width * 0.7), rectBack.Y + (float)(rectBack.Height));
              }
              else //Horizontal
              {
                  //Side
                  graphics1.DrawLine(blackPen, rectBack.X, rectBack.Y + 1, rectBack.X, (float)(rectBack.Height * 0.7));
                  graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.125), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.125), rectBack.Y + (float)(rectBack.Height * 0.3));
                  graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.25), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.25), rectBack.Y + (float)(rectBack.Height * 0.7));
                  graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.375), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.375), rectBack.Y + (float)(rectBack.Height * 0.3));
                  //Center
                  graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.5), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.5), rectBack.Y + (float)(rectBack.Height));
                  graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.625), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.625), rectBack.Y + (float)(rectBack.Height * 0.3));
                  graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.75), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.75), rectBack.Y + (float)(rectBack.Height * 0.7));
                  graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.875), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.875), rectBack.Y + (float)(rectBack.Height * 0.3));
                  //Bottom
                  graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width), rectBack.Y + (float)(rectBack.Height * 0.7));
              }
          }
        /// <summary>
        /// Draw the Vert/Horiz Bid/Ask line
        /// </summary>
        /// <param name="graphics1"></param>
        private void DrawStrengthLevelCenterLine(Graphics graphics1)
        {
            // Tick marks for the snapshot frame, recBackSnapTotalAsk, in the same pattern as the
            // other two meters.
            Rectangle rectBack = this.recBackSnapTotalAsk;
            if (jtGrid.Data.StrengthMeterOrientation) //Vertical
            {
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y, (float)(rectBack.X + (rectBack.Width * 0.7)), rectBack.Y);
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.125), (float)(rectBack.X + (rectBack.Width * 0.3)), rectBack.Y + (float)(rectBack.Height * 0.125));
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.25), (float)(rectBack.X + (rectBack.Width * 0.7)), rectBack.Y + (float)(rectBack.Height * 0.25));
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.375), (float)(rectBack.X + (rectBack.Width * 0.3)), rectBack.Y + (float)(rectBack.Height * 0.375));
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.5), (float)(rectBack.X + (rectBack.Width)), rectBack.Y + (float)(rectBack.Height * 0.5));  //Center line
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.625), (float)(rectBack.X + (rectBack.Width * 0.3)), rectBack.Y + (float)(rectBack.Height * 0.625));
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.75), (float)(rectBack.X + (rectBack.Width * 0.7)), rectBack.Y + (float)(rectBack.Height * 0.75));
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height * 0.875), (float)(rectBack.X + (rectBack.Width * 0.3)), rectBack.Y + (float)(rectBack.Height * 0.875));
                graphics1.DrawLine(blackPen, rectBack.X + 1, rectBack.Y + (float)(rectBack.Height), (float)(rectBack.X + (rectBack.Width * 0.7)), rectBack.Y + (float)(rectBack.Height));
            }
            else //Horizontal
            {
                graphics1.DrawLine(blackPen, rectBack.X, rectBack.Y + 1, rectBack.X, (float)(rectBack.Height * 0.7));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.125), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.125), rectBack.Y + (float)(rectBack.Height * 0.3));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.25), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.25), rectBack.Y + (float)(rectBack.Height * 0.7));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.375), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.375), rectBack.Y + (float)(rectBack.Height * 0.3));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.5), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.5), rectBack.Y + (float)(rectBack.Height));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.625), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.625), rectBack.Y + (float)(rectBack.Height * 0.3));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.75), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.75), rectBack.Y + (float)(rectBack.Height * 0.7));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width * 0.875), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width * 0.875), rectBack.Y + (float)(rectBack.Height * 0.3));
                graphics1.DrawLine(blackPen, rectBack.X + (float)(rectBack.Width), rectBack.Y + 1, rectBack.X + (float)(rectBack.Width), rectBack.Y + (float)(rectBack.Height * 0.7));
            }
        }

        /// <summary>
        /// figure out where the left edge needs to be so the character is centered,
        /// works for verticle and horizonal
        /// </summary>
        /// <param name="meterChar"></param>
        /// <param name="graphics1"></param>
        /// <returns></returns>
        private float CalculateStrengthOffset(char meterChar, Graphics graphics1)
        {
            // Centres one character on stringXPosition by subtracting half its measured width. For
            // example, a centre of 25 and a 9-pixel-wide digit give a left edge of 20.5. Only the
            // vertical branches of the count-drawing methods call it.
            SizeF size = graphics1.MeasureString(meterChar.ToString(), jtGrid.DisplayFont);
            float charPlotOffset = stringXPosition - size.Width / 2;
            return charPlotOffset;           
        }
        /// <summary>
        /// figure out where the left edge needs to be so the character is centered,
        /// works for verticle and horizonal
        /// </summary>
        /// <param name="meterChar"></param>
        /// <param name="graphics1"></param>
        /// <returns></returns>
        private float CalculateLevelOffset(char meterChar, Graphics graphics1)
        {
            // Same calculation as CalculateStrengthOffset, centred on stringXPosition2 for the
            // level meter.
            SizeF size = graphics1.MeasureString(meterChar.ToString(), jtGrid.DisplayFont);
            float charPlotOffset = stringXPosition2 - size.Width / 2;
            return charPlotOffset;
        }
        /// <summary>
        /// figure out where the left edge needs to be so the character is centered,
        /// works for verticle and horizonal
        /// </summary>
        /// <param name="meterChar"></param>
        /// <param name="graphics1"></param>
        /// <returns></returns>
        private float CalculateSnapTotalOffset(char meterChar, Graphics graphics1)
        {
            // Same calculation, centred on stringXPosition3 for the snapshot meter.
            SizeF size = graphics1.MeasureString(meterChar.ToString(), jtGrid.DisplayFont);
            float charPlotOffset = stringXPosition3 - size.Width / 2;
            return charPlotOffset;
        }

        /// <summary>
        /// Draw Bid/Ask Count
        /// </summary>
        /// <param name="isBid"></param>
        /// <param name="graphics1"></param>
        private void DrawBidAskCount(bool isBid, Graphics graphics1)
        {
            // Writes one of the two strength counts inside its segment. Vertical mode stacks the
            // digits one font height apart, each centred on stringXPosition. Horizontal mode
            // writes the whole number on one row centred on stringXPosition.
            if (jtGrid.Data.StrengthMeterOrientation)
            {
                float currentStringYPosition = 0.1f; // assume a single character
                if (isBid)
                {
                    // The bid count is drawn bottom-up, starting two font heights above the bottom
                    // of recBackNegStrength. The digits are walked from last to first so the
                    // number still reads top to bottom: for 125, the 5 is lowest, with 2 and then
                    // 1 above it.
                    currentStringYPosition = recBackNegStrength.Y + recBackNegStrength.Height - jtGrid.DisplayFont.Height * 2;
                    long drawValue = jtGrid.TotalTradesAtBid;
                    char[] degitChar = drawValue.ToString().ToCharArray();
                    for (int i = degitChar.Length - 1; i >= 0; i--)
                    {
                        float charPlotOffset = CalculateStrengthOffset(degitChar[i], graphics1);
                        graphics1.DrawString(degitChar[i].ToString(), jtGrid.DisplayFont, snapBrushBid, charPlotOffset, currentStringYPosition);
                        currentStringYPosition -= jtGrid.DisplayFont.Height;
                    }
                }
                else
                {
                    // The ask count is drawn top-down, starting one font height below the top of
                    // recDraw, first digit first.
                    currentStringYPosition = recDraw.Y + jtGrid.DisplayFont.Height;
                    long drawValue = jtGrid.TotalTradesAtAsk;
                    char[] degitChar = drawValue.ToString().ToCharArray();
                    foreach (char meterChar in degitChar)
                    {
                        float charPlotOffset = CalculateStrengthOffset(meterChar, graphics1);
                        graphics1.DrawString(meterChar.ToString(), jtGrid.DisplayFont, levelBrushAsk, charPlotOffset, currentStringYPosition);
                        currentStringYPosition += jtGrid.DisplayFont.Height;
                    }
                }
            }
            else // horizontal orientation
            {
                // In horizontal mode stringXPosition holds the frame's vertical centre, so
                // subtracting half a font height centres the text row.
                float currentStringYPosition = stringXPosition - jtGrid.DisplayFont.Height / 2;
                if (isBid)
                {
                    // Right-aligns the bid count inside recBackNegStrength, leaving a gap one "#"
                    // wide. Its left edge is the segment's right edge minus the text width minus
                    // that gap.
                    SizeF stringSize = graphics1.MeasureString(jtGrid.TotalTradesAtBid.ToString(), jtGrid.DisplayFont);
                    float stringWidth = stringSize.Width;
                    stringSize=graphics1.MeasureString("#",jtGrid.DisplayFont);
                    float pndWidth = stringWidth + stringSize.Width;
                    float currentStringXPosition = recBackNegStrength.X + recBackNegStrength.Width - pndWidth;
                    graphics1.DrawString(jtGrid.TotalTradesAtBid.ToString(), jtGrid.DisplayFont, snapBrushBid, currentStringXPosition, currentStringYPosition);
                }
                else
                {
                    // The ask count starts one "#" width past the left edge of recDraw.
                    float currentStringXPosition = recDraw.X;
                    SizeF stringSize = graphics1.MeasureString("#", jtGrid.DisplayFont);
                    currentStringXPosition += stringSize.Width;
                    graphics1.DrawString(jtGrid.TotalTradesAtAsk.ToString(), jtGrid.DisplayFont, levelBrushAsk, currentStringXPosition, currentStringYPosition);
                }
            }
        }
        /// <summary>
        /// Draw Bid/Ask Count
        /// </summary>
        /// <param name="isBid"></param>
        /// <param name="graphics1"></param>
        private void DrawLevelBidAskCount(bool isBid, Graphics graphics1)
        {
            // Level-meter version of DrawBidAskCount with the roles swapped. The ask count
            // (AskLevelOrders) goes bottom-up in the first segment, recBackBidLevelOrders, and the
            // bid count goes top-down in the second segment, recLevelDrawBid, both aligned on
            // stringXPosition2.
            if (jtGrid.Data.StrengthMeterOrientation) //Vertical
            {
                float currentStringYPosition = 0.1f; // assume a single character
                if (!isBid)
                {
                    currentStringYPosition = recBackBidLevelOrders.Y + recBackBidLevelOrders.Height - jtGrid.DisplayFont.Height * 2;
                    long drawValue = jtGrid.AskLevelOrders;
                    char[] degitChar = drawValue.ToString().ToCharArray();
                    for (int i = degitChar.Length - 1; i >= 0; i--)
                    {
                        float charPlotOffset = CalculateLevelOffset(degitChar[i], graphics1);
                        graphics1.DrawString(degitChar[i].ToString(), jtGrid.DisplayFont, levelBrushAsk2, charPlotOffset, currentStringYPosition);
                        currentStringYPosition -= jtGrid.DisplayFont.Height;
                    }
                }
                else
                {
                    currentStringYPosition = recLevelDrawBid.Y + jtGrid.DisplayFont.Height;
                    long drawValue = jtGrid.BidLevelOrders;
                    char[] degitChar = drawValue.ToString().ToCharArray();
                    foreach (char meterChar in degitChar)
                    {
                        float charPlotOffset = CalculateLevelOffset(meterChar, graphics1);
                        graphics1.DrawString(meterChar.ToString(), jtGrid.DisplayFont, levelBrushBid, charPlotOffset, currentStringYPosition);
                        currentStringYPosition += jtGrid.DisplayFont.Height;
                    }
                }
            }
            else // horizontal orientation
            {
                // As in the strength meter, the first segment's count is right-aligned against its
                // end and the second segment's count starts one "#" width into it.
                float currentStringYPosition = stringXPosition2 - jtGrid.DisplayFont.Height / 2;
                if (!isBid)
                {
                    SizeF stringSize = graphics1.MeasureString(jtGrid.AskLevelOrders.ToString(), jtGrid.DisplayFont);
                    float stringWidth = stringSize.Width;
                    stringSize = graphics1.MeasureString("#", jtGrid.DisplayFont);
                    float pndWidth = stringWidth + stringSize.Width;
                    float currentStringXPosition = recBackBidLevelOrders.X + recBackBidLevelOrders.Width - pndWidth;
                    graphics1.DrawString(jtGrid.AskLevelOrders.ToString(), jtGrid.DisplayFont, levelBrushAsk2, currentStringXPosition, currentStringYPosition);
                }
                else
                {
                    float currentStringXPosition = recLevelDrawBid.X;
                    SizeF stringSize = graphics1.MeasureString("#", jtGrid.DisplayFont);
                    currentStringXPosition += stringSize.Width;
                    graphics1.DrawString(jtGrid.BidLevelOrders.ToString(), jtGrid.DisplayFont, levelBrushBid, currentStringXPosition, currentStringYPosition);
                }
            }
        }
        /// <summary>
        /// Draw Bid/Ask Count
        /// </summary>
        /// <param name="isBid"></param>
        /// <param name="graphics1"></param>
        private void DrawSnapshotTotals(bool isBid, Graphics graphics1)
        {
            // Snapshot version: AskSnapshotTotals is drawn bottom-up in recBackSnapTotalBid and
            // BidSnapshotTotals top-down in recSnapDrawBid, both aligned on stringXPosition3.
            if (jtGrid.Data.StrengthMeterOrientation) //Vertical
            {
                float currentStringYPosition = 0.1f; // assume a single character
                if (!isBid) //Ask
                {
                    currentStringYPosition = recBackSnapTotalBid.Y + recBackSnapTotalBid.Height - jtGrid.DisplayFont.Height * 2;
                    long drawValue = jtGrid.AskSnapshotTotals;
                    char[] degitChar = drawValue.ToString().ToCharArray();
                    for (int i = degitChar.Length - 1; i >= 0; i--)
                    {
                        float charPlotOffset = CalculateSnapTotalOffset(degitChar[i], graphics1);
                        graphics1.DrawString(degitChar[i].ToString(), jtGrid.DisplayFont, snapBrushAsk2, charPlotOffset, currentStringYPosition);
                        currentStringYPosition -= jtGrid.DisplayFont.Height;
                    }
                }
                else //Bid
                {
                    currentStringYPosition = recSnapDrawBid.Y + jtGrid.DisplayFont.Height;
                    long drawValue = jtGrid.BidSnapshotTotals;
                    char[] degitChar = drawValue.ToString().ToCharArray();
                    foreach (char meterChar in degitChar)
                    {
                        float charPlotOffset = CalculateSnapTotalOffset(meterChar, graphics1);
                        graphics1.DrawString(meterChar.ToString(), jtGrid.DisplayFont, snapBrushBid2, charPlotOffset, currentStringYPosition);
                        currentStringYPosition += jtGrid.DisplayFont.Height;
                    }
                }
            }
            else // horizontal orientation
            {
                // In horizontal mode stringXPosition3 is the snapshot frame's vertical centre, so
                // this row is centred inside that frame.
                float currentStringYPosition = stringXPosition3 - jtGrid.DisplayFont.Height / 2;
                if (!isBid) //Ask
                {
                    SizeF stringSize = graphics1.MeasureString(jtGrid.AskSnapshotTotals.ToString(), jtGrid.DisplayFont);
                    float stringWidth = stringSize.Width;
                    stringSize = graphics1.MeasureString("#", jtGrid.DisplayFont);
                    float pndWidth = stringWidth + stringSize.Width;
                    float currentStringXPosition = recBackSnapTotalBid.X + recBackSnapTotalBid.Width - pndWidth;
                    graphics1.DrawString(jtGrid.AskSnapshotTotals.ToString(), jtGrid.DisplayFont, snapBrushAsk2, currentStringXPosition, currentStringYPosition);
                }
                else  //Bid
                {
                    float currentStringXPosition = recSnapDrawBid.X;
                    SizeF stringSize = graphics1.MeasureString("#", jtGrid.DisplayFont);
                    currentStringXPosition += stringSize.Width;
                    graphics1.DrawString(jtGrid.BidSnapshotTotals.ToString(), jtGrid.DisplayFont, snapBrushBid2, currentStringXPosition, currentStringYPosition);
                }
            }
        }

        /// <summary>
        /// Draw the trade strength
        /// </summary>
        /// <param name="graphics1">Refrerence for the graphics thing that you can draw on</param>
        private void DrawTradeStrength(Graphics graphics1)
        {
            // Paints the strength meter in layers: gradient segments or a blank frame, then the
            // border, then the ticks, then the counts. Each later layer is drawn over the earlier
            // ones.
            bool isPainted = false;

            // && binds tighter than ||, so each test checks a segment's length only along the
            // active axis: its height when vertical and its width when horizontal.
            if (jtGrid.Data.StrengthMeterOrientation && recBackNegStrength.Height != 0 || !jtGrid.Data.StrengthMeterOrientation && recBackNegStrength.Width != 0)
            {
                // The gradient runs at 45 degrees from white into AskDepthBack and is sized to
                // this segment. The brush is disposed straight after the fill.
                backBrush1 = new LinearGradientBrush(recBackNegStrength, Color.White, jtGrid.AskDepthBack, 45F);
                graphics1.FillRectangle(backBrush1, recBackNegStrength);
                backBrush1.Dispose();
                isPainted = true;
            }
            if (jtGrid.Data.StrengthMeterOrientation && recDraw.Height != 0 || !jtGrid.Data.StrengthMeterOrientation && recDraw.Width != 0)
            {
                // The second segment's gradient runs from BidDepthBack into white.
                backBrush2 = new LinearGradientBrush(recDraw, jtGrid.BidDepthBack, Color.White, 45F);
                graphics1.FillRectangle(backBrush2, recDraw);
                backBrush2.Dispose();
                isPainted = true; 
            }
            // When both segments are empty, for example after a reset, the frame is filled with
            // the form colour so the old bars disappear.
            if (!isPainted)
                graphics1.FillRectangle(backBrush7, recBackPosStrength);                                              //  fill it.
            graphics1.DrawRectangle(gridPen, recBackPosStrength);                      //  Draw it
            DrawStrengthCenterLine(graphics1);                      //  Draw the strength back ground
            // Counts are written only when non-zero. Both orientation branches make the same call,
            // because DrawBidAskCount chooses the layout itself.
            if (jtGrid.TotalTradesAtBid != 0)
                if (!jtGrid.Data.StrengthMeterOrientation) //Horizontal
                    DrawBidAskCount(true, graphics1);                      //  Draw the number of contracts.
                else //Vertical
                    DrawBidAskCount(true, graphics1);                      //  Draw the number of contracts.
            if (jtGrid.TotalTradesAtAsk != 0)
                if (!jtGrid.Data.StrengthMeterOrientation) //Horizontal
                    DrawBidAskCount(false, graphics1);                      //  Draw the number of contracts.
                else //Vertical
                    DrawBidAskCount(false, graphics1);                      //  Draw the number of contracts.
            
        }
        /// <summary>
        /// Draw the trade strength
        /// </summary>
        /// <param name="graphics1">Reference for the graphics class that you draw on</param>
        private void DrawBidAskLevels(Graphics graphics1)
        {
            // Uses the same layering as DrawTradeStrength for the level meter. Its segments fade
            // between a translucent grey (alpha 220) and AskDepthBack or BidDepthBack.
            bool isPainted = false;
            if (jtGrid.Data.StrengthMeterOrientation && recBackBidLevelOrders.Height != 0 || !jtGrid.Data.StrengthMeterOrientation && recBackBidLevelOrders.Width != 0)
            {
                backBrush3 = new LinearGradientBrush(recBackBidLevelOrders, 
                                                    Color.FromArgb(220,127,127,127) , 
                                                    jtGrid.AskDepthBack, 45F);
                graphics1.FillRectangle(backBrush3, recBackBidLevelOrders);
                backBrush3.Dispose();
                isPainted = true;
            }
            if (jtGrid.Data.StrengthMeterOrientation && recLevelDrawBid.Height != 0 || !jtGrid.Data.StrengthMeterOrientation && recLevelDrawBid.Width != 0)
            {
                backBrush4 = new LinearGradientBrush(recLevelDrawBid, jtGrid.BidDepthBack,
                                                        Color.FromArgb(220,127,127,127) , 45F);
                graphics1.FillRectangle(backBrush4, recLevelDrawBid);
                backBrush4.Dispose();
                isPainted = true;
            }
            // The level frame is blanked only when both level segments are empty.
            if (!isPainted)
                graphics1.FillRectangle(backBrush7, recBackAskLevelORders);                                              //  fill it.
            graphics1.DrawRectangle(gridPen, recBackAskLevelORders);                      //  Draw it
            DrawLevelCenterLine(graphics1);                      //  Draw the level back ground
            
            if (jtGrid.BidLevelOrders != 0)
                if (!jtGrid.Data.StrengthMeterOrientation) //Horizontal
                    DrawLevelBidAskCount(true, graphics1);                      //  Draw the number of contracts.
                else //Vertical
                    DrawLevelBidAskCount(true, graphics1);                      //  Draw the number of contracts.
            
            if (jtGrid.AskLevelOrders != 0)
                if (!jtGrid.Data.StrengthMeterOrientation) //Horizontal
                    DrawLevelBidAskCount(false, graphics1);                      //  Draw the number of contracts.
                else //Vertical
                    DrawLevelBidAskCount(false, graphics1);                      //  Draw the number of contracts.
        }
        /// <summary>
        /// Draw the snapshot totals meter
        /// </summary>
        /// <param name="graphics1"></param>
        private void DrawSnapBidAskLevels(Graphics graphics1)
        {

            // Draws the snapshot meter with the same layering, using a darker grey (alpha 240) as
            // the gradient partner.
            bool isPainted = false;
            if (jtGrid.Data.StrengthMeterOrientation && recBackSnapTotalBid.Height != 0 || !jtGrid.Data.StrengthMeterOrientation && recBackSnapTotalBid.Width != 0)
            {
                // The brush is held in a local and then stored in backBrush5. Both names refer to
                // the same brush, which is disposed after the fill.
                LinearGradientBrush fillbrushgreenred = new LinearGradientBrush(recBackSnapTotalBid,                                                                                    // Gradient brush.
                    Color.FromArgb(240, 50, 50, 50), jtGrid.AskDepthBack, 45);
                backBrush5 = fillbrushgreenred;
                graphics1.FillRectangle(backBrush5, recBackSnapTotalBid);
                backBrush5.Dispose();
                isPainted = true;
            }
            if (jtGrid.Data.StrengthMeterOrientation && recSnapDrawBid.Height != 0 || !jtGrid.Data.StrengthMeterOrientation && recSnapDrawBid.Width != 0)
            {
                backBrush6 = new LinearGradientBrush(recSnapDrawBid, jtGrid.BidDepthBack,
                                        Color.FromArgb(240, 50, 50, 50) , 45F);
                graphics1.FillRectangle(backBrush6, recSnapDrawBid);
                backBrush6.Dispose();
                isPainted = true;

            }
            if (!isPainted)
                graphics1.FillRectangle(backBrush7, recBackSnapTotalAsk);                                              //  fill it.
            graphics1.DrawRectangle(gridPen, recBackSnapTotalAsk);                      //  Draw it
            DrawStrengthLevelCenterLine(graphics1);                      //  Draw the level back ground
            
            if (jtGrid.BidSnapshotTotals != 0)
                if (!jtGrid.Data.StrengthMeterOrientation) //Horizontal
                    DrawSnapshotTotals(true, graphics1);                      //  Draw the number of contracts.
                else //Vertical
                    DrawSnapshotTotals(true, graphics1);                      //  Draw the number of contracts.
            
            if (jtGrid.AskSnapshotTotals != 0)
                if (!jtGrid.Data.StrengthMeterOrientation) //Horizontal
                    DrawSnapshotTotals(false, graphics1);                      //  Draw the number of contracts.
                else //Vertical
                    DrawSnapshotTotals(false, graphics1);                      //  Draw the number of contracts.
        }
        /// <summary>
        /// Clear the area used when no meter is switched on
        /// </summary>
        /// <param name="graphics1"></param>
        private void ClearStrength(Graphics graphics1)
        {
            // Blanks the area computed by SetTradingMeterOrientation, using backBrush7, whose
            // colour was read from BackColor at construction.
            graphics1.FillRectangle(backBrush7, recTradingMeter);            
        }

        /// <summary>
        /// Fills combination of meters based on the variable panelFillType.  The meters are 1-7 and bits 2^0=1 2^1=2 2^2=4
        ///  e.g. 6 = 2^1+2^2, 5 = 2^0+2^2
        /// </summary>
        /// <returns>Int that represents which meters are on.</returns>
        private int FillPanelType()
        {
            // Encodes the three switches as bits: strength 1, level 2, snapshot 4. For example,
            // level and snapshot on gives 6. The chain covers every combination except all off,
            // which leaves the result at 0.
            int panelFillType = 0;

            bool stOn = jtGrid.Data.StrengthMeterOn;
            bool lvOn = jtGrid.Data.BidAskMeterOn;
            bool snOn = jtGrid.Data.SnapshotMeterOn;

            if (stOn && !lvOn && !snOn){ panelFillType = 1; }
            else if (!stOn && lvOn && !snOn) { panelFillType = 2; }
            else if (stOn && lvOn && !snOn) { panelFillType = 3; }
            else if (!stOn && !lvOn && snOn) { panelFillType = 4; }
            else if (stOn && !lvOn && snOn) { panelFillType = 5; }
            else if (!stOn && lvOn && snOn) { panelFillType = 6; }
            else if (stOn && lvOn && snOn) { panelFillType = 7; }
            return panelFillType;
        }

        //  Work out the column widths used when all three meters are shown.
        private void CreateMeterPanels()
        {
            // Splits the axis that the meters sit across into three columns. For example, a
            // ClientSize.Width of 151 gives (151 - 4) / 3 + 2 = 51 and a columnWidth2 of 102, so
            // slots 4, 5 and 6 start at X 2, 53 and 104.
            if (jtGrid.Data.StrengthMeterOrientation)
            {
                columnWidth = (ClientSize.Width - 4) / 3 + 2;   //  Added +2 and -4 to account for meterPanel border.
                columnWidth2 = columnWidth * 2;
            }
            else
            {
                columnWidth = (ClientSize.Height - 4) / 3 + 2;  //  Added +2 and -4 to account for meterPanel border.
                columnWidth2 = columnWidth * 2;
            }
            return;
        }
        private void ResetBidAskMeter()
        {
            // Zeroes the grid's level counts and both level segments along the active axis, then
            // queues a repaint; with both segments empty, DrawBidAskLevels blanks the frame.
            // CalculateLevelStrength calls this when the level total is zero.
            jtGrid.AskLevelOrders = 0;
            jtGrid.BidLevelOrders = 0;
            if (jtGrid.Data.StrengthMeterOrientation)
            {
                recLevelDrawBid.Height = 0;
                recBackBidLevelOrders.Height = 0;
            }
            else
            {
                recLevelDrawBid.Width = 0;
                recBackBidLevelOrders.Width = 0;
            }
            MyRefresh();
        }
        private void ResetSnapshotMeter()
        {
            // Same reset for the snapshot meter. CalculateSnapshotStrength calls it when the
            // snapshot total is zero.
            jtGrid.AskSnapshotTotals = 0;
            jtGrid.BidSnapshotTotals = 0;
            if (jtGrid.Data.StrengthMeterOrientation)
            {
                recSnapDrawBid.Height = 0;
                recBackSnapTotalBid.Height = 0;
            }
            else
            {
                recSnapDrawBid.Width = 0;
                recBackSnapTotalBid.Width = 0;
            }
            MyRefresh();
        }

        /// <summary>
        /// Figure out what the trading meter is going to look like
        /// </summary>
        /// <param name="isVertical"></param>
        /// <param name="meterRect"></param>
        /// <param name="meterPositive"></param>
        /// <param name="meterNegative"></param>
        /// <param name="stringOffset"></param>
        private void SetMeterOrientation(bool isVertical, ref Rectangle meterRect, ref Rectangle meterPositive, 
                                        ref Rectangle meterNegative, ref float stringOffset)
        {
            // Full-area slot. The frame and first segment share the origin. The second segment
            // receives only its cross-axis position and size here, because its position along the
            // axis and its length come from the matching Calculate method. stringOffset becomes
            // the frame's centre across the axis.
            if (isVertical)
            {
                meterRect.X = meterPositive.X = meterNegative.X = 2;
                // Vertical meters start two pixels below the toggle button, whichever row
                // DrawVertical placed it in.
                meterRect.Y = meterPositive.Y = toggleButton.Location.Y + toggleButton.Size.Height + 2;
                meterRect.Width = meterPositive.Width = meterNegative.Width = ClientSize.Width - 4;
                // The frame runs to two pixels above the client bottom. For example, a client
                // height of 469 and a toggle button ending at 47 give Y 49 and height 418.
                meterRect.Height = ClientSize.Height - 2 - meterRect.Y;
                // Uses integer division, so a width of 47 at X 2 gives a centre of 25.
                stringOffset = meterRect.X + meterRect.Width / 2;
            }
            else
            {
                meterRect.X = 2;
                meterPositive.X = 2;
                meterRect.Y = 2;
                meterPositive.Y = 2;
                meterNegative.Y = 2 ;
                // Horizontal meters stop before the button column that DrawHorizontal places at
                // the right edge.
                meterRect.Width = toggleButton.Location.X - 4;
                meterRect.Height = meterPositive.Height = meterNegative.Height = ClientSize.Height - 4;
                stringOffset = meterRect.Y + meterRect.Height / 2;
            }
        }

        /// <summary>
        /// Half-size slot for the first of two meters. The size across the axis is half the client
        /// size minus 4; for example, a client width of 100 gives a 46-pixel column at X 2.
        /// </summary>
        private void SetMeterTwoOrientation(bool isVertical, ref Rectangle meterRect, ref Rectangle meterPositive, 
                                        ref Rectangle meterNegative, ref float stringOffset)
        {
            if (isVertical)
            {
                meterRect.X = meterPositive.X = meterNegative.X = 2;
                meterRect.Y = meterPositive.Y = toggleButton.Location.Y + toggleButton.Size.Height + 2;
                meterRect.Width = ClientSize.Width / 2 - 4;
                meterPositive.Width = meterRect.Width;
                meterNegative.Width = meterRect.Width;
                meterRect.Height = ClientSize.Height - 2 - meterRect.Y;
                stringOffset = meterRect.X + meterRect.Width / 2;
            }
            else
            {
                meterRect.X = 2;
                meterPositive.X = 2;
                meterRect.Y = 2;
                meterPositive.Y = 2;
                meterNegative.Y = 2;
                meterRect.Width = toggleButton.Location.X - 4;
                meterRect.Height = ClientSize.Height / 2 - 4;
                meterPositive.Height = meterRect.Height;
                meterNegative.Height = meterRect.Height;
                stringOffset = meterRect.Y + meterRect.Height / 2;
            }
        }
        /// <summary>
        /// Second half-size slot. It starts at half the client size plus 2, which is X 52 for a
        /// client width of 100, with the same 46-pixel size as the first half.
        /// </summary>
        private void SetMeterThreeOrientation(bool isVertical, ref Rectangle meterRect, ref Rectangle meterPositive, 
                                            ref Rectangle meterNegative, ref float stringOffset)
        {
            if (isVertical)
            {
                meterRect.X = meterPositive.X = meterNegative.X = ClientSize.Width / 2 + 2;
                meterRect.Y = meterPositive.Y = toggleButton.Location.Y + toggleButton.Size.Height + 2;
                meterRect.Width = meterPositive.Width = meterNegative.Width = ClientSize.Width / 2 - 4;
                meterRect.Height = ClientSize.Height - 2 - meterRect.Y;
                stringOffset = meterRect.X + meterRect.Width / 2;
            }
            else
            {
                meterRect.X = meterPositive.X = 2;
                meterRect.Y = meterPositive.Y = meterNegative.Y = ClientSize.Height / 2 + 2;
                meterRect.Width = toggleButton.Location.X - 4;
                meterRect.Height = ClientSize.Height / 2 - 4;
                meterPositive.Height = meterRect.Height;
                meterNegative.Height = meterRect.Height;
                stringOffset = meterRect.Y + meterRect.Height / 2;
            }
        }

        /// <summary>
        /// First of three columns, columnWidth - 4 pixels across starting at position 2.
        /// CreateMeterPanels must have run first.
        /// </summary>
        private void SetMeterFourOrientation(bool isVertical, ref Rectangle meterRect, ref Rectangle meterPositive, 
                                            ref Rectangle meterNegative, ref float stringOffset)
        {
            if (isVertical)
            {
                meterRect.X = meterPositive.X = meterNegative.X = 2;
                meterRect.Y = meterPositive.Y = toggleButton.Location.Y + toggleButton.Size.Height + 2;
                meterRect.Width = columnWidth - 4;
                meterPositive.Width = meterRect.Width;
                meterNegative.Width = meterRect.Width;
                meterRect.Height = ClientSize.Height - 2 - meterRect.Y;
                stringOffset = meterRect.X + meterRect.Width / 2;
            }
            else
            {
                meterRect.X = 2;
                meterPositive.X = 2;
                meterRect.Y = 2;
                meterPositive.Y = 2;
                meterNegative.Y = 2;
                meterRect.Width = toggleButton.Location.X - 4;
                meterRect.Height = columnWidth - 4;
                meterPositive.Height = meterRect.Height;
                meterNegative.Height = meterRect.Height;
                stringOffset = meterRect.Y + meterRect.Height / 2;
            }
        }
        /// <summary>
        /// Middle column, starting at columnWidth + 2 and columnWidth2 - columnWidth - 4 pixels
        /// across.
        /// </summary>
        private void SetMeterFiveOrientation(bool isVertical, ref Rectangle meterRect, ref Rectangle meterPositive,
                                            ref Rectangle meterNegative, ref float stringOffset)
        {
            if (isVertical)
            {
                meterRect.X = meterPositive.X = meterNegative.X = columnWidth + 2;
                meterRect.Y = meterPositive.Y = toggleButton.Location.Y + toggleButton.Size.Height + 2;
                meterRect.Width = meterPositive.Width = meterNegative.Width = columnWidth2 - columnWidth - 4;
                meterRect.Height = ClientSize.Height - 2 - meterRect.Y;
                stringOffset = meterRect.X + meterRect.Width / 2;
                
            }
            else
            {
                meterRect.X = meterPositive.X = 2;
                meterRect.Y = meterPositive.Y = meterNegative.Y = columnWidth + 2;
                meterRect.Width = toggleButton.Location.X - 4;
                meterRect.Height = columnWidth2 - columnWidth - 4;
                meterPositive.Height = meterRect.Height;
                meterNegative.Height = meterRect.Height;
                stringOffset = meterRect.Y + meterRect.Height / 2;                
            }
        }
        /// <summary>
        /// Last column, from columnWidth2 + 2 to four pixels short of the client edge, so it takes
        /// whatever the first two columns leave. For example, a client width of 151 gives 151 - 102
        /// - 4 = 45.
        /// </summary>
        private void SetMeterSixOrientation(bool isVertical, ref Rectangle meterRect, ref Rectangle meterPositive,
                                            ref Rectangle meterNegative, ref float stringOffset)
        {
            if (isVertical)
            {
                meterRect.X = meterPositive.X = meterNegative.X = columnWidth2 + 2;
                meterRect.Y = meterPositive.Y = toggleButton.Location.Y + toggleButton.Size.Height + 2;
                meterRect.Width = meterPositive.Width = meterNegative.Width = this.ClientRectangle.Width - columnWidth2 - 4;
                meterRect.Height = ClientSize.Height - 2 - meterRect.Y ;
                stringOffset = meterRect.X + meterRect.Width / 2;
            }
            else
            {
                meterRect.X = meterPositive.X = 2;
                meterRect.Y = meterPositive.Y = meterNegative.Y = columnWidth2 + 2;
                meterRect.Width = toggleButton.Location.X - 4;
                meterRect.Height = this.ClientRectangle.Height - columnWidth2 - 4;
                meterPositive.Height = meterRect.Height;
                meterNegative.Height = meterRect.Height;
                
                stringOffset = meterRect.Y + meterRect.Height / 2;
            }
        }
        #endregion

        #region EventHandler
        /// <summary>
        /// Event handler for window paint events, draws the strength meter.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">PaintEventArgs</param>
        private void JTStrengthMeter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Each meter is drawn inside its own try, so an exception in one still lets the others
            // and the clear step run. The outer try wraps everything, including reading
            // e.Graphics.
            try
            {
                Graphics graphics1 = e.Graphics;

                if (jtGrid.Data.StrengthMeterOn)
                {
                    try { DrawTradeStrength(graphics1); }
                    catch { }
                }

                if (jtGrid.Data.BidAskMeterOn)
                {
                    try { DrawBidAskLevels(graphics1); }
                    catch { }
                }

                if (jtGrid.Data.SnapshotMeterOn)
                {
                    try { this.DrawSnapBidAskLevels(graphics1); }
                    catch { }
                }

                // Runs after the meters. When no meter is on, this blanks the meter area once;
                // changed is cleared only if the fill succeeds.
                if (changed)
                {
                    try 
                    {
                        ClearStrength(graphics1); 
                        changed = false;
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// StrengthMeter load event.  
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event EventArgs</param>
        private void JTStrengthMeter_Load(object sender, EventArgs e)  //Load
        {
            // Records in Data that the meter window is open. closeButton_Click sets it back to
            // false.
            fullInit=true;
            jtGrid.Data.StrengthMeterState = true;                              //  Set strength meter to true.
            fullInit=false;
        }

        /// <summary>
        /// StrengthMeter closing event.  
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event EventArgs</param>
        private void JTStrengthMeter_FormClosing(object sender, FormClosingEventArgs e)  
        {
            // Saves the final position and pushes Data to persistence before the references are
            // dropped below.
            UpdateStrengthMeterWindowPosition();
            jtGrid.JtPersistence.CurrentAppearance = jtGrid.Data;

            // Clears the grid's link to this form first, then this form's own grid reference.
            jtGrid.StrengthMeter = null;
            jtGrid = null;
        }
        private void JTStrengthMeter_Move(object sender, EventArgs e)
        {
            // After setup, every move is saved, but only once a position exists; an index 3 value
            // of -1 means nothing has been saved yet.
            if (!fullInit)
                if (jtGrid.Data.StrengthMeterWindowPosition[3] != -1) // (not first open)
                {
                    UpdateStrengthMeterWindowPosition();
                    jtGrid.JtPersistence.CurrentAppearance = jtGrid.Data;
                }
        }
        /// <summary>
        /// StrengthMeter resizeEnd event.  
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event EventArgs</param>
        private void JTStrengthMeter_ResizeEnd(object sender, EventArgs e)  
        {
            if (!fullInit)
                if (jtGrid.Data.StrengthMeterWindowPosition[3] != -1) // (not first open)
                {
                    // The new size is saved first, because DrawVertical and DrawHorizontal resize
                    // the form from the saved values and then rebuild the meter layout.
                    UpdateStrengthMeterWindowPosition();
                    if (jtGrid.Data.StrengthMeterOrientation)
                        DrawVertical();
                    else
                        DrawHorizontal();
                    jtGrid.JtPersistence.CurrentAppearance = jtGrid.Data;
                }
        }
        /// <summary>
        /// Execute the toggle buttton
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void toggleButton_Click(object sender, EventArgs e)
        {
            // ToggleButton swaps the saved width and height and lays the form out again. The new
            // size and position are then saved.
            ToggleButton();
            UpdateStrengthMeterWindowPosition();
            jtGrid.JtPersistence.CurrentAppearance = jtGrid.Data;
        }
        //Reset button
        private void resetButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Uses MouseDown so the two buttons can be told apart. Left resets this window's trade
            // strength, and right resets strength in every grid and view through the trackers. Any
            // exception is swallowed.
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    ResetTradeStrength();
                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    JTGridTracker.ResetAllTradeStrength();
                    RalraVia.ReconstructedTapeV5.JTViewTracker.ResetAllStrength();
                }
            }
            catch { }
        }
        //Close button
        private void closeButton_Click(object sender, EventArgs e)
        {
            // StrengthMeterState is set to false only on this path. Close then raises FormClosing,
            // which saves the position again.
            UpdateStrengthMeterWindowPosition();
            jtGrid.Data.StrengthMeterState = false;
            jtGrid.JtPersistence.CurrentAppearance = jtGrid.Data;
            this.Close();
        }

        protected override void WndProc(ref Message m)
        {
            // The default handler decides first. A WM_NCHITTEST result of 1 (HTCLIENT) is then
            // changed to 2 (HTCAPTION), so dragging anywhere in the client area moves the
            // borderless window, while edge hits keep their resize codes.
            base.WndProc(ref m);
            int WM_NCHITTEST = 0x0084;

            if (m.Msg != WM_NCHITTEST)
                return;

            if (m.Result == (IntPtr)1)
                m.Result = (IntPtr)2;
        }
        //Needed to get the sizing bar showing
        protected override CreateParams CreateParams
        {
            get
            {
                // Adds WS_THICKFRAME to the style the base class builds for FormBorderStyle None,
                // giving draggable edges with no caption bar.
                CreateParams cp = base.CreateParams;
                cp.Style = cp.Style | 0x00040000; // WS_THICKFRAME
                return cp;
            }
        }

        //Read the shortcuts
        private void JTStrengthMeter_KeyUp(object sender, KeyEventArgs e)
        {
            // Dispatches the whole sequence on the first key release. For example, holding Ctrl
            // and pressing 1 sends "CNTRL 1" when 1 is released; releasing Ctrl afterwards finds
            // an empty sequence and does nothing.
            blockProcess = true;
            if (shortCutSequence != "")
            {
                // Removes the trailing separator so the text can equal a value stored in
                // ShortcutDictionary.
                shortCutSequence=shortCutSequence.TrimEnd();
                PullTrigger(shortCutSequence);
            }
            shortCutSequence = "";
            keyPressed = Keys.None;
            blockProcess = false;

            // SuppressKeyPress also sets Handled, so the Space release is marked as processed
            // here.
            if (e.KeyCode == Keys.Space)
                e.SuppressKeyPress = true;
        }

        //Need to get page up/down from this window as well
        private void JTStrengthMeter_KeyDown(object sender, KeyEventArgs e)
        {
            // PageUp and PageDown act on the grid at once and never enter the sequence. Escape
            // cancels order and drag moves and is still recorded.
            if (e.KeyCode == Keys.PageUp)
                jtGrid.PageUp();
            else if (e.KeyCode == Keys.PageDown)
                jtGrid.PageDown();
            else
            {
                if (e.KeyCode == Keys.Escape)
                {
                    jtGrid.CancelOrderMoving();
                    jtGrid.CancelDragMoving();
                }
                if (!blockProcess)
                {
                    Keys CurrentKey = e.KeyCode;
                    // Only a change of key is recorded, so a held key adds its name once.
                    if (CurrentKey != keyPressed)
                    {
                        shortCutSequence += this.KeyCodeToString(CurrentKey) + " ";
                        keyPressed = CurrentKey;
                    }
                }
            }
        }

      
        #endregion

        #region Public Voids 
        protected internal void ToggleButton()
        {
            // Swaps the saved height and width so the window turns by 90 degrees; for example, a
            // 67x508 vertical window becomes 508x67. The orientation flag must flip before the
            // Draw call, which reads it to place the buttons and meters.
            int widthValue = jtGrid.Data.StrengthMeterWindowPosition[0];
            jtGrid.Data.StrengthMeterWindowPosition[0] = jtGrid.Data.StrengthMeterWindowPosition[1];
            jtGrid.Data.StrengthMeterWindowPosition[1] = widthValue;

            if (jtGrid.Data.StrengthMeterOrientation)
            {
                jtGrid.Data.StrengthMeterOrientation = false;
                DrawHorizontal();
            }
            else
            {
                jtGrid.Data.StrengthMeterOrientation = true;
                DrawVertical();
            }
        }
      
       protected internal void DrawVertical()
        {
            // With no saved Y, the form is placed at the grid's location at 67x508 and that
            // rectangle is saved. The meters are then laid out around the buttons where they
            // currently are, without hiding the form.
            if (jtGrid.Data.StrengthMeterWindowPosition[3] == -1)
            {
                Location = new Point(jtGrid.Location.X, jtGrid.Location.Y);
                Size = new Size(67, 508);
                UpdateStrengthMeterWindowPosition();
                ChangeMeterState();
                return;
            }
            // The form stays hidden while it is resized and its buttons are moved, and is shown
            // again at the end.
            this.Hide();
            Size = new Size(jtGrid.Data.StrengthMeterWindowPosition[1], jtGrid.Data.StrengthMeterWindowPosition[0]);
            closeButton.Location = new Point(0, 0);
            resetButton.Location = new Point(closeButton.Width+1, 0);
            // Puts Toggle to the right of Close and Reset when the client is wide enough for all
            // three plus 2 pixels, and otherwise on a second row at Y 24. With 24-pixel buttons
            // that needs 74 pixels, so the initial 51-pixel width gets the second row.
            if (ClientSize.Width < closeButton.Width + resetButton.Width + toggleButton.Width+2)
                toggleButton.Location = new Point(0, 24);
            else
                toggleButton.Location = new Point(closeButton.Width + resetButton.Width +2, 0);
            ChangeMeterState();
            base.Show();
        }

        protected internal void DrawHorizontal()
        {
            // Unlike DrawVertical, this has no default for a missing saved position and always
            // sizes the form from the saved entries.
            this.Hide();
            
            Size = new Size(jtGrid.Data.StrengthMeterWindowPosition[1], jtGrid.Data.StrengthMeterWindowPosition[0]);
            // Close goes to the top-right corner, with Reset directly beneath it.
            closeButton.Location = new Point(this.ClientRectangle.Width - closeButton.Width, 0);
            resetButton.Location = new Point(this.ClientRectangle.Width - closeButton.Width, closeButton.Height + 1);
            // Toggle goes under Reset when the client is tall enough for three stacked buttons,
            // and otherwise to the left of Close on the top row. Either way, its X bounds the
            // width of the horizontal meters.
            if (ClientSize.Height < closeButton.Height + resetButton.Height + toggleButton.Height+2)
                toggleButton.Location = new Point(this.ClientRectangle.Width - (closeButton.Width + toggleButton.Width), 0);
            else
                toggleButton.Location = new Point(ClientSize.Width - toggleButton.Width, closeButton.Height + resetButton.Height+2);
        
            ChangeMeterState();
            base.Show();

          }

        /// <summary>
        /// The method processes trade information and draw appropriatlye, rectangles width
        /// are set to create the strength bar.
        /// </summary>
        public void CalculateTradeStrength()
        {
            // Splits the strength frame between bid and ask trades: each segment's length is the
            // frame length times its share, truncated to whole pixels. For example, a vertical
            // frame of height 400 with 30 bid and 10 ask trades gives 300 and 100, and the ask
            // segment starts 300 pixels below the frame top. Does nothing while the strength meter
            // is off and does not repaint by itself.
            if (jtGrid.Data.StrengthMeterOn)
            {
                resetButton.Enabled = true;
                long contracts = jtGrid.TotalTradesAtAsk + jtGrid.TotalTradesAtBid;
                // A zero total cannot be divided, so it goes to ResetTradeStrength, which also
                // queues a repaint.
                if (contracts == 0) //Cant divide by zero
                {
                    ResetTradeStrength();
                    return;
                }

                // Truncation can leave a pixel unused: 1 bid and 2 ask trades in a 400-pixel frame
                // give 133 and 266.
                float m_strengthMeterTotOldStrength = (float)jtGrid.TotalTradesAtAsk / (float)contracts;
                float m_strengthMeterExponentialMovingAverage = (float)jtGrid.TotalTradesAtBid / (float)contracts;
                float num3;
                float num4;
                if (jtGrid.Data.StrengthMeterOrientation)
                {
                    float strengthMeterExponentialMovingAverage = recBackPosStrength.Height * m_strengthMeterExponentialMovingAverage;
                    recBackNegStrength.Height = (int)Math.Abs(strengthMeterExponentialMovingAverage);
                    float num2 = recBackPosStrength.Height * m_strengthMeterTotOldStrength;
                    recDraw.Height = (int)Math.Abs(num2);
                    // The second segment starts where the first ends, so the two always meet
                    // inside the frame.
                    recDraw.Y = recBackNegStrength.Y + recBackNegStrength.Height;
                }
                else
                {
                    num3 = recBackPosStrength.Width * m_strengthMeterExponentialMovingAverage;
                    recBackNegStrength.Width = (int)Math.Abs(num3);
                    num4 = recBackPosStrength.Width * m_strengthMeterTotOldStrength;
                    recDraw.Width = (int)Math.Abs(num4);
                    recDraw.X = recBackNegStrength.X + recBackNegStrength.Width;
                }
            }
        }

        /// <summary>
        /// Calculate level rectangle's width, so it draws nice.
        /// </summary>
        public void CalculateLevelStrength()
        {
            // Same split for the level meter, with AskLevelOrders sizing the first segment and
            // BidLevelOrders the second. Reset is enabled only while the strength meter is on,
            // since the reset button's handler acts on trade strength alone.
            if (jtGrid.Data.BidAskMeterOn)
            {
                if (jtGrid.Data.StrengthMeterOn)
                    resetButton.Enabled = true;
                else
                    resetButton.Enabled = false;
                long contracts = jtGrid.BidLevelOrders + jtGrid.AskLevelOrders;
                if (contracts == 0) //Cant divide by zero
                {
                    ResetBidAskMeter();
                    return;
                }

                float m_strengthMeterTotOldStrength = (float)jtGrid.BidLevelOrders / (float)contracts;
                float m_strengthMeterExponentialMovingAverage = (float)jtGrid.AskLevelOrders / (float)contracts;
                float num3;
                float num4;
                if (jtGrid.Data.StrengthMeterOrientation)
                {
                    float strengthMeterExponentialMovingAverage = recBackAskLevelORders.Height * m_strengthMeterExponentialMovingAverage;
                    recBackBidLevelOrders.Height = (int)Math.Abs(strengthMeterExponentialMovingAverage);
                    float num2 = recBackAskLevelORders.Height * m_strengthMeterTotOldStrength;
                    recLevelDrawBid.Height = (int)Math.Abs(num2);
                    recLevelDrawBid.Y = recBackBidLevelOrders.Y + recBackBidLevelOrders.Height;
                }
                else
                {
                    num3 = recBackAskLevelORders.Width * m_strengthMeterExponentialMovingAverage;
                    recBackBidLevelOrders.Width = (int)Math.Abs(num3);
                    num4 = recBackAskLevelORders.Width * m_strengthMeterTotOldStrength;
                    recLevelDrawBid.Width = (int)Math.Abs(num4);
                    recLevelDrawBid.X = recBackBidLevelOrders.X + recBackBidLevelOrders.Width;
                }
            }
        }
        /// <summary>
        /// Calcualte total trade levels rectangle's width, so it draws nice.
        /// </summary>
        public void CalculateSnapshotStrength()
        {
            // Same split for the snapshot meter, with AskSnapshotTotals sizing the first segment
            // and BidSnapshotTotals the second. The reset button follows the same rule as in
            // CalculateLevelStrength.
            if (jtGrid.Data.SnapshotMeterOn)
            {
                if(jtGrid.Data.StrengthMeterOn)
                    resetButton.Enabled = true;
                else
                    resetButton.Enabled=false;
                long contracts = jtGrid.BidSnapshotTotals + jtGrid.AskSnapshotTotals;
                if (contracts == 0) //Cant divide by zero
                {
                    ResetSnapshotMeter();
                    return;
                }

                float m_strengthMeterTotOldStrength = (float)jtGrid.BidSnapshotTotals / (float)contracts;
                float m_strengthMeterExponentialMovingAverage = (float)jtGrid.AskSnapshotTotals / (float)contracts;
                float num3;
                float num4;
                if (jtGrid.Data.StrengthMeterOrientation)
                {
                    float strengthMeterExponentialMovingAverage = recBackSnapTotalAsk.Height * m_strengthMeterExponentialMovingAverage;
                    recBackSnapTotalBid.Height = (int)Math.Abs(strengthMeterExponentialMovingAverage);
                    float num2 = recBackSnapTotalAsk.Height * m_strengthMeterTotOldStrength;
                    recSnapDrawBid.Height = (int)Math.Abs(num2);
                    recSnapDrawBid.Y = recBackSnapTotalBid.Y + recBackSnapTotalBid.Height;
                }
                else
                {
                    num3 = recBackSnapTotalAsk.Width * m_strengthMeterExponentialMovingAverage;
                    recBackSnapTotalBid.Width = (int)Math.Abs(num3);
                    num4 = recBackSnapTotalAsk.Width * m_strengthMeterTotOldStrength;
                    recSnapDrawBid.Width = (int)Math.Abs(num4);
                    recSnapDrawBid.X = recBackSnapTotalBid.X + recBackSnapTotalBid.Width;
                }
            }
        }

        

        /// <summary>
        /// Run this to refresh the meter when you switch states
        /// </summary>
        public void ChangeMeterState()
        {
            // Maps the bitmask from FillPanelType to slots. One meter on fills the area (slot 1);
            // two meters split it into halves (slots 2 and 3) in strength, level, snapshot order;
            // all three use thirds (slots 4 to 6); none clears the area. Each SetMeterOrientation*
            // call also recomputes its meter's segments.
            switch (FillPanelType())	//  Call FillPanelType, which now
            {							//  returns panelFillType Int.
				case 0:
					// No meter is on: compute the clear area and flag it for one clearing paint.
					SetTradingMeterOrientation();
                    break;
				case 1:
                    SetMeterOrientationOne(1);
					break;
				case 2:
                    SetMeterOrientationTwo(1);
					break;
				case 3:
                    SetMeterOrientationOne(2);
                    SetMeterOrientationTwo(3);
					break;
				case 4:
                    SetMeterOrientationThree(1);
					break;
				case 5:
                    SetMeterOrientationOne(2);
                    SetMeterOrientationThree(3);
					break;
				case 6:
                    SetMeterOrientationTwo(2);
                    SetMeterOrientationThree(3);
					break;
				case 7:
                    // The columns must be computed before the thirds slots read them.
                    CreateMeterPanels();
                    SetMeterOrientationOne(4);
                    SetMeterOrientationTwo(5);
                    SetMeterOrientationThree(6);
					break;
            }
        }
        
        /// <summary>
        /// The below method resets the strength bar and margin.
        /// rectangle widths are set to 0.
        /// </summary>
        public void ResetTradeStrength()
        {
            // Acts only while the strength meter is on. It zeroes both trade counts on the grid
            // and both segments along the active axis, then queues a repaint that shows the frame
            // blank.
            if (jtGrid.Data.StrengthMeterOn)
            {
                jtGrid.TotalTradesAtBid = 0;
                jtGrid.TotalTradesAtAsk = 0;
                if (jtGrid.Data.StrengthMeterOrientation)
                {
                    recDraw.Height = 0;
                    recBackNegStrength.Height = 0;
                }
                else
                {
                    recDraw.Width = 0;
                    recBackNegStrength.Width = 0;
                }
                MyRefresh();                      //  Call Refresh()
            }
        }
        
        /// <summary>
        /// Pull the all trigger, updates all meters white I mean change colors
        /// </summary>
        public void ChangeColors()
        {
            //	Need to update the Ask solid-brushes to reflect these changes.
            levelBrushBid.Color = jtGrid.AskDepthFore;
            levelBrushAsk.Color = jtGrid.AskDepthFore;

            //	Need to update the Bid solid-brushes to reflect these changes.
            levelBrushAsk2.Color = jtGrid.BidDepthFore;
            snapBrushBid.Color = jtGrid.BidDepthFore;

            // The grid pen follows GridLineColor. The brushes above and this pen are changed in
            // place rather than re-created, then MyRefresh queues a repaint.
            gridPen.Color = jtGrid.GridLineColor;
            MyRefresh();
        }

        internal void ReservedHook()
        {
        }
        #endregion

        public void MyRefresh()
        {
            // Invalidate only queues a paint, so the Paint handler runs later on the UI thread,
            // and several calls in a row lead to one repaint.
            Invalidate();
        }

        #region Generated Code
        //	2010-03-10: Needed to declare the container so I can properly dispose of the form.
        private System.ComponentModel.IContainer components = null;
        #region Window Code
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, disposes the components container and then lets the base
            // form dispose itself.
            if (disposing)
                if (this.components != null)
                    this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the Close (X), Reset (R) and Toggle (T) buttons, each 24x23, and wires their
        /// KeyDown and KeyUp to the form's handlers, so shortcuts are read whichever button has
        /// focus. DoubleBuffered makes each paint draw off-screen first. The SizableToolWindow
        /// border set here is replaced by None in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JTStrengthMeter));
            this.toggleButton = new System.Windows.Forms.Button();
            this.resetButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // toggleButton
            // 
            this.toggleButton.AutoSize = true;
            this.toggleButton.BackColor = System.Drawing.Color.LimeGreen;
            this.toggleButton.FlatAppearance.BorderSize = 0;
            this.toggleButton.ForeColor = System.Drawing.Color.White;
            this.toggleButton.Location = new System.Drawing.Point(0, 24);
            this.toggleButton.Margin = new System.Windows.Forms.Padding(0);
            this.toggleButton.Name = "toggleButton";
            this.toggleButton.Size = new System.Drawing.Size(24, 23);
            this.toggleButton.TabIndex = 32;
            this.toggleButton.Text = "T";
            this.toggleButton.UseVisualStyleBackColor = false;
            this.toggleButton.Click += new System.EventHandler(this.toggleButton_Click);
            this.toggleButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTStrengthMeter_KeyDown);
            this.toggleButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTStrengthMeter_KeyUp);
            // 
            // resetButton
            // 
            this.resetButton.BackColor = System.Drawing.Color.RoyalBlue;
            this.resetButton.FlatAppearance.BorderSize = 0;
            this.resetButton.ForeColor = System.Drawing.Color.White;
            this.resetButton.Location = new System.Drawing.Point(24, 1);
            this.resetButton.Margin = new System.Windows.Forms.Padding(0);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(24, 23);
            this.resetButton.TabIndex = 33;
            this.resetButton.Text = "R";
            this.resetButton.UseVisualStyleBackColor = false;
            this.resetButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTStrengthMeter_KeyDown);
            this.resetButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTStrengthMeter_KeyUp);
            this.resetButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resetButton_MouseDown);
            // 
            // closeButton
            // 
            this.closeButton.AutoSize = true;
            this.closeButton.BackColor = System.Drawing.Color.Red;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.ForeColor = System.Drawing.Color.White;
            this.closeButton.Location = new System.Drawing.Point(0, 1);
            this.closeButton.Margin = new System.Windows.Forms.Padding(0);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(24, 23);
            this.closeButton.TabIndex = 34;
            this.closeButton.Text = "X";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            this.closeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTStrengthMeter_KeyDown);
            this.closeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTStrengthMeter_KeyUp);
            // 
            // JTStrengthMeter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(51, 469);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.toggleButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JTStrengthMeter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JTStrengthMeter_FormClosing);
            this.Load += new System.EventHandler(this.JTStrengthMeter_Load);
            this.ResizeEnd += new System.EventHandler(this.JTStrengthMeter_ResizeEnd);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.JTStrengthMeter_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTStrengthMeter_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTStrengthMeter_KeyUp);
            this.Move += new System.EventHandler(this.JTStrengthMeter_Move);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        #region ShortKeys

        private string KeyCodeToString(Keys key)
        {
            // Names a key the way the saved shortcut strings spell it. Modifier and special keys
            // get fixed names, top-row digits become the bare digit, and anything else falls back
            // to the enum name, so Keys.A gives "A". Some tests pair enum members that share a
            // value, such as Return and Enter.
            string ret = "";
            if (key == Keys.Alt || key == Keys.Menu)
                ret = "ALT";
            else if (key == Keys.Control || key == Keys.ControlKey)
                ret = "CNTRL";
            else if (key == Keys.Shift || key == Keys.ShiftKey)
                ret = "SHIFT";
            else if (key == Keys.Capital || key == Keys.CapsLock)
                ret = "CAPS";
            else if (key == Keys.Tab)
                ret = "TAB";
            else if (key == Keys.Escape)
                ret = "ESC";
            else if (key == Keys.Home)
                ret = "HOME";
            else if (key == Keys.End)
                ret = "END";
            else if (key == Keys.Delete)
                ret = "DEL";
            else if (key == Keys.Prior)
                ret = "PGUP";
            else if (key == Keys.Next || key == Keys.PageDown)
                ret = "PGDN";
            else if (key == Keys.Insert)
                ret = "INS";
            else if (key == Keys.Return || key == Keys.Enter)
                ret = "ENTER";
            else if (key == Keys.NumLock)
                ret = "NUM";
            else if (key == Keys.Scroll)
                ret = "SCROLL";
            else if (key == Keys.Add)
                ret = "+";
            else if (key == Keys.Subtract)
                ret = "-";
            else if (key == Keys.Pause)
                ret = "PAUSE";
            else if (key == Keys.Space)
                ret = "SPACE";
            else if (key == Keys.Oemtilde)
                ret = "TILDE";
            else if (key == Keys.Multiply)
                ret = "*";
            else if (key == Keys.Left)
                ret = "LEFT";
            else if (key == Keys.Right)
                ret = "RIGHT";
            else if (key == Keys.Up)
                ret = "UP";
            else if (key == Keys.Down)
                ret = "DOWN";
            else if (key == Keys.Decimal)
                ret = ".";
            else if (key == Keys.NumPad0)
                ret = "NUM0";
            else if (key == Keys.NumPad1)
                ret = "NUM1";
            else if (key == Keys.NumPad2)
                ret = "NUM2";
            else if (key == Keys.NumPad3)
                ret = "NUM3";
            else if (key == Keys.NumPad4)
                ret = "NUM4";
            else if (key == Keys.NumPad5)
                ret = "NUM5";
            else if (key == Keys.NumPad6)
                ret = "NUM6";
            else if (key == Keys.NumPad7)
                ret = "NUM7";
            else if (key == Keys.NumPad8)
                ret = "NUM8";
            else if (key == Keys.NumPad9)
                ret = "NUM9";
            else if (key == Keys.Back)
                ret = "BACK";

            //Out numbers
            else if (key == Keys.D0)
                ret = "0";
            else if (key == Keys.D1)
                ret = "1";
            else if (key == Keys.D2)
                ret = "2";
            else if (key == Keys.D3)
                ret = "3";
            else if (key == Keys.D4)
                ret = "4";
            else if (key == Keys.D5)
                ret = "5";
            else if (key == Keys.D6)
                ret = "6";
            else if (key == Keys.D7)
                ret = "7";
            else if (key == Keys.D8)
                ret = "8";
            else if (key == Keys.D9)
                ret = "9";


            else
                ret = key.ToString();
            return ret;
        }
        private void PullTrigger(String myKeys)
        {
            // Looks the sequence up by value in ShortcutDictionary, whose keys are action names,
            // and runs the first action whose stored sequence matches exactly. An unmatched
            // sequence or an unknown action name does nothing.
            string desKey = "";
            foreach (KeyValuePair<String, String> entry in jtGrid.Data.ShortcutDictionary)
            {
                if (entry.Value == myKeys)
                {
                    desKey = entry.Key;
                    break;
                }
            }

            if (desKey != "")
            {
                // Actions whose names end in "All Windows" go through JTGridTracker; the rest act
                // on this grid or its trading interface.
                switch (desKey)
                {
                    case "Auto Center":
                        jtGrid.AutoCenter();
                        break;
                    case "Auto Center All Windows":
                        JTGridTracker.AutoCenterAll();
                        break;
                    case "Clear All Totals":
                        jtGrid.ClearTotalColumns(true);
                        break;
                    case "Clear All Totals All Windows":
                        JTGridTracker.ClearAllAll();
                        break;
                    case "Clear Total Trades Up":
                        jtGrid.ClearTotalTradesUpDown(true);
                        break;
                    case "Clear Total Trades Up All Windows":
                        JTGridTracker.ClearTotalTradesUp();
                        break;
                    case "Clear Total Trades Down":
                        jtGrid.ClearTotalTradesUpDown(false);
                        break;
                    case "Clear Total Trades Down All Windows":
                        JTGridTracker.ClearTotalTradesDown();
                        break;
                    case "Clear Current Trades":
                        jtGrid.ClearTotalColumns(false);
                        break;
                    case "Clear Current Trades All Windows":
                        JTGridTracker.ClearAll();
                        break;
                    case "Clear Current Trades Up":
                        jtGrid.ClearTempTotals(true);
                        break;
                    case "Clear Current Trades Up All Windows":
                        JTGridTracker.ClearUpAll();
                        break;
                    case "Clear Current Trades Down":
                        jtGrid.ClearTempTotals(false);
                        break;
                    case "Clear Current Trades Down All Windows":
                        JTGridTracker.ClearDownAll();
                        break;
                    case "Clear Alerts":
                        jtGrid.ClearAlerts();
                        break;
                    case "Clear Alerts All Windows":
                        JTGridTracker.ClearAllAlerts();
                        break;
                    case "Enable/Disable Orders":
                        jtGrid.EnableDisableTrades();
                        break;
                    case "Launch Setting Window":
                        jtGrid.LaunchSettingsWindow();
                        break;
                    case "Launch Trading Window":
                        jtGrid.LaunchTradingWindow();
                        break;
                    case "Trading Window Orientation":
                        jtGrid.JTTradingInterface.ToggleButton();
                        break;
                    case "Launch Strength Meter":
                        jtGrid.LaunchStrengthMeter();
                        break;
                    case "Strength Meter Orientation":
                        // StrengthMeter on the grid may be null, so both meter actions check it
                        // before calling.
                        if (jtGrid.StrengthMeter != null)
                            jtGrid.StrengthMeter.ToggleButton();
                        break;
                    case "Reset Strength Meter":
                        if (jtGrid.StrengthMeter != null)
                            if (jtGrid.Data.StrengthMeterOn)
                                jtGrid.StrengthMeter.ResetTradeStrength();

                        break;
                    case "Quantity 1 Button":
                        jtGrid.JTTradingInterface.QuantityOneButton();
                        break;
                    case "Quantity 2 Button":
                        jtGrid.JTTradingInterface.QuantityTwoButton();
                        break;
                    case "Quantity 3 Button":
                        jtGrid.JTTradingInterface.QuantityThreeButton();
                        break;
                    case "Quantity 4 Button":
                        jtGrid.JTTradingInterface.QuantityFourButton();
                        break;
                    case "Quantity 5 Button":
                        jtGrid.JTTradingInterface.QuantityFiveButton();
                        break;
                    case "S2P Button":
                        jtGrid.JTTradingInterface.ToggleS2P(false);
                        break;
                    case "L2P Button":
                        jtGrid.JTTradingInterface.ToggleL2P(false);
                        break;
                    case "OCO Button":
                        jtGrid.JTTradingInterface.OcoButton();
                        break;
                    case "Buy Market Button":
                        jtGrid.JTTradingInterface.BuyMarketButton();
                        break;
                    case "Sell Market Button":
                        jtGrid.JTTradingInterface.SellMarketButton();
                        break;
                    case "Lift Offer Button":
                        jtGrid.JTTradingInterface.LiftOfferButton();
                        break;
                    case "Hit Bid Button":
                        jtGrid.JTTradingInterface.HitBidButton();
                        break;
                    case "Join Bid Button":
                        jtGrid.JTTradingInterface.JoinBidButton();
                        break;
                    case "Join Offer Button":
                        jtGrid.JTTradingInterface.JoinOfferButton();
                        break;
                    case "Flat Button":
                        jtGrid.JTTradingInterface.FlattenButton();
                        break;
                    case "Cancel Button":
                        jtGrid.JTTradingInterface.CancelAllButton();
                        break;
                    case "Page Up":
                        jtGrid.PageUp();
                        break;
                    case "Page Down":
                        jtGrid.PageDown();
                        break;
                    case "Clear Volume Profile":
                        jtGrid.ClearVolumeProfile();
                        break;
                    case "Clear All Volume Profiles":
                        JTGridTracker.ClearAllVolumeProfiles();
                        break;
                }
            }
        }
        #endregion

        #region StrengthMeter Settings
        /// <summary>
        /// Focused on first meter orientation
        /// </summary>
        /// <param name="meterOrientation">Meter one int (above)</param>
        private void SetMeterOrientationOne(int meterOrientation)
        {
            // Passes the strength frame, its two segments and stringXPosition to the helper for
            // the given slot, with unknown slots using the full-area helper. It then recomputes
            // the segments against the newly sized frame.
            switch(meterOrientation)
            {
                default:
                    SetMeterOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackPosStrength, ref this.recBackNegStrength, ref this.recDraw, ref this.stringXPosition);
                    break;
                case 1:
                    SetMeterOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackPosStrength, ref this.recBackNegStrength, ref this.recDraw, ref this.stringXPosition);
                    break; 
                case 2:
                    SetMeterTwoOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackPosStrength, ref this.recBackNegStrength, ref this.recDraw, ref this.stringXPosition);
                    break;
                case 3:
                    SetMeterThreeOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackPosStrength, ref this.recBackNegStrength, ref this.recDraw, ref this.stringXPosition);
                    break;
                case 4:
                    SetMeterFourOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackPosStrength, ref this.recBackNegStrength, ref this.recDraw, ref this.stringXPosition);
                    break;
                case 5:
                    SetMeterFiveOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackPosStrength, ref this.recBackNegStrength, ref this.recDraw, ref this.stringXPosition);
                    break;
                case 6:
                    SetMeterSixOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackPosStrength, ref this.recBackNegStrength, ref this.recDraw, ref this.stringXPosition);
                    break;
            }
            // Must come after the layout, because the segment lengths are fractions of the frame
            // just sized.
            CalculateTradeStrength();
        }
        
        /// <summary>
        /// Focused on second meter orientation
        /// </summary>
        /// <param name="meterOrientation">Meter two int (above)</param>
        private void SetMeterOrientationTwo(int meterOrientation)
        {
            // Same dispatch for the level frame, its two segments and stringXPosition2, followed
            // by CalculateLevelStrength.
            switch (meterOrientation)
            {
                default:
                    SetMeterOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackAskLevelORders, ref this.recBackBidLevelOrders, ref this.recLevelDrawBid, ref this.stringXPosition2);
                    break; 
                case 1:
                    SetMeterOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackAskLevelORders, ref this.recBackBidLevelOrders, ref this.recLevelDrawBid, ref this.stringXPosition2);
                    break;
                case 2:
                    SetMeterTwoOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackAskLevelORders, ref this.recBackBidLevelOrders, ref this.recLevelDrawBid, ref this.stringXPosition2);
                    break;
                case 3:
                    SetMeterThreeOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackAskLevelORders, ref this.recBackBidLevelOrders, ref this.recLevelDrawBid, ref this.stringXPosition2);
                    break;
                case 4:
                    SetMeterFourOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackAskLevelORders, ref this.recBackBidLevelOrders, ref this.recLevelDrawBid, ref this.stringXPosition2);
                    break;
                case 5:
                    SetMeterFiveOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackAskLevelORders, ref this.recBackBidLevelOrders, ref this.recLevelDrawBid, ref this.stringXPosition2);
                    break;
                case 6:
                    SetMeterSixOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackAskLevelORders, ref this.recBackBidLevelOrders, ref this.recLevelDrawBid, ref this.stringXPosition2);
                    break;
            }
            CalculateLevelStrength();
        }

        /// <summary>
        /// Focused on third meter orientation
        /// </summary>
        /// <param name="meterOrientation">Meter three int (above)</param>
        private void SetMeterOrientationThree(int meterOrientation)
        {
            // Same dispatch for the snapshot frame, its two segments and stringXPosition3,
            // followed by CalculateSnapshotStrength.
            switch (meterOrientation)
            {
                default:
                    SetMeterOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackSnapTotalAsk, ref this.recBackSnapTotalBid, ref this.recSnapDrawBid, ref this.stringXPosition3);
                    break; 
                case 1:
                    SetMeterOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackSnapTotalAsk, ref this.recBackSnapTotalBid, ref this.recSnapDrawBid, ref this.stringXPosition3);
                    break;
                case 2:
                    SetMeterTwoOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackSnapTotalAsk, ref this.recBackSnapTotalBid, ref this.recSnapDrawBid, ref this.stringXPosition3);
                    break;
                case 3:
                    SetMeterThreeOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackSnapTotalAsk, ref this.recBackSnapTotalBid, ref this.recSnapDrawBid, ref this.stringXPosition3);
                    break;
                case 4:
                    SetMeterFourOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackSnapTotalAsk, ref this.recBackSnapTotalBid, ref this.recSnapDrawBid, ref this.stringXPosition3);
                    break;
                case 5:
                    SetMeterFiveOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackSnapTotalAsk, ref this.recBackSnapTotalBid, ref this.recSnapDrawBid, ref this.stringXPosition3);
                    break;
                case 6:
                    SetMeterSixOrientation(jtGrid.Data.StrengthMeterOrientation, ref this.recBackSnapTotalAsk, ref this.recBackSnapTotalBid, ref this.recSnapDrawBid, ref this.stringXPosition3);
                    break;
            }
            CalculateSnapshotStrength();
        }

        /// <summary>
        /// Set the meter area when no meter is switched on. 
        /// </summary>
        private void SetTradingMeterOrientation()
        {
            // Uses the same bounds as a full-area meter, so the clear covers any bars left on
            // screen after every meter was switched off.
            if (jtGrid.Data.StrengthMeterOrientation)
            {
                int recTradingMeterX = 2;
                int recTradingMeterY = toggleButton.Location.Y + toggleButton.Size.Height + 2;
                int recTradingMeterWidth = ClientSize.Width - 4;
                int recTradingMeterHeight = ClientSize.Height - 2 - recTradingMeterY;
                recTradingMeter = new Rectangle(recTradingMeterX, recTradingMeterY, recTradingMeterWidth, recTradingMeterHeight);
            }
            else
            {
                int recTradingMeterX = 2;
                int recTradingMeterY = 2;
                int recTradingMeterWidth = toggleButton.Location.X - 4;
                int recTradingMeterHeight = ClientSize.Height - 4;
                recTradingMeter = new Rectangle(recTradingMeterX, recTradingMeterY, recTradingMeterWidth, recTradingMeterHeight);
            }
            // The Paint handler reads this flag, blanks the area and resets the flag.
            changed = true;
            MyRefresh();
        }

        #endregion

        //Save the position of this window so persistance window can open it up right where the user left it
        private void UpdateStrengthMeterWindowPosition()
        {
            // Stores the height at index 0 and the width at index 1. The Size constructions
            // elsewhere read index 1 and then index 0 to match.
            jtGrid.Data.StrengthMeterWindowPosition[1] = this.Width; //Width
            jtGrid.Data.StrengthMeterWindowPosition[0] = this.Height; //Height
            jtGrid.Data.StrengthMeterWindowPosition[2] = this.Location.X; //x
            jtGrid.Data.StrengthMeterWindowPosition[3] = this.Location.Y; //y
            jtGrid.JtPersistence.CurrentAppearance = jtGrid.Data;
        }
    }
}
