/*
 * Connects a NinjaTrader chart indicator to a JTDepthAndSales ladder window. It gathers license
 * rights and account lists, streams level-one prints and market depth to the ladder, mirrors the
 * selected account's position and working orders onto the grid, and turns the ladder's create,
 * change and cancel calls into orders. Initialize reads the licensed features and adds a 5-minute
 * Last series, and OnStartUp builds the ladder with this object as its provider and starts a 250
 * ms timer that hides or shows the ladder with the chart. The grid is set up from OnBarUpdate on
 * the 5-minute series, and isReady, set only after that succeeds, gates the session hooks, the
 * order and position events and depth processing. Orders are kept in a local tracked list
 * alongside the ladder's own list and matched by order id, while ordersUpdatable and
 * accountsUpdatable go false during rebuilds and are exposed through UpdateOrders and
 * UpdateAccounts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Data;
using RalraVia.QualaVia;
using License = NinjaTrader.Cbi.License;

namespace NinjaTrader.Indicator
{
    /// <summary>
    /// Chart indicator that carries the platform's data, account and order events to the ladder
    /// object, and implements the interfaces through which that ladder calls back into the
    /// platform.
    /// </summary>
    [Description("Depth and Sales. Market Depth with an integrated view of the actual prints.")]
    public class JT_v5_DepthSales_Live : Indicator, IIJTWindowControl, IAccountProvider, IJTDataInterface, IJTPersistence, IJTPlatformData, IOrderEntry, IJTDebugger
    {
        #region Variables

        /// <summary>
        /// Used only as the starting capacity of the two out depth lists. The trimming in
        /// OnMarketDepth cuts those lists to the book size the feed reports, not to this number.
        /// </summary>
        private const int      MAXDEPTHROWS = 30;

        /// <summary>
        /// The selected account. Its OrderStatus and PositionUpdate events are subscribed, and each
        /// place that replaces or clears it unsubscribes those handlers first, so events from only
        /// one account reach the handlers.
        /// </summary>
        private Account        account = null ;
        private Account        subAccount = null;
        /// <summary>
        /// Set true when InitializeAccount selects an account. FindAccountDisconnect compares it
        /// with a null account, so a lost account triggers the disconnect cleanup once and the flag
        /// is then cleared.
        /// </summary>
        private bool           accountConnected;
        private string         AccountName = "";
        /// <summary>
        /// Index into Globals.Accounts of the selected account, or -1 when SoftAccountsReset has
        /// dropped the selection.
        /// </summary>
        private int            accountIndex = -1;
        /// <summary>
        /// Names offered to the ladder's account list. InitializeAccount clears and refills it, and
        /// the same list instance is handed out by GetAccountList and UpdateAccountList.
        /// </summary>
        private List<string>   cbiAccountList = new List<string>();
        private JTDepthAndSales jtdepthAndSales = null ;
        /// <summary>
        /// Last seen size of Globals.Accounts. FindAccountChanges compares it with the live count
        /// to detect accounts that were added or removed.
        /// </summary>
        private int            accountCount;
        /// <summary>
        /// Read from the license in Initialize and passed to the ladder constructor in OnStartUp,
        /// so it must be set before OnStartUp runs.
        /// </summary>
        private bool           superDomEnabled;
        private bool           tradingEnabled;             // Trading Enabled
        /// <summary>
        /// Direct mode, taken from the license. It decides whether orders are created, changed and
        /// cancelled on the account itself or passed to the ladder's PlaceOrder, and it also turns
        /// off OCO support and ATM strategy entry.
        /// </summary>
        public bool           NTDirect;
        public bool            advancedStrategyEnabled;
        /// <summary>
        /// Cached copy of the platform's global simulation setting, so that FindAccountChanges can
        /// tell when the setting was toggled.
        /// </summary>
        private bool           globalSimulationMode;
        /// <summary>
        /// Holds the most recent order created through the account in direct mode.
        /// </summary>
        private Order          order;
        private string         instrumentFullName = "";
        /// <summary>
        /// True only once SetUpGrid has succeeded. Order status, position updates, depth and
        /// session handling all check it. During a reset on session start it is cleared for the
        /// reset and set again afterwards.
        /// </summary>
        private bool           isReady;
        /// <summary>
        /// Local mirror of the orders shown on the grid. It is kept in step with the ladder's own
        /// order list through AddOrderList, RemoveOrderList and UpdateOrderList, and
        /// OnAccountOrderStatus searches it by order id.
        /// </summary>
        private List<TrackedOrder>  neworderList = new List<TrackedOrder>();
        /// <summary>
        /// Running high and low of the current session, taken from the 5-minute series and handed
        /// to the ladder once as its price range.
        /// </summary>
        private double         sessionHigh;
        private double         sessionLow;
        /// <summary>
        /// One-shot guard so that the price range is forwarded and the position and orders are
        /// loaded only once.
        /// </summary>
        private bool           candleFeaturesSet;
        private bool           gridSetUp;
        /// <summary>
        /// Chooses the stock path in OnMarketDepth. It stays false until GetIsStock is called.
        /// </summary>
        private bool           isStock;
        /// <summary>
        /// A Windows Forms timer, so its Tick event is raised through the message loop of the
        /// thread that started it. OnTermination stops it, disposes it and sets it to null.
        /// </summary>
        private Timer _timer = new Timer();
        /// <summary>
        /// Last seen value of ChartControl.CanFocus. The timer compares it with the live value so
        /// that the ladder reacts only to changes.
        /// </summary>
        private bool           chartCanFocus = true;
        /// <summary>
        /// Last inside prices seen in OnMarketDepth. A depth event refreshes the inside snapshot
        /// only when the top price differs from these, and GetOrderPrice places market orders at
        /// them.
        /// </summary>
        private double         insideAsk;
        private double         insideBid;
        /// <summary>
        /// Number of levels the feed reported on the last stock depth event. The stock ladder list
        /// is trimmed to this length.
        /// </summary>
        private int            ladderEntriesRequired;
        #region Depth
        /// <summary>
        /// Non-stock depth per side, indexed by book position as the feed sends it. In simulation
        /// the volumes include this account's own resting limit orders.
        /// </summary>
        private List<JTDepthRow> outAskDepth = new List<JTDepthRow>(MAXDEPTHROWS);
        private List<JTDepthRow> outBidDepth = new List<JTDepthRow>(MAXDEPTHROWS);
        /// <summary>
        /// Stock depth per side. Each row also carries the market maker, and rows are indexed by
        /// book position.
        /// </summary>
        private List<LadderRow> askLadder = new List<LadderRow>();
        private List<LadderRow> bidLadder = new List<LadderRow>();
        /// <summary>
        /// Session window used by GetVolumeProfile, filled in through GetNextBeginEnd.
        /// </summary>
        private DateTime         volumeSessionBegin;
        private DateTime         volumeSessionEnd;
        /// <summary>
        /// Session bounds taken from the 5-minute series on its first bar of each session. A bar
        /// whose time equals sessionEnd triggers the ladder's SessionEnd.
        /// </summary>
        private DateTime         sessionBegin;
        private DateTime         sessionEnd;
        /// <summary>
        /// Set first thing in OnTermination. Handlers and the profile builder check it so that they
        /// stop touching state that is being released.
        /// </summary>
        private bool           terminated;
        /// <summary>
        /// Price of bucket 0 in the volume profile, re-anchored on each session's first tick.
        /// </summary>
        private decimal          profileBasePrice;
        private int            profileIndex;
        /// <summary>
        /// Summed size at the stock inside price, shared by the ask and bid branches of
        /// OnMarketDepth.
        /// </summary>
        private int            insideVolume;
        /// <summary>
        /// Kept as decimal, so a tick size of 0.25 gives exactly 4 ticks per point and the bucket
        /// index does not pick up binary rounding error.
        /// </summary>
        private decimal          ticksPerPoint;
        private decimal          profileTickSize;
        /// <summary>
        /// Traded volume per tick level for the volume profile. It is cleared on each session's
        /// first tick inside GetVolumeProfile.
        /// </summary>
        private long[]         volumeBuckets;
        /// <summary>
        /// Become true once any depth event for that side has been processed, and stay true. The
        /// ladder reads them through GetUpdateBidDepth and GetUpdateAskDepth.
        /// </summary>
        private bool           isBidDepthAvailable = false;
        private bool           isAskDepthAvailable = false;
        #endregion
        #region User Preferences
        /// <summary>
        /// Name of the ladder's color scheme, read and written through DisplaySchemeV5.
        /// </summary>
        private string         DepthAndSales_ColorScheme = "Default";  
        private int            snapshotFilter;
        private bool           insideSnapshotStyle = true;
        private string         atmStrategyName = "";
        private JTGridData     appearanceData;
        /// <summary>
        /// Saved window bounds. A first slot of -1 means no position was ever stored, which
        /// DoesIndicatorHaveStoredData treats as no stored data.
        /// </summary>
        private int[]          windowPosition = new int[] { -1, -1, -1, -1 }; 
        /// <summary>
        /// Mode string given to the ladder constructor in OnStartUp.
        /// </summary>
        private string         Trading_SimulationLiveMode = "LIVE";
        #endregion
        #region Application
        /// <summary>
        /// True while this account holds a position in this instrument.
        /// SetATMStrategyNameIfApplicable turns ATM strategy entry off while it is true.
        /// </summary>
        private bool           hasPosition;
        private bool           liveTradingAllowed = true;
        /// <summary>
        /// Bar index of the last bar whose bid and ask totals were cleared, so the clearing runs
        /// once per bar.
        /// </summary>
        private int            lastBarProcessed;
        /// <summary>
        /// Both flags go false while the orders or accounts are being rebuilt, and go back to true
        /// when the rebuild is done. The ladder reads them through UpdateOrders and UpdateAccounts.
        /// </summary>
        private bool           ordersUpdatable = true;
        private bool           accountsUpdatable = true;
        /// <summary>
        /// Reused by GetAccountOrders. The same instance is cleared and refilled on every call, so
        /// a caller that keeps the reference sees it change.
        /// </summary>
        private List<string>   accountOrderIds = new List<string>();
        private double         positionPrice;
        private bool           positionIsLong;
        /// <summary>
        /// Reused by GetPositionDetails. It is reset and refilled in place, so every caller gets
        /// the same object.
        /// </summary>
        private JTPositionDetails positionDetails = new JTPositionDetails();
        private bool           isTdAmeritrade;
        /// <summary>
        /// These alternate on each call, so that only the first event of each pair received by
        /// OnMarketData and OnMarketDepth is processed.
        /// </summary>
        private bool           marketDataToggle;
        private bool           marketDepthToggle;
        #endregion
        #endregion



        /// <summary>
        /// Sets the indicator's display options, records the license rights, looks up the
        /// connection type and adds the 5-minute series. The ladder is not built here but in
        /// OnStartUp, which reads the values gathered in this method.
        /// </summary>
        protected override void Initialize()
        {
            CalculateOnBarClose = false;
            Overlay = true;
            DrawOnPricePanel = true;
            PaintPriceMarkers = false;
            PriceTypeSupported = false;
            PlotsConfigurable = false;
            // With no bars required, OnBarUpdate runs from the first bar onward.
            BarsRequired = 0;

            // 7001 volume-profile buckets, one per tick: 2000 below the session's first close and
            // 5000 above it.
            volumeBuckets = new long[7001];
            // Cached once and compared with the instrument of every order and position event, so
            // only this chart's instrument reaches the grid.
            instrumentFullName = Instrument.FullName;

            // Writes the license and simulation settings to the platform log at Information level
            // through DebugMessages.
            DebugMessages("Admin " + License.IsAdmin + " CME " + License.IsCme + " DIRECT " + License.IsDirect + " Legacy " + License.IsDirectLegacy + " Eurex " + License.IsEurex + " Multi Broker " + License.IsMultiBroker + " Standard " + License.IsStandard + " License Type " + License.LicenseType.ToString() + " auto trade " + AutoTrade.Enabled + " Sim Option " + SimOptions.Options.GlobalSimulationMode + " DOM Credits " + License.SuperDomRoyalty);

            globalSimulationMode = SimOptions.Options.GlobalSimulationMode;
            // NTDirect is only ever set to true in this method. Nothing later switches it back
            // off.
            if (License.IsDirect) NTDirect = true;

            int num;
            // Each licensed feature is matched by its string name. A feature missing from the list
            // simply leaves its flag false.
            for (num = 0; num < License.LicensedFeatures.Count<LicensedFeature>(); num++)
            {
                // Live trading counts as licensed only while global simulation mode is off.
                if (License.LicensedFeatures[num].ToString() == "LiveTrading" && !SimOptions.Options.GlobalSimulationMode) tradingEnabled = true;
                if (License.LicensedFeatures[num].ToString() == "SuperDom") superDomEnabled = true;
                if (License.LicensedFeatures[num].ToString() == "AdvancedStrategyManagement") advancedStrategyEnabled = true; 
            }
            // liveTradingAllowed is initialized true and never changes in this file, so this
            // override never runs here.
            if (!liveTradingAllowed) { tradingEnabled = false; superDomEnabled = true; } 
            // Only the first connection is checked. If there are no connections the loop does not
            // run and the flag stays false.
            for (int i = 0; i < Globals.Connections.Count; i++)
            {
                // Only the first connection's adapter is checked.
                if (i == 0 && Globals.Connections[i].Adapter.ToString() == "NinjaTrader.Tda.Adapter") isTdAmeritrade = true;
            }
            
            // The secondary 5-minute Last series (BarsInProgress 1) drives the session high/low
            // and the grid setup in OnBarUpdate.
            Add(Instrument.FullName, PeriodType.Minute, 5, MarketDataType.Last); 
            // This assignment comes after the false set at the top of the method, so it is the
            // value that takes effect.
            CalculateOnBarClose = true;
        }

        /// <summary>
        /// Builds the ladder, with this indicator passed as every provider argument, and starts the
        /// timer. Every later handler dereferences jtdepthAndSales, so they depend on this having
        /// run.
        /// </summary>
        protected override void OnStartUp()
        {
            jtdepthAndSales = new JTDepthAndSales(Instrument.FullName, this, this, this, this, this, this, "Ninja", Trading_SimulationLiveMode, superDomEnabled, this);
            _timer.Tick += OnTimerTick;
            // The ladder's visibility is checked four times a second.
            _timer.Interval = 250;
            _timer.Start(); 
        }

        /// <summary>
        /// Runs on each timer tick and only forwards the tick to windowHideProcess.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            windowHideProcess(); 
        }

         #region custom functions

        /// <summary>
        /// Display name of the indicator.
        /// </summary>
        public override string ToString()
        {
            return "Depth&Sales Live V5.3";
        } 
        
        public string GetDatabaseDirectory()
        {
            return Core.DbDir; 
        }

        /// <summary>
        /// Picks the bin or bin64 folder under the platform's install directory, depending on
        /// whether the process is 64-bit.
        /// </summary>
        public string GetInstallDirectory()
        {
            string sinstallDir = Core.InstallDir + @"bin\";
            if(Core.Is64Bit) sinstallDir = Core.InstallDir + @"bin64\"; 
            return sinstallDir; 
        }

        protected override void OnTermination()
        {
            // The flags are set first so that handlers still running see the termination and stop
            // touching state that is about to be released.
            terminated = true; ordersUpdatable = false; accountsUpdatable = false;
            

            if (_timer != null)
            {
                _timer.Stop();
                _timer.Dispose();
                _timer = null;
            }
            // Unhooking the handlers here keeps the account from calling into this instance after
            // it is torn down.
            if (account != null)
            {
                account.OrderStatus -= OnAccountOrderStatus;
                account.PositionUpdate -= OnAccountPositionUpdate;
                account = null;
            }
            if (subAccount != null) subAccount = null; 
            if (neworderList != null) neworderList = null;
            if (cbiAccountList != null) cbiAccountList = null;
            volumeBuckets = null;
            
            // The grid is closed before the ladder is disposed.
            if (jtdepthAndSales != null)
            {
                jtdepthAndSales.CloseGrid(); 
                jtdepthAndSales.Dispose();
                jtdepthAndSales = null; 
            }
   
            try
            {
                outAskDepth = null; outBidDepth = null; askLadder = null; bidLadder = null; appearanceData = null; accountOrderIds = null; positionDetails = null; 
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reports whether direct mode is on, as decided by the license check in Initialize.
        /// </summary>
        public bool IsDirectMode()
        {
            return NTDirect;
        }

        /// <summary>
        /// Copies every ask level as-is, one row per book position, and hands the list to the
        /// ladder. The non-stock path uses this.
        /// </summary>
        private void m_UpdateAskDepth(MarketDepthEventArgs e)
        {
            List<JTDepthRow> List = new List<JTDepthRow>();
            for (int i = 0; i < e.MarketDepth.Ask.Count; i++)
            {
                List.Add(new JTDepthRow(e.MarketDepth.Ask[i].Price, e.MarketDepth.Ask[i].Volume));
            }
            jtdepthAndSales.CopyAskDepthList(List);
        }


        /// <summary>
        /// Bid counterpart of m_UpdateAskDepth. It does no merging.
        /// </summary>
        private void m_UpdateBidDepth(MarketDepthEventArgs e)
        {
            List<JTDepthRow> List = new List<JTDepthRow>();
            for (int i = 0; i < e.MarketDepth.Bid.Count; i++)
            {
                List.Add(new JTDepthRow(e.MarketDepth.Bid[i].Price, e.MarketDepth.Bid[i].Volume));
            }
            jtdepthAndSales.CopyBidDepthList(List);
        }

        /// <summary>
        /// Merges adjacent bid levels that share a price into one row. count always indexes the
        /// last row added, and oldPrice starts at 0 so that the first level opens a row.
        /// </summary>
        private void m_UpdateBidDepthAggregated(MarketDepthEventArgs e)
        {
            double oldPrice = 0;
            int count = -1;
            List<JTDepthRow> lstBid = new List<JTDepthRow>();
            for (int i = 0; i < e.MarketDepth.Bid.Count; i++)
            {
                // Example: levels at 10.00 x 100, 10.00 x 200 and 10.01 x 50 give the rows 10.00 x
                // 300 and 10.01 x 50.
                if (e.MarketDepth.Bid[i].Price != oldPrice)
                {
                    count++;
                    oldPrice = e.MarketDepth.Bid[i].Price;
                    lstBid.Add(new JTDepthRow(e.MarketDepth.Bid[i].Price, e.MarketDepth.Bid[i].Volume));
                }
                else
                    lstBid[count].Volume += Convert.ToInt32(e.MarketDepth.Bid[i].Volume);
            }
            jtdepthAndSales.CopyBidDepthList(lstBid);
        }

        /// <summary>
        /// Ask counterpart of m_UpdateBidDepthAggregated. Its result goes to CopyAskDepthList.
        /// </summary>
        private void m_UpdateAskDepthAggregated(MarketDepthEventArgs e)
        {
            double price = 0;
            int count = -1;
            List<JTDepthRow> lstAsk = new List<JTDepthRow>();
            for (int i = 0; i < e.MarketDepth.Ask.Count; i++)
            {
                // Same merge as the bid side: repeated prices that arrive next to each other are
                // added into the previous row.
                if (e.MarketDepth.Ask[i].Price != price)
                {
                    count++;
                    price = e.MarketDepth.Ask[i].Price;
                    lstAsk.Add(new JTDepthRow(e.MarketDepth.Ask[i].Price, e.MarketDepth.Ask[i].Volume));
                }
                else
                    lstAsk[count].Volume += Convert.ToInt32(e.MarketDepth.Ask[i].Volume);
            }
            jtdepthAndSales.CopyAskDepthList(lstAsk);
        }

        /// <summary>
        /// Case-sensitive substring match on the account name. These accounts are listed even
        /// without live-trading rights but never switch the ladder into trading mode.
        /// </summary>
        private bool IsTopStepTrader(string accountName)
        {
            bool flag = false;
            if (accountName.Contains("!TopstepTrader!TopstepTrader")) flag = true;
            return flag;
        }

        /// <summary>
        /// Same kind of case-sensitive name match as the check above, using a different pattern.
        /// </summary>
        private bool IsNinjaDemo(string accountName)
        {
            bool flag = false;
            if (accountName.Contains("!Ninjademo!")) flag = true;           
            return flag;
        }

        /// <summary>
        /// Tells the ladder whether it may group orders into OCO pairs.
        /// </summary>
        public bool GetOCOSupported()
        {
            // OCO grouping is reported unsupported in direct mode.
            if (NTDirect) return false;
            return true;
        }

        /// <summary>
        /// ATM strategy entry is switched on only when it is licensed, no position is held and
        /// direct mode is off. In every other case it is switched off. This runs after every
        /// position refresh.
        /// </summary>
        private void SetATMStrategyNameIfApplicable()
        {
            if (advancedStrategyEnabled && !hasPosition && !NTDirect && jtdepthAndSales != null)
                jtdepthAndSales.AtmStrategyOn();
            else
                jtdepthAndSales.AtmStrategyOff();
        }

        /// <summary>
        /// Records the account count and, if any accounts exist, selects one and builds the list.
        /// With no accounts the current selection is left as it was.
        /// </summary>
        public void InitializeAccountDetails()
        {
            accountCount = Globals.Accounts.Count;
            if (accountCount != 0) InitializeAccount();
        }

        /// <summary>
        /// Polled entry point that re-reads the live-trading right and resets the account list
        /// after the platform's accounts or simulation setting change.
        /// </summary>
        public void FindAccountChanges()
        {
            // Accounts are re-scanned only when the account count or the global simulation mode
            // changes.
            if (accountCount != Globals.Accounts.Count || globalSimulationMode != SimOptions.Options.GlobalSimulationMode)
            {
                accountCount = Globals.Accounts.Count;
                // Live trading rights
                tradingEnabled = false;
                for (int k = 0; k < License.LicensedFeatures.Count<LicensedFeature>(); k++)
                {
                    if (License.LicensedFeatures[k].ToString() == "LiveTrading" && !SimOptions.Options.GlobalSimulationMode) tradingEnabled = true;

                }
                if (!liveTradingAllowed) tradingEnabled = false;
                globalSimulationMode = SimOptions.Options.GlobalSimulationMode;

                // SoftAccountsReset either drops the selection, when no accounts are left, or
                // rebuilds the list and pushes it to the ladder.
                SoftAccountsReset();
            }

        }

        /// <summary>
        /// Switches to the named account. The old account's handlers are unhooked and its grid
        /// positions cleared, the new account is hooked, and then its position and orders are
        /// rebuilt through SetCurrentPosition(false).
        /// </summary>
        public void ChangeAccountDetails(string accountname)
        {
            // Account updates are reported as blocked until the switch is complete.
            accountsUpdatable = false;
           
                if (account != null)
                {
                    account.OrderStatus -= OnAccountOrderStatus;
                    account.PositionUpdate -= OnAccountPositionUpdate;
                    jtdepthAndSales.ClearGridPositions();
                    account = null;
                }
           

            AccountName = accountname;
            // If no account matches the name, accountIndex keeps its previous value and that
            // account is selected again. With -1, the indexer below throws.
            for (int num = 0; num < Globals.Accounts.Count; num++)
            {
                if (Globals.Accounts[num].Name == accountname)
                {
                    accountIndex = num;
                    break;
                }
            }
            account = Globals.Accounts[accountIndex];
            account.OrderStatus += OnAccountOrderStatus;
            account.PositionUpdate += OnAccountPositionUpdate;
            // Passing false rebuilds both the position and the order lists for the new account.
            SetCurrentPosition(false);

            // Trading mode goes on only for non-Historical accounts that match neither the
            // TopstepTrader pattern nor the Ninjademo pattern.
            if (account.Mode != Mode.Historical && !IsTopStepTrader(account.Name) && !IsNinjaDemo(account.Name)) jtdepthAndSales.ChangeTradingMode(true); else  jtdepthAndSales.ChangeTradingMode(false);
           

            accountsUpdatable = true;
        }

        /// <summary>
        /// Called only from FindAccountChanges, after accountCount has been refreshed. The list is
        /// pushed to the ladder in both branches, with the replace flag set to true.
        /// </summary>
        private void SoftAccountsReset()
        {
            accountsUpdatable = false;
            // Once every account is gone, the selection is dropped but the previous name is still
            // passed along with the empty list.
            if (accountCount == 0 && account != null)                
            {
                cbiAccountList.Clear();
                accountIndex = -1;
                string previousAccountName = AccountName;
                AccountName = "";

                account.OrderStatus -= OnAccountOrderStatus;
                account.PositionUpdate -= OnAccountPositionUpdate;
                account = null;

                if (jtdepthAndSales != null && cbiAccountList != null)
                    jtdepthAndSales.UpdateAccountList(cbiAccountList, true, previousAccountName);
            }
            else
            {
                // This rebuilds cbiAccountList and may select a different account, so AccountName
                // is read after this call.
                InitializeAccountDetails();
                if (jtdepthAndSales != null && cbiAccountList != null)
                    jtdepthAndSales.UpdateAccountList(cbiAccountList, true, AccountName);
            }
            accountsUpdatable = true;
      
        }

        /// <summary>
        /// Rebuilds the listed accounts and selects one, leaving exactly one account subscribed.
        /// appearanceData.LastAccount is read for each listed account after the first, so
        /// CurrentAppearance must be set before a second account is listed.
        /// </summary>
        private void InitializeAccount()
        {
            accountsUpdatable = false;
            // The list is rebuilt from scratch on every call, so repeated calls do not add
            // duplicate names.
            cbiAccountList.Clear();

            if (account != null)
            {
                account.OrderStatus -= OnAccountOrderStatus;
                account.PositionUpdate -= OnAccountPositionUpdate;
                account = null;
            }

            int num;
            bool flag = true;
            for (num = 0; num < Globals.Accounts.Count; num++)
            {
                // Without live-trading rights, only Historical accounts and the matched
                // TopstepTrader or Ninjademo accounts are listed.
                if ((tradingEnabled) || (Globals.Accounts[num].Mode == Mode.Historical || IsTopStepTrader(Globals.Accounts[num].Name)  || IsNinjaDemo(Globals.Accounts[num].Name))) 
                {
                    cbiAccountList.Add(Globals.Accounts[num].Name);
                    // The first listed account is chosen unless the saved last account appears
                    // later in the list. An account chosen earlier in this loop is unsubscribed
                    // before the next one is subscribed.
                    if (flag || appearanceData.LastAccount == Globals.Accounts[num].Name)
                    {
                        if (account != null)
                        {
                            account.OrderStatus -= OnAccountOrderStatus;
                            account.PositionUpdate -= OnAccountPositionUpdate;
                        }
                        account = Globals.Accounts[num];
                        // subAccount follows the same account chosen here.
                        subAccount = Globals.Accounts[num];
                        AccountName = Globals.Accounts[num].Name;
                        accountIndex = num;
                        account.OrderStatus += OnAccountOrderStatus;
                        account.PositionUpdate += OnAccountPositionUpdate;
                        // Marks that an account has been connected, so that FindAccountDisconnect
                        // can later detect its loss.
                        accountConnected = true;
                        flag = false;
                    }
                }
            }
            accountsUpdatable = true;
        }

        /// <summary>
        /// Every call re-runs the whole account selection, so reading the list also re-subscribes
        /// and may move the selection back to the first listed or the saved account.
        /// </summary>
        public List<string> GetAccountList()
        {
            InitializeAccount();
            return cbiAccountList;
        }

        /// <summary>
        /// Runs the disconnect cleanup once when an account had been connected and account is now
        /// null. The flag is cleared so a repeat call does nothing.
        /// </summary>
        public void FindAccountDisconnect()
        {
            accountsUpdatable = false;
            if (accountConnected && account == null)
            {
                accountConnected = false;
                AccountDisconnect();
            }
            accountsUpdatable = true;
        }

        /// <summary>
        /// Removes every position mark from the grid when the account is lost.
        /// </summary>
        private void AccountDisconnect()
        {
            jtdepthAndSales.ClearGridPositions(); jtdepthAndSales.RemovePosition(true); 
        }
        
        /// <summary>
        /// Reports whether the order lists may be read. This is false while SetCurrentPosition or
        /// an event handler is rebuilding them.
        /// </summary>
        public bool UpdateOrders()
        {
            return ordersUpdatable;
        }
        
        /// <summary>
        /// Reports whether the account state may be read. This is false while an account is being
        /// switched, listed or used for an order request.
        /// </summary>
        public bool UpdateAccounts()
        {
            return accountsUpdatable;
        }

        /// <summary>
        /// Gathers this instrument's position on the selected account into the shared
        /// positionDetails object. Any exception is logged and the partly filled object is
        /// returned.
        /// </summary>
        public JTPositionDetails GetPositionDetails()
        {
            try
            {
                positionDetails.Direction = true; positionDetails.Volume = 0; positionDetails.Price = 0;
                // Returns a flat, long, zero-priced position when no account or instrument is set.
                // If several positions match, the last one wins.
                if (!terminated && account != null && instrumentFullName != "")
                {
                    int num = 0;
                    while (num < account.Positions.Count)
                    {
                        if (account.Positions[num].Instrument.FullName == instrumentFullName)
                        {
                            // CleanPrice is applied to the average price before it is stored.
                            positionDetails.Price = jtdepthAndSales.CleanPrice(account.Positions[num].AvgPrice);
                            if (account.Positions[num].MarketPosition == MarketPosition.Short) positionDetails.Direction = false;
                            positionDetails.Volume = account.Positions[num].Quantity;
                        }
                        num++;
                    }
                }
            }
            catch (Exception ex)
            {
                JTLogger.Log("Exception in GetPositionDetails " + ex.ToString());
                return positionDetails;
            }
            return positionDetails;
        }

        /// <summary>
        /// Collects the ids of this instrument's open orders into the reused accountOrderIds list.
        /// On an exception the list holds whatever was gathered before the failure.
        /// </summary>
        public List<string> GetAccountOrders()
        {
            try
            {
                accountOrderIds.Clear();
                if (!terminated && account != null && instrumentFullName != "")
                {
                    for (int i = 0; i < account.Orders.Count; i++)
                    {
                        if (account.Orders[i].Instrument.FullName == instrumentFullName)
                        {
                            // PendingChange orders are counted here, but the rebuild in
                            // SetCurrentPosition skips them.
                            if (account.Orders[i].OrderState == OrderState.Working || account.Orders[i].OrderState == OrderState.Accepted ||
                               account.Orders[i].OrderState == OrderState.PartFilled || account.Orders[i].OrderState == OrderState.PendingChange)
                                    accountOrderIds.Add(account.Orders[i].OrderId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                JTLogger.Log("Exception in GetAccountOrders: " + ex.ToString());
            }
            return accountOrderIds;
        }

        /// <summary>
        /// Rebuilds the grid's position from the account, and, when append_only is false, also
        /// rebuilds both order lists. Any exception is swallowed after the flag is reset, so a
        /// failed rebuild can leave the grid partly filled.
        /// </summary>
        public void SetCurrentPosition(bool append_only)
        {
            if (account != null)
            {
                try
                {
                    // ordersUpdatable is kept false while the position and order lists are
                    // rebuilt, so the ladder does not read them half-built. It is reset in the
                    // catch as well.
                    ordersUpdatable = false;
                    // Clears the old position mark before the rescan, so a position that has since
                    // closed disappears.
                    jtdepthAndSales.RemovePosition(false); 
                    hasPosition = false;
                    for (int ip = 0; ip < account.Positions.Count; ip++)
                    {
                        if (account.Positions[ip].Instrument.FullName == instrumentFullName)
                        {
                            positionIsLong = true;
                            // Position change
                            if (account.Positions[ip].MarketPosition == MarketPosition.Short) positionIsLong = false;
                            hasPosition = true;
                             
                            positionPrice = jtdepthAndSales.CleanPrice(account.Positions[ip].AvgPrice);
                            // A grid position is added for each matching entry, so two positions
                            // in the same instrument would both be drawn.
                            jtdepthAndSales.NewPosition(positionPrice, positionIsLong, account.Positions[ip].Quantity); 
                        }
                    }
                    // append_only set to true refreshes only the position and leaves the order
                    // lists untouched.
                    if (!append_only)
                    {
                        neworderList.Clear();
                        // The ladder's own order list is cleared together with the local list, so
                        // the two lists are rebuilt in the same order.
                        jtdepthAndSales.ClearOrderList();

                        // Rebuilds both order lists from scratch, using only orders for this
                        // instrument that are Working, Accepted or PartFilled.
                        for (int i = 0; i <= account.Orders.Count - 1; i++)
                        {
                            if (account.Orders[i].Instrument.FullName == instrumentFullName)
                            {
                                if (account.Orders[i].OrderState == OrderState.Working ||
                                account.Orders[i].OrderState == OrderState.Accepted ||
                                account.Orders[i].OrderState == OrderState.PartFilled)
                                {
                                    // Limit and stop prices are both cleaned and stored even when
                                    // the order type uses only one of them.
                                    double d = jtdepthAndSales.CleanPrice(account.Orders[i].LimitPrice);
                                    double d2 = jtdepthAndSales.CleanPrice(account.Orders[i].StopPrice);
                                    // The grid quantity is the unfilled remainder of the order,
                                    // not its full size.
                                    jtdepthAndSales.AddOrder(GetOrderPrice(GetOrderType(account.Orders[i].OrderType), d, d2, account.Orders[i].Long), account.Orders[i].Quantity - account.Orders[i].Filled, account.Orders[i].Long, GetOrderType(account.Orders[i].OrderType), account.Orders[i].OrderId, 0);
                                    
                                    // Only Working, Accepted and PartFilled orders reach this
                                    // switch, so it yields P or PF here. The other cases match the
                                    // full mapping used by the status handler.
                                    string stateCode = "";
                                    switch (account.Orders[i].OrderState)
                                    {
                                        case OrderState.Accepted:
                                        {
                                            stateCode = "P";
                                            // In this mapping Initialized and PendingSubmit map to
                                            // PC, whereas the status handler maps Initialized to
                                            // I. These codes decide which branch the status
                                            // handler takes.
                                            break;
                                        }
                                        case OrderState.Cancelled:
                                        {
                                            stateCode = "C";
                                            break;
                                        }
                                        case OrderState.Filled:
                                        {
                                            stateCode = "F";
                                            break;
                                        }
                                        case OrderState.Initialized:
                                        {
                                            stateCode = "PC";
                                            break;
                                        }
                                        case OrderState.PartFilled:
                                        {
                                            stateCode = "PF";
                                            break;
                                        }
                                        case OrderState.PendingCancel:
                                        {
                                            stateCode = "PC";
                                            break;
                                        }
                                        case OrderState.PendingChange:
                                        {
                                            stateCode = "PC";
                                            break;
                                        }
                                        case OrderState.PendingSubmit:
                                        {
                                            stateCode = "PC";
                                            break;
                                        }
                                        case OrderState.Rejected:
                                        {
                                            stateCode = "R";
                                            break;
                                        }
                                        case OrderState.Working:
                                        {
                                            stateCode = "P";
                                            break;
                                        }
                                        default:
                                        {
                                            stateCode = "R";
                                            break;
                                        }
                                    }
                                    // Order types not listed here leave the type code empty.
                                    string typeCode = "";
                                    switch (account.Orders[i].OrderType)
                                    {
                                        case OrderType.Market:
                                        {
                                            typeCode = "M";
                                            break;
                                        }
                                        case OrderType.Limit:
                                        {
                                            typeCode = "L";
                                            break;
                                        }
                                        case OrderType.Stop:
                                        {
                                            typeCode = "S";
                                            break;
                                        }
                                        case OrderType.StopLimit:
                                        {
                                            typeCode = "SL";
                                            break;
                                        }
                                    }
                                    // A time in force that is not listed here leaves tifCode
                                    // empty.
                                    string tifCode = "";
                                    switch (account.Orders[i].TimeInForce)
                                    {
                                        case TimeInForce.Day:
                                        {
                                            tifCode = "D";
                                            break;
                                        }
                                        case TimeInForce.Gtc:
                                        {
                                            tifCode = "GC";
                                            break;
                                        }
                                        case TimeInForce.OnClose:
                                        {
                                            tifCode = "L";
                                            break;
                                        }
                                        case TimeInForce.OnOpen:
                                        {
                                            tifCode = "OP";
                                            break;
                                        }
                                        case TimeInForce.Gtd:
                                        {
                                            tifCode = "GD";
                                            break;
                                        }
                                    }

                                    // The tracked copy keeps the full quantity and the filled
                                    // count separately, so the status handler can later compute
                                    // the remainder from them.
                                    neworderList.Add(new TrackedOrder(account.Orders[i].OrderId, account.Orders[i].Quantity, account.Orders[i].Filled, stateCode, typeCode, d, d2, 0, account.Orders[i].Long, account.Orders[i].Oco, "", tifCode, account.Orders[i].Token)); 

                                    // The same fields go to the ladder's order list, so the two
                                    // lists stay aligned entry for entry.
                                    jtdepthAndSales.AddOrderList(account.Orders[i].OrderId, account.Orders[i].Quantity, account.Orders[i].Filled, stateCode, typeCode, d, d2, 0, account.Orders[i].Long, account.Orders[i].Oco, "", tifCode, account.Orders[i].Token); 
                                }
                            }
                        }
                    }
                    // Trading mode is re-evaluated with the same account rules as
                    // ChangeAccountDetails, so a rebuild on its own also restores the correct
                    // mode.
                    if (account.Mode != Mode.Historical && !IsTopStepTrader(account.Name) && !IsNinjaDemo(account.Name)) jtdepthAndSales.ChangeTradingMode(true); else jtdepthAndSales.ChangeTradingMode(false);

                    ordersUpdatable = true;
                    // Runs after the position scan, so hasPosition is already current when ATM
                    // entry is decided.
                    SetATMStrategyNameIfApplicable();
                }
                catch (Exception)
                {
                    ordersUpdatable = true;
                }
            }
        }
        
        
        /// <summary>
        /// Returns the unfilled size of this account's working limit order on the given side at
        /// exactly tprice, or 0 when there is none or the account is not in simulation. Example: 10
        /// ordered with 4 filled returns 6.
        /// </summary>
        private long GetMMOrders(double tprice, bool isBidPrice)
        {
            long sMMVol = 0;
            // Only simulation accounts report their own resting volume. If several orders match,
            // the last one wins; they are not summed.
            if (account.Mode == Mode.Simulation)
            {
                for (int i = 0; i <= account.Orders.Count - 1; i++)
                {
                    if (account.Orders[i].OrderType == OrderType.Limit &&
                               account.Orders[i].Instrument.FullName == instrumentFullName &&
                               account.Orders[i].Long == isBidPrice && account.Orders[i].LimitPrice == tprice)
                    {
                        if (account.Orders[i].OrderState == OrderState.Working ||
                            account.Orders[i].OrderState == OrderState.Accepted ||
                            account.Orders[i].OrderState == OrderState.PartFilled)
                            sMMVol = account.Orders[i].Quantity - account.Orders[i].Filled;
                    }
                }
            }
            return sMMVol;
        }

        /// <summary>
        /// Adds or removes a simulated order's open size on every non-stock depth row at that exact
        /// price. Outside simulation it does nothing. A true side (buy) adjusts the bid list.
        /// </summary>
        private void UpdateMMOrders(double sPrice, bool lstMMSide, bool increaseOrders, long sMMVol)
        {
            if (account.Mode == Mode.Simulation)
            {
                if (!lstMMSide)
                {
                    foreach (JTDepthRow myBid in outAskDepth)
                        if (myBid.Price == sPrice)
                        {
                            // increaseOrders set to true removes the order's size from the
                            // displayed depth, and false adds it. A false side (sell) adjusts the
                            // ask list.
                            if (increaseOrders)
                                myBid.Volume = myBid.Volume - Convert.ToInt32(sMMVol);
                            else
                                myBid.Volume = myBid.Volume + Convert.ToInt32(sMMVol);
                        }
                }
                else
                {
                    foreach (JTDepthRow myAsk in outBidDepth)
                        if (myAsk.Price == sPrice)
                        {
                            if (increaseOrders)
                                myAsk.Volume = myAsk.Volume - Convert.ToInt32(sMMVol);
                            else
                                myAsk.Volume = myAsk.Volume + Convert.ToInt32(sMMVol);
                        }
                }
            }
        }

        /// <summary>
        /// In simulation, a fill is sent to the ladder as a Last print stamped with the local clock
        /// rather than an exchange time.
        /// </summary>
        private void OnMMLevelOne(double tprice, long tvol, bool isBidPrice)
        {
            if (account.Mode == Mode.Simulation) 
                jtdepthAndSales.OnLevelOne("Last", DateTime.Now, tprice, Convert.ToInt32(tvol));
        }

        /// <summary>
        /// Turns a ladder request into an order. orderside true means buy. Order type and time in
        /// force arrive as text codes and are mapped to platform enums before routing.
        /// </summary>
        public void OrderCreateAPI(bool orderside, long ordersize, string orderTypeName, double limitPrice, double stopPrice, string timeInForce, string oco, string orderToken)
        {
            // Account updates are blocked for the whole request and released at the end.
            accountsUpdatable = false;

            OrderAction OrderSide = OrderAction.Buy;
            if (orderside)
                OrderSide = OrderAction.Buy;
            else if (!orderside)
                OrderSide = OrderAction.Sell;

            OrderType OrderType = OrderType.Limit;
            TimeInForce OrderTIF = TimeInForce.Day;

            // Every time-in-force other than GC falls back to Day, and an unknown type name falls
            // back to Limit.
            if (timeInForce == "GC") OrderTIF = TimeInForce.Gtc;

            if (orderTypeName == "STOP") OrderType = OrderType.Stop;
            else if (orderTypeName == "LIMIT") OrderType = OrderType.Limit;
            else if (orderTypeName == "STOPLIMIT") OrderType = OrderType.StopLimit;
            else if (orderTypeName == "MARKET") OrderType = OrderType.Market;

           // Nothing is sent when the ladder reports a price conflict or no account is selected.
           if (!jtdepthAndSales.OrderConflict(orderside, limitPrice, stopPrice) && account != null)
           {
                // In direct mode orders go straight to the account. Otherwise they are handed to
                // the ladder's order placement.
                if (NTDirect)
                {
                   // The size is converted to int, and no signal name is given.
                   order  = account.CreateOrder(Instrument, OrderSide, OrderType, OrderTIF,
                            Convert.ToInt32(ordersize), limitPrice, stopPrice, oco, "");
                    order.Submit();
                }
                else
                {
                    // In non-direct mode the request is described to the ladder entirely as
                    // strings, including the enum names produced by ToString.
                    jtdepthAndSales.PlaceOrder("PLACE", account.Name, instrumentFullName, OrderSide.ToString(), Convert.ToInt32(ordersize),
                    OrderType.ToString(), limitPrice, stopPrice, OrderTIF.ToString(), oco, "", orderToken, "");
                }
           }
            accountsUpdatable = true;
        }
        
        /// <summary>
        /// Changes the order identified by its token. In direct mode only the quantity and prices
        /// are changed, and the type and time-in-force arguments are not applied.
        /// </summary>
        public void OrderChangeAPI(bool orderside, long ordersize, string orderTypeName, double limitPrice, double stopPrice, string timeInForce, string oco, string ordertoken)
        {
            accountsUpdatable = false;

            if (account != null && (!jtdepthAndSales.OrderConflict(orderside, limitPrice, stopPrice)))
            {
                for (int i = 0; i <= account.Orders.Count - 1; i++)
                {
                    // Orders are matched by token. In non-direct mode the loop does not break, so
                    // every matching order is sent a change.
                    if (account.Orders[i].Instrument.FullName == instrumentFullName && account.Orders[i].Token == ordertoken) 
                    {
                        if (!NTDirect)
                            jtdepthAndSales.PlaceOrder("CHANGE", account.Name, instrumentFullName, account.Orders[i].OrderAction.ToString(), Convert.ToInt32(ordersize), orderTypeName, limitPrice, stopPrice, timeInForce, oco, ordertoken, "","");
                        else
                        {
                            account.Orders[i].Quantity = Convert.ToInt32(ordersize);
                            account.Orders[i].LimitPrice = limitPrice;
                            account.Orders[i].StopPrice = stopPrice;
                            account.Orders[i].Change();
                            break;
                        }
                    }
                }
            }  
            accountsUpdatable = true;
        }

        /// <summary>
        /// Cancels by token. Direct mode cancels the first matching order on the account. Otherwise
        /// the cancel goes to the ladder, which receives the account Id rather than the account
        /// name used by place and change.
        /// </summary>
        public void OrderCancelAPI(string ordertoken)
        {
            accountsUpdatable = false;
            
            if (account != null)
            {
                if (NTDirect)
                {  
                    for (int i = 0; i <= account.Orders.Count - 1; i++)
                    {
                        if (account.Orders[i].Instrument.FullName == instrumentFullName && account.Orders[i].Token == ordertoken)
                        {
                            account.Orders[i].Cancel();
                            break;
                        }
                    }
                }
                else
                    jtdepthAndSales.PlaceOrder("CANCEL", account.Id, "", "", 0, "", 0, 0, "", "", ordertoken, "", "");
 
            }
            accountsUpdatable = true;
        }

        /// <summary>
        /// Keeps the grid and the tracked order list in step with the selected account's order
        /// events. Each event is first mapped to state, type and time-in-force codes, and those
        /// codes choose between removing, adding or updating the tracked order.
        /// </summary>
        private void OnAccountOrderStatus(object sender, OrderStatusEventArgs e)
        {
            // Events for any other account are ignored, even while the handler is still attached
            // to it.
            if (e.Order.Account == account)
            {
                try
                {
                    // Order reads are blocked until this event has been applied, and are reopened
                    // on both the normal path and the exception path.
                    ordersUpdatable = false;
                    string stateCode = "";
                    switch (e.OrderState)
                    {
                        case OrderState.Accepted:
                            {
                                stateCode = "P";
                                break;
                            }
                        case OrderState.Cancelled:
                            {
                                stateCode = "C";
                                break;
                            }
                        case OrderState.Filled:
                            {
                                stateCode = "F";
                                break;
                            }
                        case OrderState.Initialized:
                            {
                                stateCode = "I";
                                break;
                            }
                        case OrderState.PartFilled:
                            {
                                stateCode = "PF";
                                break;
                            }
                        case OrderState.PendingCancel:
                            {
                                stateCode = "PC";
                                break;
                            }
                        // Here PendingChange maps to P, so a tracked order that is being changed
                        // takes the update branch below. An untracked one is added as new.
                        case OrderState.PendingChange:
                            {
                                stateCode = "P";
                                break;
                            }
                        case OrderState.PendingSubmit:
                            {
                                stateCode = "PC";
                                break;
                            }
                        case OrderState.Rejected:
                            {
                                stateCode = "R";
                                break;
                            }
                        case OrderState.Working:
                            {
                                stateCode = "P";
                                break;
                            }
                        default:
                            {
                                stateCode = "R";
                                break;
                            }
                    }
                    string typeCode = "";
                    switch (e.Order.OrderType)
                    {
                        case OrderType.Market:
                            {
                                typeCode = "M";
                                break;
                            }
                        case OrderType.Limit:
                            {
                                typeCode = "L";
                                break;
                            }
                        case OrderType.Stop:
                            {
                                typeCode = "S";
                                break;
                            }
                        case OrderType.StopLimit:
                            {
                                typeCode = "SL";
                                break;
                            }
                    }
                    string tifCode = "";
                    switch (e.Order.TimeInForce)
                    {
                        case TimeInForce.Day:
                            {
                                tifCode = "D";
                                break;
                            }
                        case TimeInForce.Gtc:
                            {
                                tifCode = "GC";
                                break;
                            }
                        case TimeInForce.OnClose:
                            {
                                tifCode = "L";
                                break;
                            }
                        case TimeInForce.OnOpen:
                            {
                                tifCode = "OP";
                                break;
                            }
                        case TimeInForce.Gtd:
                            {
                                tifCode = "GD";
                                break;
                            }
                    }
                    // Order changes reach the grid only after it is set up (isReady) and only for
                    // this chart's instrument.
                    if (!(terminated) && e.Order.Instrument.FullName == instrumentFullName && isReady)
                    {
                        bool flag = true;
                        double Lprice = 0; double Sprice = 0;
                        // A zero price is kept as 0 and not passed through CleanPrice, and
                        // GetOrderPrice then places the order by the price its type uses.
                        if (e.LimitPrice != 0) Lprice = jtdepthAndSales.CleanPrice(e.LimitPrice);
                        if (e.StopPrice != 0) Sprice = jtdepthAndSales.CleanPrice(e.StopPrice);

                        int ihy = 0;
                        // flag stays true when the order id is not yet tracked. Otherwise ihy is
                        // left pointing at the matching entry, and that index is used for the
                        // removal and updates below.
                        for (; ihy < neworderList.Count; ihy++)
                            if (neworderList != null && neworderList[ihy].orderId == e.OrderId)
                            {
                                flag = false;
                                break;
                            }

                        // A tracked order that is filled, cancelled or rejected is taken off the
                        // grid and out of both order lists.
                        if (!flag && (stateCode == "F" || stateCode == "C" || stateCode == "R"))
                        {
                            // The ladder's grid entry is removed first, then the tracked entry at
                            // index ihy, then the ladder's list entry.
                            jtdepthAndSales.CancelOrder(e.OrderId, false);
                            neworderList.RemoveAt(ihy);
                            jtdepthAndSales.RemoveOrderList(e.OrderId);
                            // A filled or cancelled limit order's remaining size is subtracted
                            // back out of the displayed depth at its price.
                            if (typeCode == "L")
                                if (stateCode == "F" || stateCode == "C")
                                    UpdateMMOrders(e.LimitPrice, e.Order.Long, true, e.Quantity - e.Filled);                                   
                            if (typeCode == "M" && stateCode == "F")
                            {
                                // In simulation, a filled market order is shown as a Last trade
                                // print at its average fill price.
                                OnMMLevelOne(e.AvgFillPrice, e.Filled, e.Order.Long);
                            }
                        }
                        else if (flag && stateCode == "P")
                        {
                            // A new limit order's open size is added into the displayed depth at
                            // its price.
                            if (typeCode == "L")
                                UpdateMMOrders(e.LimitPrice, e.Order.Long, false, e.Quantity - e.Filled );
                            // A new order is drawn with its full quantity. Later updates switch
                            // the display to the unfilled remainder.
                            jtdepthAndSales.AddOrder(GetOrderPrice(typeCode, Lprice, Sprice, e.Order.Long), e.Quantity, e.Order.Long, GetOrderType(e.Order.OrderType), e.OrderId, 0);
                            neworderList.Add(new TrackedOrder(e.OrderId, e.Quantity, e.Filled, stateCode, typeCode, Lprice, Sprice, 0, e.Order.Long, e.Order.Oco, "", tifCode, e.Order.Token));
                            jtdepthAndSales.AddOrderList(e.OrderId, e.Quantity, e.Filled, stateCode, typeCode, Lprice, Sprice, 0, e.Order.Long, e.Order.Oco, "", tifCode, e.Order.Token);
                        }
                        else if (!flag && (stateCode == "P" || stateCode == "PF"))
                        {
                            neworderList[ihy].stopPriceValue = Sprice;
                            neworderList[ihy].limitPriceValue = Lprice;
                            neworderList[ihy].quantity = e.Quantity;
                            neworderList[ihy].filledQuantity = e.Filled;
                            jtdepthAndSales.UpdateOrderList(e.OrderId, Sprice, Lprice, e.Quantity, e.Filled);
                            // The grid shows the unfilled remainder at the price that matches the
                            // order type. Example: a quantity of 5 with 2 filled shows 3.
                            jtdepthAndSales.ChangeOrderGrid(GetOrderPrice(typeCode, neworderList[ihy].limitPriceValue, neworderList[ihy].stopPriceValue, neworderList[ihy].isLong), neworderList[ihy].quantity - neworderList[ihy].filledQuantity, e.OrderId);
                        }
                    }
                    ordersUpdatable = true;

                }
                catch (Exception ex)
                {
                    ordersUpdatable = true;
                    jtdepthAndSales.Log("NT Order Status Handler Exception: " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Mirrors position inserts, updates and removals for this instrument onto the grid. A
        /// Remove that still carries a non-zero quantity changes nothing on the grid.
        /// </summary>
        private void OnAccountPositionUpdate(object sender, PositionUpdateEventArgs e)    
        {
            if (!terminated && e.Account == account)
            {
                try
                {
                    // Order reads are blocked while the position is applied.
                    ordersUpdatable = false;
                    // Position change
                    positionIsLong = true;
                    if (e.MarketPosition == MarketPosition.Short) positionIsLong = false;

                    // The average price is snapped to the nearest tick. Example: an average of
                    // 100.13 with a tick size of 0.25 becomes 100.25.
                    positionPrice = Math.Round(e.AvgPrice / TickSize) * TickSize;
                    positionPrice = jtdepthAndSales.CleanPrice(positionPrice);

                    if (e.Instrument.FullName == instrumentFullName && isReady)
                    {
                        if (e.Operation == Operation.Update)
                            jtdepthAndSales.ChangePosition(positionPrice, positionIsLong, e.Quantity);
                        else if (e.Operation == Operation.Insert)
                        {
                            jtdepthAndSales.NewPosition(positionPrice, positionIsLong, e.Quantity);
                            hasPosition = true;
                        }
                        else if (e.Operation == Operation.Remove && e.Quantity == 0)
                        {
                            positionPrice = 0;

                            jtdepthAndSales.RemovePosition(true);
                            hasPosition = false;
                        }
                    }
                    // ATM strategy entry is switched on only while no position is held.
                    SetATMStrategyNameIfApplicable();

                    ordersUpdatable = true;

                }
                catch (Exception ex)
                {
                    ordersUpdatable = true;
                    jtdepthAndSales.Log("NT Position Handler Exception: " + ex.ToString() );
                }
            }
        }

        /// <summary>
        /// Maps a platform order type to the ladder's short code. Anything not listed becomes a
        /// question mark.
        /// </summary>
        private string GetOrderType(OrderType orderType)
        {
            switch (orderType)
            {    
                case OrderType.Unknown:
                    return "?";
                case OrderType.Market:
                    return "M";
                case OrderType.Limit:
                    return "L";
                case OrderType.Stop:
                    return "S";
                case OrderType.StopLimit:
                    return "SL";    
            }
            return "?";
        }

        /// <summary>
        /// Keeps the ladder window in step with the chart. chartCanFocus is updated only while the
        /// grid is open, so a change that happens while it is closed is acted on the next time it
        /// is open.
        /// </summary>
        public void windowHideProcess()
        {
            // Polled every 250 ms. The ladder window is hidden or shown only when the chart's
            // focusability changes while the grid is open.
            if (chartCanFocus != ChartControl.CanFocus)
            {
                if (jtdepthAndSales.GridOpen)
                {
                    if (ChartControl.CanFocus == false)
                    {
                        chartCanFocus = false;
                        jtdepthAndSales.JTHide();
                    }
                    else
                    {
                        chartCanFocus = true;
                        jtdepthAndSales.JTAppear();
                    }
                }
            }
        }

        /// <summary>
        /// Does its work only for the secondary 5-minute series. It tracks the session range,
        /// builds the grid, loads positions and orders, and fires the session start, end and open
        /// hooks. Any exception is swallowed.
        /// </summary>
        protected override void OnBarUpdate()
        {
            try
            {
                // Inside this block Bars, High, Low, Close and CurrentBar all refer to the
                // 5-minute series.
                if (!terminated && BarsInProgress == 1)
                {
                    if (Bars.FirstBarOfSession)
                    {
                        // On the first bar of a session the high and low restart from that bar.
                        // After that they only widen.
                        sessionHigh = High[0];
                        sessionLow = Low[0];
                    }
                    else
                    {
                        if (High[0] > sessionHigh) sessionHigh = High[0];
                        if (Low[0] < sessionLow) sessionLow = Low[0];
                    }

                    // The candle features are set up once, on the second-to-last bar of the
                    // secondary series, after the grid is ready. The position and orders are
                    // loaded at that point.
                    if (isReady && CurrentBar == Bars.Count - 2 && !candleFeaturesSet && !Historical)
                    {
                        candleFeaturesSet = true; 
                        jtdepthAndSales.ForwardPriceRange(sessionHigh, sessionLow);
                        jtdepthAndSales.ClearGridPositions();
                        SetCurrentPosition(false);
                    }

                    // The grid is built on the second-to-last bar of the secondary series. If it
                    // fails, it is retried on later bars.
                    if (!gridSetUp && CurrentBar == Bars.Count - 2)
                    {
                        try
                        {
                            // The grid is built around the latest 5-minute close.
                            jtdepthAndSales.SetUpGrid(Close[0]);
                            gridSetUp = true;
                            isReady = true;
                        }
                        catch (Exception ex)
                        {
                            // The exception is dropped, and the flags below leave the grid unbuilt
                            // so that it is retried.
                            ex.ToString();
                            gridSetUp = false;
                            isReady = false;
                        }
                    }

                    if (Bars.FirstBarOfSession)
                    {
                        // Recomputes the session bounds once per session, on its first bar.
                        Bars.Session.GetNextBeginEnd(Times[1][0], ref sessionBegin, ref sessionEnd);
                    }

                    // The session's last bar (stamped with the session end) has closed: mark the
                    // session end in the history file and on the chart.
                    if (isReady && Times[1][0] == sessionEnd) jtdepthAndSales.SessionEnd(DateTime.Now);

                    // Look out for a new session start and reset depth & sales if selected
                    if (Bars.FirstBarOfSession && FirstTickOfBar && isReady)
                    {
                        if (jtdepthAndSales != null) jtdepthAndSales.SessionStart(DateTime.Now);

                        // When the ladder is set to reset at startup, the grid is re-centred on
                        // the new close and the last trade details are restored, with isReady
                        // cleared during the reset.
                        if (jtdepthAndSales.GetResetOnStartup())
                        {
                            isReady = false; jtdepthAndSales.ForwardGridPrice(Close[0]);
                            jtdepthAndSales.RestoreLastTradeDetails(); isReady = true;
                        }
                    }

                    // Gives the ladder the session's opening price so it can set up an open-price
                    // alert.
                    if (Bars.FirstBarOfSession && FirstTickOfBar && isReady) jtdepthAndSales.alertSetup(Open[0], "Open");

                    // Bid and ask totals reset once per new bar of the secondary series.
                    // lastBarProcessed guards against a repeat within the same bar.
                    if (FirstTickOfBar && isReady && CurrentBar != lastBarProcessed)
                    {
                        jtdepthAndSales.ClearBidAskTotals();
                        jtdepthAndSales.RestoreLastTrade();
                        lastBarProcessed = CurrentBar;
                    }

                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Forwards level-one events of every type to the ladder, tagged with the market data
        /// type's name, its time, its price and its volume converted to int.
        /// </summary>
        protected override void OnMarketData(MarketDataEventArgs e)
        {
            // The platform calls this once per series, so the five-minute series added in
            // Initialize repeats each event; the toggle forwards the first call of each pair.
            if (!marketDataToggle)
            {
                
                jtdepthAndSales.OnLevelOne(e.MarketDataType.ToString(), e.Time, e.Price, Convert.ToInt32(e.Volume));
                marketDataToggle = true;
            }
            else
            {
                marketDataToggle = false;
            }
        }

        /// <summary>
        /// Applies each depth change, by book position, to the matching side list, refreshes the
        /// inside price and size when the top moves, and asks the ladder to repaint that side.
        /// Every exception is swallowed.
        /// </summary>
        protected override void OnMarketDepth(MarketDepthEventArgs e)
        {
            bool flagBidAdded = false; bool flagAskAdded = false;
            
            // As in OnMarketData, each event arrives once per series; the toggle processes the
            // first call of each pair and skips its repeat.
            if(!marketDepthToggle)
            {
                try
                {
                    // Reset for every event, so the volume of a simulated order from one level
                    // never carries over to another.
                    long MMFilledOrders = 0;
                    if (!terminated)
                    {
                        // Stocks keep a separate ladder with market-maker rows, and their depth is
                        // merged per price before it is sent to the grid.
                        if (isStock)
                        {
                            List<LadderRow> SelectedListObject = null;
                            if (isReady)
                            {
                                // The inside price is refreshed only when both sides of the book
                                // hold levels, the side's top price has moved, the price is
                                // non-zero, and the event is not a Remove.
                                if (e.MarketDepth.Bid.Count != 0 && e.MarketDepth.Ask.Count != 0)
                                    if (e.MarketDataType == MarketDataType.Ask && e.MarketDepth.Ask[0].Price != insideAsk && e.MarketDepth.Ask[0].Price != 0 && e.Operation != Operation.Remove)
                                    {     
                                        flagAskAdded = true;
                                        insideAsk = Convert.ToDouble(e.MarketDepth.Ask[0].Price);
                                        jtdepthAndSales.SetInsideAsk(insideAsk);
                                        insideVolume = 0;
                                        // For stocks, several market makers can quote the same
                                        // inside price, so their volumes are summed. Example: asks
                                        // of 200 and 300 both at the inside price give an inside
                                        // volume of 500.
                                        for (int n = 0; n < e.MarketDepth.Ask.Count; n++)                                            
                                                if (e.MarketDepth.Ask[n].Price == insideAsk) 
                                                    insideVolume += Convert.ToInt32(e.MarketDepth.Ask[n].Volume);
                                        jtdepthAndSales.UpdateInsideSnapshot(false, insideVolume);
                                        // Stock depth is merged into one row per price before it
                                        // goes to the grid. This relies on equal prices arriving
                                        // next to each other in the book.
                                        m_UpdateAskDepthAggregated(e);

                                    }
                                    else if (e.MarketDataType == MarketDataType.Bid && e.MarketDepth.Bid[0].Price != insideBid && e.MarketDepth.Bid[0].Price != 0 && e.Operation != Operation.Remove)
                                    {
                                        flagBidAdded = true;
                                        insideBid = Convert.ToDouble(e.MarketDepth.Bid[0].Price);
                                        jtdepthAndSales.SetInsideBid(insideBid);
                                        insideVolume = 0;
                                        for (int n = 0; n < e.MarketDepth.Bid.Count; n++)
                                            if (e.MarketDepth.Bid[n].Price == insideBid)
                                                insideVolume += Convert.ToInt32(e.MarketDepth.Bid[n].Volume);
                                        jtdepthAndSales.UpdateInsideSnapshot(true, insideVolume );
                                        m_UpdateBidDepthAggregated(e);
                                    }
                               


                                // The side is chosen by the event's data type, and the target
                                // length becomes the feed's current number of levels on that side.
                                if (e.MarketDataType == MarketDataType.Ask)
                                {
                                    isAskDepthAvailable = true;                                   
                                    SelectedListObject = askLadder;
                                    ladderEntriesRequired = e.MarketDepth.Ask.Count;
                                }
                                else if (e.MarketDataType == MarketDataType.Bid)
                                {
                                    isBidDepthAvailable = true;
                                    SelectedListObject = bidLadder;
                                    ladderEntriesRequired = e.MarketDepth.Bid.Count;
                                }

                                // Depth events that are neither bid nor ask leave the method here.
                                if (SelectedListObject == null)
                                    return;

                                #region Process the incoming depth

                                // Each operation is applied at e.Position, so these lists mirror
                                // the feed's book order.
                                if (e.Operation == Operation.Insert)
                                {
                                    // An insert at or past the end of the list is appended, so
                                    // positions beyond the current count do not throw.
                                    if (e.Position >= SelectedListObject.Count)
                                    {
                                        try
                                        { SelectedListObject.Add(new LadderRow(e.Price, Convert.ToInt32(e.Volume), e.MarketMaker)); }
                                        catch { }
                                    }
                                    else
                                    {
                                        try
                                        { SelectedListObject.Insert(e.Position, new LadderRow(e.Price, Convert.ToInt32(e.Volume), e.MarketMaker)); }
                                        catch { }

                                    }
                                }
                                else if (e.Operation == Operation.Remove && e.Position < SelectedListObject.Count)
                                {
                                    try
                                    { SelectedListObject.RemoveAt(e.Position); }
                                    catch { }
                                }
                                else if (e.Operation == Operation.Update)
                                {
                                    try
                                    {
                                        // An Update at a position the list does not hold throws
                                        // inside the try, and that update is ignored.
                                        SelectedListObject[e.Position].Price = e.Price;
                                        SelectedListObject[e.Position].Volume = Convert.ToInt32(e.Volume);
                                        SelectedListObject[e.Position].MarketMaker = e.MarketMaker;
                                    }
                                    catch { }
                                }

                                #endregion

                                // Trims the list back to the book size the feed reports.
                                if (SelectedListObject.Count > ladderEntriesRequired)
                                {
                                    // Removing from the end takes out every surplus row.
                                    for (int n = SelectedListObject.Count - 1; n >= ladderEntriesRequired; n--)
                                    {
                                        try
                                        { SelectedListObject.RemoveAt(n); }
                                        catch (Exception) { }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-stock instruments keep one row per book position without market
                            // makers, and in simulation this account's own limit volume is added
                            // in.
                            List<JTDepthRow> SelectedJTListObject = null;
                            int entriesRequired = 0;
                            if (isReady)
                            {
                                if (e.MarketDepth.Bid.Count != 0 && e.MarketDepth.Ask.Count != 0)
                                    if (e.MarketDataType == MarketDataType.Ask)
                                    {
                                        if (e.MarketDepth.Ask[0].Price != insideAsk && e.MarketDepth.Ask[0].Price != 0 && e.Operation != Operation.Remove)
                                        {
                                            flagAskAdded = true;
                                            // In simulation, the volume of this account's own
                                            // working limit order at the inside price is added to
                                            // the displayed size.
                                            MMFilledOrders = GetMMOrders(e.MarketDepth.Ask[0].Price, false);
                                            insideAsk = Convert.ToDouble(e.MarketDepth.Ask[0].Price);
                                            jtdepthAndSales.SetInsideAsk(insideAsk);
                                            // Example: an inside ask of 12 contracts plus an own
                                            // resting sell limit of 3 at that price shows an
                                            // inside size of 15.
                                            jtdepthAndSales.UpdateInsideSnapshot(false, Convert.ToInt32(e.MarketDepth.Ask[0].Volume + MMFilledOrders));
                                            // The whole ask book is copied to the ladder only when
                                            // the inside ask has moved.
                                            m_UpdateAskDepth(e);
                                      
                                        }

                                    }
                                    else if (e.MarketDataType == MarketDataType.Bid)
                                    {
                                        if (e.MarketDepth.Bid[0].Price != insideBid && e.MarketDepth.Bid[0].Price != 0 && e.Operation != Operation.Remove)
                                        {
                                            flagBidAdded = true;
                                            MMFilledOrders = GetMMOrders(e.MarketDepth.Bid[0].Price, true);
                                            insideBid = Convert.ToDouble(e.MarketDepth.Bid[0].Price);
                                            jtdepthAndSales.SetInsideBid(insideBid);
                                            jtdepthAndSales.UpdateInsideSnapshot(true, Convert.ToInt32(e.MarketDepth.Bid[0].Volume + MMFilledOrders));
                                            m_UpdateBidDepth(e);
                                            
                                        }
                                    }

                                if (e.MarketDataType == MarketDataType.Ask)
                                {
                                    // The own-order volume is taken at the event's price, so
                                    // updates at levels deeper than the inside price also include
                                    // the account's simulated orders.
                                    MMFilledOrders = GetMMOrders(e.Price, false);
                                    isAskDepthAvailable = true;
                                    SelectedJTListObject = outAskDepth;
                                    entriesRequired = e.MarketDepth.Ask.Count;
                                }
                                else if (e.MarketDataType == MarketDataType.Bid)
                                {
                                    MMFilledOrders = GetMMOrders(e.Price, true ); 
                                    isBidDepthAvailable = true;
                                    SelectedJTListObject = outBidDepth;
                                    entriesRequired = e.MarketDepth.Bid.Count;
                                }

                                if (SelectedJTListObject == null)
                                    return;

                                #region Process the Incoming depth

                                // Insert, Remove and Update follow the same position rules as the
                                // stock branch, except that each volume written includes the
                                // own-order volume.
                                if (e.Operation == Operation.Insert)
                                {
                                    if (e.Position >= SelectedJTListObject.Count)
                                    {
                                        try
                                        { SelectedJTListObject.Add(new JTDepthRow(e.Price, e.Volume + MMFilledOrders)); }
                                        catch { }
                                    }
                                    else
                                    {
                                        try
                                        { SelectedJTListObject.Insert(e.Position, new JTDepthRow(e.Price, e.Volume + MMFilledOrders)); }
                                        catch { }
                                    }
                                }
                                else if (e.Operation == Operation.Remove && e.Position < SelectedJTListObject.Count)
                                {
                                    try
                                    { SelectedJTListObject.RemoveAt(e.Position); }
                                    catch { }
                                }
                                else if (e.Operation == Operation.Update)
                                {
                                    try
                                    {
                                        SelectedJTListObject[e.Position].Price = e.Price;
                                        // Updates overwrite both price and volume at the given
                                        // position, and the volume again includes the own-order
                                        // size.
                                        SelectedJTListObject[e.Position].Volume = Convert.ToInt32(e.Volume + MMFilledOrders);
                                    }
                                    catch { }
                                }

                                #endregion

                                // Trims the surplus rows off the end, down to the feed's reported
                                // length.
                                if (SelectedJTListObject.Count > entriesRequired)
                                {
                                    for (int n = SelectedJTListObject.Count - 1; n >= entriesRequired; n--)
                                    {
                                        try { SelectedJTListObject.RemoveAt(n); }
                                        catch (Exception)
                                        { }
                                    }
                                }
                            }

                        }

                        // The grid is repainted only when an inside price changed on this event.
                        // Deeper changes wait for the next inside move.
                        if (flagAskAdded) jtdepthAndSales.AskDepthToGrid();
                        if (flagBidAdded) jtdepthAndSales.BidDepthToGrid();

                    }
                }
                catch (Exception)
                {

                }


                marketDepthToggle = true;
            }
            else
            {
                marketDepthToggle = false;
            }
        }

        /// <summary>
        /// Builds a per-tick traded-volume profile for the current session from 1-tick bars, and
        /// passes each level that has volume to the ladder's totals through ChangeBidTotals with
        /// false.
        /// </summary>
        public void GetVolumeProfile()
        {
            if (!terminated)
            {
                // The profile window runs from the begin of the session that contains the current
                // time, up to now.
                Bars.Session.GetNextBeginEnd(DateTime.Now, ref volumeSessionBegin, ref volumeSessionEnd);
                // Loads fresh 1-tick Last bars for the window, so each close is a trade price and
                // each volume is that trade's size. The bars are disposed at the end of this
                // method.
                Bars bars = Bars.GetBars(Instrument, new NinjaTrader.Data.Period(PeriodType.Tick, 1, MarketDataType.Last), volumeSessionBegin, DateTime.Now, BarsArray[0].Session, false, false);

                if (!terminated)
                {
                    if (jtdepthAndSales != null)
                    {
                        int n;
                        // Each 1-tick bar adds its volume to the bucket at its close price.
                        for (int ind = 0; ind < bars.Count; ind++)
                        {
                            if (bars.Get(ind).FirstBarOfSession)
                            {
                                // Each session's profile is rebuilt from zero: the buckets are
                                // cleared and the base price is re-anchored on the session's first
                                // tick, so volume from an earlier session within the requested
                                // range is dropped.
                                Array.Clear(volumeBuckets, 0, 7001);
                                // Tick size and ticks per point are refreshed on each session
                                // start, so a change in the instrument's tick size takes effect on
                                // the next session.
                                profileTickSize = Convert.ToDecimal(Instrument.MasterInstrument.TickSize);
                                ticksPerPoint = 1 / profileTickSize;
                                // The base sits 2000 ticks below the session's first close, so
                                // bucket 2000 holds that opening price. Example: with a tick size
                                // of 0.25 and a first close of 4000.00, the base is 3500.00 and a
                                // close of 4001.00 lands in bucket 2004.
                                profileBasePrice = Convert.ToDecimal(bars.GetClose(ind)) - (2000 * profileTickSize);
                            }
                            // Bucket index is the tick distance from the base. Convert.ToInt16
                            // throws an OverflowException once the distance passes 32767 ticks,
                            // and that exception is not caught here.
                            n = Convert.ToInt16((Convert.ToDecimal(bars.GetClose(ind)) - profileBasePrice) * ticksPerPoint);
                            // This range check accepts 7001, which is one past the last valid
                            // bucket index of 7000.
                            if (n >= 0 && n <= 7001)
                                volumeBuckets[n] += bars.GetVolume(ind);
                        }

                        decimal d = profileBasePrice;
                        // Walks all 7001 buckets, and the price d steps up by one tick per bucket
                        // in step with profileIndex. Only non-zero buckets are passed to the
                        // ladder as totals.
                        for (profileIndex = 0; profileIndex < 7001; d += profileTickSize, profileIndex++)
                            if (volumeBuckets[profileIndex] != 0)
                                jtdepthAndSales.ChangeBidTotals(false, Convert.ToDouble(d), volumeBuckets[profileIndex]);

                    }
                }
                // The bars object is disposed even if the ladder is null or termination started
                // during the load.
                bars.Dispose();
            }
        }

        /// <summary>
        /// Tick size of the master instrument, as opposed to the series' TickSize used in the
        /// position handler.
        /// </summary>
        public double GetTicksize()
        {
            return Instrument.MasterInstrument.TickSize;
        }

        /// <summary>
        /// High and low of the current day are taken from the platform's CurrentDayOHL indicator at
        /// the latest bar.
        /// </summary>
        public double GetHigh()
        {
            return CurrentDayOHL().CurrentHigh[0];
        }

        public double GetLow()
        {
            return CurrentDayOHL().CurrentLow[0];
        }

        /// <summary>
        /// Price text is formatted by the instrument's own rules.
        /// </summary>
        public string GetFormattedPrice(double price)
        {
            return Bars.Instrument.MasterInstrument.FormatPrice(price);
        }

        /// <summary>
        /// The live list that OnMarketDepth edits in place is returned, so the caller sees later
        /// changes and is not handed a copy.
        /// </summary>
        public List<LadderRow> GetAskDepth()
        {
            return askLadder;
        }

        public List<LadderRow> GetBidDepth()
        {
            return bidLadder;
        }

        /// <summary>
        /// The live non-stock lists are returned as well, including in simulation the volume of
        /// this account's own orders.
        /// </summary>
        public List<JTDepthRow> GetOutBidDepth()
        {
            return outBidDepth;
        }

        public List<JTDepthRow> GetOutAskDepth()
        {
            return outAskDepth;
        }

        public bool GetUpdateBidDepth()
        {
            return isBidDepthAvailable;
        }

        public bool GetUpdateAskDepth()
        {
            return isAskDepthAvailable;
        }

        public bool GetIsStock()
        {
            // Sets isStock as a side effect. The depth handler reads that flag to pick the stock
            // ladder path.
            if (Instrument.MasterInstrument.InstrumentType == Cbi.InstrumentType.Stock) isStock = true; else isStock = false;
            return isStock;
        }

        /// <summary>
        /// Formats a price exactly as GetFormattedPrice does.
        /// </summary>
        public string FormatBondPrice(double price)
        {
            string formatted = "";
            formatted = Bars.Instrument.MasterInstrument.FormatPrice(price);
            return formatted;
        }

        /// <summary>
        /// True only when the first connection's adapter name matched the check in Initialize.
        /// </summary>
        public bool IsTDAmeriTrade()
        {
            return isTdAmeritrade;
        }

        /// <summary>
        /// Writes the message to the platform log at Information level.
        /// </summary>
        public void DebugMessages(string message)
        {
            Log(message, LogLevel.Information);
        }

        /// <summary>
        /// Hides or shows the whole chart control.
        /// </summary>
        public void BlockChart(bool block)
        {
            if (block)
            {
                ChartControl.Hide();
            }
            else
            {
                ChartControl.Show();
            }
        }

        /// <summary>
        /// Picks the grid price for an order from its type code. Example: a stop-limit buy with a
        /// limit of 101 and a stop of 100 is drawn at 100.
        /// </summary>
        public double GetOrderPrice(string orderType, double limitPrice, double stopPrice, bool orderPosition)
        {
            if (orderType == "L") return limitPrice;
            else if (orderType == "M")
            {
                // A market buy is shown at the inside ask and a market sell at the inside bid.
                if (orderPosition == true) return insideAsk;
                else return insideBid;
            }
            else
            {
                // Any type other than L or M, including stop-limit, is placed at its stop price.
                return stopPrice;
            }
        }

        #endregion
        
        
        /// <summary>
        /// Exposes the color scheme name for saving and restoring.
        /// </summary>
        public string DisplaySchemeV5
        {
            get
            {
                return DepthAndSales_ColorScheme;
            }
            set
            {
                DepthAndSales_ColorScheme = value;
            }
        }

        /// <summary>
        /// The array is stored and returned by reference.
        /// </summary>
        public int[] WindowPosition
        {
            get
            {
                return windowPosition;
            }
            set
            {
                windowPosition = value;
            }
        }

        /// <summary>
        /// Snapshot filter setting, stored for the ladder.
        /// </summary>
        public int SnapshotFilter
        {
            get
            {
                return snapshotFilter;
            }
            set
            {
                snapshotFilter = value;
            }
        }

        /// <summary>
        /// Inside snapshot style, which defaults to true.
        /// </summary>
        public bool InsideSnapshotStyle
        {
            get
            {
                return insideSnapshotStyle;
            }
            set
            {
                insideSnapshotStyle = value;
            }
        }

        /// <summary>
        /// ATM strategy name, which defaults to empty.
        /// </summary>
        public string ATMStrategyName
        {
            get
            {
                return atmStrategyName;
            }
            set
            {
                atmStrategyName = value;
            }
        }

        public bool ATMStrategyState
        {
            get;
            set;
        }



        /// <summary>
        /// Appearance data. InitializeAccount reads LastAccount from it to pick the saved account.
        /// </summary>
        public JTGridData CurrentAppearance
        {
            get { return appearanceData; }
            set { appearanceData = value; }
        }

        public bool ChartIsOpen
        {
            get;
            set;
        }


        public int ChartInterval
        {
            get;
            set;
        }

        public float ChartIntervalWidth
        {
            get;
            set;
        }
   
        /// <summary>
        /// Reports whether saved appearance and window data exist for restoring the ladder.
        /// </summary>
        public bool DoesIndicatorHaveStoredData()
        {
            bool returned = true;
            // Stored data counts only when appearance data exists and a window position has been
            // saved (first slot not -1).
            if (appearanceData == null || windowPosition[0] == -1) returned = false;
            return returned;
        }

        /// <summary>
        /// Gives the ladder a new, empty appearance object to fill.
        /// </summary>
        public JTGridData ConstructDataObject()
        {
            return new JTGridData();
        } 

        /// <summary>
        /// Local record of one order shown on the grid. The status handler updates the prices,
        /// quantity and filled count in place, and every construction in this indicator passes 0
        /// for ticksOffset and an empty extraText.
        /// </summary>
        private class TrackedOrder
        {
            public string orderId;
            public int quantity;
            /// <summary>
            /// The grid shows quantity minus this value as the remaining size.
            /// </summary>
            public int filledQuantity;
            public string orderStateCode;
            public string orderTypeCode;
            public double limitPriceValue;
            public double stopPriceValue;
            public int ticksOffset;
            public bool isLong;
            public string ocoGroup;
            public string extraText;
            public string timeInForceCode;
            public object attachedData;
            public string orderToken;

            public TrackedOrder(string orderId, int quantity, int filledQuantity, string orderStateCode, string orderTypeCode, double limitPriceValue, double stopPriceValue, int ticksOffset, bool isLong, string ocoGroup, string extraText, string timeInForceCode, string orderToken)
            {
                this.orderId = orderId;
                this.quantity = quantity;
                this.filledQuantity = filledQuantity;
                this.orderStateCode = orderStateCode;
                this.orderTypeCode = orderTypeCode;
                this.limitPriceValue = limitPriceValue;
                this.stopPriceValue = stopPriceValue;
                this.ticksOffset = ticksOffset;
                this.isLong = isLong;
                this.ocoGroup = ocoGroup;
                this.extraText = extraText;
                this.timeInForceCode = timeInForceCode;
                this.orderToken = orderToken;
            }
        }

        /// <summary>
        /// Pairs a price with an integer volume.
        /// </summary>
        private class VolumeLevel
        {
            public double levelPrice;
            public int levelVolume;

            public VolumeLevel(double levelPrice, int levelVolume)
            {
                this.levelPrice = levelPrice;
                this.levelVolume = levelVolume;
            }
        }
    }
}
