/*
 * Drives a price-ladder grid and its depth history chart from level-one quotes, prints and
 * order-book depth, and passes order and position actions between the grid and the account and
 * order-entry interfaces. SetUpGrid must run first: it creates the grid, the history writer and
 * the trade collector, starts the one-second history timer and sets bookSetup, which every feed
 * path checks. OnLevelOne sorts each print against the inside bid and ask, limits how many prints
 * it pushes to the grid per tick and adds up per-price trade totals. The main timer pulls depth,
 * merges it into collectedDepthList, rebuilds the live depth column and runs periodic grid
 * calculations. The history timer folds collected depth and trade totals into the last-written
 * records, writes them, adds a chart column and clears the interval buffers, while the order
 * methods scan the local order list kept by AddOrderList, UpdateOrderList and RemoveOrderList.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using RalraVia.Charts.DepthHistoryChart;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// This class is holds all of the dom logic.
    /// </summary>
    public class JTDepthAndSales : IDisposable
    {
		/// <summary>
		/// Created in SetUpGrid together with the history writer. It gets a zero-volume record for
		/// every inside-level change and a record for every print at the bid or ask, and it raises
		/// the TradeAboveAvg and FinalTrade events handled further down.
		/// </summary>
		private TradeCollector tradeCollector;


        /// <summary>
        /// This holds the large trade that comes in.
        /// </summary>
        private List<LargeTradeData> LargeTradeAll = new List<LargeTradeData>();
        /// <summary>
        /// This holds all of the final trade.
        /// </summary>
        private List<FinalTradeData> FinalTradeAll = new List<FinalTradeData>();

        /// <summary>
        /// Trades at the bid since the last clear.
        /// </summary>
        private Dictionary<double, int> currentBidTradeDictionary = new Dictionary<double, int>();

        /// <summary>
        /// Trades at the ask since the last clear.
        /// </summary>
        private Dictionary<double, int> currentAskTradeDictionary = new Dictionary<double, int>();

        /// <summary>
        /// Trades at the bid since the last history write.
        /// </summary>
        private Dictionary<double, int> bidTradeDictionary = new Dictionary<double, int>();

        /// <summary>
        /// Trades at the ask since the last history write.
        /// </summary>
        private Dictionary<double, int> askTradeDictionary = new Dictionary<double, int>();

        /// <summary>
        /// This is the data writer class for the depth history chart,
        /// this sends the data to the object so it is written to disk. 
        /// </summary>
        private JTDsHisWriter jtdsHisWriter = null;

        /// <summary>
        /// Almost every public method forwards to this grid. It stays null until SetUpGrid builds
        /// it and is set back to null in Dispose, so OnLevelOne returns early while it is null.
        /// </summary>
        private JTGrid jtgrid;

        // first matching order found when changing orders at a price
        private int firstOrderIdx = 0;
        //next price down
        private int nextLow = 0;
        //next price up
        private int nextHigh = 0;
        // set once the first full update has run
        private bool bookBuilt = false;
        /// <summary>
        /// Set at the end of a successful SetUpGrid, so a second call does nothing; if setup throws
        /// first, it stays false and setup can run again.
        /// </summary>
        private bool gridOpen = false;
        // check that the book has been set up, so no updates are accepted before
        private bool bookSetup = false;
        //tick size of enstrument
        private double tickSize = 0;

        private decimal ticksize = 0;
        /// <summary>
        /// Counts prints forwarded to the grid since the last main timer tick, which sets it back
        /// to 0; OnLevelOne compares it with UpdateIntervalPrints to decide whether a print goes
        /// through now or is held as missed volume.
        /// </summary>
        private int currentUpdate = 0;
        // string for number format
        private string numberFormat;
        /// <summary>
        /// Last traded price waiting to be sent to the grid; the main timer passes it on only when
        /// it differs from cPrice, so several prints in one tick cause at most one grid price
        /// change.
        /// </summary>
        private double newPriceToGrid = 0;

        /// <summary>
        /// checks the new price vs the old price
        /// </summary>
        private double cPrice = 0;

        /// <summary>
        /// Inside ask and bid as last seen from level-one quotes or outlier prints; both are 0
        /// until the first quote, and a 0 level is not written to the trade collector as a previous
        /// level.
        /// </summary>
        private double askLevel1 = 0;
        private double bidLevel1 = 0;
        /// <summary>
        /// Raised by outlier prints above the ask or below the bid and set back to 0 on every main
        /// timer tick.
        /// </summary>
        private int outlierUpdate = 0;
        private int outlierDownUpdate = 0;
        /// <summary>
        /// Set by every print once the book is set up; cleared by the main timer after it has
        /// handled newPriceToGrid.
        /// </summary>
        private bool sentPriceToGrid = false;
        private int orderIdx = 0;
        /// <summary>
        /// Number of decimals used for price display, picked in SetUpGrid from the tick size and
        /// then read by SetNumberOfDigits.
        /// </summary>
        private int format = 2;
        // max number of decimals in a price
        private int lPrice = 0;
        private long lastBidVol = 0;
        private long lastAskVol = 0;

        /// <summary>
        /// Every interval check in this class (snapshot, refresh, write, prune, idle limit and
        /// panic timeout) measures milliseconds against this one stopwatch, started in the
        /// constructor.
        /// </summary>
        private Stopwatch stopwatch = new Stopwatch();
        /// <summary>
        /// Main timer; it keeps the Windows Forms default interval until ChangeCatchUpTimerInterval
        /// sets a new one.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// History write timer at 1000 ms; it is only started by CreateHistoryWriter, so it never
        /// ticks before the writer exists.
        /// </summary>
        private System.Windows.Forms.Timer dsTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Depth rows last pulled from the data interface; they are replaced (not updated in place)
        /// by AskDepthToGrid and BidDepthToGrid and passed to UpdateDsHistoryList.
        /// </summary>
        private List<JTDepthRow> askBook = new List<JTDepthRow>(30);
        private List<JTDepthRow> bidBook = new List<JTDepthRow>(30);

        private List<LadderRow> askDepth = new List<LadderRow>();
        private List<LadderRow> bidDepth = new List<LadderRow>();

        /// <summary>
        /// Prints that came in after the per-tick limit: the price holds only the latest such
        /// print, while the volume sums every held print on that side until the next quote change
        /// or timer tick flushes it to the grid.
        /// </summary>
        private double missedAsk = 0;
        private long missedAskVolume = 0;
        private double missedBid = 0;
        private long missedBidVolume = 0;
        /// <summary>
        /// Stopwatch readings from the last run of each periodic job; a value of 0 makes the job
        /// run on the first tick it is checked.
        /// </summary>
        private long millisLastSnapshotUpdate = 0;
        private long millisLastL1Event = 0;
        private long lastStructuralChange = 0;
        /// <summary>
        /// 180000 ms, three minutes: when no structural change has been seen for longer than this,
        /// the history timer writes a day break marker once instead of writing data.
        /// </summary>
        private long writeIdleLimit = 180000;
        private long lastDsWrite = 0;
        private long lastRefreshBidAskTotals = 0;
        private bool isPanic = false;

        private string jtPersistPath = "";
        private IIJTWindowControl iijtWindowControl;
        private IJTDataInterface dataInterface;
        private IAccountProvider accountProvider;
        private IOrderEntry orderEntry;
        private IJTPersistence jtParameterPersistence;
        private IJTPlatformData platformData;
        private IJTDebugger jtdebugger;

        private double LastTradePrice = 0;
        public long LastTradeVolume;
        public bool LastTradeDirection;

        /// <summary>
        /// Records as last written to history; dsTimer_Tick keeps one record per price here and
        /// updates it in place.
        /// </summary>
        private List<DepthSalesRecord> lastDsHistoryData = new List<DepthSalesRecord>();
        /// <summary>
        /// Depth per price collected since the last history write, with min, max and close volume;
        /// UpdateDsHistoryList fills it and dsTimer_Tick clears it.
        /// </summary>
        private List<DepthSalesRecord> collectedDepthList = new List<DepthSalesRecord>();
        /// <summary>
        /// Live depth column rebuilt on each main timer tick by DsHistClearNow and handed to the
        /// depth history chart.
        /// </summary>
        private List<DepthSalesRecord> currentDepthData = new List<DepthSalesRecord>();

        /// <summary>
        /// Pass counters used to stamp records touched in a pass, so each pass can tell its own
        /// records from older ones; each counter starts at 1 and only goes up.
        /// </summary>
        private int lastDsHistoryUpdateCounter = 1;
        private int dsHistoryUpdateCounter = 1;
        private int clearUpdateCounter = 1;

        /// <summary>
        /// Local copy of working orders, kept up to date through AddOrderList, UpdateOrderList,
        /// RemoveOrderList and ClearOrderList; all order-moving methods search this list rather
        /// than the account.
        /// </summary>
        private List<OrderList> orders = new List<OrderList>();
        private string ordertoken = "";
        /// <summary>
        /// Starts true, so ExecuteImmediateTrade code 6 sends a flatten order using positionQty (0
        /// at start) even before a position has been reported.
        /// </summary>
        private bool hasPosition = true;
        private long positionQty = 0;
        private double targetPrice = 0;
        private bool positionIsLong = false;
        private bool gridDisplayFlag = true;

        public bool NTDirect = false;
        public bool directionLocked = false;
        public bool panicInProgress = false;
        public long panicQty = 0;
        public long panicFill = 0;
        public bool panicLong = false;
        public double panicPrice = 0;
        public long panicTime = 0;

        private string jTSierraExtraFolder = "";
        /// <summary>
        /// Records which side quoted last; a print that equals both bid and ask uses it to choose
        /// the trade direction.
        /// </summary>
        private bool lastQuoteBid = false;
        private JTPositionDetails jtpositionDetails;
        private bool jtGridDisplay = false;
        private bool isIgnoreAllSessions;
        private bool arePriceLevelsCleared;
        private bool forceWritingOfAllPrices;
        private bool clearHistoryData;

        /// <summary>
        /// Only stores the interfaces and starts the main timer and stopwatch; the grid, history
        /// writer and trade collector come later from SetUpGrid.
        /// </summary>
        public JTDepthAndSales(string persistPath, IIJTWindowControl windowControl, IJTDataInterface dataSource, IAccountProvider accounts, IOrderEntry orderEntryInterface, IJTPersistence parameterPersistence, IJTPlatformData platform, string extraFolder, string auxFolder, bool displayFlag, IJTDebugger debugger)
        {
            jtPersistPath = persistPath;
            iijtWindowControl = windowControl;
            dataInterface = dataSource;
            accountProvider = accounts;
            orderEntry = orderEntryInterface;
            jtParameterPersistence = parameterPersistence;
            platformData = platform;
            jTSierraExtraFolder = extraFolder;
            gridDisplayFlag = displayFlag;
            jtdebugger = debugger;

            timer.Tick += new EventHandler(timer_Tick);
            timer.Enabled = true;
            timer.Start();
            stopwatch.Start();

            dsTimer.Interval = 1000;
            dsTimer.Tick += new EventHandler(dsTimer_Tick);

            // Makes the first history write send every price level, not only the ones that
            // changed.
            IsForceWriteAllPrice = true;
        }

        ~JTDepthAndSales()
        {
        }

        /// <summary>
        /// First step in the pricelevel update process towards the depth history 
        /// </summary>
        public void OnLevelOne(string level1type, DateTime dto, double price, int volume)
        {
            try 
            {
                // Nothing can be shown before SetUpGrid has built the grid; returning here also
                // skips the MyUpdate call at the end.
                if ((jtgrid == null)) {
                    return;
                }
                        
                // isPanic is only ever false in this class, and jtGridDisplay becomes true on the
                // first main timer tick, so quotes are ignored until the timer has ticked once.
                if ((((isPanic == false) && jtGridDisplay)))
                {
                    if (level1type == "Ask" && bookSetup)
                    {
                        // A repeated ask at the same price does nothing; on a new price the old
                        // level is written first with volume 0, held volume is flushed, the grid's
                        // current trades are cleared for the new level, and then the new level is
                        // recorded.
                        if (price != askLevel1)
                        {

                            // first, write the previous level
                            if (askLevel1 != 0)
                                tradeCollector.RecordTrade(false, askLevel1, 0);

                            lastQuoteBid = false;

                            // update the ask level
                            askLevel1 = price;

                            // check if the order was missed and update it
                            if (missedAskVolume > 0 && missedAsk > 0)
                            {
                                // The held ask volume has to reach the grid before
                                // CurrentTradeClearProcess resets the current trades for the new
                                // level, or it would be counted against the wrong level.
                                lastAskVol = UpdateAskCurrentTrades(missedAsk, missedAskVolume);
                                missedAskVolume = 0;
                            }

                            try
                            {
                                // Failures while clearing are dropped so that the new level is
                                // still recorded in the trade collector.
                                CurrentTradeClearProcess(false, price);
                            }
                            catch (Exception ex2)
                            {
                                ex2.ToString();
                            }

                            // Marks the start of the new ask level in the trade collector with
                            // zero volume.
                            tradeCollector.RecordTrade(false, price, 0);
                        }
                    }
                    else if (level1type == "Bid" && bookSetup)
                    {
                        if (price != bidLevel1)
                        {
                            // first, write the previous level
                            if (bidLevel1 != 0)
                                tradeCollector.RecordTrade(true, bidLevel1, 0);

                            lastQuoteBid = true;

                            bidLevel1 = price;

                            // check if the order was missed and update it
                            if (missedBidVolume > 0 && missedBid > 0)
                            {
                                lastBidVol = UpdateBidCurrentTrades(missedBid, missedBidVolume);
                                missedBidVolume = 0;
                            }

                            try
                            {
                                CurrentTradeClearProcess(true, price);
                            }
                            catch (Exception ex1)
                            {
                                ex1.ToString();
                            }

                            tradeCollector.RecordTrade(true, price, 0);
                        }
                    }
                    else if (level1type == "Last")
                    {
                        LastTradePrice = price;
                        LastTradeVolume = volume;
                        // Looked up before the book check because the queue-position updates below
                        // index epiqVolume by this row.
                        int priceRow = jtgrid.GetRowFromPrice(price);

                        // Before the book is set up only the last price and volume are stored; the
                        // direction and grid totals stay as they were.
                        if (bookSetup)
                        {
                            sentPriceToGrid = true;
                            newPriceToGrid = price;

                            // CASE: price traded at bid
                            if (price == bidLevel1)
                            {
							
								// Prints at the bid are marked true; when the market is locked
								// (bid equals ask) and the bid was the last side to quote, the
								// direction flips to false.
								LastTradeDirection = true;
								
								if (price == bidLevel1 && price == askLevel1 && lastQuoteBid)
									LastTradeDirection = false;
								
                                // update the current trades
                                if (currentUpdate <= jtgrid.Data.UpdateIntervalPrints)
                                {
                                    lastBidVol = UpdateBidCurrentTrades(price, volume);
                                    currentUpdate += 1;
                                }
                                else
                                {
                                    // Only the latest price is kept while volume is summed, so
                                    // held prints at different prices are all sent at this last
                                    // price.
                                    missedBid = price;
                                    missedBidVolume += (long)volume;
                                }

                                // update the grid's memory
                                jtgrid.TotalTradesAtBid += volume;

                                // Lowers the queue estimate at this price by the traded volume but
                                // never below 1; a row whose value is already 0 is left alone.
                                // Column 1 holds the bid side and column 0 the ask side.
                                if (jtgrid.Data.QueuePosition == true)
                                {
                                    if (jtgrid.epiqVolume[priceRow, 1] != 0)
                                    { 
                                        jtgrid.epiqVolume[priceRow, 1] -= volume;
                                        if (jtgrid.epiqVolume[priceRow, 1] < 1)
                                            jtgrid.epiqVolume[priceRow, 1] = 1;
                                    }
                                }

                                // Same total kept twice: bidTradeDictionary is cleared after each
                                // history write, currentBidTradeDictionary only by
                                // ClearTradeTotals. Example: prints of 3 and 5 at 100.25 give 8 in
                                // both until one of them is cleared.
                                if (bidTradeDictionary.ContainsKey(price))
                                    bidTradeDictionary[price] = bidTradeDictionary[price] + volume;
                                else
                                    bidTradeDictionary.Add(price, volume);

                                // add it to the final update dictionary too
                                if (currentBidTradeDictionary.ContainsKey(price))
                                    currentBidTradeDictionary[price] = currentBidTradeDictionary[price] + volume;
                                else
                                    currentBidTradeDictionary.Add(price, volume);

								// Passes the print to the trade collector, which later reports
								// final and above-average trades through the events handled below.
								tradeCollector.RecordTrade(true, price, volume);
                            }
                            // CASE: price traded at ask
                            else if (price == askLevel1)
                            {
							
								LastTradeDirection = false;
								
								if (price == bidLevel1 && price == askLevel1 && !lastQuoteBid)
									LastTradeDirection = true;
								
                                // Same per-tick limit as the bid side, with held volume going to
                                // missedAsk and missedAskVolume.
                                if (currentUpdate <= jtgrid.Data.UpdateIntervalPrints)
                                {
                                    lastAskVol = UpdateAskCurrentTrades(price, volume);
                                    currentUpdate += 1;
                                }
                                else
                                {
                                    missedAsk = price;
                                    missedAskVolume += (long)volume;
                                }

                                jtgrid.TotalTradesAtAsk += volume;

                                // Ask-side prints reduce column 0 of the queue estimate, with the
                                // same floor of 1.
                                if (jtgrid.Data.QueuePosition == true)
                                {
                                    if (jtgrid.epiqVolume[priceRow, 0] != 0)
                                    {
                                        jtgrid.epiqVolume[priceRow, 0] -= volume;
                                        if (jtgrid.epiqVolume[priceRow, 0] < 1)
                                            jtgrid.epiqVolume[priceRow, 0] = 1;
                                    }
                                }

                                if (askTradeDictionary.ContainsKey(price))
                                    askTradeDictionary[price] = askTradeDictionary[price] + volume;
                                else
                                    askTradeDictionary.Add(price, volume);

                                // add it to the final update dictionary too
                                if (currentAskTradeDictionary.ContainsKey(price))
                                    currentAskTradeDictionary[price] = currentAskTradeDictionary[price] + volume;
                                else
                                    currentAskTradeDictionary.Add(price, volume);

								tradeCollector.RecordTrade(false, price, volume);
                            }
                            // CASE: price traded below bid
                            else if (price < bidLevel1)
                            {
							
								// A print below the bid counts as selling (direction true) even
								// when outlier printing is off.
								LastTradeDirection = true;

                                // With PrintOutliners on, the print is treated as a new inside
                                // bid: the level moves to the print price, held volume is flushed,
                                // the level is cleared, and the print is then sent without the
                                // per-tick limit. These prints are not added to the trade
                                // dictionaries or the trade collector.
                                if (jtgrid.Data.PrintOutliners == true)
                                {
                                    // update the bid level1 price first, so we don't call it again
                                    bidLevel1 = price;

                                    if (missedBidVolume > 0 && missedBid > 0)
                                    {
                                        lastBidVol = UpdateBidCurrentTrades(missedBid, missedBidVolume);
                                        missedBidVolume = 0;
                                    }

                                    // The new bidLevel1 is set before this call, so a following
                                    // quote at the same price takes the no-change path and does
                                    // not clear the level again.
                                    CurrentTradeClearProcess(true, price);

                                    lastBidVol = UpdateBidCurrentTrades(price, volume);
                                    currentUpdate += 1;
                                    outlierDownUpdate += 1;

                                    // Moves the grid to the outlier price right away rather than
                                    // waiting for the timer's deferred price change.
                                    ChangePrice(price);

                                    jtgrid.TotalTradesAtBid += volume;

                                    if (jtgrid.Data.QueuePosition == true)
                                    {
                                        if (jtgrid.epiqVolume[priceRow, 1] != 0)
                                        {
                                            jtgrid.epiqVolume[priceRow, 1] -= volume;
                                            if (jtgrid.epiqVolume[priceRow, 1] < 1)
                                                jtgrid.epiqVolume[priceRow, 1] = 1;
                                        }
                                    }
                                }

                            }
                            // CASE: price traded above ask
                            else if (price > askLevel1)
                            {
								
								LastTradeDirection = false;

                                if (jtgrid.Data.PrintOutliners == true)
                                {
                                    askLevel1 = price;

                                    if (missedAskVolume > 0 && missedAsk > 0)
                                    {
                                        lastAskVol = UpdateAskCurrentTrades(missedAsk, missedAskVolume);
                                        missedAskVolume = 0;
                                    }

                                    CurrentTradeClearProcess(false, price);

                                    lastAskVol = UpdateAskCurrentTrades(price, volume);
                                    currentUpdate += 1;
                                    outlierUpdate += 1;

                                    ChangePrice(price);

                                    jtgrid.TotalTradesAtAsk += volume;
                                    
                                    if (jtgrid.Data.QueuePosition == true)
                                    {
                                        if (jtgrid.epiqVolume[priceRow, 0] != 0)
                                        {
                                            jtgrid.epiqVolume[priceRow, 0] -= volume;
                                            if (jtgrid.epiqVolume[priceRow, 0] < 1)
                                                jtgrid.epiqVolume[priceRow, 0] = 1;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            } 
            catch (Exception ex) 
            {
                // Errors inside the level-one handling are logged, and the grid update below still
                // runs.
                JTLogger.Log("L1 Exception " + ex.ToString());
            }
			
            // Redraws the grid after every level-one event once the grid exists.
            jtgrid.MyUpdate();
        }

        /// <summary>
        /// This is the main timer, it updates the book from the depth,
        /// as well as the logic from the trade updates.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            // first lets check and update the ladder, then the trades. 
            try
            {
                // Set on every tick, so the display check below always passes and OnLevelOne
                // begins accepting quotes after the first tick.
                jtGridDisplay = true;

                if ((!isPanic && jtGridDisplay))
                {
                    if (bookSetup == true)
                    {
                        // Starts a new print budget for OnLevelOne in each tick.
                        currentUpdate = 0;

                        if (outlierUpdate > 0 || outlierDownUpdate > 0)
                        {
                            outlierUpdate = 0; outlierDownUpdate = 0;
                        }

                        // check for missed trades, to load if necessary, both sides
                        if (missedAskVolume > 0 && missedAsk > 0 && jtgrid != null)
                        {
                            // Flushes held volume straight to the grid so prints over the limit
                            // are shown at the latest one tick later.
                            lastAskVol = jtgrid.UpdateAskCurrentTrades(missedAsk, missedAskVolume);
                            missedAskVolume = 0;
                        }

                        if (missedBidVolume > 0 && missedBid > 0 && jtgrid != null)
                        {
                            lastBidVol = jtgrid.UpdateBidCurrentTrades(missedBid, missedBidVolume);
                            missedBidVolume = 0;
                        }

                        if (stopwatch != null)
                        {
                            // Volume visuals and queue positions are recalculated at most about
                            // once per second (more than 1000 ms since the last run).
                            if ((millisLastSnapshotUpdate == 0 || (millisLastSnapshotUpdate + 1000) < stopwatch.ElapsedMilliseconds))
                            {
                                if (jtgrid != null)
                                {
                                    jtgrid.CalculateVolumeVisuals();
                                    jtgrid.CalculateQueuePositions();
                                }

                                millisLastSnapshotUpdate = stopwatch.ElapsedMilliseconds;
                            }

                            // Every 3000 ms or more the order and position views are checked
                            // against the account.
                            if (millisLastL1Event + 3000 < stopwatch.ElapsedMilliseconds)
                            {
                                if (jtgrid != null)
                                {
                                    OrderRefresh();
                                    PositionRefresh();
                                }
                                millisLastL1Event = stopwatch.ElapsedMilliseconds;
                            }
                        }
                        

                        // Order-book histograms run on every tick, not on the one-second schedule.
                        if (jtgrid != null)
                            jtgrid.CalculateOrderBookHistograms(true);

                        // first update, load the volume profile and position
                        if (!bookBuilt)
                        {
                            // Set before the load so that an error in the load does not repeat it
                            // on every tick, except that the catch below clears it again so the
                            // next tick retries. The chart is blocked while the volume profile and
                            // position are loaded.
                            bookBuilt = true;

							if (jtgrid != null)
							{
								try
								{
									if (iijtWindowControl != null)
										iijtWindowControl.BlockChart(true);

									if (dataInterface != null)
									{
										dataInterface.GetVolumeProfile();
										accountProvider.SetCurrentPosition(true);
									}

									// make sure its still loaded.
									if (jtgrid != null && isPanic == false && jtGridDisplay)
										jtgrid.CalculateVolumeVisuals();

									if (iijtWindowControl != null)
										iijtWindowControl.BlockChart(false);
								}
								catch (Exception exception)
								{
									// Lets the next tick try the first-time load again.
									bookBuilt = false;
								}
							}
						}

                        // update the depth on both ends
                        bool update_bid = dataInterface.GetUpdateBidDepth();

                        if (dataInterface != null)
                        {
                            if (update_bid)
                                BidDepthToGrid();
                        }

                        bool update_ask = dataInterface.GetUpdateAskDepth();

                        if (dataInterface != null)
                        {
                            if (update_ask)
                                AskDepthToGrid();
                        }

                        // The collected depth list is updated only on ticks where at least one
                        // side reported new depth, and it always gets both books, one of which may
                        // be from an earlier tick.
                        if (update_ask || update_bid)
                            UpdateDsHistoryList(askBook, bidBook);

                        // The grid is moved only when the last print price differs from the one
                        // last sent, so repeated prints at one price cost no grid work.
                        if (sentPriceToGrid == true)
                        {
                            if (cPrice != newPriceToGrid)
                            {
                                cPrice = newPriceToGrid;
                                if (jtgrid != null)
                                    jtgrid.ChangePrice(newPriceToGrid);
                            }

                            sentPriceToGrid = false;
                        }

                        // Account changes and disconnects are checked on every tick.
                        if (accountProvider != null)
                            accountProvider.FindAccountChanges();

                        if (accountProvider != null)
                            accountProvider.FindAccountDisconnect();

                        // The three strength calculations run in this order, and the meter is
                        // refreshed after them so it shows the new values.
                        if (jtgrid != null)
                            jtgrid.CalculateTradeStrength();

                        if (jtgrid != null)
                            jtgrid.CalculateLevelsStrength();

                        if (jtgrid != null)
                            jtgrid.CalculateSnapshotStrength();

                        if (jtgrid != null)
                        {
                            if (jtgrid.StrengthMeter != null)
                                jtgrid.StrengthMeter.MyRefresh();
                        }

                        // Rebuilds the live depth column every tick from collectedDepthList and
                        // the current trade totals.
                        DsHistClearNow();

                        // The trade collector's final trades are processed no more than once per
                        // 200 ms, which raises FinalTrade events that fill FinalTradeAll for the
                        // next history write.
                        if ((lastDsWrite == 0 || (lastDsWrite + 200) < stopwatch.ElapsedMilliseconds))
                        {
                            // this is where the trade collector is sending finals
                            tradeCollector.ProcessFinal();

                            lastDsWrite = stopwatch.ElapsedMilliseconds;
                        }

                        // Stale trades in the collector are pruned at most once a minute (60000
                        // ms).
                        if ((lastRefreshBidAskTotals == 0 || (lastRefreshBidAskTotals + 60000) < stopwatch.ElapsedMilliseconds))
                        {
                            tradeCollector.PruneStaleTrades();

                            lastRefreshBidAskTotals = stopwatch.ElapsedMilliseconds;
                        }

                        // Restarts the grid's clear-level stopwatch once it passes 2,000,000,000
                        // ms, so its elapsed time stays below Int32.MaxValue (2,147,483,647).
                        if (jtgrid.clearLevelTimer.ElapsedMilliseconds > 2000000000)
                        {
                            jtgrid.clearLevelTimer.Reset();
                            jtgrid.clearLevelTimer.Start();
                        }
                    }

                    if (jtgrid != null)
                        jtgrid.MyUpdate();

                }
            }
            catch (NullReferenceException exxx1)
            {
                // Null reference errors are dropped without logging; every other error is logged
                // and the tick ends there.
                exxx1.ToString();
            }
            catch (Exception exxx)
            {
                JTLogger.Log("Error in timer event processor: " + exxx.ToString());
            }
        }
		
		

        /// <summary>
        /// Builds CurrentDepthDataList from collectedDepthList and the current trade dictionaries
        /// in the same way dsTimer_Tick builds the history list, but it writes nothing to disk and
        /// only hands the result to the chart. It does nothing while the chart is not open.
        /// </summary>
        private void DsHistClearNow()
        {
            if (((jtgrid.DepthHsitoryChart != null)))
            {
                // Each run gets a new stamp; records it matches are marked with it so the second
                // loop can skip them.
                int currentDsHistoryUpdateCounter = clearUpdateCounter++;

                // These refer to the same dictionary objects as the fields; nothing is copied, and
                // setting them to null later leaves the fields untouched.
                Dictionary<double, int> AskTradesDuplicate = currentAskTradeDictionary;
                Dictionary<double, int> BidTradesDuplicate = currentBidTradeDictionary;

                // first, update all the counts of the known prices
                foreach (var item in CurrentDepthDataList)
                {
                    item.IsUpdateData = false;

                    // A price is found with the 0.00005 tolerance, and only the first matching
                    // collected record is used.
                    DepthSalesRecord VolClearingItem = collectedDepthList.FirstOrDefault(x => this.PricesMatch(x.Price, item.Price));

                    // if the record already exists just update the values
                    if (VolClearingItem != null)
                    {
                        if (AskTradesDuplicate.ContainsKey(item.Price))
                            VolClearingItem.AskNumberOfContract = AskTradesDuplicate[item.Price];
                        else
                            VolClearingItem.AskNumberOfContract = default(int?);

                        if (BidTradesDuplicate.ContainsKey(item.Price))
                            VolClearingItem.BidNumberOfContract = BidTradesDuplicate[item.Price];
                        else
                            VolClearingItem.BidNumberOfContract = default(int?);

                        // Depth volume is the mean of max, min and close. Example: max 30, min 10,
                        // close 20 gives (30 + 10 + 20) / 3 = 20.
                        VolClearingItem.Volume = (VolClearingItem.MaxVol.Value + VolClearingItem.MinVol.Value + VolClearingItem.CloseVol) / 3;

                        // The live record is overwritten and flagged only when side, volume or
                        // either trade count differs, so the chart can redraw just the changed
                        // rows.
                        if (VolClearingItem.IsBid != item.IsBid || VolClearingItem.Volume != item.Volume || VolClearingItem.BidNumberOfContract != item.BidNumberOfContract || VolClearingItem.AskNumberOfContract != item.AskNumberOfContract)
                        {
                            item.IsBid = VolClearingItem.IsBid;
                            item.MaxVol = VolClearingItem.MaxVol;

                            item.MinVol = VolClearingItem.MinVol;
                            item.CloseVol = VolClearingItem.CloseVol;
                            item.Volume = VolClearingItem.Volume;
                            item.BidNumberOfContract = VolClearingItem.BidNumberOfContract;
                            item.AskNumberOfContract = VolClearingItem.AskNumberOfContract;

                            // this flag indicates that there was a change
                            item.IsUpdateData = true;
                        }

                        // Marks the collected record as already used in this run so the second
                        // loop does not add it again.
                        VolClearingItem.FinalUpdateCount = currentDsHistoryUpdateCounter;
                    }
                    else
                    {
                        // A price no longer in collectedDepthList is zeroed once; because max, min
                        // and volume are then 0, the test fails on later runs and the record is
                        // left alone. The old volume stays in PreviousVolume.
                        if (item.MaxVol != 0 && item.MinVol != 0 && item.Volume != 0)
                        {
                            item.MaxVol = 0;
                            item.MinVol = 0;
                            item.CloseVol = 0;
                            item.PreviousVolume = item.Volume;
                            item.Volume = 0;
                            item.BidNumberOfContract = 0;
                            item.AskNumberOfContract = 0;

                            item.IsUpdateData = true;
                        }
                    }
                }

                // then, handle all the new ones that did not exist previously
                foreach (var item in collectedDepthList)
                {
                    // The Any check keeps one live record per price; new records are copied, so
                    // later changes to collectedDepthList do not show up in the live list. Trade
                    // counts are not copied for new prices.
                    if (item.FinalUpdateCount != currentDsHistoryUpdateCounter && !CurrentDepthDataList.Any(x => this.PricesMatch(x.Price, item.Price)))
                    {
                        item.Volume = (item.MaxVol.Value + item.MinVol.Value + item.CloseVol) / 3;

                        DepthSalesRecord itemx = new DepthSalesRecord
                        {
                            Price = item.Price,
                            IsBid = item.IsBid,
                            MaxVol = item.MaxVol,
                            MinVol = item.MinVol,
                            CloseVol = item.CloseVol,
                            Volume = item.Volume,
                            FinalUpdateCount = currentDsHistoryUpdateCounter,
                            IsUpdateData = true
                        };

                        // finally, add in this new record
                        CurrentDepthDataList.Add(itemx);
                    }
                }

                AskTradesDuplicate = null;
                BidTradesDuplicate = null;

                // The chart gets the same list instance each time, not a copy.
                jtgrid.DepthHsitoryChart.UpdateCurrentDepth(CurrentDepthDataList);
            }
        }

        /// <summary>
        /// This function updates the collected depth list as new items in the
        /// depth of market come in, it finds the updated rows in the 
        /// depth list, and then updates them in the collected list.
        /// </summary>
        private void UpdateDsHistoryList(List<JTDepthRow> ask, List<JTDepthRow> bid)
        {
            // Every record touched in this pass gets this stamp; records that keep an older stamp
            // are the ones checked for zeroing at the end.
            int currentDsHistoryUpdateCounter = lastDsHistoryUpdateCounter++;

            //LIST IS EMPTY * FIRST RUN *
            if ((collectedDepthList.Count == 0))
            {
                // Only adjacent duplicates are skipped, including a first ask whose price matches
                // the last bid, in which case that ask is dropped and the bid record stays.
                JTDepthRow lastUsedRecord = null;

                // first the bids, then the asks
                foreach (var item in bid)
                {
                    // create the new record from the data
                    DepthSalesRecord itemx = new DepthSalesRecord
                    {
                        Price = item.Price,
                        IsBid = true,
                        MaxVol = item.Volume,
                        MinVol = item.Volume,
                        CloseVol = item.Volume,
                        UpdateCount = currentDsHistoryUpdateCounter
                    };

                    // The record is built for every row but only added when its price differs from
                    // the previously added row.
                    if (lastUsedRecord == null || !PricesMatch(lastUsedRecord.Price, item.Price))
                    {
                        collectedDepthList.Add(itemx);
                        lastUsedRecord = item;
                    }
                }

                // now the same again, but adding in the ask levels 
                foreach (var item in ask)
                {
                    DepthSalesRecord itemx = new DepthSalesRecord
                    {
                        Price = item.Price,
                        IsBid = false,
                        MaxVol = item.Volume,
                        MinVol = item.Volume,
                        CloseVol = item.Volume,
                        UpdateCount = currentDsHistoryUpdateCounter
                    };

                    if (lastUsedRecord == null || !PricesMatch(lastUsedRecord.Price, item.Price))
                    {
                        collectedDepthList.Add(itemx);
                        lastUsedRecord = item;
                    }
                }
            }
            //AFTER FIRST RUN
            else
            {
                foreach (JTDepthRow bid2 in bid)
                {
                    // A lazy query: it is checked again when the stamp loop below goes over the
                    // matches, which marks every collected record at this price.
                    var matches = collectedDepthList.Where(x => PricesMatch(x.Price, bid2.Price));

                    DepthSalesRecord itemx = matches.FirstOrDefault();

                    if (itemx != null)
                    {
                        // just min and max
                        if (itemx.IsBid == false)
                        {//  a reverse side has been written on top of an existing record
                            // When a price changes side, min and max restart from the current
                            // volume instead of mixing the two sides.
                            itemx.MinVol = bid2.Volume;
                            itemx.MaxVol = bid2.Volume;
                        }
                        else
                        {
                            // On the same side the range only widens. Example: with min 35 and max
                            // 50, a volume of 40 leaves both, and 60 raises max to 60; close
                            // always becomes the latest volume.
                            if (bid2.Volume < itemx.MinVol)
                                itemx.MinVol = bid2.Volume;

                            if (bid2.Volume > itemx.MaxVol)
                                itemx.MaxVol = bid2.Volume;

                        }
                        // Close volume and side always follow the latest depth row.
                        itemx.CloseVol = bid2.Volume;
						itemx.IsBid = true;
						

                        // All records at this price are stamped, so none of them is zeroed below.
                        foreach (var item in matches)
                            item.UpdateCount = currentDsHistoryUpdateCounter;
                    }
                    else
                    {
                        DepthSalesRecord itemx2 = new DepthSalesRecord
                        {
                            Price = bid2.Price,
                            IsBid = true,
                            MaxVol = bid2.Volume,
                            MinVol = bid2.Volume,
                            CloseVol = bid2.Volume,
                            UpdateCount = currentDsHistoryUpdateCounter
                        };

                        // A price not seen before in this interval starts with min, max and close
                        // all set to its current volume.
                        collectedDepthList.Add(itemx2);
                    }
                }

                foreach (JTDepthRow ask2 in ask)
                {
                    var matches = collectedDepthList.Where(x => PricesMatch(x.Price, ask2.Price));

                    DepthSalesRecord itemx = matches.FirstOrDefault();

                    if (itemx != null)
                    {
                        // just min and max
                        if (itemx.IsBid == true)
                        {//  a reverse side has been written on top of an existing record
                            itemx.MinVol = ask2.Volume;
                            itemx.MaxVol = ask2.Volume;
                        }
                        else
                        {
                            if (ask2.Volume < itemx.MinVol)
                                itemx.MinVol = ask2.Volume;

                            if (ask2.Volume > itemx.MaxVol)
                                itemx.MaxVol = ask2.Volume;

                        }
                        itemx.CloseVol = ask2.Volume;
						itemx.IsBid = false;
						

                        foreach (var item in matches)
                            item.UpdateCount = currentDsHistoryUpdateCounter;
                    }
                    else
                    {
                        DepthSalesRecord itemx2 = new DepthSalesRecord
                        {
                            Price = ask2.Price,
                            IsBid = false,
                            MaxVol = ask2.Volume,
                            MinVol = ask2.Volume,
                            CloseVol = ask2.Volume,
                            UpdateCount = currentDsHistoryUpdateCounter
                        };

                        collectedDepthList.Add(itemx2);
                    }

                }
            }

            // here we update all prices that were in a previous update but are no longer current,
            // we zero them out - so if they need to be scrolled back to, they are present as a zero record.
            foreach (var item in collectedDepthList)
            {
                // Example for the test below: with the last bid row at 100.00 and the last ask row
                // at 101.00, a record left out of this pass at 100.50 is zeroed, one at 99.75
                // keeps its values.
                if (item.UpdateCount != currentDsHistoryUpdateCounter)
                {
                    // Records left out of this pass are zeroed only if their price lies strictly
                    // between the last bid row and the last ask row, so prices still inside the
                    // book stay present as zero records. If either book is empty, nothing is
                    // zeroed.
                    if (bid.Count > 0 && ask.Count > 0 && !PricesMatch(item.Price, bid[bid.Count - 1].Price) && item.Price > bid[bid.Count - 1].Price)
                    {
                        if (!PricesMatch(item.Price, ask[ask.Count - 1].Price) && item.Price < ask[ask.Count - 1].Price)
                        {
                            // zero data
                            item.MinVol = 0;
                            item.MaxVol = 0;
                            item.CloseVol = 0;
                            item.Volume = 0;
                            item.UpdateCount = currentDsHistoryUpdateCounter;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// This is the function that takes the values from dataInterface
        /// and places them in the bid list which is then loaded into the grid.  
        /// </summary>
        public void BidDepthToGrid()
        {
            // Depth is ignored until SetUpGrid has finished.
            if (bookSetup == true)
            {
                if (dataInterface.GetIsStock())
                {
                    // convert the list of ladderrows to depth rows,
                    // aggregating the rows that share a price.
                    bidDepth = dataInterface.GetBidDepth();
                    // Rows are merged only when their price equals the previous row's; the book is
                    // rebuilt from scratch on every call.
                    double lastPrice = 0;
                    int currentLoc = -1;

                    bidBook = null;
                    bidBook = new List<JTDepthRow>();

                    // Example: rows (10.01, 100), (10.01, 200), (10.00, 50) become two depth rows,
                    // (10.01, 300) and (10.00, 50).
                    for (int x = 0; x < bidDepth.Count; x++)
                    {
                        if (bidDepth[x].Price != lastPrice)
                        {
                            currentLoc += 1;
                            lastPrice = bidDepth[x].Price;

                            bidBook.Add(new JTDepthRow(bidDepth[x].Price, bidDepth[x].Volume));
                        }
                        else
                        {
                            bidBook[currentLoc].Volume += bidDepth[x].Volume;
                        }
                    }
                }
                else
                {
                    // For other instruments the data interface already supplies depth rows, which
                    // are used as they are.
                    bidBook = dataInterface.GetOutBidDepth();
                }

                // The grid gets the same list stored in bidBook, which the main timer then passes
                // to UpdateDsHistoryList.
                if (jtgrid != null)
                    jtgrid.UpdateBidDepth(bidBook);
            }
        }

        /// <summary>
        /// This is the function that takes the values from dataInterface
        /// and places them in the ask list which is then loaded into the grid.  
        /// </summary>
        public void AskDepthToGrid()
        {
            if (bookSetup == true)
            {
                // Same steps as BidDepthToGrid for the ask side: stock rows sharing a price are
                // merged, other instruments use the supplied depth rows.
                if (dataInterface.GetIsStock())
                {
                    // convert the list of ladderrows to depth rows,
                    // aggregating the rows that share a price.
                    askDepth = dataInterface.GetAskDepth();
                    double lastPrice = 0;
                    int currentLoc = -1;

                    askBook = null;
                    askBook = new List<JTDepthRow>();

                    for (int x = 0; x < askDepth.Count; x++)
                    {
                        if (askDepth[x].Price != lastPrice)
                        {
                            currentLoc += 1;
                            lastPrice = askDepth[x].Price;

                            askBook.Add(new JTDepthRow(askDepth[x].Price, askDepth[x].Volume));
                        }
                        else
                        {
                            askBook[currentLoc].Volume += askDepth[x].Volume;
                        }
                    }
                }
                else
                {
                    askBook = dataInterface.GetOutAskDepth();
                }

                if (jtgrid != null)
                    jtgrid.UpdateAskDepth(askBook);
            }
        }

        /// <summary>
        /// Basic function to check eqaulity within the error tolerance
        /// </summary>
        private bool PricesMatch(double firstPrice, double secondPrice)
        {
            // Exact equality returns at once; otherwise the two prices are compared as decimals
            // against 0.00005 (5 with scale 5). Example: 1.25 and 1.25004 match, 1.25 and 1.2501
            // (difference 0.0001) do not.
            if (firstPrice == secondPrice)
                return true;
            else
                return Math.Abs((decimal)firstPrice - (decimal)secondPrice) <= new decimal(5, 0, 0, false, 5);
        }

        /// <summary>
        /// This is the timer that handles writing to disk.
        /// </summary>
        private void dsTimer_Tick(object sender, EventArgs e)
        {
            // Turned off while the write runs and back on in the finally block, so the next tick
            // comes a full interval after this one ends.
            dsTimer.Enabled = false;       
            
            try
            {
				// With nothing collected, the tick returns before the clears at the end, so trade
				// totals, final trades and large trades carry over to the next tick.
				if (collectedDepthList.Count == 0)
					return;
	
                DateTime currentTime = DateTime.Now;

                bool makeStructuralChanges = false;

                // Stamps collected records that match a history record, so the second loop only
                // adds prices missing from history.
                int currentDsHistoryUpdateCounter = dsHistoryUpdateCounter++;

                // first, update all the counts of the known prices
                foreach (var item in LastDsHistoryDataList)
                {
                    item.IsUpdateData = false;

                    DepthSalesRecord VolClearingItem = collectedDepthList.FirstOrDefault(x => this.PricesMatch(x.Price, item.Price));
                    // A final trade at this price forces the record to be written even when its
                    // depth has not changed.
                    bool hasFinalTrade = FinalTradeAll.Any(x => this.PricesMatch(item.Price, x.Price));

                    // if the record already exists just update the values
                    if (VolClearingItem != null)
                    {
                        if (askTradeDictionary.ContainsKey(item.Price))
                            VolClearingItem.AskNumberOfContract = askTradeDictionary[item.Price];
                        else
                            VolClearingItem.AskNumberOfContract = default(int?);

                        if (bidTradeDictionary.ContainsKey(item.Price))
                            VolClearingItem.BidNumberOfContract = bidTradeDictionary[item.Price];
                        else
                            VolClearingItem.BidNumberOfContract = default(int?);

                        // Same three-way mean as in DsHistClearNow: (max + min + close) / 3.
                        VolClearingItem.Volume = (VolClearingItem.MaxVol.Value + VolClearingItem.MinVol.Value + VolClearingItem.CloseVol) / 3;

                        // Unlike the live column, any trade count at all (not only a changed one),
                        // or a final trade, counts as a change here.
                        if (VolClearingItem.IsBid != item.IsBid || VolClearingItem.Volume != item.Volume || VolClearingItem.BidNumberOfContract != null || VolClearingItem.AskNumberOfContract != null || hasFinalTrade)
                        {
                            item.IsBid = VolClearingItem.IsBid;
                            item.MaxVol = VolClearingItem.MaxVol;
                            item.MinVol = VolClearingItem.MinVol;
                            item.CloseVol = VolClearingItem.CloseVol;
                            item.Volume = VolClearingItem.Volume;
                            item.BidNumberOfContract = VolClearingItem.BidNumberOfContract;
                            item.AskNumberOfContract = VolClearingItem.AskNumberOfContract;

                            item.IsUpdateData = true;

							// Any changed record counts as activity and pushes back the idle
							// limit.
							makeStructuralChanges = true;
                        }

                        VolClearingItem.FinalUpdateCount = currentDsHistoryUpdateCounter;
                    }
                    else
                    {
                        // A price that disappeared is zeroed once, with the old volume kept in
                        // PreviousVolume; this alone does not count as a structural change.
                        if (item.MaxVol != 0 && item.MinVol != 0 && item.Volume != 0)
                        {
                            item.MaxVol = 0;
                            item.MinVol = 0;
                            item.CloseVol = 0;
                            item.PreviousVolume = item.Volume;
                            item.Volume = 0;
                            item.BidNumberOfContract = 0;
                            item.AskNumberOfContract = 0;

                            item.IsUpdateData = true;
                        }
                    }

						
                    // Set again after the branches so that a price with a final trade is written
                    // even when its depth record was not found.
                    if (hasFinalTrade)
                        item.IsUpdateData = true;
						
                }

                // then, handle all the new ones that did not exist previously
                foreach (var item in collectedDepthList)
                {
                    // A price new to history is added as a copy that includes its trade counts,
                    // and it counts as a structural change.
                    if (item.FinalUpdateCount != currentDsHistoryUpdateCounter && !LastDsHistoryDataList.Any(x => this.PricesMatch(x.Price, item.Price)))
                    {
                        item.Volume = (item.MaxVol.Value + item.MinVol.Value + item.CloseVol) / 3;

                        DepthSalesRecord itemx = new DepthSalesRecord
                        {
                            Price = item.Price,
                            IsBid = item.IsBid,
                            MaxVol = item.MaxVol,
                            MinVol = item.MinVol,
                            CloseVol = item.CloseVol,
                            Volume = item.Volume,
                            BidNumberOfContract = item.BidNumberOfContract,
                            AskNumberOfContract = item.AskNumberOfContract,
                            FinalUpdateCount = currentDsHistoryUpdateCounter,
                            IsUpdateData = true
                        };

						makeStructuralChanges = true;
						
                        // finally, add in this new record
                        LastDsHistoryDataList.Add(itemx);
                    }
                }

                // lastStructuralChange starts at 0, so during the first 180 seconds of the
                // stopwatch data is written even without changes.
                if (makeStructuralChanges)
                    lastStructuralChange = stopwatch.ElapsedMilliseconds;

                // Still active (a change within writeIdleLimit): data is written. Idle: a single
                // day break marker is written instead and the next active write is forced to send
                // every price.
                if (!(lastStructuralChange + writeIdleLimit < stopwatch.ElapsedMilliseconds))
                {
                    // Clearing this lets WriteDayFile write a marker again after the next idle
                    // stretch.
                    ArePriceLevelsCleared = false;

                    // Data reaches disk only when the appearance setting allows it and no session
                    // end is in effect; otherwise the writers are closed.
                    if ((jtParameterPersistence.CurrentAppearance.DsWriteData == true && !IsIgnoreAllSessions))
                    {
                        // Gets a copy of the history list plus this interval's final trades; the
                        // force-all and clear flags are used once and then reset below.
                        jtdsHisWriter.WriteDiffernt2(LastDsHistoryDataList.ToList(), FinalTradeAll, currentTime, tickSize, makeStructuralChanges, IsForceWriteAllPrice, IsClearHistoryData);

                        // After one full write, later writes send only what the flags and change
                        // markers ask for, until a session end, idle break or history reset sets
                        // it again.
                        IsForceWriteAllPrice = false;

                        if (IsClearHistoryData)
                            IsClearHistoryData = false;
                    }
                    else
                    {
                        // Closes the writers whenever writing is off, including while a session
                        // has ended.
                        jtdsHisWriter.CloseWriters();
                    }

                    // The chart column is added on every active tick, whether or not data was
                    // written to disk.
                    if (jtgrid != null && jtgrid.DepthHsitoryChart != null && !IsIgnoreAllSessions)
                        jtgrid.DepthHsitoryChart.AddHistoryColumn(LastDsHistoryDataList, LargeTradeAll, currentTime);
                }
                else
                {
                    // Idle ticks write no data; WriteDayFile adds its marker only on the first
                    // idle tick.
                    WriteDayFile(currentTime);
                    IsForceWriteAllPrice = true;
                }

                // Interval buffers are cleared after every tick that had collected depth, active
                // or idle, so the next interval starts empty.
                FinalTradeAll.Clear();
                collectedDepthList.Clear();
                bidTradeDictionary.Clear();
                askTradeDictionary.Clear();
                LargeTradeAll.Clear();
            }
			
			// this runs always, even on an exception
			finally 
			{
	            // Runs on the early return and on exceptions too, so the timer never stays off.
	            dsTimer.Enabled = true;
			}
        }

        /// <summary>
        /// Collects the trades that are above average, reported by the trade collector.
        /// </summary>
        private void VolumeManager_TradeAboveAvg(object sender, LargeTradeData e)
        {
            // Keeps one entry per InstanceId: a repeat report of a trade updates both volumes of
            // the stored entry instead of adding a second one.
            if (LargeTradeAll != null)
            {
                LargeTradeData trade = LargeTradeAll.FirstOrDefault(x => x.InstanceId == e.InstanceId);
                if (trade == null)
                {
                    LargeTradeAll.Add(e);
                }
				else
				{
                    trade.Trade = e.Trade;
                    trade.OtherSideTrade = e.OtherSideTrade;
				}
            }
        }


        /// <summary>
        /// Collects the final trades, reported by the trade collector.
        /// </summary>
        private void VolumeManager_FinalTrade(object sender, FinalTradeData e)
        {
            // The first final trade of an interval is always added, even when it carries duplicate
            // markers.
            if (FinalTradeAll.Any())
            {
                // A report that names an earlier trade by DuplicateInstanceId is merged into that
                // trade and not added; if that trade is not in the list, the report is dropped.
                if (!string.IsNullOrEmpty(e.DuplicateStatus) && !string.IsNullOrEmpty(e.DuplicateInstanceId))
                {
                    // find the related previous item
                    FinalTradeData related = FinalTradeAll.FirstOrDefault(x => e.DuplicateInstanceId == x.InstanceId);
                    if (related != null)
                    {
                        // Merges both volumes and keeps the larger one as Trade. Example: stored
                        // Trade 10, OtherSideTrade 4; report Trade 15, OtherSideTrade 3 gives
                        // OtherSideTrade 15, Trade stays 10, then 15 > 10 takes the report's side
                        // and swaps to Trade 15, OtherSideTrade 10.
                        if (e.DuplicateStatus == "X")
                        {
                            if (e.Trade > related.OtherSideTrade)
                                related.OtherSideTrade = e.Trade;

                            if (e.OtherSideTrade > related.Trade)
                                related.Trade = e.OtherSideTrade;

                            if (e.Trade > related.Trade)
                            {
                                related.IsBid = e.IsBid;
                                int holder = related.OtherSideTrade;
                                related.OtherSideTrade = related.Trade;
                                related.Trade = holder;
                            }

                            related.DuplicateStatus = "X";
                            related.DuplicateInstanceId = e.InstanceId;
                        }
                        else if (e.DuplicateStatus == "Y")
                        {
                            // Same merge as the X case; only the status written back differs.
                            if (e.Trade > related.OtherSideTrade)
                                related.OtherSideTrade = e.Trade;

                            if (e.OtherSideTrade > related.Trade)
                                related.Trade = e.OtherSideTrade;

                            if (e.Trade > related.Trade)
                            {
                                related.IsBid = e.IsBid;
                                int holder = related.OtherSideTrade;
                                related.OtherSideTrade = related.Trade;
                                related.Trade = holder;
                            }

                            related.DuplicateStatus = "Y";
                            related.DuplicateInstanceId = e.InstanceId;
							
                        }
                        else if (e.DuplicateStatus == "S")
                        {
                            // S only relabels the stored trade and links it to this report; the
                            // volumes stay the same.
                            related.DuplicateStatus = "S";
                            related.DuplicateInstanceId = e.InstanceId;
                        }
                    }
                }
                else
                {
                    // A report without both duplicate fields is a new trade; a status other than
                    // X, Y or S with both fields set is ignored.
                    FinalTradeAll.Add(e);
                }
            }
            else
            {
                FinalTradeAll.Add(e);
            }

        }

        /// <summary>
        /// Marks the end of the session.
        /// </summary>
        public void SessionEnd(DateTime currentTime)
        {
            // After the end marker, history writes and chart columns stop until SessionStart, and
            // the first write after that sends every price.
            MarkSessionEnd(currentTime);

            IsIgnoreAllSessions = true;
            IsForceWriteAllPrice = true;
        }


        /// <summary>
        /// Marks the start of the session.
        /// </summary>
        public void SessionStart(DateTime currentTime)
        {
            // Only lifts the block; the full write was already requested by SessionEnd.
            IsIgnoreAllSessions = false;
        }

        private void MarkSessionEnd(DateTime currentTime)
        {
            // Writes the session end marker to the history file and, when the chart is open, adds
            // a session end to it.
            jtdsHisWriter.WriteBackslashMarker(currentTime);

            if (jtgrid != null && jtgrid.DepthHsitoryChart != null)
                jtgrid.DepthHsitoryChart.AddSessionEnd(currentTime);
        }

        private void WriteDayFile(DateTime currentTime)
        {
            // The flag lets only one day break marker through per idle stretch; the next active
            // write in dsTimer_Tick clears it.
            if (ArePriceLevelsCleared == false)
            {
                jtdsHisWriter.WriteDashMarker(currentTime);

                if (jtgrid != null)
                {
                    if (jtgrid.DepthHsitoryChart != null)
                        jtgrid.DepthHsitoryChart.AddDataBreak(currentTime);
                }

                ArePriceLevelsCleared = true;
            }
        }

        /// <summary>
        /// Sets up the grid for our depth system.
        /// </summary>
        public void SetUpGrid(double enstrumentTick)
        {
            // do the numeric initialization
            lock (this)
            {
                // Runs once, under a lock on this instance; the tick size comes from the data
                // interface, not from the argument.
                if (gridOpen == false)
                {
                    tickSize = dataInterface.GetTicksize();
                    ticksize = Convert.ToDecimal(tickSize);

                    dataInterface.GetIsStock();

    
                    // These four tick sizes are compared exactly and get a fixed 3 or 2 decimals;
                    // any other tick size gets its counted decimal places.
                    if (tickSize == 0.015625 || tickSize == 0.0078125)
                        format = 3;
                    else if (tickSize == 0.0625 || tickSize == 0.03125)
                        format = 2;
                    else 
						format = CountDecimalPlaces(tickSize);

                    // Must run after format is set, because it builds the display format string
                    // from it.
                    SetNumberOfDigits(enstrumentTick);

                    try
                    {
						// If this construction throws, it is tried once more with the thirteenth
						// argument true; a second failure is only logged and the grid stays null.
						jtgrid = new JTGrid(jtPersistPath, tickSize, enstrumentTick, true, gridDisplayFlag, orderEntry, this, dataInterface, accountProvider, jtParameterPersistence, platformData, jTSierraExtraFolder, false, jtdebugger);
                    }
                    catch (Exception exxx)
                    {
                        exxx.ToString();
                        try
                        {
                            // Second attempt; its only difference from the first is the thirteenth
                            // argument.
                            jtgrid = new JTGrid(jtPersistPath, tickSize, enstrumentTick, true, gridDisplayFlag, orderEntry, this, dataInterface, accountProvider, jtParameterPersistence, platformData, jTSierraExtraFolder, true, jtdebugger);
                        }
						
                        catch (Exception exx) 
                        {
							string errMsg = exx.ToString();
							JTLogger.Log("Setup error " + errMsg);
                        }
						
                    }
					
                    try
					{
                        // The writer must exist before the trade collector, which is given it, and
                        // this call also starts the history timer.
                        CreateHistoryWriter();
						
						tradeCollector = new TradeCollector(jtdsHisWriter, dataInterface.GetTicksize());
						tradeCollector.TradeAboveAvg += this.VolumeManager_TradeAboveAvg;
						tradeCollector.FinalTrade += this.VolumeManager_FinalTrade;


                        // show the grid
                        jtgrid.Show();

                        // Trading window, strength meter and depth history chart are opened only
                        // as the stored grid data asks.
                        if (jtgrid.Data.TradingWindowState == true)
                            jtgrid.JTTradingInterface.Activate();

                        if (jtgrid.StrengthMeter != null)
                            jtgrid.StrengthMeter.Activate();

                        if (jtgrid.Data.ChartIsOpen)
                            jtgrid.OpenDepthHistoryChart();

                        if (accountProvider.GetOCOSupported() == false)
                            jtgrid.JTTradingInterface.OCOButtonState(false);
                        else
                            jtgrid.JTTradingInterface.OCOButtonState(true);

                        // Set to one above and one below the grid's MarketDepth setting.
                        nextHigh = jtgrid.Data.MarketDepth + 1;
                        nextLow = jtgrid.Data.MarketDepth - 1;

                        accountProvider.InitializeAccountDetails();
                        accountProvider.SetCurrentPosition(false);

                        // Set only after everything above worked; once bookSetup is true, quotes,
                        // depth and timer work begin to run.
                        bookSetup = true;

                        gridOpen = true;

                    }

					
					catch (Exception exx)
					{
							JTLogger.Log("Error in set up grid: " + exx.ToString());
					}

						
                        // Runs after the try block, whether or not setup succeeded.
                        jtgrid.MyUpdate();
				
                }
            }
        }

        /// <summary>
        /// This function changes the speed at which the main timer ticks.
        /// </summary>
        public void ChangeCatchUpTimerInterval(int newMilliSeconds)
        {
            // Stop and start make the new interval apply from now.
            timer.Stop();
            timer.Interval = newMilliSeconds;
            timer.Start();
            ChangeDepthHistoryTimerInterval(1000);
        }

        public void ChangeDepthHistoryTimerInterval(int newMilliSeconds)
        {
        }

        protected void Initialize()
        {
        }

        /// <summary>
        /// A user called function to add an alert.
        /// </summary>
        public void alertSetup(double price, string alerttext)
        {
            // The price is first passed through the grid's price cleanup; a price that comes back
            // as 0 or a null text adds no alert.
            price = CleanPrice(price);

            if (price != 0 && alerttext != null) 
                jtgrid.AppendAlert(price, alerttext);
        }

        /// <summary>
        /// Compares the orders on the grid with the orders in the account.
        /// </summary>
        public bool CompareOrderLists()
        {
            bool goodToGo = false;

            try
            {
                List<string> gridOrders = jtgrid.CloneScreenStructure();  // put screen orders here
                List<string> accountOrders = accountProvider.GetAccountOrders(); // put account orders here

                // Except works on distinct values, so duplicates are ignored: grid orders A, A
                // against account orders A count as the same.
                List<string> inAccountNotInGrid = accountOrders.Except(gridOrders).ToList();
                List<string> inGridNotInAccount = gridOrders.Except(accountOrders).ToList();

                if (inAccountNotInGrid.Count == 0 && inGridNotInAccount.Count == 0)
                    goodToGo = true;
                else
                    goodToGo = false;
            }
            catch (Exception ex)
            {
                JTLogger.Log("Exception in CompareOrderLists: " + ex.ToString());
            }

            // Stays false when an exception was thrown, so a failed comparison counts as a
            // mismatch.
            return goodToGo;
        }

        public bool ComparePositions()
        {
            // Starts true, so an exception inside the try leaves the positions counted as
            // matching; an exception from GetPositionDetails is not caught here.
            bool goodToGo = true;
            jtpositionDetails = accountProvider.GetPositionDetails();

            try
            {
                if (jtpositionDetails.Price != jtgrid.PositionPrice)
                    goodToGo = false;
                else if (jtpositionDetails.Direction != jtgrid.PositionDirection)
                    goodToGo = false;
                else if (jtpositionDetails.Volume != jtgrid.PositionVolume)
                    goodToGo = false;
            }
            catch (Exception ex)
            {
                JTLogger.Log("Exception in ComparePositions: " + ex.ToString());
            }

            return goodToGo;
        }
		
        public void OrderRefresh()
        {
            try
            {
                // Each test needs the one before it, and because of short-circuit evaluation
                // UpdateAccounts is only called after UpdateOrders returns true. Nothing happens
                // when neither the grid nor the account has orders.
                if (accountProvider != null)
                    if (jtgrid.OrderStructure.Count != 0 || accountProvider.GetAccountOrders().Count != 0)
                        if (accountProvider.UpdateOrders() && accountProvider.UpdateAccounts() && jtgrid.OrderRefresh == true)
                            if (CompareOrderLists() == false)
                            {
                                // On a mismatch the grid's orders are cleared and the position is
                                // requested again with false.
                                jtgrid.ClearOrderStructure();
                                accountProvider.SetCurrentPosition(false);
                            }
            }
            catch (Exception ex)
            {
                JTLogger.Log("Exception in OrderRefresh(): " + ex.ToString());
            }
        }

        public void PositionRefresh()
        {
            try
            {
                // The position is requested again only when it differs from the grid and the grid
                // allows position refresh.
                if (accountProvider != null)
                    if (accountProvider.UpdateOrders())
                        if (ComparePositions() == false && jtgrid.PositionRefresh == true)
                            accountProvider.SetCurrentPosition(true);
            }
            catch (Exception ex)
            {
                JTLogger.Log("Exception in OrderRefresh(): " + ex.ToString());
            }
        }

        private int CountDecimalPlaces(double doubleNumeral)
        {
            int decPlaces = 0;

            // Multiplies by 10 until no fraction is left. Example: 0.25 becomes 2.5 (1 place) and
            // then 25 (2 places), so the result is 2; whole numbers give 0.
            while (doubleNumeral % 1 > 0)
            {
                doubleNumeral *= 10;
                decPlaces += 1;
            }

            return decPlaces;
        }

        private void SetNumberOfDigits(double enstrumentTick)
        {
            int decimalSeperator = format;
            int numberOfDigits = 0;

            // Counts the digits left of the decimal point. Example: a tick of 0.25 floors to 0,
            // written "0", so 1 digit.
            string flPart = Convert.ToString(Math.Floor(enstrumentTick));

            int wholeNumbers = flPart.Length;

            if (decimalSeperator >= lPrice && lPrice != 0)
            {
                decimalSeperator = 0;
                numberOfDigits = lPrice;
            }
            else if (lPrice != 0)
                numberOfDigits = lPrice + 1;
            else
                numberOfDigits = wholeNumbers + 1;

            // With lPrice at its initial 0 the third branch is taken. Example: tick 0.25 and
            // format 2 give width 1 + 1 = 2 and the format "{0,2:F2}", since adding a string to a
            // null string gives that string.
            numberFormat = this.numberFormat + "{0," + Convert.ToString(numberOfDigits) + ":F" + decimalSeperator.ToString() + "}";
        }

        public void PlaceL2P(double newPrice, bool showMsg)
        {
            try
            {
                for (int i = 0; i <= orders.Count - 1; i++)
                {
                    // Every pending limit order, long or short, is moved to the new price unless
                    // an opposite-side working order already sits there.
                    if (orders[i].OrderType == "L" && orders[i].OrderState == "P")
                        if (OrderConflict(orders[i].Long, newPrice, 0) == false)
                            orderEntry.OrderChangeAPI(orders[i].Long, orders[i].Quantity, orders[i].OrderType, newPrice, orders[i].StopPrice, orders[i].TIF, orders[i].OCOid, orders[i].OrderToken);
                }

                // With showMsg false the trading interface's L2P mode is switched off after the
                // orders are sent.
                if (!showMsg)
                    jtgrid.JTTradingInterface.SwitchOffL2P();
            }
            catch (Exception ex)
            {
                JTLogger.Log("Error in place l2p: " + ex.ToString());
            }
        }

        public void PlaceS2P(double newPrice, bool showMsg)
        {
            decimal slOffsetToEntry, newFullPrice;

            try
            {
                for (int i = 0; i <= orders.Count - 1; i++)
                {
                    // Distance from limit to stop in ticks. Example: with tick 0.25, stop 100.00
                    // and limit 95.00 give (100.00 - 95.00) / 0.25 = 20.
                    slOffsetToEntry = Convert.ToDecimal(orders[i].StopPrice - orders[i].LimitPrice) / ticksize;
                    // Pending stop orders qualify, and stop-limit orders only when their limit is
                    // 0 or exactly 20 ticks from the stop in either direction.
                    if (((orders[i].OrderType == "S" || (orders[i].OrderType == "SL" && slOffsetToEntry == 0) || (orders[i].OrderType == "SL" && Math.Abs(slOffsetToEntry) == 20))) && orders[i].OrderState == "P")
                    {
                        newFullPrice = 0;
                        // The limit keeps its tick distance from the new stop. Example: offset 20,
                        // tick 0.25, new stop 102.00 gives 102.00 - 5.00 = 97.00; plain stop
                        // orders send 0 as the limit.
                        if (orders[i].OrderType == "SL")
                            newFullPrice = Convert.ToDecimal(newPrice) - slOffsetToEntry * ticksize;

                        if (OrderConflict(orders[i].Long, 0, newPrice) == false)
                            orderEntry.OrderChangeAPI(orders[i].Long, orders[i].Quantity, orders[i].OrderType, Convert.ToDouble(newFullPrice), newPrice, orders[i].TIF, orders[i].OCOid, orders[i].OrderToken);
                    }
                }

                if (!showMsg)
                    jtgrid.JTTradingInterface.SwitchOffS2P();
            }
            catch (Exception ex1)
            {
                JTLogger.Log("Error in place s2p: " + ex1.ToString());
            }
        }

        public void ChangeOrder(double oldOrderPrice, double newOrderPrice, bool isLong)
        {
            decimal newSLPrice, newLimitPrice;
            newSLPrice = 0;
            newLimitPrice = 0;

            try
            {
                // Uses the class field orderIdx as the loop counter, which ChangeOrdersAtPrice
                // also uses; every order at the old price in state P or PF is changed, compared as
                // decimals so binary rounding does not hide a match.
                for (orderIdx = 0; orderIdx <= orders.Count - 1; orderIdx++)
                {
                    if (((((orders[orderIdx].OrderType == "S") || (orders[orderIdx].OrderType == "SL")) && Convert.ToDecimal(orders[orderIdx].StopPrice) == Convert.ToDecimal(oldOrderPrice)) || (orders[orderIdx].OrderType == "L" && Convert.ToDecimal(orders[orderIdx].LimitPrice) == Convert.ToDecimal(oldOrderPrice))) && (orders[orderIdx].OrderState == "P" || orders[orderIdx].OrderState == "PF"))
                    {
                        if (orders[orderIdx].OrderType == "SL")
                        {
                            // Keeps the stop-limit spread. Example: stop 100.00, limit 99.50 gives
                            // an offset of -0.50, so moving the stop to 101.00 sets the limit to
                            // 100.50.
                            decimal oldOffset = Convert.ToDecimal(orders[orderIdx].LimitPrice - orders[orderIdx].StopPrice);

                            newSLPrice = Convert.ToDecimal(newOrderPrice);
                            newLimitPrice = newSLPrice + oldOffset;
                        }
                        else if (orders[orderIdx].OrderType == "L")
                            newLimitPrice = Convert.ToDecimal(newOrderPrice);
                        else if (orders[orderIdx].OrderType == "S")
                            newSLPrice = Convert.ToDecimal(newOrderPrice);

                        // The change is not sent when an opposite-side working order sits at the
                        // new limit or stop price.
                        if (OrderConflict(orders[orderIdx].Long, Convert.ToDouble(newLimitPrice), Convert.ToDouble(newSLPrice)) == false)
                            orderEntry.OrderChangeAPI(orders[orderIdx].Long, orders[orderIdx].Quantity, orders[orderIdx].OrderType, Convert.ToDouble(newLimitPrice), Convert.ToDouble(newSLPrice), orders[orderIdx].TIF, orders[orderIdx].OCOid, orders[orderIdx].OrderToken);
                    }
                }
            }
            catch (Exception ex)
            {
                JTLogger.Log("Error in change order: " + ex.ToString());
            }
        }

        public void CancelAllOrdersAtPrice(double currentPrice, bool isLong)
        {
            try
            {
                for (int i = 0; i <= orders.Count - 1; i++)
                {
                    if (orders[i].Long == isLong)
                    {
                        // On the given side, cancels stop and stop-limit orders at that stop
                        // price, limit orders at that limit price, and every order of type M
                        // whatever its price, as long as it is P or PF.
                        if (((orders[i].OrderType == "S" || orders[i].OrderType == "SL") && Convert.ToDecimal(orders[i].StopPrice) == Convert.ToDecimal(currentPrice)) || (orders[i].OrderType == "L" && Convert.ToDecimal(orders[i].LimitPrice) == Convert.ToDecimal(currentPrice) || orders[i].OrderType == "M"))
                        {
                            if (orders[i].OrderState == "P" || orders[i].OrderState == "PF")
                                orderEntry.OrderCancelAPI(orders[i].OrderToken);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                JTLogger.Log("Error in cancel all orders at price: " + ex.ToString());
            }
        }

        public void ChangeOrdersAtPrice(double oldOrderPrice, long qty2Set)
        {
            long finalRun = 0;
            bool reduce = false;
            long newBalance = 0, sentQty = 0;

            try
            {
                // A negative quantity means the size at this price is reduced by that amount; a
                // positive one means it is added.
                if (qty2Set < 0)
                {
                    reduce = true;
                    qty2Set *= -1;
                }

                firstOrderIdx = 0;

                for (orderIdx = 0; orderIdx <= orders.Count - 1; orderIdx++)
                {
                    if (((((orders[orderIdx].OrderType == "S") || (orders[orderIdx].OrderType == "SL")) && Convert.ToDecimal(orders[orderIdx].StopPrice) == Convert.ToDecimal(oldOrderPrice)) || (orders[orderIdx].OrderType == "L" && Convert.ToDecimal(orders[orderIdx].LimitPrice) == Convert.ToDecimal(oldOrderPrice))) && (orders[orderIdx].OrderState == "P" || orders[orderIdx].OrderState == "PF"))
                    {
                        finalRun += orders[orderIdx].Quantity;
                        // Despite its name, this ends up holding the index of the last matching
                        // order, because every match overwrites it.
                        firstOrderIdx = orderIdx;

                        if (reduce)
                        {
                            if (newBalance >= qty2Set)
                                break;

                            // Walks the orders, cancelling those that fit inside what is left to
                            // remove and shrinking the one that does not. Example, reducing by 5
                            // with 3 and 4 left to fill: the first is cancelled (balance 3), the
                            // second goes to 4 - 2 = 2 (balance 5), and the loop then stops.
                            sentQty = Math.Min(orders[orderIdx].Quantity - orders[orderIdx].FilledQty, (qty2Set - newBalance));

                            if (sentQty == (orders[orderIdx].Quantity - orders[orderIdx].FilledQty))
                                orderEntry.OrderCancelAPI(orders[orderIdx].OrderToken);
                            else
                                orderEntry.OrderChangeAPI(orders[orderIdx].Long, (orders[orderIdx].Quantity - orders[orderIdx].FilledQty) - (qty2Set - newBalance), orders[orderIdx].OrderType, orders[orderIdx].LimitPrice, orders[orderIdx].StopPrice, orders[orderIdx].TIF, orders[orderIdx].OCOid, orders[orderIdx].OrderToken);

							newBalance = newBalance + sentQty;
                        }
                    }
                }

                // Adding only happens when at least one matching order with quantity was found;
                // with no match, nothing is sent.
                if (finalRun > 0 && !(reduce))
                {
                    // For limit orders the added quantity goes out as a new order with the same
                    // side and prices; for stops the matched order's unfilled quantity is raised
                    // by the amount instead.
                    if (orders[firstOrderIdx].OrderType == "L")
                        orderEntry.OrderCreateAPI(orders[firstOrderIdx].Long, qty2Set, orders[firstOrderIdx].OrderType, orders[firstOrderIdx].LimitPrice, orders[firstOrderIdx].StopPrice, orders[firstOrderIdx].TIF, "", "");
                    else
                        orderEntry.OrderChangeAPI(orders[firstOrderIdx].Long, (orders[firstOrderIdx].Quantity - orders[firstOrderIdx].FilledQty) + qty2Set, orders[firstOrderIdx].OrderType, orders[firstOrderIdx].LimitPrice, orders[firstOrderIdx].StopPrice, orders[firstOrderIdx].TIF, orders[firstOrderIdx].OCOid, orders[firstOrderIdx].OrderToken);
                }
            }
            catch (Exception ex)
            {
                JTLogger.Log("Error in change orders at price: " + ex.ToString());
            }
        }

        public void ExecuteImmediateTrade(int order, string selectedAccount, int qty2Set, string tif, string label, string ocoid)
        {
            try
            {
                // The label argument is always replaced with an empty string.
                label = "";

                // Codes: 0 market long, 1 market short, 2 limit long at the ask, 3 limit short at
                // the bid, 4 limit short at the ask, 5 limit long at the bid; 6 cancels working
                // orders and flattens, 7 only cancels. The ocoid is kept as the last order token.
                if (order == 0)
                {
                    orderEntry.OrderCreateAPI(true, qty2Set, "MARKET", 0, 0, tif, label, ocoid);
                    ordertoken = ocoid;
                }
                else if (order == 1)
                {
                    orderEntry.OrderCreateAPI(false, qty2Set, "MARKET", 0, 0, tif, label, ocoid);
                    ordertoken = ocoid;
                }
                else if (order == 2)
                {
                    // The grid's queue position estimate is prepared before the limit order goes
                    // out at the current inside price.
                    jtgrid.PreCalculateQueuePosition(askLevel1, true, "LIMIT", qty2Set);
                    orderEntry.OrderCreateAPI(true, qty2Set, "LIMIT", askLevel1, 0, tif, label, ocoid);
                    ordertoken = ocoid;
                }
                else if (order == 3)
                {
                    jtgrid.PreCalculateQueuePosition(bidLevel1, false, "LIMIT", qty2Set);
                    orderEntry.OrderCreateAPI(false, qty2Set, "LIMIT", bidLevel1, 0, tif, label, ocoid);
                    ordertoken = ocoid;
                }
                else if (order == 4)
                {
                    jtgrid.PreCalculateQueuePosition(askLevel1, false, "LIMIT", qty2Set);
                    orderEntry.OrderCreateAPI(false, qty2Set, "LIMIT", askLevel1, 0, tif, label, ocoid);
                    ordertoken = ocoid;
                }
                else if (order == 5)
                {
                    jtgrid.PreCalculateQueuePosition(bidLevel1, true, "LIMIT", qty2Set);
                    orderEntry.OrderCreateAPI(true, qty2Set, "LIMIT", bidLevel1, 0, tif, label, ocoid);
                    ordertoken = ocoid;
                }
                else if (((order == 6) && (panicInProgress == false || panicTime < stopwatch.ElapsedMilliseconds - 3000)) || order == 7)
                {
                    // Code 6 runs only when no flatten is in progress or the last one began more
                    // than 3000 ms ago; code 7 always runs.
                    int i;
                    bool panicOrderPending = false;
                    List<string> ocoids = new List<string>();

                    for (i = 0; i <= orders.Count - 1; i++)
                    {
                        // While a flatten is in progress, a working market order with the flatten
                        // quantity and side means it is still pending: no new one is sent, and the
                        // loop stops, so later orders are not cancelled in this call.
                        if (panicInProgress && orders[i].Quantity == panicQty && orders[i].Long == panicLong && orders[i].OrderState != "C" && orders[i].OrderState != "PC" && orders[i].OrderState != "R" && orders[i].OrderState != "F" && orders[i].OrderType == "M")
                        {
                            panicOrderPending = true;
                            break;
                        }
                        else if (orders[i].OrderState == "P" || orders[i].OrderState == "I" || orders[i].OrderState == "PF")
                        {
                            bool cancel2Go = true;

                            // Only the first working order of each OCO group is cancelled, so the
                            // group is not cancelled twice; orders without an OCO id are each
                            // cancelled.
                            if (orders[i].OCOid != null && orders[i].OCOid != "")
                            {
                                for (int k = 0; k < ocoids.Count(); k++)
                                    if (ocoids[k] == orders[i].OCOid && orders[i].OCOid != "")
                                        cancel2Go = false;

                                if (cancel2Go)
                                    ocoids.Add(orders[i].OCOid);
                            }

                            if (cancel2Go)
                                orderEntry.OrderCancelAPI(orders[i].OrderToken);
                        }
                    }

                    ocoids = null;

                    // Flattens by sending a market order on the side opposite the position for
                    // positionQty, and records its side, size and start time so repeat presses
                    // within 3000 ms are held back.
                    if (!panicOrderPending && (order == 6) && hasPosition)
                    {
                        if (positionIsLong)
                            panicLong = false;
                        else
                            panicLong = true;

                        panicInProgress = true;
                        panicQty = positionQty;
                        panicFill = 0;
                        panicTime = stopwatch.ElapsedMilliseconds;
                        orderEntry.OrderCreateAPI(panicLong, positionQty, "MARKET", 0, 0, "Day", "", "");
                    }
                }
            }
            catch (Exception ex)
            {
                JTLogger.Log("Error in execute immediate trade: " + ex.ToString());
            }
        }

        public void ClearGridPositions()
        {
            jtgrid.ClearOrderStructure();
            orders.Clear();
        }

        /// <summary>
        /// This fucntion is set to make it return true if the user tries to create a buy/sell conflict.
        /// If the function is running fine it returns false. 
        /// </summary>
        public bool OrderConflict(bool newOrderBullish, double limitPrice, double slPrice)
        {
            bool orderBlock;
            orderBlock = false;

            try
            {
                for (int orderIdx = 0; orderIdx <= orders.Count - 1; orderIdx++)
                {
                    if ((orders[orderIdx].OrderState == "P" || orders[orderIdx].OrderState == "PF") && newOrderBullish != orders[orderIdx].Long)
                    {
                        // True when an opposite-side working order sits at either given price:
                        // limit orders by their limit price, stop and stop-limit orders by their
                        // stop price, compared as decimals.
                        if ((orders[orderIdx].OrderType == "L" && (Convert.ToDecimal(orders[orderIdx].LimitPrice) == Convert.ToDecimal(limitPrice) || Convert.ToDecimal(orders[orderIdx].LimitPrice) == Convert.ToDecimal(slPrice)) || orders[orderIdx].OrderType == "S" && (Convert.ToDecimal(orders[orderIdx].StopPrice) == Convert.ToDecimal(limitPrice) || Convert.ToDecimal(orders[orderIdx].StopPrice) == Convert.ToDecimal(slPrice))) || ((orders[orderIdx].OrderType == "SL") && (Convert.ToDecimal(orders[orderIdx].StopPrice) == Convert.ToDecimal(limitPrice) || (Convert.ToDecimal(orders[orderIdx].StopPrice) == Convert.ToDecimal(slPrice)))))
                            orderBlock = true;
                    }
                }
            }
            catch (Exception ex)
            {
                JTLogger.Log("Error in order conflict: " + ex.ToString());
            }
            return orderBlock;
        }

        public void AddOrderList(String pOrderId,int pOrder, int pstrategyId,  String pOrderName, String pOrderType, double pStopPrice, double pLimitPrice, int pQuantity, bool pLong, String pOrderState, String pOCOid, String pOrderToken, String time)
        {
            orders.Add(new OrderList(pOrderId, pOrder, pstrategyId, pOrderName, pOrderType, pStopPrice, pLimitPrice, pQuantity, pLong, pOrderState, pOCOid, pOrderToken, time));
        }

        public void RemoveOrderList(string pOrderId)
        {
            // Searches from the end and removes only the last order with this id; an unknown id
            // changes nothing.
            int i = orders.Count - 1;

            for (; i >= 0; i--)
                if (orders[i].OrderId == pOrderId)
                    break;

            if (i < 0)
                return;

            orders.RemoveAt(i);
        }

        public void UpdateOrderList(string pOrderId, double pStopPrice, double pLimitPrice, int pQuantity, int pFilled)
        {
            // Same search from the end as RemoveOrderList; prices, quantity and filled quantity of
            // the last matching order are replaced, and an unknown id is ignored.
            int i = orders.Count - 1;
            for (; i >= 0; i--)
                if (orders[i].OrderId == pOrderId)
                    break;

            if (i < 0)
                return;

            orders[i].StopPrice = pStopPrice;
            orders[i].LimitPrice = pLimitPrice;
            orders[i].Quantity = pQuantity;
            orders[i].FilledQty = pFilled;
        }

        public void ClearOrderList()
        {
            orders.Clear();
        }

        public void ChangeOrdersToPrice(double snapPrice)
        {
            // Only runs with an open, non-zero position; it moves one exit order (all orders at
            // that price, through ChangeOrder) to the snap price.
            if (hasPosition && positionQty != 0)
            {
                // A snap at or beyond the inside price on the position's own side (long at or
                // above the bid, short at or below the ask) moves the nearest opposite-side limit
                // order; otherwise the nearest opposite-side stop is moved.
                if ((positionIsLong && snapPrice >= bidLevel1) || (!positionIsLong && snapPrice <= askLevel1))
                {
                    try
                    {
                        double latencyPrice = 0;
                        // Starts above any expected distance, so the first matching order always
                        // becomes the nearest; nearness is measured to targetPrice, the cleaned
                        // position price.
                        double closeness = 9.9999999e+7;

                        for (int i = 0; i <= orders.Count - 1; i++)
                        {
                            if (orders[i].OrderType == "L")
                            {
                                if (orders[i].OrderState == "P" || orders[i].OrderState == "PF")
                                {
                                    if (orders[i].Long != positionIsLong)
                                    {
                                        if (closeness > Math.Abs((orders[i].LimitPrice - targetPrice)))
                                        {
                                            closeness = Math.Abs((orders[i].LimitPrice - targetPrice));
                                            latencyPrice = orders[i].LimitPrice;
                                        }
                                    }
                                }
                            }
                        }

                        // A price of 0 means no matching exit order was found, and nothing is
                        // changed.
                        if (latencyPrice != 0)
                            ChangeOrder(latencyPrice, snapPrice, !positionIsLong);
                    }
                    catch (Exception ex) { ex.ToString(); }
                }
                else
                {
                    try
                    {
                        double latencyPrice = 0;
                        double closeness = 9.9999999e+7;

                        for (int i = 0; i <= orders.Count - 1; i++)
                        {
                            // Stop and stop-limit orders in state P or PF on the opposite side are
                            // compared by their stop price.
                            if ((orders[i].OrderType == "S" || orders[i].OrderType == "SL") && (orders[i].OrderState == "P" || orders[i].OrderState == "PF"))
                            {
                                if (orders[i].Long != positionIsLong)
                                {
                                    if (closeness > Math.Abs((orders[i].StopPrice - targetPrice)))
                                    {
                                        closeness = Math.Abs((orders[i].StopPrice - targetPrice));
                                        latencyPrice = orders[i].StopPrice;
                                    }
                                }
                            }
                        }

                        if (latencyPrice != 0)
                            ChangeOrder(latencyPrice, snapPrice, !positionIsLong);
                    }
                    catch (Exception ex2) { ex2.ToString(); }
                }
            }
        }

        public void JTHide()
        {
            if (jtgrid != null)
                jtgrid.JTHide();
        }

        public void JTAppear()
        {
            if (jtgrid != null)
                jtgrid.JTAppear();
        }

        public void Log(string msg)
        {
            JTLogger.Log(msg);
        }

        public void ChangeTradingMode(bool mode)
        {
            jtgrid.ChangeTradingMode(mode);
        }

        public void CloseGrid()
        {
            if (jtgrid != null)
            {
                // The grid is closed before it is torn down; the main timer is stopped whether or
                // not a grid existed.
                jtgrid.Close();

                if (jtgrid != null)
                    jtgrid.TearDown();
            }

            timer.Stop();
        }

        public void Dispose()
        {
            // Stops the history timer first so no write tick runs while the writer and grid are
            // disposed; the main timer is disposed inside the stopwatch block.
            if (dsTimer != null)
                dsTimer.Stop();

            if (jtdsHisWriter != null)
            {
                jtdsHisWriter.Dispose();
                jtdsHisWriter = null;
            }

            if (jtgrid != null)
            {
                jtgrid.Dispose();
                jtgrid = null;
            }

            if (stopwatch != null)
            {
                stopwatch.Stop();
                timer.Dispose();
                stopwatch = null;
            }

            jtPersistPath = null;
            iijtWindowControl = null;
            dataInterface = null;
            accountProvider = null;
            orderEntry = null;
            jtParameterPersistence = null;
            platformData = null;
            jTSierraExtraFolder = null;
            jtdebugger = null;

            if (jtdsHisWriter != null)
                jtdsHisWriter.Dispose();

            dsTimer.Stop();
            dsTimer.Dispose();
        }

        public void AddOrder(double price, int qty, bool isLong, string orderType, string tif, int strategyId)
        {
            // This and the following thin members pass the call straight to the grid or its
            // trading interface and throw when SetUpGrid has not created the grid.
            jtgrid.AddOrder(price, qty, isLong, orderType, tif, strategyId);
        }

        public void ChangeOrderGrid(double price, int strategyId, string orderType)
        {
            jtgrid.ChangeOrder(price, strategyId, orderType);
        }

        public void CancelOrder(string reqId, bool isLong)
        {
            jtgrid.CancelOrder(reqId);
        }

        public void ChangeOrderDisplay(double oldPrice, double newPrice, bool isLong)
        {
            jtgrid.JTTradingInterface.ChangeOrder(oldPrice, newPrice, isLong);
        }

        public void NewPosition(double price, bool isLong, int qty)
        {
            positionIsLong = isLong;
            hasPosition = true;

            // Stored after the grid's price cleanup; ChangeOrdersToPrice uses it to pick the
            // nearest exit order.
            targetPrice = jtgrid.CleanUpPrice(price);
            positionQty = qty;
            jtgrid.NewPosition(price, isLong, qty);
        }

        public void RemovePosition(bool panic)
        {
            // A panic removal clears the flatten state and the quantity, then, if the grid asks
            // for outstanding orders to be closed, runs code 7, which cancels working orders
            // without a new market order.
            if (panic)
            {
                panicInProgress = false;
                panicQty = 0;
                this.positionQty = 0;

                // hasPosition is still true here because it is cleared only after this block.
                if (jtgrid.CloseOutstandingOrdersState() && hasPosition)
                    ExecuteImmediateTrade(7, jtgrid.JTTradingInterface.selectedAccountName, 0, "", "", "");
            }

            hasPosition = false;
            jtgrid.RemovePosition();
        }

        public void ChangePosition(double currPrice, bool isLong, int qty)
        {
            hasPosition = true;
            targetPrice = jtgrid.CleanUpPrice(currPrice);
            positionQty = qty;
            positionIsLong = isLong;
            jtgrid.ChangePosition(currPrice, isLong, qty);
        }

        public void UpdateAccountList(List<string> accounts, bool simulator, String selectedAccount)
        {
            jtgrid.JTTradingInterface.UpdateAccountList(accounts, simulator, selectedAccount);
        }

        public void AtmStrategyOn()
        {
            if (jtgrid.JTTradingInterface != null)
                jtgrid.JTTradingInterface.AtmStrategyOn();
        }

        public void AtmStrategyOff()
        {
            jtgrid.JTTradingInterface.AtmStrategyOff();
        }

        public void PlaceOrder(string action, string orderType, string stopLoss, string atmStrategyTemplate,
                        int qty, string timeInForce, double limitprice, double stopPrice,
                        string orderId, String selectedAccount, String selectedInstrument, string strategyId, string time)
        {
            jtgrid.JTTradingInterface.PlaceOrder(action, orderType, stopLoss, atmStrategyTemplate,
                        qty, timeInForce, limitprice, stopPrice, orderId,
                        selectedAccount, selectedInstrument, strategyId, time);
        }

        public bool CloseOutstandingOrdersState()
        {
            return jtgrid.CloseOutstandingOrdersState();
        }

        public void ForwardPriceRange(double high, double low)
        {
            jtgrid.FitSessionRange(high, low);
        }

        public bool GetResetOnStartup()
        {
            return jtgrid.GetResetOnStartup();
        }
		
        public void ForwardGridPrice(double price)
        {
            jtgrid.ResetSession(price);
        }

        /// <summary>
        /// Returns the grid's new traded volume for that side, which callers keep as lastAskVol or
        /// lastBidVol.
        /// </summary>
        public long UpdateAskCurrentTrades(double currPrice, long currQty)
        {
            return jtgrid.UpdateAskCurrentTrades(currPrice, currQty);
        }

        public long UpdateBidCurrentTrades(double currPrice, long currQty)
        {
            return jtgrid.UpdateBidCurrentTrades(currPrice, currQty);
        }

        public void CurrentTradeClearProcess(bool bidSide, double currPrice)
        {
            jtgrid.CurrentTradeClearProcess(bidSide, currPrice);
        }

        public void ChangePrice(double price)
        {
            // The price is cleaned by the grid before the grid moves to it.
            jtgrid.ChangePrice(jtgrid.CleanUpPrice(price));
        }

        public void SetInsideAsk(double price)
		{
            jtgrid.SetInsideAsk(jtgrid.CleanUpPrice(price));
			// Rebuilds the live depth column right away so the chart follows the new inside price
			// without waiting for a timer tick.
			DsHistClearNow();
		}

        public void SetInsideBid(double price)
		{
            jtgrid.SetInsideBid(jtgrid.CleanUpPrice(price));
			DsHistClearNow();
		}

        public void UpdateInsideSnapshot(bool isBid, int volume)
        {
            jtgrid.UpdateInsideSnapshot(isBid, volume);
        }

        public void ChangeBidTotals(bool isBid, double price, long volume)
        {
            jtgrid.ChangeBidTotals(isBid, price, volume);
        }

        public void CopyAskDepthList(List<JTDepthRow> ask)
        {
            jtgrid.CopyAskDepthList(ask);
        }

        public void CopyBidDepthList(List<JTDepthRow> bid)
        {
            jtgrid.CopyBidDepthList(bid);
        }

        public bool GridOpen
        {
            get { return gridOpen; }
        }

        public void ClearBidAskTotals()
        {
            jtgrid.ClearBidAskTotals();
        }

        public void LogMessage(string msg)
        {
            JTLogger.Log(msg);
        }

        /// <summary>
        /// Restores the last trade that was made and sends it back to the grid.
        /// </summary>
        public void RestoreLastTrade()
        {
            // Sends the stored direction, volume and cleaned price of the last print back to the
            // grid.
            jtgrid.RestoreLastTrade(LastTradeDirection, LastTradeVolume, jtgrid.CleanUpPrice(LastTradePrice));
        }

        public void RestoreLastTradeDetails()
        {
            jtgrid.RestoreLastTradeDetails(LastTradeDirection, LastTradeVolume, jtgrid.CleanUpPrice(LastTradePrice));
        }

        public double CleanPrice(double price)
        {
            // Cleanup is left to the grid, so this throws while the grid does not exist.
            double cleanPrice = jtgrid.CleanUpPrice(price);
            return cleanPrice;
        }

        public void ClearOrderStructure()
        {
            jtgrid.ClearOrderStructure();
        }

        // the records as last written.
        public List<DepthSalesRecord> LastDsHistoryDataList
        {
            get
            {
                // Returns the field's own list, not a copy, so callers that change it change what
                // the next history write uses.
                return lastDsHistoryData;
            }
        }

        public List<DepthSalesRecord> CurrentDepthDataList
        {
            get
            {
                return currentDepthData;
            }
        }

        public List<OrderList> OrderList
        {
            get { return orders; }
        }

		internal void ResetPlaceholder()
		{
		}

        internal void CreateHistoryWriter()
        {
            // The history timer starts only here, after the writer exists, because each tick
            // writes through it.
            jtdsHisWriter = new JTDsHisWriter(jtPersistPath, jtdebugger);
            dsTimer.Start();
        }

		private bool IsIgnoreAllSessions
		{
			get { return isIgnoreAllSessions; }
			set { isIgnoreAllSessions = value; }
		}
		
		private bool ArePriceLevelsCleared
		{
			get { return arePriceLevelsCleared; }
			set { arePriceLevelsCleared = value; }
		}

        /// <summary>
        /// Set by the constructor, SessionEnd, idle breaks and ResetHistory; dsTimer_Tick clears it
        /// after a write.
        /// </summary>
        public bool IsForceWriteAllPrice
        {
            get { return forceWritingOfAllPrices; }
            set { forceWritingOfAllPrices = value; }
        }

		public TradeCollector TradeCollector
		{
			get { return tradeCollector; }
		}
		
        internal void ClearTradeTotals()
        {
            // Clears only the totals behind the live depth column; the totals for the next history
            // write stay.
            this.currentAskTradeDictionary.Clear();
            this.currentBidTradeDictionary.Clear();
        }

		/// <summary>
		/// The next history write needs to write the whole lot,
		/// so both depth lists are cleared.
		/// </summary>
        internal void ResetHistory()
        {
            // Both flags go with the next history write, and clearing both lists makes every
            // collected price come back as a new record; collectedDepthList is not cleared.
            IsClearHistoryData = true;
            IsForceWriteAllPrice = true;
			
			CurrentDepthDataList.Clear();
			LastDsHistoryDataList.Clear();
        }

        public bool IsClearHistoryData
        {
            // Set by ResetHistory and cleared by dsTimer_Tick once a write has passed it to the
            // writer.
            get { return clearHistoryData; }
            set { clearHistoryData = value; }
        }
    }
}
