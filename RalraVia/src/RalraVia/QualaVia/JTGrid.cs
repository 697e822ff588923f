using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// The depth and sales ladder window. One row per price tick, one cell per row and column,
    /// painted from the values the engine (JTDepthAndSales) hands in and coloured from Data.
    /// The window owns the trading window, the strength meter and the parameters dialog.
    /// </summary>
    public partial class JTGrid : Form
    {
        /// <summary>
        /// Column types. The value is the index into Data.ColumnPositions and Data.ColumnWidths;
        /// the position stored there is the column's place from the left (1 based), 0 means hidden.
        /// </summary>
        public enum Column
        {
            Alert = 0,
            OrderOverview = 1,          // the price column, with the order book overview behind it
            LadderPrice = 2,            // own orders at the price (order data column)
            BidTotalHistogram = 3,
            BidSnapshot = 4,
            BidCurrentHistogram = 5,
            BidDepthHistogram = 6,
            AskDepthHistogram = 7,
            AskCurrentHistogram = 8,
            AskSnapshot = 9,
            AskTotalHistogram = 10,
            VolumeHistogram = 11
        }

        /// <summary>
        /// Brush cache shared by all cells, one brush per ARGB value. The cells never dispose the
        /// brushes they get, the grid does when it closes.
        /// </summary>
        public class PaintBox : IDisposable
        {
            private Dictionary<int, SolidBrush> brushes = new Dictionary<int, SolidBrush>();

            public SolidBrush GetBrush(Color color)
            {
                SolidBrush brush;
                int key = color.ToArgb();
                if (!brushes.TryGetValue(key, out brush))
                {
                    brush = new SolidBrush(color);
                    brushes.Add(key, brush);
                }
                return brush;
            }

            public void Dispose()
            {
                foreach (SolidBrush brush in brushes.Values)
                    brush.Dispose();
                brushes.Clear();
            }
        }

        #region Instance Variables
        private const int ColumnCount = 12;
        // rows built around the start price; the ladder is rebuilt around the price when it
        // comes closer than LadderMargin rows to either end
        private const int LadderRows = 2001;
        private const int LadderMargin = 200;

        private string instrument;
        private double tickSize;
        private decimal tick;
        private bool allowTrading;
        private bool placeOrders = true;
        private bool liveMode;
        private bool useFactorySettings;
        private string traderName;

        private IOrderEntry orderEntry;
        private JTDepthAndSales depthAndSales;
        private IJTDataInterface dataInterface;
        private IAccountProvider accountProvider;
        private IJTPersistence jtPersistence;
        private IJTPlatformData platformData;
        private IJTDebugger debugger;

        private JTGridData data;
        private TradingInterface tradingInterface;
        private JTStrengthMeter strengthMeter;
        private JTDSParameters settings;
        private PaintBox paintBox = new PaintBox();

        private Font displayFont;
        private Font orderDataFont;
        private Pen gridPen;
        private Pen orderGridPen;
        private StringFormat sf;
        private int cellHeight;

        private int numberOfRows;
        private double topPrice;
        private JTCell[,] cells;
        private int[] columnX = new int[ColumnCount];
        private int[] columnWidth = new int[ColumnCount];
        private int gridWidth;
        // world Y of the first visible pixel of the cell area
        private int scrollY;
        private Rectangle updateArea;
        private bool repaintPending;

        private ToolStrip toolStrip;
        private ToolStripButton settingsToolStripButton;
        private ToolStripButton tradingToolStripButton;
        private ToolStripButton meterToolStripButton;
        private ToolStripButton centerToolStripButton;
        private ToolStripButton disableTradeToolStripButton;
        private ToolStripLabel modeToolStripLabel;

        // shown/hidden state of the windows when the chart hides them
        private bool hidden;
        private bool tradingWasVisible;
        private bool meterWasVisible;
        private bool settingsWasVisible;
        private bool closing;
        private bool loaded;

        // mouse state
        private bool orderMoving;
        private int orderMoveFromRow = -1;
        private int orderMoveToRow = -1;
        private bool orderMoveIsBuy;
        private bool dragMoving;
        private int dragStartY;
        private int dragStartScroll;
        private CellEditor alertEditor;
        private double alertEditPrice;
        private JTOrderControl orderEditor;
        private double orderEditPrice;

        // shortcut capture
        private string shortcutSequence = "";
        private Keys shortcutKey = Keys.None;
        private bool shortcutBlocked;

        /// <summary>
        /// Clock for the clear-level interval of the current trade columns.
        /// </summary>
        public Stopwatch clearLevelTimer = new Stopwatch();

        /// <summary>
        /// Volume ahead of own limit orders, per row: [row, 0] the ask side (sell orders),
        /// [row, 1] the bid side (buy orders). 0 means not tracked; prints lower it but never
        /// below 1 (the front of the queue).
        /// </summary>
        public int[,] epiqVolume;
        #endregion

        /// <summary>
        /// Builds the ladder around startPrice. The trading window, the strength meter and the
        /// registration with JTGridTracker follow when the window is first shown (OnLoad), when the
        /// engine already holds this grid.
        /// </summary>
        public JTGrid(string persistPath, double tickSize, double startPrice, bool tradingAllowed, bool displayFlag,
            IOrderEntry orderEntryInterface, JTDepthAndSales jtDepthAndSales, IJTDataInterface dataSource,
            IAccountProvider accounts, IJTPersistence persistence, IJTPlatformData platform, string extraFolder,
            bool factorySettings, IJTDebugger jtDebugger)
        {
            instrument = persistPath;
            this.tickSize = tickSize;
            tick = Convert.ToDecimal(tickSize);
            allowTrading = tradingAllowed;
            orderEntry = orderEntryInterface;
            depthAndSales = jtDepthAndSales;
            dataInterface = dataSource;
            accountProvider = accounts;
            jtPersistence = persistence;
            platformData = platform;
            traderName = extraFolder;
            useFactorySettings = factorySettings;
            debugger = jtDebugger;

            LoadSchemes();
            LoadAppearance();

            InitializeComponent();
            CreateDrawingObjects();
            BuildLadder(CleanUpPrice(startPrice));
            LayoutColumns();
            RestoreWindowPosition();

            clearLevelTimer.Start();
        }

        #region Form set up
        private void InitializeComponent()
        {
            SuspendLayout();

            toolStrip = new ToolStrip();
            toolStrip.Renderer = new JTCustomToolstripRenderer();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Dock = DockStyle.Top;

            settingsToolStripButton = new ToolStripButton("Settings");
            settingsToolStripButton.Click += delegate { LaunchSettingsWindow(); };
            tradingToolStripButton = new ToolStripButton("Trade");
            tradingToolStripButton.Click += delegate { LaunchTradingWindow(); };
            meterToolStripButton = new ToolStripButton("Meter");
            meterToolStripButton.Click += delegate { LaunchStrengthMeter(); };
            centerToolStripButton = new ToolStripButton("Center");
            centerToolStripButton.Click += delegate { AutoCenter(); };
            disableTradeToolStripButton = new ToolStripButton("Orders");
            disableTradeToolStripButton.Name = "disableTradeToolStripButton";
            disableTradeToolStripButton.Click += delegate { EnableDisableTrades(); };
            modeToolStripLabel = new ToolStripLabel("Sim");
            modeToolStripLabel.Alignment = ToolStripItemAlignment.Right;

            toolStrip.Items.AddRange(new ToolStripItem[] { settingsToolStripButton, tradingToolStripButton, meterToolStripButton,
                centerToolStripButton, disableTradeToolStripButton, modeToolStripLabel });
            chartToolStripButton = new ToolStripButton("Chart");
            chartToolStripButton.Click += delegate { OpenDepthHistoryChart(); };
            toolStrip.Items.Add(chartToolStripButton);

            Controls.Add(toolStrip);

            AutoScaleMode = AutoScaleMode.None;
            DoubleBuffered = true;
            KeyPreview = true;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            // the ladder lives as long as its chart, which closes it
            ControlBox = false;
            ShowInTaskbar = true;
            StartPosition = FormStartPosition.WindowsDefaultLocation;
            Text = instrument;
            TopMost = data.AlwaysOnTop;
            BackColor = data.GridLineColor.GetColor();
            ClientSize = new Size(400, 600);

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// The appearance is the indicator's stored one when it has stored data, else the saved
        /// display scheme. The retry after a failed first build (factorySettings) starts from the
        /// factory settings. Data and the persisted appearance are the same object from here on.
        /// </summary>
        private void LoadAppearance()
        {
            JTGridData stored = jtPersistence.CurrentAppearance;

            if (!useFactorySettings && stored != null && platformData.DoesIndicatorHaveStoredData())
                data = stored;
            else if (!useFactorySettings && jtPersistence.DisplaySchemeV5 != null && gridSchemes.ContainsKey(jtPersistence.DisplaySchemeV5))
                data = gridSchemes[jtPersistence.DisplaySchemeV5].DeepClone();
            else
                data = jtPersistence.ConstructDataObject();

            displaySchemeName = jtPersistence.DisplaySchemeV5;
            if (displaySchemeName == null || !gridSchemes.ContainsKey(displaySchemeName))
                displaySchemeName = "Default";

            // a restore can bring back null dictionaries or short arrays
            if (data.AlertDictionary == null)
                data.AlertDictionary = new SerializableDictionary<double, string>();
            if (data.ShortcutDictionary == null)
                data.ShortcutDictionary = new SerializableDictionary<string, string>();

            jtPersistence.CurrentAppearance = data;
        }

        private void CreateDrawingObjects()
        {
            if (displayFont != null)
                displayFont.Dispose();
            if (orderDataFont != null)
                orderDataFont.Dispose();

            displayFont = data.DisplayFont.GetFont();
            orderDataFont = new Font(displayFont.FontFamily, Math.Max(6f, displayFont.Size * 0.8f), displayFont.Style);
            cellHeight = displayFont.Height + 4;

            if (gridPen == null)
                gridPen = new Pen(data.GridLineColor.GetColor(), 1f);
            if (orderGridPen == null)
                orderGridPen = new Pen(data.OrderGridLine.GetColor(), 1f);
            if (sf == null)
            {
                sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                sf.Trimming = StringTrimming.None;
            }
        }

        /// <summary>
        /// Creates every row of the ladder with row 0 at the top, centred on centerPrice. Values
        /// already collected are carried over at their prices.
        /// </summary>
        private void BuildLadder(double centerPrice)
        {
            int oldRows = numberOfRows;
            double oldTop = topPrice;
            long[] oldBidCurrent = bidCurrent, oldAskCurrent = askCurrent, oldBidTotal = bidTotal, oldAskTotal = askTotal, oldVolume = volumeProfile;
            int[] oldBidDepthLast = bidDepthLast, oldAskDepthLast = askDepthLast;
            long[] oldBidLeft = bidLevelLeftAt, oldAskLeft = askLevelLeftAt;
            int[,] oldEpiq = epiqVolume;

            numberOfRows = LadderRows;
            topPrice = CleanUpPrice((double)((decimal)centerPrice + (numberOfRows / 2) * tick));

            bidCurrent = new long[numberOfRows];
            askCurrent = new long[numberOfRows];
            bidTotal = new long[numberOfRows];
            askTotal = new long[numberOfRows];
            volumeProfile = new long[numberOfRows];
            bidDepth = new int[numberOfRows];
            askDepth = new int[numberOfRows];
            bidDepthLast = new int[numberOfRows];
            askDepthLast = new int[numberOfRows];
            bidSnapshot = new int[numberOfRows];
            askSnapshot = new int[numberOfRows];
            bidLevelLeftAt = new long[numberOfRows];
            askLevelLeftAt = new long[numberOfRows];
            bidDepthRatio = new float[numberOfRows];
            askDepthRatio = new float[numberOfRows];
            addOrdersRatio = new float[numberOfRows];
            pullOrdersRatio = new float[numberOfRows];
            epiqVolume = new int[numberOfRows, 2];
            odcItems = new JTOrderItem[numberOfRows, 2];

            if (oldRows > 0)
            {
                // carry the collected values over, row by row at the same price
                int shift = RowOf(oldTop);
                for (int r = 0; r < oldRows; r++)
                {
                    int n = r + shift;
                    if (n < 0 || n >= numberOfRows)
                        continue;
                    bidCurrent[n] = oldBidCurrent[r];
                    askCurrent[n] = oldAskCurrent[r];
                    bidTotal[n] = oldBidTotal[r];
                    askTotal[n] = oldAskTotal[r];
                    volumeProfile[n] = oldVolume[r];
                    bidDepthLast[n] = oldBidDepthLast[r];
                    askDepthLast[n] = oldAskDepthLast[r];
                    bidLevelLeftAt[n] = oldBidLeft[r];
                    askLevelLeftAt[n] = oldAskLeft[r];
                    epiqVolume[n, 0] = oldEpiq[r, 0];
                    epiqVolume[n, 1] = oldEpiq[r, 1];
                }
            }

            BuildCells();
            ApplyDepth(true);
            ApplyDepth(false);
            ApplySnapshot(true);
            ApplySnapshot(false);
            RebuildOrderItems();
            CalculateVolumeVisuals();
        }

        private void BuildCells()
        {
            DisposeCells();
            cells = new JTCell[numberOfRows, ColumnCount];
            for (int r = 0; r < numberOfRows; r++)
                for (int c = 0; c < ColumnCount; c++)
                    cells[r, c] = new JTCell(columnX[c], r * cellHeight, columnWidth[c], c, this);
            BuildODCColumn();
        }

        private void DisposeCells()
        {
            if (cells == null)
                return;
            foreach (JTCell cell in cells)
                cell.Dispose();
            cells = null;
            // the cells dispose the shared drawing objects with them
            gridPen = null;
            orderGridPen = null;
            sf = null;
            displayFont = null;
            orderDataFont = null;
            CreateDrawingObjects();
        }

        /// <summary>
        /// Works out each column's X and width from its position; hidden columns get width 0.
        /// A stored width of -1 means the width that fits the font.
        /// </summary>
        private void LayoutColumns()
        {
            int[] positions = data.ColumnPositions;
            int[] widths = data.ColumnWidths;
            int x = 0;
            int count = NumberOfColumns;

            for (int c = 0; c < ColumnCount; c++)
                columnWidth[c] = 0;

            for (int p = 1; p <= count; p++)
            {
                for (int c = 0; c < ColumnCount && c < positions.Length; c++)
                {
                    if (positions[c] != p)
                        continue;
                    int w = (widths != null && c < widths.Length && widths[c] > 0) ? widths[c] : DefaultColumnWidth(c);
                    columnX[c] = x;
                    columnWidth[c] = w;
                    x += w;
                }
            }
            gridWidth = x;

            for (int r = 0; r < numberOfRows; r++)
                for (int c = 0; c < ColumnCount; c++)
                    cells[r, c].ChangeWidth(columnX[c], r * cellHeight, columnWidth[c], c);
            BuildODCColumn();

            ClientSize = new Size(Math.Max(gridWidth, 120), ClientSize.Height);
            repaintPending = true;
            Invalidate();
        }

        private int DefaultColumnWidth(int column)
        {
            string sample;
            if (column == (int)Column.OrderOverview)
                sample = FormatPrice(topPrice) + "0";
            else if (column == (int)Column.Alert)
                sample = "Alert00";
            else if (column == (int)Column.LadderPrice)
                sample = "000 [0000]";
            else if (column == (int)Column.VolumeHistogram || column == (int)Column.BidTotalHistogram || column == (int)Column.AskTotalHistogram)
                sample = "0000000";
            else
                sample = "00000";
            return TextRenderer.MeasureText(sample, displayFont).Width + 6;
        }

        private void RestoreWindowPosition()
        {
            // The position is kept as the trading window keeps its own: [0] height, [1] width,
            // [2] X, [3] Y. -1 in the first slot means nothing was saved.
            int[] position = jtPersistence.WindowPosition;
            if (!useFactorySettings && position != null && position.Length >= 4 && position[0] != -1)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(position[2], position[3]);
                ClientSize = new Size(ClientSize.Width, Math.Max(position[0], toolStrip.Height + cellHeight * 5));
            }
        }

        private void SaveWindowPosition()
        {
            if (!loaded || closing || WindowState != FormWindowState.Normal)
                return;
            jtPersistence.WindowPosition = new int[] { ClientSize.Height, ClientSize.Width, Location.X, Location.Y };
        }

        /// <summary>
        /// The engine holds this grid by now, so the trading window (which asks the accounts and
        /// may call back into the engine) and the strength meter can be created.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            tradingInterface = new TradingInterface(this, depthAndSales, orderEntry, accountProvider, traderName);
            tradingInterface.EnableDisableTrading(allowTrading && placeOrders);
            if (data.TradingWindowState)
            {
                if (tradingInterface.Orientation)
                    tradingInterface.DrawVertical();
                else
                    tradingInterface.DrawHorizontal();
            }

            if (data.StrengthMeterState)
                LaunchStrengthMeter();

            SetArmedButton();
            ChangeTradingMode(liveMode);
            JTGridTracker.RegisterGrid(this);
            AutoCenter();
            loaded = true;
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            SaveWindowPosition();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (cells == null)
                return;
            ClampScroll();
            SaveWindowPosition();
            repaintPending = true;
            Invalidate();
        }

        #endregion

        #region Geometry and price
        public JTGridData Data
        {
            get { return data; }
        }

        public IJTPersistence JtPersistence
        {
            get { return jtPersistence; }
        }

        public string Instrument
        {
            get { return instrument; }
        }

        public PaintBox JTGridPaintBox
        {
            get { return paintBox; }
        }

        public Font DisplayFont
        {
            get { return displayFont; }
        }

        public Font OrderDataFont
        {
            get { return orderDataFont; }
        }

        public Pen GridPen
        {
            get { return gridPen; }
        }

        public StringFormat Sf
        {
            get { return sf; }
        }

        public int CellHeight
        {
            get { return cellHeight; }
        }

        /// <summary>
        /// Offset from world Y (row * CellHeight) to client Y: the tool strip minus the scroll.
        /// </summary>
        public int ClientYOffset
        {
            get { return toolStrip.Height - scrollY; }
        }

        /// <summary>
        /// The number of columns shown, which is also the highest position in use.
        /// </summary>
        public int NumberOfColumns
        {
            get
            {
                int count = 0;
                foreach (int position in data.ColumnPositions)
                    if (position != 0)
                        count++;
                return count;
            }
        }

        public Rectangle UpdateArea
        {
            get { return updateArea; }
        }

        /// <summary>
        /// Turns a cell rectangle (world) into the client area to repaint, kept in UpdateArea.
        /// </summary>
        public void GetInvalidateArea(Rectangle area)
        {
            updateArea = new Rectangle(area.X, area.Y + ClientYOffset, area.Width + 1, area.Height + 1);
        }

        public int WorldYtoRow(int y)
        {
            return y / cellHeight;
        }

        /// <summary>
        /// Rounds a price to the instrument's tick, in decimal so that no binary remainder is
        /// left. Example: tick 0.25 turns 5000.1 into 5000.0 and 5000.13 into 5000.25.
        /// </summary>
        public double CleanUpPrice(double price)
        {
            if (tick == 0)
                return price;
            return (double)(Math.Round((decimal)price / tick, MidpointRounding.AwayFromZero) * tick);
        }

        /// <summary>
        /// The row of a price; prices beyond the ladder give its first or last row.
        /// </summary>
        public int GetRowFromPrice(double price)
        {
            int row = RowOf(price);
            if (row < 0)
                return 0;
            if (row >= numberOfRows)
                return numberOfRows - 1;
            return row;
        }

        private int RowOf(double price)
        {
            if (tick == 0)
                return 0;
            return (int)Math.Round(((decimal)topPrice - (decimal)price) / tick, MidpointRounding.AwayFromZero);
        }

        private bool IsRow(int row)
        {
            return row >= 0 && row < numberOfRows;
        }

        private double PriceOfRow(int row)
        {
            return (double)((decimal)topPrice - row * tick);
        }

        private string FormatPrice(double price)
        {
            try
            {
                if (tickSize == 0.015625 || tickSize == 0.0078125 || tickSize == 0.0625 || tickSize == 0.03125)
                    return dataInterface.FormatBondPrice(price);
                return dataInterface.GetFormattedPrice(price);
            }
            catch (Exception)
            {
                return price.ToString();
            }
        }

        private int ViewHeight
        {
            get { return Math.Max(0, ClientSize.Height - toolStrip.Height); }
        }

        private int VisibleRows
        {
            get { return Math.Max(1, ViewHeight / cellHeight); }
        }

        private void ClampScroll()
        {
            int max = numberOfRows * cellHeight - ViewHeight;
            if (scrollY > max)
                scrollY = max;
            if (scrollY < 0)
                scrollY = 0;
        }

        private void ScrollToRow(int row)
        {
            scrollY = row * cellHeight + cellHeight / 2 - ViewHeight / 2;
            ClampScroll();
            repaintPending = true;
            Invalidate();
        }

        private int CenterRow
        {
            get { return (scrollY + ViewHeight / 2) / cellHeight; }
        }

        /// <summary>
        /// Puts the last traded price (before the first trade, the inside market) in the middle of
        /// the window.
        /// </summary>
        public void AutoCenter()
        {
            int row = lastPriceRow;
            if (row < 0 && LatestInsideBidPrice != 0)
                row = RowOf(LatestInsideBidPrice);
            if (row < 0)
                row = numberOfRows / 2;
            ScrollToRow(row);
        }

        public void PageUp()
        {
            scrollY -= VisibleRows * cellHeight;
            ClampScroll();
            repaintPending = true;
            Invalidate();
        }

        public void PageDown()
        {
            scrollY += VisibleRows * cellHeight;
            ClampScroll();
            repaintPending = true;
            Invalidate();
        }

        /// <summary>
        /// Rebuilds the ladder when a price comes near one of its ends.
        /// </summary>
        private void KeepInLadder(double price)
        {
            int row = RowOf(price);
            if (row < LadderMargin || row > numberOfRows - LadderMargin)
            {
                int centerOffset = CenterRow - row;
                BuildLadder(price);
                ScrollToRow(RowOf(price) + centerOffset);
            }
        }

        /// <summary>
        /// Repaint pump: the engine calls this after each event and timer tick, the grid repaints
        /// only when something changed since.
        /// </summary>
        public void MyUpdate()
        {
            if (repaintPending && !hidden)
            {
                repaintPending = false;
                Invalidate(new Rectangle(0, toolStrip.Height, ClientSize.Width, ViewHeight));
            }
        }

        /// <summary>
        /// New session (reset on startup set): the collected trades, profile and alert triggers
        /// are cleared and the ladder is built again around price.
        /// </summary>
        public void ResetSession(double price)
        {
            price = CleanUpPrice(price);
            Array.Clear(bidCurrent, 0, numberOfRows);
            Array.Clear(askCurrent, 0, numberOfRows);
            Array.Clear(bidTotal, 0, numberOfRows);
            Array.Clear(askTotal, 0, numberOfRows);
            Array.Clear(volumeProfile, 0, numberOfRows);
            firedAlerts.Clear();
            lastPrice = 0;
            lastBidPrintRow = -1;
            lastAskPrintRow = -1;
            BuildLadder(price);

            if (data.ResetMeterNewSession && strengthMeter != null)
                strengthMeter.ResetTradeStrength();

            AutoCenter();
        }

        /// <summary>
        /// The session range so far: the ladder is rebuilt around it when it does not fit.
        /// </summary>
        public void FitSessionRange(double high, double low)
        {
            high = CleanUpPrice(high);
            low = CleanUpPrice(low);
            if (high <= 0 || low <= 0)
                return;
            if (RowOf(high) < LadderMargin || RowOf(low) > numberOfRows - LadderMargin)
            {
                BuildLadder(CleanUpPrice((high + low) / 2));
                AutoCenter();
            }
        }

        /// <summary>
        /// Teardown after Close: the owned windows close, the grid leaves the tracker and the
        /// drawing objects are released.
        /// </summary>
        public void TearDown()
        {
            closing = true;
            JTGridTracker.DeRegisterGrid(this);

            if (settings != null)
                settings.Close();
            if (strengthMeter != null)
                strengthMeter.Close();
            if (DepthHsitoryChart != null)
                DepthHsitoryChart.Close();
            if (tradingInterface != null)
            {
                tradingInterface.Close();
                tradingInterface.ClearServices();
                tradingInterface.Dispose();
            }

            DisposeCells();
            paintBox.Dispose();
        }

        public bool GetResetOnStartup()
        {
            return data.ResetNewSession;
        }

        /// <summary>
        /// Hides the ladder and its windows with the chart, and remembers which were showing.
        /// </summary>
        public void JTHide()
        {
            if (hidden)
                return;
            hidden = true;
            tradingWasVisible = tradingInterface != null && tradingInterface.Visible;
            meterWasVisible = strengthMeter != null && strengthMeter.Visible;
            settingsWasVisible = settings != null && settings.Visible;
            if (tradingWasVisible)
                tradingInterface.Hide();
            if (meterWasVisible)
                strengthMeter.Hide();
            if (settingsWasVisible)
                settings.Hide();
            Hide();
        }

        public void JTAppear()
        {
            if (!hidden)
                return;
            hidden = false;
            Show();
            if (tradingWasVisible && tradingInterface != null)
                tradingInterface.Show();
            if (meterWasVisible && strengthMeter != null)
                strengthMeter.Show();
            if (settingsWasVisible && settings != null)
                settings.Show();
            repaintPending = true;
            MyUpdate();
        }
        #endregion

        #region Painting
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (cells == null)
                return;

            Graphics g = e.Graphics;
            int top = toolStrip.Height;
            Rectangle view = new Rectangle(0, top, ClientSize.Width, ViewHeight);
            Rectangle clip = Rectangle.Intersect(view, e.ClipRectangle);
            if (clip.IsEmpty)
                return;

            int firstRow = Math.Max(0, (clip.Top - ClientYOffset) / cellHeight);
            int lastRow = Math.Min(numberOfRows - 1, (clip.Bottom - ClientYOffset) / cellHeight);

            g.SetClip(view);
            g.TranslateTransform(0, ClientYOffset);
            for (int r = firstRow; r <= lastRow; r++)
            {
                RenderRow(r);
                for (int c = 0; c < ColumnCount; c++)
                    if (columnWidth[c] > 0)
                        cells[r, c].Draw(g);
            }
            g.ResetTransform();

            if (orderMoving && IsRow(orderMoveToRow) && orderMoveToRow != orderMoveFromRow && columnWidth[(int)Column.LadderPrice] > 0)
            {
                Rectangle target = new Rectangle(columnX[(int)Column.LadderPrice], orderMoveToRow * cellHeight + ClientYOffset,
                    columnWidth[(int)Column.LadderPrice], cellHeight);
                using (Pen pen = new Pen(data.OrderDataHighlight.GetColor(), 2f))
                    g.DrawRectangle(pen, target);
            }

            if (data.CenterLine)
            {
                int y = top + ViewHeight / 2;
                using (Pen pen = new Pen(data.CenterLineColor.GetColor(), 1f))
                    g.DrawLine(pen, 0, y, gridWidth, y);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // the cells cover the ladder; only the space below the last row is cleared
            e.Graphics.FillRectangle(paintBox.GetBrush(data.GridLineColor.GetColor()), e.ClipRectangle);
        }
        #endregion

        #region Mouse and keys
        private int ColumnAt(int x)
        {
            for (int c = 0; c < ColumnCount; c++)
                if (columnWidth[c] > 0 && x >= columnX[c] && x < columnX[c] + columnWidth[c])
                    return c;
            return -1;
        }

        private int RowAt(int y)
        {
            if (y < toolStrip.Height)
                return -1;
            int row = (y - ClientYOffset) / cellHeight;
            return IsRow(row) ? row : -1;
        }

        private static bool IsBidColumn(int column)
        {
            return column == (int)Column.BidDepthHistogram || column == (int)Column.BidCurrentHistogram
                || column == (int)Column.BidSnapshot || column == (int)Column.BidTotalHistogram;
        }

        private static bool IsAskColumn(int column)
        {
            return column == (int)Column.AskDepthHistogram || column == (int)Column.AskCurrentHistogram
                || column == (int)Column.AskSnapshot || column == (int)Column.AskTotalHistogram;
        }

        private bool CanTrade
        {
            get { return allowTrading && placeOrders && tradingInterface != null; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int row = RowAt(e.Y);
            int column = ColumnAt(e.X);
            if (row < 0 || column < 0)
                return;
            double price = PriceOfRow(row);

            if (e.Button == MouseButtons.Left)
            {
                if (column == (int)Column.Alert)
                    BeginAlertEditing(row);
                else if (column == (int)Column.LadderPrice)
                {
                    if (CanTrade && (OrdersAt(row, true) > 0 || OrdersAt(row, false) > 0))
                    {
                        orderMoving = true;
                        orderMoveFromRow = orderMoveToRow = row;
                        orderMoveIsBuy = OrdersAt(row, true) > 0;
                    }
                }
                else if (column == (int)Column.OrderOverview)
                {
                    dragMoving = true;
                    dragStartY = e.Y;
                    dragStartScroll = scrollY;
                }
                else if (CanTrade && (IsBidColumn(column) || IsAskColumn(column)))
                {
                    bool isBuy = IsBidColumn(column);
                    if (tradingInterface.S2PState)
                        tradingInterface.PlaceS2P(price);
                    else if (tradingInterface.L2PState)
                        tradingInterface.PlaceL2P(price);
                    else
                        tradingInterface.Trade(isBuy, price);
                }
            }
            else if (e.Button == MouseButtons.Right && CanTrade)
            {
                if (column == (int)Column.LadderPrice)
                {
                    tradingInterface.CancelAllOrdersAtPrice(price, true);
                    tradingInterface.CancelAllOrdersAtPrice(price, false);
                }
                else if (IsBidColumn(column))
                    tradingInterface.CancelAllOrdersAtPrice(price, true);
                else if (IsAskColumn(column))
                    tradingInterface.CancelAllOrdersAtPrice(price, false);
                else if (column == (int)Column.OrderOverview)
                    tradingInterface.ChangeOrdersToPrice(price);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragMoving)
            {
                scrollY = dragStartScroll - (e.Y - dragStartY);
                ClampScroll();
                repaintPending = true;
                Invalidate();
            }
            else if (orderMoving)
            {
                int row = RowAt(e.Y);
                if (row >= 0 && row != orderMoveToRow)
                {
                    orderMoveToRow = row;
                    Invalidate();
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragMoving = false;
            if (orderMoving)
            {
                orderMoving = false;
                int row = RowAt(e.Y);
                if (row >= 0 && row != orderMoveFromRow && tradingInterface != null)
                    tradingInterface.ChangeOrder(PriceOfRow(orderMoveFromRow), PriceOfRow(row), orderMoveIsBuy);
                orderMoveFromRow = orderMoveToRow = -1;
                Invalidate();
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int row = RowAt(e.Y);
            if (row >= 0 && ColumnAt(e.X) == (int)Column.LadderPrice && CanTrade)
                BeginODCEditing(row);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int cellsToScroll = Math.Max(1, data.ScrollWheelCells);
            scrollY -= Math.Sign(e.Delta) * cellsToScroll * cellHeight;
            ClampScroll();
            repaintPending = true;
            Invalidate();
        }

        public void CancelOrderMoving()
        {
            if (orderMoving)
            {
                orderMoving = false;
                orderMoveFromRow = orderMoveToRow = -1;
                Invalidate();
            }
        }

        public void CancelDragMoving()
        {
            if (dragMoving)
            {
                dragMoving = false;
                scrollY = dragStartScroll;
                ClampScroll();
                Invalidate();
            }
        }

        /// <summary>
        /// Keys build the shortcut sequence ("CNTRL A"), which runs when the first key is
        /// released, as in the trading window.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (alertEditor != null || orderEditor != null)
                return;
            if (!shortcutBlocked && e.KeyCode != shortcutKey)
            {
                shortcutSequence = shortcutSequence + JTDSParameters.KeyToShortcutText(e.KeyCode) + " ";
                shortcutKey = e.KeyCode;
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (alertEditor != null || orderEditor != null)
                return;
            shortcutBlocked = true;
            if (shortcutSequence != "")
                JTDSParameters.RunShortcutCommand(this, tradingInterface, shortcutSequence.TrimEnd());
            shortcutSequence = "";
            shortcutKey = Keys.None;
            shortcutBlocked = false;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && !closing)
            {
                closing = true;
                JTGridTracker.DeRegisterGrid(this);
            }
            base.Dispose(disposing);
        }
    }
}
