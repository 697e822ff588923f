/*
 * Connects NinjaTrader's chart, market data and account events to a JTDepthAndSales object that
 * shows a depth ladder next to the traded prints and routes orders. Initialize reads the license
 * features and adds a five-minute series. OnStartUp then builds the JTDepthAndSales object,
 * passing this indicator for its many interfaces, and starts a timer that hides or shows its
 * window along with the chart. OnBarUpdate tracks the session range, sets up the grid near the end
 * of history and signals session start and end. OnMarketData and OnMarketDepth forward quotes and
 * maintain depth lists that the object reads back through the getters. The account methods keep
 * order and position events subscribed on currentAccount and mirror that account's working orders
 * and position into the local orders list and the grid, lowering ordersReady or accountsReady
 * while a change is in progress.
 */
using RalraVia.QualaVia;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using License = NinjaTrader.Cbi.License;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NinjaTrader.Indicator
{
	/// <summary>
	/// Indicator that feeds the depth-and-sales window and acts as its data source, account
	/// provider, persistence store, order entry and debug logger. The object builds one
	/// JTDepthAndSales instance in OnStartUp and passes itself for each of those roles.
	/// </summary>
	[Description("Depth and Sales. Market Depth with an integrated view of the actual prints.")]
	public class JT_v5_DepthSales : Indicator, IIJTWindowControl, IAccountProvider, IJTDataInterface, RalraVia.QualaVia.IJTPersistence, IJTPlatformData, IOrderEntry, IJTDebugger
	{
		#region Variables

		/// <summary>
		/// Account whose OrderStatus and PositionUpdate events are subscribed.
		/// ChangeAccountDetails, LoadAccounts, RefreshAccounts and OnTermination all unsubscribe
		/// the old account before replacing or clearing this reference.
		/// </summary>
		private Account currentAccount;
		private Account selectedAccount;
		/// <summary>
		/// Set when LoadAccounts picks an account. FindAccountDisconnect clears it the first time
		/// it finds currentAccount null, so the position display is cleared only once per
		/// disconnect.
		/// </summary>
		private bool accountConnected;
		private string accountName; // the name of the current account
		/// <summary>
		/// Starts at -1 and is reset to -1 when RefreshAccounts finds no accounts.
		/// ChangeAccountDetails keeps the earlier value when no account matches the requested name.
		/// </summary>
		private int accountIndex;  // the number of the current account
		/// <summary>
		/// Names offered for selection, rebuilt by LoadAccounts. A name is included only if live
		/// trading is allowed, the account is in simulation mode, or the name passes one of the two
		/// name checks.
		/// </summary>
		private List<string> accountNames;
		/// <summary>
		/// Local copy of one working order for this instrument, keyed by orderId. State, type and
		/// time in force are stored as the short text codes produced in SetCurrentPosition and
		/// OnAccountOrderStatus.
		/// </summary>
		private class OrderRecord
		{
			/// <summary>
			/// Copies every argument into the matching field; tag is not set here.
			/// </summary>
			public OrderRecord(string orderId, int quantity, int filledQuantity, string state, string orderType, double limitPrice, double stopPrice, int priority, bool isLong, string ocoGroup, string comment, string timeInForce, string token)
			{
				this.orderId = orderId;
				this.quantity = quantity;
				this.filledQuantity = filledQuantity;
				this.state = state;
				this.orderType = orderType;
				this.limitPrice = limitPrice;
				this.stopPrice = stopPrice;
				this.priority = priority;
				this.isLong = isLong;
				this.ocoGroup = ocoGroup;
				this.comment = comment;
				this.timeInForce = timeInForce;
				this.token = token;
			}

			public string orderId;

			public int quantity;

			public int filledQuantity;

			public string state;

			public string orderType;

			public double limitPrice;

			public double stopPrice;

			public int priority;

			public bool isLong;

			public string ocoGroup;

			public string comment;

			public string timeInForce;

            public object tag;

			public string token;
		}
		private JTDepthAndSales depthAndSales; // the depth and sales reference
		private int accountCount;  // the number of accounts
		/// <summary>
		/// Passed to the JTDepthAndSales constructor in OnStartUp, so its value must be settled by
		/// the end of Initialize.
		/// </summary>
		private bool superDomLicensed;
		/// <summary>
		/// Gate used by LoadAccounts for non-simulation accounts. It is recomputed from the license
		/// features whenever FindAccountChanges sees a change.
		/// </summary>
		private bool liveTradingAllowed;
		/// <summary>
		/// When true, orders are created, changed and cancelled directly on the account object;
		/// otherwise they go to depthAndSales.PlaceOrder. It also turns off OCO support and the ATM
		/// strategy.
		/// </summary>
		public bool NTDirect;
		public bool advancedStrategyAllowed;
		/// <summary>
		/// Snapshot of the platform's global simulation setting. FindAccountChanges compares it
		/// against the current setting to detect a switch.
		/// </summary>
		private bool globalSimulationMode;
		/// <summary>
		/// Last order created on the direct path in OrderCreateAPI.
		/// </summary>
		private Order submittedOrder;
		
		private string instrumentName; // the name of the instrument
		/// <summary>
		/// True once SetUpGrid has succeeded. Order and position handlers, depth handling and
		/// session signals all wait for it. OnBarUpdate clears it briefly while resetting the grid
		/// price.
		/// </summary>
		private bool gridReady;
        /// <summary>
        /// Local mirror of working orders. It is rebuilt by SetCurrentPosition and edited by
        /// OnAccountOrderStatus.
        /// </summary>
        private List<OrderRecord> orders;

		/// <summary>
		/// Session range from the five-minute series. It is reset on the first bar of each session
		/// and widened by every later bar.
		/// </summary>
		private double sessionHigh;
		private double sessionLow;
		/// <summary>
		/// One-shot flag so the price range and current position are pushed to the grid a single
		/// time, once live bars begin.
		/// </summary>
		private bool positionsLoaded;
		private bool gridSetUp;
		/// <summary>
		/// Chooses the market-maker ladder path in OnMarketDepth. It stays false until GetIsStock
		/// is called.
		/// </summary>
		private bool isStock;
		/// <summary>
		/// Polls chart visibility every 250 ms once OnStartUp starts it.
		/// </summary>
		private System.Windows.Forms.Timer hideTimer;

		private bool chartVisible;
		/// <summary>
		/// Last inside ask and bid passed to depthAndSales. A new top-of-book price is forwarded
		/// only when it differs from these.
		/// </summary>
		private double insideAsk;
		private double insideBid;
		/// <summary>
		/// Prices that GetOrderPrice returns for market orders: buy for long, sell for short.
		/// </summary>
		private double marketBuyPrice;
		private double marketSellPrice;
		/// <summary>
		/// Book size on the side of the latest stock depth event; ladder rows beyond it are
		/// trimmed.
		/// </summary>
		private int ladderDepthCount;
		/// <summary>
		/// Per-level depth for non-stock instruments, edited in place by OnMarketDepth and returned
		/// by reference from GetOutAskDepth and GetOutBidDepth.
		/// </summary>
		private List<JTDepthRow> askDepthRows;
		private List<JTDepthRow> bidDepthRows;

		/// <summary>
		/// Per-level depth with market maker for stocks, edited in place by OnMarketDepth and
		/// returned by reference from GetAskDepth and GetBidDepth.
		/// </summary>
		private List<LadderRow> askLadderRows;
		private List<LadderRow> bidLadderRows;
		private class PriceLevel
		{
			public PriceLevel(double price, int volume)
			{
				this.price = price;
				this.volume = volume;
			}

			public double price;

			public int volume;
		}
		private DateTime profileSessionBegin;
		private DateTime profileSessionEnd;
		/// <summary>
		/// Begin and end of the current session on the five-minute series. They are computed on its
		/// first bar and used to detect the session-end bar.
		/// </summary>
		private DateTime sessionBegin;
		private DateTime sessionEnd;
		/// <summary>
		/// Set first in OnTermination. Handlers and getters check it so no work happens after
		/// teardown starts.
		/// </summary>
		private bool terminated;
		/// <summary>
		/// Price of bucket 0 in volumeProfile, set 2000 ticks below the close of the session's
		/// first tick bar.
		/// </summary>
		private decimal profileBasePrice;
		/// <summary>
		/// Loop index for the bucket walk in GetVolumeProfile; kept as a field.
		/// </summary>
		private int profileIndex;
		/// <summary>
		/// Summed volume at the inside price for stocks, across all market makers quoting it.
		/// </summary>
		private int insideVolume;
		private decimal profileTickSize;
		/// <summary>
		/// Reciprocal of profileTickSize, used to turn a price offset into a bucket index. For
		/// example, a tick of 0.25 gives 4.
		/// </summary>
		private decimal ticksPerPoint;
		/// <summary>
		/// Traded volume per tick bucket over 7001 buckets. With the base 2000 ticks below the
		/// first close, the range covers 2000 ticks below to 5000 ticks above it.
		/// </summary>
		private long[] volumeProfile;
		/// <summary>
		/// Set whenever a depth event for that side is processed; exposed through GetUpdateBidDepth
		/// and GetUpdateAskDepth.
		/// </summary>
		private bool bidDepthUpdated;
		private bool askDepthUpdated;
		private string displayScheme;
		private bool insideSnapshotStyle;
		private int snapshotFilter;
		private string atmStrategyName;
		private bool atmStrategyState;
		private JTGridData gridData;
		/// <summary>
		/// Four saved window coordinates. A first element of -1 means nothing is stored; see
		/// DoesIndicatorHaveStoredData.
		/// </summary>
		private int[] windowPosition;
		/// <summary>
		/// Passed to the JTDepthAndSales constructor; the constructor here sets it to "SIM".
		/// </summary>
		private string tradingMode;
		/// <summary>
		/// Whether this instrument currently has a position on currentAccount. It is read by
		/// UpdateAtmStrategy, which turns the ATM strategy off while a position is open.
		/// </summary>
		private bool hasPosition;
		/// <summary>
		/// When false, Initialize and FindAccountChanges force liveTradingAllowed off after reading
		/// the license features.
		/// </summary>
		private bool hasLiveAccount;
		/// <summary>
		/// Bar number last handled by the first-tick reset in OnBarUpdate, so that reset runs once
		/// per bar.
		/// </summary>
		private int lastBar;
		/// <summary>
		/// Lowered while orders or the position are being rebuilt and restored afterwards,
		/// including on exceptions. Exposed through UpdateOrders.
		/// </summary>
		private bool ordersReady;
		/// <summary>
		/// Lowered while the account list or order entry is changing and restored afterwards.
		/// Exposed through UpdateAccounts.
		/// </summary>
		private bool accountsReady;
		/// <summary>
		/// Reused result list for GetAccountOrders. It is cleared on every call, so a reference
		/// kept by a caller changes on the next call.
		/// </summary>
		private List<string> accountOrderIds;
		private double positionPrice;
		private bool positionIsLong;
		/// <summary>
		/// Single reused object filled by GetPositionDetails and returned by reference.
		/// </summary>
		private JTPositionDetails positionDetails;
		/// <summary>
		/// Set in Initialize from the adapter of the first connection only; returned by
		/// IsTDAmeriTrade.
		/// </summary>
		private bool isTdAmeritrade;
		/// <summary>
		/// Alternating flags that let OnMarketData and OnMarketDepth handle every other call.
		/// </summary>
		private bool marketDataToggle;
		private bool marketDepthToggle;
		private bool chartIsOpen;
		private int chartInterval;
		private float chartIntervalWidth;

		#endregion

		#region Overides


		/// <summary>
		/// Runs once before data loads. It sets plotting options, allocates the volume profile,
		/// logs the license flags, derives the trading permissions and adds the five-minute series
		/// that OnBarUpdate works on.
		/// </summary>
		protected override void Initialize()
		{
			CalculateOnBarClose = false;
			Overlay = true;
			DrawOnPricePanel = true;
			PaintPriceMarkers = false;
            PriceTypeSupported = false;
            PlotsConfigurable = false;
			BarsRequired = 0;
			// One bucket per tick. For example, with a tick of 0.25 and a first close of 4000.00
			// the base is 3500.00, and a print at 4012.50 falls in bucket (4012.50 - 3500.00) * 4
			// = 2050.
			volumeProfile = new long[7001];
			instrumentName = Instrument.FullName;

			StringBuilder stringBuilder = new StringBuilder();
			// Writes every license flag, the auto-trade and simulation settings and the DOM
			// royalty into one log line through DebugMessages.
			stringBuilder.Append("Admin ").Append(License.IsAdmin).Append(" CME ").Append(License.IsCme).Append(" DIRECT ").Append(License.IsDirect).Append(" Legacy ").Append(License.IsDirectLegacy).Append(" Eurex ").Append(License.IsEurex).Append(" Multi Broker ").Append(License.IsMultiBroker).Append(" Standard ").Append(License.IsStandard).Append(" License Type ")
			.Append(License.LicenseType.ToString()).Append(" auto trade ").Append(AutoTrade.Enabled).Append(" Sim Option ").Append(SimOptions.Options.GlobalSimulationMode).Append(" DOM Credits ").Append(License.SuperDomRoyalty);
			DebugMessages(stringBuilder.ToString());
			globalSimulationMode = SimOptions.Options.GlobalSimulationMode;

			if (License.IsDirect)
			{
				NTDirect = true;
			}

			// Compares each licensed feature by its text name. LiveTrading counts only while
			// global simulation mode is off.
			for (int i = 0; i < License.LicensedFeatures.Count(); i++)
			{
				if (License.LicensedFeatures[i].ToString() == "LiveTrading" && !SimOptions.Options.GlobalSimulationMode)
				{
					liveTradingAllowed = true;
				}
				if (License.LicensedFeatures[i].ToString() == "SuperDom")
				{
					superDomLicensed = true;
				}
				if (License.LicensedFeatures[i].ToString() == "AdvancedStrategyManagement")
				{
					advancedStrategyAllowed = true;
				}
			}

			// This override runs after the feature loop, so with hasLiveAccount false any
			// live-trading permission found above is dropped and the depth display is enabled
			// regardless of its feature flag.
			if (!hasLiveAccount)
			{
				// No live account
				liveTradingAllowed = false;
				superDomLicensed = true;
			}

			// Only the first connection's adapter is examined; every later index fails the i == 0
			// test.
			for (int i = 0; i < Globals.Connections.Count; i++)
			{
				if (i == 0)
				{
					if (Globals.Connections[i].Adapter.ToString() == "NinjaTrader.Tda.Adapter")
					{
						isTdAmeritrade = true;
					}
				}
			}
			
			// Secondary series with BarsInProgress 1. OnBarUpdate ignores every other series and
			// builds the session range and session signals from these five-minute bars.
			Add(Instrument.FullName, PeriodType.Minute, 5, NinjaTrader.Data.MarketDataType.Last);
			// This later assignment is the value in effect once Initialize returns.
			CalculateOnBarClose = true;
		}


		/// <summary>
		/// Builds the JTDepthAndSales object once the license flags from Initialize are final,
		/// handing this indicator in for each interface it needs. It then starts the visibility
		/// timer created in the constructor.
		/// </summary>
		protected override void OnStartUp()
		{
			depthAndSales = new JTDepthAndSales(Instrument.FullName, this, this, this, this, this, this, "Ninja", tradingMode, superDomLicensed, this);
			hideTimer.Tick += hideTimer_Tick;
			hideTimer.Interval = 250;
			hideTimer.Start();
		}

		/// <summary>
		/// Each 250 ms tick re-checks chart visibility through windowHideProcess.
		/// </summary>
		private void hideTimer_Tick(object sender, EventArgs e)
		{
			windowHideProcess();
		}


		public override string ToString()
		{
			return "Depth&Sales V5.3";
		}

		public string GetDatabaseDirectory()
		{
			return Core.DbDir;
		}

		/// <summary>
		/// Picks the bin64 folder under the install directory for a 64-bit process and bin
		/// otherwise.
		/// </summary>
		public string GetInstallDirectory()
		{
			string text = Core.InstallDir + "bin\\";
			if (Core.Is64Bit)
			{
				text = Core.InstallDir + "bin64\\";
			}

			return text;
		}


		/// <summary>
		/// Sets terminated and lowers both ready flags first, so handlers and pollers stop using
		/// state that is about to be released. It then stops the timer, unsubscribes the account
		/// events, and closes the grid before disposing depthAndSales. List references are dropped
		/// last inside a try that swallows any exception.
		/// </summary>
		protected override void OnTermination()
		{
			terminated = true;
			ordersReady = false;
			accountsReady = false;
			if (hideTimer != null)
			{
				hideTimer.Stop();
				hideTimer.Dispose();
				hideTimer = null;
			}
			if (currentAccount != null)
			{
				currentAccount.OrderStatus -= OnAccountOrderStatus;
				currentAccount.PositionUpdate -= OnAccountPositionUpdate;
				currentAccount = null;
			}
			if (selectedAccount != null) selectedAccount = null;
			if (orders != null) orders = null;

			if (accountNames != null)
			{
				accountNames = null;
			}
			if (volumeProfile != null)
			{
				volumeProfile = null;
			}
			if (depthAndSales != null)
			{
				depthAndSales.CloseGrid();
				depthAndSales.Dispose();
				depthAndSales = null;
			}
			try
			{
				if (askDepthRows != null)
				{
					askDepthRows = null;
				}
				if (bidDepthRows != null)
				{
					bidDepthRows = null;
				}
				if (askLadderRows != null)
				{
					askLadderRows = null;
				}
				if (bidLadderRows != null)
				{
					bidLadderRows = null;
				}
				if (gridData != null)
				{
					gridData = null;
				}
				if (accountOrderIds != null)
				{
					accountOrderIds = null;
				}
				if (positionDetails != null)
				{
					positionDetails = null;
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion


		public bool IsNinjaDirect()
		{
			return NTDirect;
		}


		/// <summary>
		/// Builds a fresh list from the whole ask book, one row per level, with volume truncated to
		/// int, and hands it to depthAndSales.
		/// </summary>
		private void CopyAskDepth(MarketDepthEventArgs marketDepthEventArgs)
		{
			List<JTDepthRow> list = new List<JTDepthRow>();

			for (int i = 0; i < marketDepthEventArgs.MarketDepth.Ask.Count; i++)
			{
				list.Add(new JTDepthRow(marketDepthEventArgs.MarketDepth.Ask[i].Price, (int)marketDepthEventArgs.MarketDepth.Ask[i].Volume));
			}

			depthAndSales.CopyAskDepthList(list);
		}

		/// <summary>
		/// Mirror of CopyAskDepth for the bid side.
		/// </summary>
		private void CopyBidDepth(MarketDepthEventArgs marketDepthEventArgs)
		{
			List<JTDepthRow> list = new List<JTDepthRow>();
			for (int i = 0; i < marketDepthEventArgs.MarketDepth.Bid.Count; i++)
			{
				list.Add(new JTDepthRow(marketDepthEventArgs.MarketDepth.Bid[i].Price, (int)marketDepthEventArgs.MarketDepth.Bid[i].Volume));
			}

			depthAndSales.CopyBidDepthList(list);
		}


		/// <summary>
		/// Collapses consecutive entries at the same price into one row with summed volume. Equal
		/// prices must be adjacent to merge, and previousPrice starts at 0.0, so a leading zero
		/// price is folded into no row.
		/// </summary>
		private void CopyMergedBidDepth(MarketDepthEventArgs marketDepthEventArgs)
		{
			double previousPrice = 0.0;
			int lastIndex = -1;
			List<JTDepthRow> list = new List<JTDepthRow>();

			for (int i = 0; i < marketDepthEventArgs.MarketDepth.Bid.Count; i++)
			{
				if (marketDepthEventArgs.MarketDepth.Bid[i].Price != previousPrice)
				{
					lastIndex++;
					previousPrice = marketDepthEventArgs.MarketDepth.Bid[i].Price;
					list.Add(new JTDepthRow(marketDepthEventArgs.MarketDepth.Bid[i].Price, (int)marketDepthEventArgs.MarketDepth.Bid[i].Volume));
				}
				else
				{
					// Example: bids 10.00 x 100, 10.00 x 200, 9.99 x 50 produce rows 10.00 x 300
					// and 9.99 x 50.
					list[lastIndex].Volume += (int)marketDepthEventArgs.MarketDepth.Bid[i].Volume;
				}
			}

			depthAndSales.CopyBidDepthList(list);
		}


		/// <summary>
		/// Ask-side counterpart of CopyMergedBidDepth, with the same rule that equal prices merge
		/// only when adjacent.
		/// </summary>
		private void CopyMergedAskDepth(MarketDepthEventArgs marketDepthEventArgs)
		{
			double previousPrice = 0.0;
			int lastIndex = -1;
			List<JTDepthRow> list = new List<JTDepthRow>();

			for (int i = 0; i < marketDepthEventArgs.MarketDepth.Ask.Count; i++)
			{
				if (marketDepthEventArgs.MarketDepth.Ask[i].Price != previousPrice)
				{
					lastIndex++;
					previousPrice = marketDepthEventArgs.MarketDepth.Ask[i].Price;
					list.Add(new JTDepthRow(marketDepthEventArgs.MarketDepth.Ask[i].Price, (int)marketDepthEventArgs.MarketDepth.Ask[i].Volume));
				}
				else
				{
					list[lastIndex].Volume += (int)marketDepthEventArgs.MarketDepth.Ask[i].Volume;
				}
			}

			depthAndSales.CopyAskDepthList(list);
		}

		/// <summary>
		/// Case-sensitive substring test on the full account name. Such accounts are listed even
		/// without live trading and are treated as non-live in the trading mode checks.
		/// </summary>
		private bool IsTopstepAccount(string name)
		{
			bool result = false;
			if (name.Contains("!TopstepTrader!TopstepTrader"))
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Same substring rule as the check above, with its own marker. Matching accounts are
		/// listed and treated as non-live.
		/// </summary>
		private bool IsNinjaDemoAccount(string name)
		{
			bool result = false;
			if (name.Contains("!Ninjademo!"))
			{
				result = true;
			}
			return result;
		}

		#region IIJTWindowControl

		/// <summary>
		/// OCO is reported as unsupported on the direct path only.
		/// </summary>
		public bool GetOCOSupported()
		{
			if (NTDirect)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// The ATM strategy is turned on only when advanced strategies are licensed, no position is
		/// open, the direct path is off and depthAndSales exists. Every other case turns it off.
		/// </summary>
		private void UpdateAtmStrategy()
		{
			if (advancedStrategyAllowed && !hasPosition && !(NTDirect) && depthAndSales != null)
			{
				depthAndSales.AtmStrategyOn();
			}
			else
			{
				depthAndSales.AtmStrategyOff();
			}
		}

		/// <summary>
		/// Reloads the account list only when the platform has at least one account. With none, the
		/// previous list and selection are left unchanged.
		/// </summary>
		public void InitializeAccountDetails()
		{
			accountCount = Globals.Accounts.Count;
			if (accountCount != 0)
			{
				// we have accounts, check if they are sim, live or replay
				LoadAccounts();
			}

		}

		/// <summary>
		/// Meant to be polled. It does work only when the account count or the global simulation
		/// setting has changed, then recomputes the live-trading permission before rebuilding the
		/// account list.
		/// </summary>
		public void FindAccountChanges()
		{
			if ((accountCount != Globals.Accounts.Count) || (globalSimulationMode != SimOptions.Options.GlobalSimulationMode))
			{
				accountCount = Globals.Accounts.Count;

				// we cant be sure that changes happened in our favour, reset everything
				// and attempt again
				liveTradingAllowed = false;
				for (int i = 0; i < License.LicensedFeatures.Count(); i++)
				{
					if ((License.LicensedFeatures[i].ToString() == "LiveTrading") && !SimOptions.Options.GlobalSimulationMode)
					{
						liveTradingAllowed = true;
					}
				}

				if (!hasLiveAccount)
				{
					// No live account
					liveTradingAllowed = false;
				}

				globalSimulationMode = SimOptions.Options.GlobalSimulationMode;
				RefreshAccounts();
			}
		}

		/// <summary>
		/// Switches to the named account. It unsubscribes and clears the grid positions of the old
		/// one, subscribes the new one, reloads its position and orders, and sets live or simulated
		/// trading mode. accountsReady stays false until all of this has finished.
		/// </summary>
		public void ChangeAccountDetails(string newAccountName)
		{
			accountsReady = false;
			if (currentAccount != null)
			{
				currentAccount.OrderStatus -= OnAccountOrderStatus;
				currentAccount.PositionUpdate -= OnAccountPositionUpdate;
                depthAndSales.ClearGridPositions();
                currentAccount = null;
			}

			accountName = newAccountName;

			for (int i = 0; i < Globals.Accounts.Count; i++)
			{
				if (Globals.Accounts[i].Name == newAccountName)
				{
					accountIndex = i;
					break;
				}
			}

			// If the loop found no matching name, accountIndex still holds its earlier value and
			// that account is taken.
			currentAccount = Globals.Accounts[accountIndex];
			currentAccount.OrderStatus += OnAccountOrderStatus;
			currentAccount.PositionUpdate += OnAccountPositionUpdate;
			// Passing false rebuilds the order list as well as the position.
			SetCurrentPosition(false);

			// Live mode only for accounts that are neither simulation nor replay and fail both
			// name checks.
			if (currentAccount.Mode != Cbi.Mode.Simulation && currentAccount.Mode != Cbi.Mode.Replay && !IsTopstepAccount(currentAccount.Name) && !IsNinjaDemoAccount(currentAccount.Name))
			{
				depthAndSales.ChangeTradingMode(true);
			}
			else
			{
				depthAndSales.ChangeTradingMode(false);
			}
			accountsReady = true;
		}

		/// <summary>
		/// Handles a change found by FindAccountChanges. With zero accounts and an account still
		/// held, it treats this as a disconnect and clears the selection. Otherwise it reloads the
		/// list. Either way it sends the list and an account name to depthAndSales.
		/// </summary>
		private void RefreshAccounts()
		{
			accountsReady = false;
			if ((accountCount == 0) && (currentAccount != null))
			{
				// we have disconnected, remove account references
				accountNames.Clear();
				accountIndex = -1;
				// The old name is saved before it is blanked, so depthAndSales is told which
				// account went away.
				string text = accountName;
				accountName = "";
				currentAccount.OrderStatus -= OnAccountOrderStatus;
				currentAccount.PositionUpdate -= OnAccountPositionUpdate;
				currentAccount = null;
				if (depthAndSales != null)
				{
					if (accountNames != null)
					{
						depthAndSales.UpdateAccountList(accountNames, true, text);
					}
				}
			}
			else
			{
				InitializeAccountDetails();
				if (depthAndSales != null)
				{
					if (accountNames != null)
					{
						depthAndSales.UpdateAccountList(accountNames, true, accountName);
					}
				}
			}
			accountsReady = true;
		}

		/// <summary>
		/// Rebuilds accountNames from every eligible account. The first eligible account is
		/// selected, and any later one whose name equals gridData.LastAccount replaces it. Example:
		/// with eligible accounts A, B and C and LastAccount "B", A is chosen first and then B, so
		/// B ends up subscribed and selected.
		/// </summary>
		private void LoadAccounts()
		{
			accountsReady = false;
			accountNames.Clear();
			if (currentAccount != null)
			{
				currentAccount.OrderStatus -= OnAccountOrderStatus;
				currentAccount.PositionUpdate -= OnAccountPositionUpdate;
				currentAccount = null;
			}
			bool flag = true;
			for (int i = 0; i < Globals.Accounts.Count; i++)
			{
				if (liveTradingAllowed || Globals.Accounts[i].Mode == Cbi.Mode.Simulation || (IsTopstepAccount(Globals.Accounts[i].Name) || IsNinjaDemoAccount(Globals.Accounts[i].Name)))
				{
					accountNames.Add(Globals.Accounts[i].Name);
					if (flag || gridData.LastAccount == Globals.Accounts[i].Name)
					{
						if (currentAccount != null)
						{
							currentAccount.OrderStatus -= OnAccountOrderStatus;
							currentAccount.PositionUpdate -= OnAccountPositionUpdate;
						}
						currentAccount = Globals.Accounts[i];
						selectedAccount = Globals.Accounts[i];
						accountName = Globals.Accounts[i].Name;
						accountIndex = i;
						// An account chosen earlier in this loop is unsubscribed before the next
						// one is subscribed, so only the one kept in currentAccount stays
						// subscribed.
						currentAccount.OrderStatus += OnAccountOrderStatus;
						currentAccount.PositionUpdate += OnAccountPositionUpdate;
						accountConnected = true;
						flag = false;
					}
				}
			}
			accountsReady = true;
		}

		/// <summary>
		/// Rebuilds the list, and re-selects and re-subscribes an account, on every call before
		/// returning it.
		/// </summary>
		public List<string> GetAccountList()
		{
			LoadAccounts();
			return accountNames;
		}

		/// <summary>
		/// Clears the position display once when an account was connected but currentAccount has
		/// since become null.
		/// </summary>
		public void FindAccountDisconnect()
		{
			accountsReady = false;
			if (accountConnected && currentAccount == null)
			{
				accountConnected = false;
				ClearPositionDisplay();
			}
			accountsReady = true;
		}

		private void ClearPositionDisplay()
		{
			depthAndSales.ClearGridPositions();
            depthAndSales.RemovePosition(true);
		}

		/// <summary>
		/// Returns the readiness flag; no work is done here.
		/// </summary>
		public bool UpdateOrders()
		{
			return ordersReady;
		}

		public bool UpdateAccounts()
		{
			return accountsReady;
		}

		/// <summary>
		/// Collects the ids of this instrument's orders on currentAccount that are Working,
		/// Accepted, PartFilled or PendingChange. Errors are logged, and the list gathered so far
		/// is returned.
		/// </summary>
		public List<string> GetAccountOrders()
		{
			try
			{
				accountOrderIds.Clear();
				if (!terminated)
				{
					if (currentAccount != null)
					{
						if (instrumentName != "")
						{
							for (int i = 0; i < currentAccount.Orders.Count; i++)
							{
								if (currentAccount.Orders[i].Instrument.FullName == instrumentName)
								{
									if (currentAccount.Orders[i].OrderState == Cbi.OrderState.Working || currentAccount.Orders[i].OrderState == Cbi.OrderState.Accepted
										|| currentAccount.Orders[i].OrderState == Cbi.OrderState.PartFilled || currentAccount.Orders[i].OrderState == Cbi.OrderState.PendingChange)
									{
										accountOrderIds.Add(currentAccount.Orders[i].OrderId);
									}
								}
							}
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
		/// Resets the shared details to long, zero volume and zero price, then fills them from any
		/// position on this instrument. If several positions match, the last one wins. With no
		/// account or no match, the reset values are returned.
		/// </summary>
		public JTPositionDetails GetPositionDetails()
		{
			try
			{
				positionDetails.Direction = true;
				positionDetails.Volume = 0;
				positionDetails.Price = 0.0;
				if (!terminated)
				{
					if (currentAccount != null)
					{
						if (instrumentName != "")
						{
							for (int i = 0; i < currentAccount.Positions.Count; i++)
							{
								if (currentAccount.Positions[i].Instrument.FullName == instrumentName)
								{
									positionDetails.Price = depthAndSales.CleanPrice(currentAccount.Positions[i].AvgPrice);
									if (currentAccount.Positions[i].MarketPosition == Cbi.MarketPosition.Short)
									{
										positionDetails.Direction = false;
									}
									positionDetails.Volume = currentAccount.Positions[i].Quantity;
								}
							}
						}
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
        /// Rebuilds the grid from currentAccount. It clears and re-adds this instrument's position
        /// and, unless positionOnly is set, rebuilds the local and grid order lists from the
        /// account's orders. It then sets trading mode and the ATM strategy state.
        /// </summary>
        public void SetCurrentPosition(bool positionOnly)
		{
			if (currentAccount != null)
			{
				try
				{
					ordersReady = false;
				    depthAndSales.RemovePosition(false);
					hasPosition = false;
					for (int i = 0; i < currentAccount.Positions.Count; i++)
					{
						if (currentAccount.Positions[i].Instrument.FullName == instrumentName)
						{
							positionIsLong = true;
							if (currentAccount.Positions[i].MarketPosition == Cbi.MarketPosition.Short)
							{
								positionIsLong = false;
							}

							hasPosition = true;
							positionPrice = depthAndSales.CleanPrice(currentAccount.Positions[i].AvgPrice);
							depthAndSales.NewPosition(positionPrice, positionIsLong, currentAccount.Positions[i].Quantity);
						}
                    }


					// Local list and grid list are cleared together so they stay in step while
					// orders are re-added.
					if (!positionOnly)
					{

						orders.Clear();
						depthAndSales.ClearOrderList();
						for (int i = 0; i <= currentAccount.Orders.Count - 1; i++)
						{
							if (currentAccount.Orders[i].Instrument.FullName == instrumentName)
							{
                                // Only Working, Accepted and PartFilled orders pass, unlike
                                // GetAccountOrders, which also accepts PendingChange. Within the
                                // switch below, only the P and PF codes can result.
                                if (currentAccount.Orders[i].OrderState == OrderState.Working || currentAccount.Orders[i].OrderState == OrderState.Accepted
                                    || currentAccount.Orders[i].OrderState == OrderState.PartFilled)
								{
									string stateText = "";
									switch (currentAccount.Orders[i].OrderState)
									{
										case Cbi.OrderState.Filled:
											stateText = "F";
											break;

										case Cbi.OrderState.Working:
											stateText = "P";
											break;

										case Cbi.OrderState.Cancelled:
											stateText = "C";
											break;

										case Cbi.OrderState.PendingChange:
											stateText = "PC";
											break;

										case Cbi.OrderState.Accepted:
											stateText = "P";
											break;

										case Cbi.OrderState.PendingSubmit:
											stateText = "PC";
											break;

										case Cbi.OrderState.PendingCancel:
											stateText = "PC";
											break;

										case Cbi.OrderState.Rejected:
											stateText = "R";
											break;

										case Cbi.OrderState.Initialized:
											stateText = "PC";
											break;
                                        case Cbi.OrderState.PartFilled:
                                            stateText = "PF";
                                            break;
                                        default:
                                            stateText = "R";
											break;
									}

									// Order types outside these four leave the code empty.
									string orderTypeText = "";
									switch (currentAccount.Orders[i].OrderType)
									{
										case Cbi.OrderType.Limit:
											orderTypeText = "L";
											break;

										case Cbi.OrderType.Market:
											orderTypeText = "M";
											break;

										case Cbi.OrderType.StopLimit:
											orderTypeText = "SL";
											break;

										case Cbi.OrderType.Stop:
											orderTypeText = "S";
											break;
									}

									double limitPrice = depthAndSales.CleanPrice(currentAccount.Orders[i].LimitPrice);
									double stopPrice = depthAndSales.CleanPrice(currentAccount.Orders[i].StopPrice);
									// Grid quantity is what remains to fill. For example, 5
									// ordered with 2 filled shows 3.
									depthAndSales.AddOrder(GetOrderPrice(GetOrderTypeCode(currentAccount.Orders[i].OrderType), limitPrice, stopPrice, currentAccount.Orders[i].Long), currentAccount.Orders[i].Quantity - currentAccount.Orders[i].Filled, currentAccount.Orders[i].Long, GetOrderTypeCode(currentAccount.Orders[i].OrderType), currentAccount.Orders[i].OrderId,0);
									string timeInForceText = "";
									// Ioc maps to the code "L", the same text used for limit order
									// types.
									switch (currentAccount.Orders[i].TimeInForce)
									{
										case Cbi.TimeInForce.Day:
											timeInForceText = "D";
											break;

										case Cbi.TimeInForce.Gtc:
											timeInForceText = "GC";
											break;

										case Cbi.TimeInForce.Ioc:
											timeInForceText = "L";
											break;

										case Cbi.TimeInForce.Opg:
											timeInForceText = "OP";
											break;

										case Cbi.TimeInForce.Gtd:
											timeInForceText = "GD";
											break;
									}
									orders.Add(new OrderRecord(currentAccount.Orders[i].OrderId, currentAccount.Orders[i].Quantity, currentAccount.Orders[i].Filled, stateText, orderTypeText, limitPrice, stopPrice, 0, currentAccount.Orders[i].Long, currentAccount.Orders[i].Oco, "", timeInForceText, currentAccount.Orders[i].Token));
									depthAndSales.AddOrderList(currentAccount.Orders[i].OrderId, currentAccount.Orders[i].Quantity, currentAccount.Orders[i].Filled, stateText, orderTypeText, limitPrice, stopPrice, 0, currentAccount.Orders[i].Long, currentAccount.Orders[i].Oco, "", timeInForceText, currentAccount.Orders[i].Token);
								}
							}
						}
					}

					if (currentAccount.Mode != Cbi.Mode.Simulation && currentAccount.Mode != Cbi.Mode.Replay && !IsTopstepAccount(currentAccount.Name) && !IsNinjaDemoAccount(currentAccount.Name))
					{
						depthAndSales.ChangeTradingMode(true);
					}
					else
					{
						depthAndSales.ChangeTradingMode(false);
					}

					UpdateAtmStrategy();
					ordersReady = true;
				}
				catch (Exception)
				{
					ordersReady = true;
				}
			}
		}

		/// <summary>
		/// Converts the window's request into platform enums, checks it against
		/// depthAndSales.OrderConflict, then submits it directly or through PlaceOrder. Only "GC"
		/// gives GTC; any other code gives Day. An unrecognised type name stays Limit.
		/// </summary>
		public void OrderCreateAPI(bool isBuy, long quantity, string orderTypeName, double limitPrice, double stopPrice, string timeInForceCode, string oco, string token)
		{
			accountsReady = false;

			OrderAction orderAction = OrderAction.Sell;
			if (isBuy)
			{
				orderAction = OrderAction.Buy;
			}

			TimeInForce timeInForce = TimeInForce.Day;
			if (timeInForceCode == "GC")
			{
				timeInForce = TimeInForce.Gtc;
			}

			OrderType ordertype = OrderType.Limit;
			switch (orderTypeName)
			{
				case "STOP":
					ordertype = OrderType.Stop;
					break;

				case "LIMIT":
					ordertype = OrderType.Limit;
					break;

				case "STOPLIMIT":
					ordertype = OrderType.StopLimit;
					break;

				case "MARKET":
					ordertype = OrderType.Market;
					break;
			}
			if (!depthAndSales.OrderConflict(isBuy, limitPrice, stopPrice) && currentAccount!=null)
			{
				if (NTDirect)
				{
					submittedOrder = currentAccount.CreateOrder(base.Instrument, orderAction, ordertype, timeInForce, (int)quantity, limitPrice, stopPrice, oco, "");
					submittedOrder.Submit();
				}
				else
				{
					depthAndSales.PlaceOrder("PLACE",currentAccount.Name, instrumentName, orderAction.ToString(), (int)quantity, ordertype.ToString(), limitPrice, stopPrice, timeInForce.ToString(), oco, "",token,"");
				}
			}
			accountsReady = true;
		}

		/// <summary>
		/// Finds this instrument's orders whose Token equals the given token. On the direct path it
		/// edits quantity and prices and calls Change on the first match; otherwise it sends a
		/// CHANGE request through PlaceOrder.
		/// </summary>
		public void OrderChangeAPI(bool isBuy, long quantity, string orderTypeName, double limitPrice, double stopPrice, string timeInForceCode, string oco,string token)
		{
			accountsReady = false;
			if ( currentAccount!=null && !depthAndSales.OrderConflict(isBuy, limitPrice, stopPrice))
			{
				for (int i = 0; i <= currentAccount.Orders.Count - 1; i++)
				{
					if (currentAccount.Orders[i].Instrument.FullName == instrumentName && currentAccount.Orders[i].Token == token)
					{
						if (NTDirect)
						{
							currentAccount.Orders[i].Quantity = (int)quantity;
							currentAccount.Orders[i].LimitPrice = limitPrice;
							currentAccount.Orders[i].StopPrice = stopPrice;
							currentAccount.Orders[i].Change();
							break;
						}
						else
						{
							depthAndSales.PlaceOrder("CHANGE",currentAccount.Name, instrumentName, currentAccount.Orders[i].OrderAction.ToString(), (int)quantity, orderTypeName, limitPrice, stopPrice, timeInForceCode, oco,token,"","");
						}

					}
				}
			}
			accountsReady = true;
		}

		/// <summary>
		/// Cancels by token. The direct path cancels the first matching order of this instrument;
		/// otherwise a CANCEL request goes through PlaceOrder.
		/// </summary>
		public void OrderCancelAPI(string token)
		{
			accountsReady = false;
			if (currentAccount != null)
			{
				if (NTDirect)
				{
					for (int i = 0; i <= currentAccount.Orders.Count - 1; i++)
					{
						if (currentAccount.Orders[i].Instrument.FullName == instrumentName && currentAccount.Orders[i].Token == token)
						{
							currentAccount.Orders[i].Cancel();
							break;
						}
					}
				}
				else
				{
					depthAndSales.PlaceOrder("CANCEL",currentAccount.Id, "", "", 0, "", 0, 0,"", "",token,"","");
				}

			}
			accountsReady = true;
		}
		#endregion
		#region NinjaTrader Handlers

		/// <summary>
		/// Keeps the local and grid order lists in step with status events for currentAccount.
		/// Terminal states remove a known order, a newly working order is added, and a working or
		/// part-filled known order has its prices and quantities updated. Its state codes differ
		/// from SetCurrentPosition: PendingChange maps to P and Initialized to I.
		/// </summary>
		private void OnAccountOrderStatus(object sender, OrderStatusEventArgs e)
		{
			if (e.Order.Account == currentAccount)
			{
				try
				{
					ordersReady = false;
					string stateText = "";
					switch (e.OrderState)
					{
						case Cbi.OrderState.Filled:
							stateText = "F";
							break;

						case Cbi.OrderState.Working:
							stateText = "P";
							break;

						case Cbi.OrderState.Cancelled:
							stateText = "C";
							break;

						case Cbi.OrderState.PendingChange:
							stateText = "P";
							break;

						case Cbi.OrderState.Accepted:
							stateText = "P";
							break;

						case Cbi.OrderState.PendingSubmit:
							stateText = "PC";
							break;

						case Cbi.OrderState.PendingCancel:
							stateText = "PC";
							break;

						case Cbi.OrderState.Rejected:
							stateText = "R";
							break;

						case Cbi.OrderState.Initialized:
							stateText = "I";
							break;

						case Cbi.OrderState.PartFilled:
							stateText = "PF";
							break;
						default:
							stateText = "R";
							break;
					}
					
					string orderTypeText = "";
					switch (e.Order.OrderType)
					{
						case OrderType.Market:
							orderTypeText = "M";
							break;

						case OrderType.Limit:
							orderTypeText = "L";
							break;

						case OrderType.Stop:
							orderTypeText = "S";
							break;

						case OrderType.StopLimit:
							orderTypeText = "SL";
							break;
					}

					string timeInForceText = "";
					switch (e.Order.TimeInForce)
					{

						case TimeInForce.Day:
							timeInForceText = "D";
							break;
						case TimeInForce.Ioc:
							timeInForceText = "L";
							break;
							
						case TimeInForce.Opg:
							timeInForceText = "OP";
							break;
						
						case TimeInForce.Gtd:
							timeInForceText = "GD";
							break;

						case TimeInForce.Gtc:
							timeInForceText = "GC";
							break;

					}
					// Events arriving before the grid is ready, or for other instruments, change
					// nothing beyond the ready flag.
					if (!terminated && e.Order.Instrument.FullName == instrumentName && gridReady)
					{
						double limitPrice = 0.0;
						bool isNewOrder = true;
						limitPrice = 0.0;
						double stopPrice = 0.0;
						// A zero price from the event is left as 0.0 instead of going through
						// CleanPrice.
						if (e.LimitPrice != 0.0)
						{
							limitPrice = depthAndSales.CleanPrice(e.LimitPrice);
						}
						if (e.StopPrice != 0.0)
						{
							stopPrice = depthAndSales.CleanPrice(e.StopPrice);
						}
						int i = 0;
						// isNewOrder stays true when the order id is not yet in the local list.
						while (i < orders.Count)
						{
							if (orders != null)
							{
								if (orders[i].orderId == e.OrderId)
								{
									isNewOrder = false;
									break;
								}
							}
							i++;
						}
						// After the search, i points at the matching record, so RemoveAt drops
						// exactly that order.
						if (!isNewOrder && (stateText == "F" || stateText == "C" || stateText == "R"))
						{
							depthAndSales.CancelOrder(e.OrderId, false);
							orders.RemoveAt(i);
                            depthAndSales.RemoveOrderList(e.OrderId);
						}
						else if (isNewOrder && stateText == "P")
						{
							depthAndSales.AddOrder(GetOrderPrice(orderTypeText, limitPrice, stopPrice, e.Order.Long), e.Quantity, e.Order.Long, GetOrderTypeCode(e.Order.OrderType), e.OrderId,0);
							orders.Add(new OrderRecord(e.OrderId, e.Quantity, e.Filled, stateText, orderTypeText, limitPrice, stopPrice, 0, e.Order.Long, e.Order.Oco, "", timeInForceText,e.Order.Token));
                            depthAndSales.AddOrderList(e.OrderId, e.Quantity, e.Filled, stateText, orderTypeText, limitPrice, stopPrice, 0, e.Order.Long, e.Order.Oco, "", timeInForceText,e.Order.Token);
						}
						else if (!isNewOrder && (stateText == "P" || stateText=="PF"))
						{
							orders[i].stopPrice = stopPrice;
							orders[i].limitPrice = limitPrice;
							orders[i].quantity = e.Quantity;
                            orders[i].filledQuantity = e.Filled;
                            depthAndSales.UpdateOrderList(e.OrderId, stopPrice, limitPrice, e.Quantity, e.Filled);
                            // Grid quantity is the remaining size, quantity minus filled.
                            depthAndSales.ChangeOrderGrid(GetOrderPrice(orderTypeText, orders[i].limitPrice, orders[i].stopPrice, orders[i].isLong), orders[i].quantity - orders[i].filledQuantity, e.OrderId);
						}
					}
					ordersReady = true;
				}
				catch ( Exception ex)
				{
					ordersReady = true;
					depthAndSales.Log("NT Order Status Handler Exception: " + ex.ToString());
				}
			}
		}

		/// <summary>
		/// Moves the grid's position marker for this instrument on update, insert or remove, and
		/// re-evaluates the ATM strategy. Remove is acted on only when the reported quantity is
		/// zero.
		/// </summary>
		private void OnAccountPositionUpdate(object sender, PositionUpdateEventArgs e)
		{
			if (!terminated && e.Account == currentAccount)
			{
				try
				{
					ordersReady = false;
					positionIsLong = true;


					if (e.MarketPosition == Cbi.MarketPosition.Short)
					{
						positionIsLong = false;
					}
					// Snaps the average price to the tick grid. Example: tick 0.25 and average
					// 4012.37 give 16049.48 ticks, which rounds to 16049, so the price is 4012.25.
					positionPrice = Math.Round(e.AvgPrice / base.TickSize) * base.TickSize;
					positionPrice = depthAndSales.CleanPrice(positionPrice);
					if (e.Instrument.FullName == instrumentName && gridReady)
					{
						if (e.Operation == Cbi.Operation.Update)
						{
							depthAndSales.ChangePosition(positionPrice, positionIsLong, e.Quantity);
						}
						else
						{
							if (e.Operation == Cbi.Operation.Insert)
							{
								depthAndSales.NewPosition(positionPrice, positionIsLong, e.Quantity);
								hasPosition = true;
							}
							else
							{
								if (e.Operation == Cbi.Operation.Remove && e.Quantity == 0)
								{
									positionPrice = 0.0;
									depthAndSales.RemovePosition(true);
									hasPosition = false;
								}
							}
						}
					}
					UpdateAtmStrategy();
					ordersReady = true;
				}
				catch (Exception ex)
				{
					ordersReady = true;
					depthAndSales.Log("NT Position Handler Exception: " + ex.ToString());
				}
			}
		}

		#endregion

		/// <summary>
		/// Maps the platform order type to the code used in the grid; unknown and unlisted types
		/// give "?".
		/// </summary>
		private string GetOrderTypeCode(OrderType orderType)
		{
			switch (orderType)
			{
				case OrderType.Unknown:
					return "?";
				case OrderType.Limit:
					return "L";
				case OrderType.Market:
					return "M";
				case OrderType.StopLimit:
					return "SL";
				case OrderType.Stop:
					return "S";
				default:
					return "?";
			}

		}

		private bool HasNoAccounts()
		{
			if (Globals.Accounts.Count == 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Called by the timer. It acts only when the chart's CanFocus state differs from the last
		/// recorded one and the grid is open, hiding the window when the chart cannot take focus
		/// and showing it again when it can.
		/// </summary>
		public void windowHideProcess()
		{
			if (chartVisible != ((Control)base.ChartControl).CanFocus && depthAndSales.GridOpen)
			{
				if (!((Control)base.ChartControl).CanFocus)
				{
					chartVisible = false;
					depthAndSales.JTHide();
				}
				else
				{
					chartVisible = true;
					depthAndSales.JTAppear();
				}
			}
		}

		/// <summary>
		/// Works only on the five-minute series. It keeps the session range, sets up the grid on
		/// the second-to-last bar, pushes the range and position once live bars start, signals
		/// session start and end, and clears bid and ask totals at the start of each new bar.
		/// </summary>
		protected override void OnBarUpdate()
		{
			if (!terminated && base.BarsInProgress == 1)
			{
				try
				{
					if (base.Bars.FirstBarOfSession)
					{
						sessionHigh = base.High[0];
						sessionLow = base.Low[0];
					}
					else
					{
						if (base.High[0] > sessionHigh)
						{
							sessionHigh = base.High[0];
						}
						if (base.Low[0] < sessionLow)
						{
							sessionLow = base.Low[0];
						}
					}
					// Runs once, when the grid exists and bars are no longer historical, on the
					// bar before the last loaded one.
					if (gridReady && base.CurrentBar == base.Bars.Count - 2 && !positionsLoaded && !base.Historical)
					{
						positionsLoaded = true;
						depthAndSales.ForwardPriceRange(sessionHigh, sessionLow);
						depthAndSales.ClearGridPositions();
						SetCurrentPosition(false);
					}
					// Grid setup uses the close of the second-to-last loaded bar. On failure both
					// flags stay false and setup is retried on later bars that meet the same bar
					// test.
					if (!gridSetUp && base.CurrentBar == base.Bars.Count - 2)
					{
						try
						{
							depthAndSales.SetUpGrid(base.Close[0]);
							gridSetUp = true;
							gridReady = true;
						}
						catch (Exception ex)
						{
							ex.ToString();
							gridSetUp = false;
							gridReady = false;
						}
					}
					// The session window is computed from the first bar of each session and
					// compared with later bar times to find the closing bar.
					if (base.Bars.FirstBarOfSession)
					{
						base.Bars.Session.GetNextBeginEnd(base.Times[1][0], out sessionBegin, out sessionEnd);
					}
					// The session's last bar (stamped with the session end) has closed: the engine
					// marks the session end in the history file and on the chart.
					if (gridReady && base.Times[1][0] == sessionEnd)
					{
						depthAndSales.SessionEnd(DateTime.Now);
					}
					// At a new session, the JTDepthAndSales object is told the session started. If
					// it asks for a reset, the grid is re-centred on the current close while
					// gridReady is held false.
					if (base.Bars.FirstBarOfSession && base.FirstTickOfBar && gridReady)
					{
						if (depthAndSales != null)
						{
							depthAndSales.SessionStart(DateTime.Now);
						}

						if (depthAndSales.GetResetOnStartup())
						{
							gridReady = false;
							depthAndSales.ForwardGridPrice(base.Close[0]);
							depthAndSales.RestoreLastTradeDetails();
							gridReady = true;
						}
					}
					if (base.Bars.FirstBarOfSession && base.FirstTickOfBar && gridReady)
					{
						depthAndSales.alertSetup(base.Open[0], "Open");
					}


					// Clears the running bid and ask totals once per new bar, using lastBar to
					// skip repeats of the same bar number.
					if (base.FirstTickOfBar && gridReady && base.CurrentBar != lastBar)
					{
						depthAndSales.ClearBidAskTotals();
						depthAndSales.RestoreLastTrade();
						lastBar = base.CurrentBar;
					}
				}
				catch (Exception ex)
				{
					DebugMessages("D&S Price " + ex.ToString());
				}
			}
		}

		protected override void OnMarketData(MarketDataEventArgs marketDataEventArgs)
		{
			// The platform calls this once per series, so the five-minute series added in
			// Initialize repeats each event; the toggle forwards the first call of each pair.
			if (!marketDataToggle)
			{
				// Passes the event type as text and the volume truncated to int.
				depthAndSales.OnLevelOne(marketDataEventArgs.MarketDataType.ToString(), marketDataEventArgs.Time, marketDataEventArgs.Price, (int)marketDataEventArgs.Volume);
				marketDataToggle = true;
			}
			else
			{
				marketDataToggle = false;
			}
		}

		/// <summary>
		/// Keeps per-level depth lists from incremental depth events: the ladder with market makers
		/// for stocks and plain rows otherwise. When the inside price on a side changes, it also
		/// pushes the new inside price, its volume and a full copy of that side to the grid. flag2
		/// marks an ask change and flag a bid change.
		/// </summary>
		protected override void OnMarketDepth(MarketDepthEventArgs e)
		{
		    bool flag = false;
			bool flag2 = false;
			// As in OnMarketData, each event arrives once per series; the toggle processes the
			// first call of each pair and skips its repeat.
			if (!marketDepthToggle)
			{
				try
				{
					if (!terminated)
					{
						// Stock books list the same price once per market maker, so the inside
						// volume is summed across every entry at the inside price. For example,
						// two makers showing 100 and 300 at the inside give 400.
						if (isStock)
						{
						    List<LadderRow> ladderRows = null;
                            if (gridReady)
							{
								if (e.MarketDepth.Bid.Count != 0 && e.MarketDepth.Ask.Count != 0)
								{
									if (e.MarketDataType == NinjaTrader.Data.MarketDataType.Ask && e.MarketDepth.Ask[0].Price != insideAsk && e.MarketDepth.Ask[0].Price != 0.0 && e.Operation != Cbi.Operation.Remove)
									{
										flag2 = true;
										insideAsk = e.MarketDepth.Ask[0].Price;
										depthAndSales.SetInsideAsk(insideAsk);
										insideVolume = 0;
										for (int i = 0; i < e.MarketDepth.Ask.Count; i++)
										{
											if (e.MarketDepth.Ask[i].Price == insideAsk)
											{
												insideVolume += (int)e.MarketDepth.Ask[i].Volume;
											}
										}
										depthAndSales.UpdateInsideSnapshot(false, insideVolume);
										CopyMergedAskDepth(e);
									}
									else
									{
										if (e.MarketDataType == NinjaTrader.Data.MarketDataType.Bid && e.MarketDepth.Bid[0].Price != insideBid && e.MarketDepth.Bid[0].Price != 0.0 && e.Operation != Cbi.Operation.Remove)
										{
											flag = true;
											insideBid = e.MarketDepth.Bid[0].Price;
											depthAndSales.SetInsideBid(insideBid);
											insideVolume = 0;
											for (int j = 0; j < e.MarketDepth.Bid.Count; j++)
											{
												if (e.MarketDepth.Bid[j].Price == insideBid)
												{
													insideVolume += (int)e.MarketDepth.Bid[j].Volume;
												}
											}
											depthAndSales.UpdateInsideSnapshot(true, insideVolume);
											CopyMergedBidDepth(e);
										}
									}
								}
								// Picks the ladder list for the event's side. Events of any other
								// type make ladderRows null, and the method returns.
								if (e.MarketDataType == NinjaTrader.Data.MarketDataType.Ask)
								{
									askDepthUpdated = true;
									ladderRows = askLadderRows;
									ladderDepthCount = e.MarketDepth.Ask.Count;
								}
								else
								{
									if (e.MarketDataType == NinjaTrader.Data.MarketDataType.Bid)
									{
										bidDepthUpdated = true;
										ladderRows = bidLadderRows;
										ladderDepthCount = e.MarketDepth.Bid.Count;
									}
								}
								if (ladderRows == null)
								{
									return;
								}
								// An insert at or beyond the end is appended, so a position past
								// the list end does not throw.
								if (e.Operation == Cbi.Operation.Insert)
								{
									if (e.Position < ladderRows.Count)
									{
										try
										{
											ladderRows.Insert(e.Position, new LadderRow(e.Price, (int)e.Volume, e.MarketMaker));
										}
										catch (Exception)
										{
										}
									}
									else
									{
										try
										{
											ladderRows.Add(new LadderRow(e.Price, (int)e.Volume, e.MarketMaker));
										}
										catch (Exception)
										{
										}
									}
								}
								else if (e.Operation == Cbi.Operation.Remove && e.Position < ladderRows.Count)
								{
									try
									{
										ladderRows.RemoveAt(e.Position);
									}
									catch (Exception)
									{
									}
								}
								else if (e.Operation == Cbi.Operation.Update)
								{
									try
									{
										ladderRows[e.Position].Price = e.Price;
										ladderRows[e.Position].Volume = (int)e.Volume;
										ladderRows[e.Position].MarketMaker = e.MarketMaker;
									}
									catch (Exception)
									{
									}
								}
								// Trims entries beyond the current book size so the ladder never
								// holds more levels than the book. For example, 12 rows against a
								// 10-level book drop indexes 11 and 10.
								if (ladderRows.Count > ladderDepthCount)
								{
									for (int i = ladderRows.Count - 1; i >= ladderDepthCount; i--)
									{
										try
										{
											ladderRows.RemoveAt(i);
										}
										catch (Exception)
										{
										}
									}
								}
							}
						}
						else
						{
							// Non-stock path. The inside volume is taken from level 0 alone, and
							// the full-side copy does not merge equal prices.
							List<JTDepthRow> rows = null;
							int num = 0;
							if (gridReady)
							{
								if (e.MarketDepth.Bid.Count != 0 && e.MarketDepth.Ask.Count != 0)
								{
									if (e.MarketDataType == NinjaTrader.Data.MarketDataType.Ask)
									{
										if (e.MarketDepth.Ask[0].Price != insideAsk && e.MarketDepth.Ask[0].Price != 0.0 && e.Operation != Cbi.Operation.Remove)
										{
											flag2 = true;
											insideAsk = e.MarketDepth.Ask[0].Price;
											depthAndSales.SetInsideAsk(insideAsk);
											depthAndSales.UpdateInsideSnapshot(false, (int)e.MarketDepth.Ask[0].Volume);
											CopyAskDepth(e);
										}
									}
									else
									{
										if (e.MarketDataType == NinjaTrader.Data.MarketDataType.Bid)
										{
											if (e.MarketDepth.Bid[0].Price != insideBid && e.MarketDepth.Bid[0].Price != 0.0 && e.Operation != Cbi.Operation.Remove)
											{
												flag = true;
												insideBid = e.MarketDepth.Bid[0].Price;
												depthAndSales.SetInsideBid(insideBid);
												depthAndSales.UpdateInsideSnapshot(true, (int)e.MarketDepth.Bid[0].Volume);
												CopyBidDepth(e);
											}
										}
									}
								}
								if (e.MarketDataType == NinjaTrader.Data.MarketDataType.Ask)
								{
									askDepthUpdated = true;
									rows = askDepthRows;
									num = e.MarketDepth.Ask.Count;
								}
								else
								{
									if (e.MarketDataType == NinjaTrader.Data.MarketDataType.Bid)
									{
										bidDepthUpdated = true;
										rows = bidDepthRows;
										num = e.MarketDepth.Bid.Count;
									}
								}
								if (rows == null)
								{
									return;
								}
								if (e.Operation == Cbi.Operation.Insert)
								{
									if (e.Position < rows.Count)
									{
										try
										{
											rows.Insert(e.Position, new JTDepthRow(e.Price, (int)e.Volume));
										}
										catch (Exception)
										{
										}
									}
									else
									{
										try
										{
											rows.Add(new JTDepthRow(e.Price, (int)e.Volume));
										}
										catch (Exception)
										{
										}
									}
								}
								else if (e.Operation == Cbi.Operation.Remove && e.Position < rows.Count)
								{
									try
									{
										rows.RemoveAt(e.Position);
									}
									catch (Exception)
									{
									}
								}
								else if (e.Operation == Cbi.Operation.Update)
								{
									try
									{
										rows[e.Position].Price = e.Price;
										rows[e.Position].Volume = (int)e.Volume;
									}
									catch (Exception)
									{
									}
								}
								if (rows.Count > num)
								{
									for (int i = rows.Count - 1; i >= num; i--)
									{
										try
										{
											rows.RemoveAt(i);
										}
										catch (Exception)
										{
										}
									}
								}
							}
						}

	                    // The grid's full depth is refreshed only for a side whose inside price
	                    // changed in this event.
	                    if (flag2)
						{
							depthAndSales.AskDepthToGrid();
						}

						if (flag)
						{
							depthAndSales.BidDepthToGrid();
						}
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


		#region Volume Profile

		/// <summary>
		/// Builds a volume-at-price profile for the current session from one-tick bars, from the
		/// session start to now, then sends every non-empty bucket to depthAndSales as a bid total
		/// at its price.
		/// </summary>
		public void GetVolumeProfile()
		{
			if (!terminated)
			{
				// Session bounds are taken from the current time, so the profile covers the
				// session running now.
				base.Bars.Session.GetNextBeginEnd(DateTime.Now, out profileSessionBegin, out profileSessionEnd);
				DebugMessages("Get Bars for" + instrumentName);

				Bars bars = Bars.GetBars(base.Instrument, new Period(PeriodType.Tick, 1, NinjaTrader.Data.MarketDataType.Last), profileSessionBegin, DateTime.Now, base.BarsArray[0].Session, false, false);
				
				DebugMessages("Bar Retrieve " + base.Instrument + " Start " + profileSessionBegin + " End " + DateTime.Now);
				if (!terminated && depthAndSales != null)
				{
					for (int barsCount = 0; barsCount < bars.Count; barsCount++)
					{
						// At the first tick of the session the buckets are cleared and re-centred:
						// the base is set 2000 ticks below that tick's close.
						if (bars.Get(barsCount).FirstBarOfSession)
						{
							Array.Clear(volumeProfile, 0, 7001);
							profileTickSize = Convert.ToDecimal(base.Instrument.MasterInstrument.TickSize);
							ticksPerPoint = 1 / profileTickSize;
							profileBasePrice = Convert.ToDecimal(bars.GetClose(barsCount)) - 2000 * profileTickSize;
						}

						// Bucket index is the price offset from the base, in ticks. Example: base
						// 3500.00 and tick 0.25 put a close of 3500.75 in bucket 3. Prices outside
						// 0 to 7000 are dropped by the check below.
						int num = Convert.ToInt16((Convert.ToDecimal(bars.GetClose(barsCount)) - profileBasePrice) * ticksPerPoint);

						if (num >= 0 && num < 7001)
						{
							volumeProfile[num] += bars.GetVolume(barsCount);
						}
					}
					if (bars.Count > 1)
					{
						DebugMessages("Bars From " + bars.Get(0).Time + " To " + bars.Get(bars.Count - 1).Time + " Bars Total " + bars.Count);
					}
					else
					{
						DebugMessages("No Bars");
					}

					// Walks the buckets in price order, adding one tick per step, so num2 is
					// always the price of the current bucket.
					decimal num2 = profileBasePrice;

					for (profileIndex = 0; profileIndex < 7001; profileIndex++)
					{
						if (volumeProfile[profileIndex] != 0L)
						{
							depthAndSales.ChangeBidTotals(false, Convert.ToDouble(num2), volumeProfile[profileIndex]);
						}
						num2 += profileTickSize;
					}
				}
				// The tick bars are released once the profile has been sent, or directly when the
				// indicator has terminated.
				bars.Dispose();
			}
		}
		#endregion
		#region IJTDataInterface

		public double GetTicksize()
		{
			return base.Instrument.MasterInstrument.TickSize;
		}

		/// <summary>
		/// Uses the platform's CurrentDayOHL indicator for the current day's high; GetLow does the
		/// same for the low.
		/// </summary>
		public double GetHigh()
		{
			return this.CurrentDayOHL().CurrentHigh[0];
		}

		public double GetLow()
		{
			return this.CurrentDayOHL().CurrentLow[0];
		}

		public string GetFormattedPrice(double price)
		{
			return base.Bars.Instrument.MasterInstrument.FormatPrice(price);
		}

		/// <summary>
		/// Returns the list OnMarketDepth edits in place, not a copy; the same holds for the other
		/// three depth getters.
		/// </summary>
		public List<LadderRow> GetAskDepth()
		{
			return askLadderRows;
		}

		public List<LadderRow> GetBidDepth()
		{
			return bidLadderRows;
		}

		public List<JTDepthRow> GetOutBidDepth()
		{
			return bidDepthRows;
		}

		public List<JTDepthRow> GetOutAskDepth()
		{
			return askDepthRows;
		}

		public bool GetUpdateBidDepth()
		{
			return bidDepthUpdated;
		}

		public bool GetUpdateAskDepth()
		{
			return askDepthUpdated;
		}

		/// <summary>
		/// Also stores the result in isStock, which decides which OnMarketDepth path runs.
		/// </summary>
		public bool GetIsStock()
		{
			if (base.Instrument.MasterInstrument.InstrumentType == Cbi.InstrumentType.Stock)
			{
				isStock = true;
			}
			else
			{
				isStock = false;
			}
			return isStock;
		}

		/// <summary>
		/// Formats exactly as GetFormattedPrice, through the instrument's own price formatter.
		/// </summary>
		public string FormatBondPrice(double price)
		{
			string text = "";
			text = base.Bars.Instrument.MasterInstrument.FormatPrice(price);
			return text;
		}

		public bool IsTDAmeriTrade()
		{
			return isTdAmeritrade;
		}
		#endregion
		#region IJTDebugger

		/// <summary>
		/// Writes to the platform log at Normal level.
		/// </summary>
		public void DebugMessages(string message)
		{
			Log(message, LogLevel.Normal);
		}

		#endregion
		#region  Additional NT Classes

		#region  Equivalent Charting Classes

        /// <summary>
        /// Hides or shows the chart control itself.
        /// </summary>
        public void BlockChart(bool block)
        {
            if (block)
            {
                ((Control)base.ChartControl).Hide();
            }
            else
            {
                ((Control)base.ChartControl).Show();
            }
        }

		/// <summary>
		/// Chooses the grid price for an order code: the limit price for L, the side's market price
		/// for M, and the stop price for everything else, including S, SL and "?".
		/// </summary>
		public double GetOrderPrice(string orderTypeCode, double limitPrice, double stopPrice, bool isLong)
		{
			if (orderTypeCode == "L")
			{
				return limitPrice;
			}
			if (!(orderTypeCode == "M"))
			{
				return stopPrice;
			}
			if (isLong)
			{
				return marketBuyPrice;
			}
			return marketSellPrice;
		}
		#endregion
		#region  Persistence

		/// <summary>
		/// Reports stored data only when appearance data exists and the first saved window
		/// coordinate is not the -1 default.
		/// </summary>
		public bool DoesIndicatorHaveStoredData()
		{
			bool result = true;
			if (gridData == null || windowPosition[0] == -1)
			{
				result = false;
			}
			return result;
		}




        public JTGridData ConstructDataObject()
        {
            return new JTGridData();
        }

        /// <summary>
        /// These properties expose the persisted display settings; each getter and setter reads or
        /// writes its backing field directly.
        /// </summary>
        public string DisplaySchemeV5
        {
            get
            {
                return displayScheme;
            }
            set
            {
                displayScheme = value;
            }
        }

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
            get
            {
                return atmStrategyState;
            }
            set
            {
                atmStrategyState = value;
            }
        }

        /// <summary>
        /// Backs gridData, whose LastAccount decides which account LoadAccounts selects.
        /// </summary>
        public JTGridData CurrentAppearance
        {
            get
            {
                return gridData;
            }
            set
            {
                gridData = value;
            }
        }

        public bool ChartIsOpen
        {
            get
            {
                return chartIsOpen;
            }
            set
            {
                chartIsOpen = value;
            }
        }

        public int ChartInterval
        {
            get
            {
                return chartInterval;
            }
            set
            {
                chartInterval = value;
            }
        }

        public float ChartIntervalWidth
        {
            get
            {
                return chartIntervalWidth;
            }
            set
            {
                chartIntervalWidth = value;
            }
        }

        #endregion

        /// <summary>
        /// Allocates every list, the timer and the shared result objects before Initialize runs. It
        /// also sets the defaults that later code checks: accountIndex -1, window position -1 and
        /// both ready flags true.
        /// </summary>
        public JT_v5_DepthSales()
		{
			accountName = "";
			accountIndex = -1;
			accountNames = new List<string>();
			instrumentName = "";

			orders = new List<OrderRecord>();

			// Created here but not started until OnStartUp attaches its handler.
			hideTimer = new System.Windows.Forms.Timer();
			chartVisible = true;
			askDepthRows = new List<JTDepthRow>(30);
			bidDepthRows = new List<JTDepthRow>(30);
			askLadderRows = new List<LadderRow>();
			bidLadderRows = new List<LadderRow>();
			displayScheme = "Default";
			insideSnapshotStyle = true;
			atmStrategyName = "";
			windowPosition = new int[]{-1,-1,-1,-1};
			// This value reaches depthAndSales through OnStartUp. ChangeTradingMode switches the
			// mode later, once an account is chosen.
			tradingMode = "SIM";
			ordersReady = true;
			accountsReady = true;
			accountOrderIds = new List<string>();
			positionDetails = new JTPositionDetails();
		}

        #endregion
    }
}
