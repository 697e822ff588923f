/*
 * Turns a stream of level-one bid, ask and last updates into a colored time-and-sales tape.
 * OnLevelOne tracks the inside quote and the session high and low, and classifies each last print
 * as at ask (0), at bid (1), between (2), above ask (3) or below bid (4). In direct mode a print
 * is output at once. With ReconstructTrades set, consecutive prints of one price and condition are
 * summed until FlushConsolidatedTrade emits them. OutputTrade formats each row with the string
 * built by GenerateFormatString and AdjustColumns, colors it through UpdatePrintAppearance, adds
 * it to the circular display list, and feeds the strength meters, block alerts and the squawk
 * host. A 100 ms forms timer, started last in the constructor, enables data handling on its first
 * tick, then expires old rows and meter items, draws deferred output and flushes trades idle for
 * over 80 ms.
 */
using DorvoLor.Wrapper;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalraVia.ReconstructedTapeV5
{
	/// <summary>
	/// Reconstructed Tape Consolidator.
	/// Handles all user inputs, controls and Consolidation code.
	/// </summary>
	public class JTRTConsolidator
	{
		#region Member Variables

		/// <summary>
		/// Set when OutputTrade holds back a redraw because MaxPrints was reached this tick; the
		/// next timer tick draws the list and clears it.
		/// </summary>
		private bool displayPending;

		/// <summary>
		/// Whether the newest last print set or matched the session high or low; copied into
		/// printIsNewHighLow when the print joins the pending trade.
		/// </summary>
		private bool isNewHighLow;

		private bool bidReceived;

		private bool tickUp;

		private bool tapeActive;

		/// <summary>
		/// False until the first timer tick; until then OnLevelOne only records lastPrice and
		/// lastVolume.
		/// </summary>
		private bool receivingData;

		private bool printIsNewHighLow;

		private bool highLowLoaded;

		/// <summary>
		/// Lets the first handled update fetch the tick size and build the format string just once.
		/// </summary>
		private bool tickSizeInitialized;

		private bool fractionalPrices;

		/// <summary>
		/// Which side of a locked market (bid equal to ask) changed price last; decides whether a
		/// print there counts as at ask or at bid.
		/// </summary>
		private bool bidChangedLast;

		/// <summary>
		/// Reset on every update; set when algorithm 1 sees the ask size change, which flushes the
		/// pending trade.
		/// </summary>
		private bool askSizeChanged;

		private bool bidSizeChanged;

		private bool askReceived;

		private Color printForeColor;

		private Color printBackColor;

		private Color blockBuyColor;

		private Color blockSellColor;

		private Color blockBackColor;

		private Color tickForeColor;

		private Color tickBackColor;

		private Color tradesAtBidBackColor;

		private Color tradesAtAskBackColor;

		private Color strengthMeterTextColor;

		/// <summary>
		/// Slots 0 to 4 follow the conditions (at ask, at bid, between, above ask, below bid), 5
		/// and 6 are sweeps at ask and bid, and 7 and 8 are blocks at ask and bid; backColors uses
		/// the same layout.
		/// </summary>
		private Color[] foreColors;

		private Color[] backColors;

		private DateTime printTime;

		private double askPrice;

		private double bidPrice;

		private double lastPrice;

		/// <summary>
		/// Last bid sent to the squawk host; each new bid is compared with it to pick the up or
		/// down code.
		/// </summary>
		private double level2Bid;

		private double level2Ask;

		private double printPrice;

		/// <summary>
		/// Price last passed through ConvertPrice. The 99999 start value makes the first print
		/// convert, and later prints at the same price reuse outputPrice.
		/// </summary>
		private double lastConvertedPrice;

		private double outputPrice;

		private double sessionHigh;

		private double sessionLow;

		private double tickSize;

		/// <summary>
		/// Price and colors of the last print in tick up/down mode, taken before sweep or block
		/// colors override them.
		/// </summary>
		private double tickColorPrice;

		/// <summary>
		/// Fraction part of the last formatted price, read as a number by ParseOecFractionalPrice
		/// and compared in InsertFractionSpace.
		/// </summary>
		private double fractionalPart;

		private Font textFont;

		private Font strengthMeterTextFont;

		private IDorvoLorSettingsProvider squawkSettingsProvider;

		private int timerInterval;

		/// <summary>
		/// Redraws done since the last timer tick, compared with MaxPrints.
		/// </summary>
		private int printsSinceTick;

		private int totalTradesAtBid;

		private int totalTradesAtAsk;

		/// <summary>
		/// Inclusive volume range from AdjustFilterValues; both bounds zero means no filter.
		/// </summary>
		private int filterMax;

		private int filterMin;

		/// <summary>
		/// Condition of the newest print; printCondition belongs to the trade being accumulated or
		/// just output.
		/// </summary>
		private int currentCondition;

		private int printCondition;

		private int volumeWidth;

		private int priceDecimals;

		private int formatDecimals;

		private int priceWidth;

		private int integerDigits;

		/// <summary>
		/// Count of characters between the space and the decimal separator in a fractional price,
		/// measured by ParseOecFractionalPrice.
		/// </summary>
		private int fractionOffset;

		private IJTPlatformData platformData;

		private IJTDorvoLor dorvoLor;

		private IJTRTAlert alertHandler;

		private IJTRTData dataSource;

		private IJTRTPersistence persistence;

		private JTCircularList displayList;

		private JTDorvoLorSettingsWrapper squawkSettingsWrapper;

		private JTRTData data;

		private JTRTMainView mainView;

		private JTRTTrade currentTrade;

		private JTTradeMeterCircularList shortTermMeter;

		private JTTradeMeterCircularList longTermMeter;

		/// <summary>
		/// Longest gap in milliseconds between prints that are still merged into one trade.
		/// </summary>
		private long maxConsolidationMs;

		private long minimumVolume;

		/// <summary>
		/// Running-stopwatch times of the last row expiry and meter cleanup; each runs at most once
		/// a second from the timer.
		/// </summary>
		private long lastExpiryCheck;

		private long lastMeterCheck;

		private long lastVolume;

		/// <summary>
		/// Consolidation-stopwatch time at which the last print joined the pending trade.
		/// </summary>
		private long lastTradeElapsed;

		private long bidSize;

		private long askSize;

		private long lastAskSize;

		private long lastBidSize;

		/// <summary>
		/// Volume of the pending trade; zeroed by each flush.
		/// </summary>
		private long accumulatedVolume;

		/// <summary>
		/// Largest value that fits the current volume or integer price width, such as 9999 for four
		/// digits; a larger value widens the column.
		/// </summary>
		private long maxVolumeForWidth;

		private long maxPriceForWidth;

		private List<long> pendingVolumes;

		private DorvoLor.Wrapper.Host squawkHost;

		private DorvoLor.Wrapper.Host.DorvoLorSettings squawkSettings;

		/// <summary>
		/// Times gaps between prints for consolidation, while runningStopwatch stamps rows and
		/// meter items for expiry.
		/// </summary>
		private readonly Stopwatch consolidationStopwatch;

		private Stopwatch runningStopwatch;

		/// <summary>
		/// Composite format for one row, with arguments time, price, volume, condition text, bid
		/// size and ask size in that order.
		/// </summary>
		private string tradeFormat;

		private string integerPartText;

		private string conditionText;

		private string decimalSeparator;

		private string formattedPriceText;

		/// <summary>
		/// ColumnSpacing spaces, appended after each column by AdjustColumns.
		/// </summary>
		private string columnSpacer;

		private string alertMessage;

		private string platformId;

		private string instrumentName;

		private Timer refreshTimer;

		#endregion

		#region Constructors

		/// <summary>
		/// Sets defaults, then loads settings, filters, fonts and colors, opens the main view and
		/// starts the stopwatches and refresh timer. Any exception is logged and not rethrown.
		/// </summary>
		public JTRTConsolidator(IJTRTData dataSource, IJTRTAlert alertHandler, IJTRTPersistence persistence, string instrumentName, string platformId, IJTPlatformData platformData, IJTDorvoLor dorvoLor, IDorvoLorSettingsProvider squawkSettingsProvider)
		{
			this.maxConsolidationMs = 80L;
			this.timerInterval = 100;
			this.displayPending = false;
			this.printsSinceTick = 0;
			this.minimumVolume = 2L;
			this.isNewHighLow = true;
			this.printIsNewHighLow = true;
			this.highLowLoaded = false;
			this.tickSizeInitialized = false;
			this.fractionalPrices = false;
			this.bidChangedLast = true;
			this.consolidationStopwatch = new Stopwatch();
			this.lastTradeElapsed = 0L;
			this.refreshTimer = new Timer();
			this.tradeFormat = "";
			this.integerPartText = "";
			this.foreColors = new Color[9];
			this.backColors = new Color[9];
			this.askPrice = 0.0;
			this.bidPrice = 0.0;
			this.bidSize = 0L;
			this.askSize = 0L;
			this.lastAskSize = 0L;
			this.lastBidSize = 0L;
			this.accumulatedVolume = 0L;
			this.currentCondition = 2;
			this.printCondition = 0;
			this.printPrice = 0.0;
			this.lastConvertedPrice = 99999.0;
			this.outputPrice = 0.0;
			this.sessionHigh = 0.0;
			this.sessionLow = 0.0;
			this.volumeWidth = 4;
			this.maxVolumeForWidth = 9999L;
			this.maxPriceForWidth = 9999L;
			this.conditionText = "";
			this.decimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			this.formattedPriceText = "";
			this.columnSpacer = "";
			this.priceDecimals = 2;
			this.formatDecimals = 0;
			this.priceWidth = 0;
			this.integerDigits = 9;
			this.askSizeChanged = false;
			this.bidSizeChanged = false;
			this.pendingVolumes = new List<long>();
			this.currentTrade = default(JTRTTrade);
			this.mainView = null;
			this.runningStopwatch = new Stopwatch();
			this.lastExpiryCheck = 0L;
			this.lastMeterCheck = 0L;
			this.alertMessage = "";
			this.tickSize = 0.0;
			this.tickColorPrice = 0.0;
			this.lastPrice = 0.0;
			this.lastVolume = 0L;
			this.totalTradesAtBid = 0;
			this.totalTradesAtAsk = 0;
			this.tickUp = true;
			this.tapeActive = true;
			this.level2Bid = 0.0;
			this.level2Ask = 0.0;
			this.dorvoLor = null;
			this.squawkSettingsProvider = null;
			this.squawkHost = null;
			this.squawkSettings = null;
			this.squawkSettingsWrapper = null;
			this.receivingData = false;
			try
			{
				this.dataSource = dataSource;
				this.alertHandler = alertHandler;
				this.persistence = persistence;
				this.platformId = platformId;
				this.platformData = platformData;
				this.dorvoLor = dorvoLor;
				this.squawkSettingsProvider = squawkSettingsProvider;
				this.instrumentName = instrumentName;
				// Settings load first because every later step reads this.data.
				this.LoadSettings();
				this.LoadDorvoLorSettings();
				this.AdjustFilterValues();
				this.textFont = this.CreateTextFont();
				this.strengthMeterTextFont = this.data.StrengthMeterTextFont.GetFont();
				this.LoadColors();
				// The display list exists before the view, which is handed this consolidator.
				this.displayList = new JTCircularList(this.data.NumRows);
				this.mainView = new JTRTMainView(this, this.persistence, this.instrumentName, this.platformId);
				this.mainView.Show();
				this.runningStopwatch.Start();
				this.consolidationStopwatch.Start();
				this.SetColumnSpacing();
				// The timer starts last, so its first tick, which sets receivingData, finds the
				// view and lists ready.
				this.refreshTimer.Tick += new EventHandler(this.RefreshTimer_Tick);
				this.refreshTimer.Interval = this.timerInterval;
				this.refreshTimer.Start();
			}
			catch (Exception exception)
			{
				JTLogger.Log("Exception in JTConsolidator Constructor " + exception.ToString());
			}
		}

		#endregion

		#region Methods

		#region Events

		/// <summary>
		/// Makes the next last print reload the session high and low from the data source, and
		/// clears the strength meter when ResetMeterNewSession is set.
		/// </summary>
		public void OnNewSession()
		{
			this.highLowLoaded = false;
			if (this.data.ResetMeterNewSession && this.mainView != null)
			{
				this.mainView.ResetStrength();
			}
		}

		protected void Initialize()
		{
		}

		/// <summary>
		/// Handles one update of type "Ask", "Bid" or "Last". Quotes update sizes, prices and the
		/// squawk host; last prints are classified only after both a bid and an ask have arrived.
		/// In reconstruct mode a print joins the pending trade, which is flushed first when
		/// condition or price changes or the gap exceeds maxConsolidationMs.
		/// </summary>
		public void OnLevelOne(string dataType, DateTime time, double price, long volume)
		{
			// Stored for every update type, before the receivingData check, and read by
			// UpdateTickDirection.
			this.lastPrice = price;
			this.lastVolume = volume;
			if (!this.receivingData)
			{
				return;
			}
			this.askSizeChanged = false;
			this.bidSizeChanged = false;
			// First handled update: fetch the tick size, choose decimals for the platform, then
			// build the row format from this price.
			if (!this.tickSizeInitialized)
			{
				this.tickSizeInitialized = true;
				this.tickSize = this.dataSource.GetTickSize();
				this.fractionalPrices = false;
				if (this.platformId == "Ninja")
				{
					this.ConfigureNinjaPriceDecimals();
				}
				else if (this.platformId == "OEC")
				{
					this.ConfigureOecPriceDecimals();
				}
				this.GenerateFormatString(price);
			}
			if (dataType == "Ask")
			{
				this.askReceived = true;
				// Under algorithm 1 a change in ask size ends the pending trade before the new
				// size is stored.
				if (this.askSize != volume && this.data.Algorithm == 1)
				{
					this.askSizeChanged = true;
					this.FlushConsolidatedTrade();
				}
				this.askSize = volume;
				// Tells the dorvolor host whether the ask moved down (3) or up (4). An
				// unchanged price sends nothing but still updates level2Ask.
				if (this.squawkHost != null && this.squawkHost.IsInitialized)
				{
					if (price < this.level2Ask)
					{
						this.squawkHost.JTUpdateL2Data(3, price);
					}
					else if (price > this.level2Ask)
					{
						this.squawkHost.JTUpdateL2Data(4, price);
					}
					this.level2Ask = price;
				}
			}
			if (dataType == "Bid")
			{
				this.bidReceived = true;
				if (this.bidSize != volume && this.data.Algorithm == 1)
				{
					this.bidSizeChanged = true;
					this.FlushConsolidatedTrade();
				}
				this.bidSize = volume;
				// A higher bid sends 1 and a lower bid sends 2 to the squawk host; an unchanged
				// price sends nothing.
				if (this.squawkHost != null && this.squawkHost.IsInitialized)
				{
					if (price > this.level2Bid)
					{
						this.squawkHost.JTUpdateL2Data(1, price);
					}
					else if (price < this.level2Bid)
					{
						this.squawkHost.JTUpdateL2Data(2, price);
					}
					this.level2Bid = price;
				}
			}
			// Nothing below runs until at least one bid and one ask have been seen.
			if (this.bidReceived && this.askReceived)
			{
				// Records which side changed price last, for the locked-market case below.
				if (dataType == "Ask" && this.askPrice != price)
				{
					this.askPrice = price;
					this.bidChangedLast = false;
				}
				else if (dataType == "Bid" && this.bidPrice != price)
				{
					this.bidPrice = price;
					this.bidChangedLast = true;
				}
				else if (dataType == "Last")
				{
					// Quote sizes at the moment of the print, shown in the bid and ask columns and
					// used for sweep colors.
					this.lastAskSize = this.askSize;
					this.lastBidSize = this.bidSize;
					if (!this.data.ReconstructTrades)
					{
						this.UpdateTickDirection();
					}
					// Retries the data source on each print until both high and low come back
					// non-zero.
					if (!this.highLowLoaded)
					{
						this.sessionHigh = this.dataSource.GetHigh(this.data.HlSession);
						this.sessionLow = this.dataSource.GetLow(this.data.HlSession);
						if (this.sessionHigh != 0.0 && this.sessionLow != 0.0)
						{
							this.highLowLoaded = true;
						}
					}
					this.isNewHighLow = false;
					// The >= and <= tests make a print equal to the high or low count as new too.
					if (price >= this.sessionHigh)
					{
						this.sessionHigh = price;
						this.isNewHighLow = true;
					}
					if (price <= this.sessionLow)
					{
						this.sessionLow = price;
						this.isNewHighLow = true;
					}
					// Locked market: bid equals ask and the print is there, so the last side to
					// move decides. Example: bid 100, ask 100, bid moved last gives condition 0
					// (at ask).
					if (price == this.askPrice && this.bidPrice == this.askPrice)
					{
						if (this.bidChangedLast)
						{
							this.currentCondition = 0;
						}
						else
						{
							this.currentCondition = 1;
						}
					}
					else if (price > this.askPrice)
					{
						// Above-ask and at-ask prints go to the ask side of the meters, below-bid
						// and at-bid prints to the bid side; between prints record nothing.
						this.currentCondition = 3;
						this.RecordMeterTrade(time, false, this.lastVolume);
					}
					else if (price == this.askPrice)
					{
						this.currentCondition = 0;
						this.RecordMeterTrade(time, false, this.lastVolume);
					}
					else if (price < this.bidPrice)
					{
						this.currentCondition = 4;
						this.RecordMeterTrade(time, true, this.lastVolume);
					}
					else if (price == this.bidPrice)
					{
						this.currentCondition = 1;
						this.RecordMeterTrade(time, true, this.lastVolume);
					}
					else
					{
						this.currentCondition = 2;
					}
					// Direct mode: a print inside the filter, or any print when both bounds are
					// zero, becomes its own row with its own volume. Other prints fall through to
					// the accumulation below, which outputs nothing in this mode.
					if (!this.data.ReconstructTrades && (this.filterMin == 0 && this.filterMax == 0 || volume >= this.filterMin && volume <= this.filterMax))
					{
						this.printPrice = price;
						this.printTime = time;
						this.printCondition = this.currentCondition;
						this.printIsNewHighLow = this.isNewHighLow;
						this.accumulatedVolume = volume;
						this.UpdatePrintAppearance();
						this.OutputTrade(true);
						return;
					}
					// Gap since the last print joined. Example: with maxConsolidationMs 80, prints
					// at 0, 30 and 60 ms at one price and condition merge; one at 150 ms (gap 90)
					// flushes them first.
					long num = this.consolidationStopwatch.ElapsedMilliseconds - this.lastTradeElapsed;
					if (this.currentCondition != this.printCondition || price != this.printPrice || num > this.maxConsolidationMs || (this.printCondition == 3 || this.printCondition == 0) && this.askSizeChanged || (this.printCondition == 1 || this.printCondition == 4) && this.bidSizeChanged)
					{
						this.FlushConsolidatedTrade();
					}
					// Compares against the previous print price, so it runs before printPrice is
					// replaced below.
					if (this.data.ReconstructTrades)
					{
						this.UpdateTickDirection();
					}
					this.printPrice = price;
					this.printTime = time;
					this.printCondition = this.currentCondition;
					this.printIsNewHighLow = this.isNewHighLow;
					// Starts or extends the pending trade; after a flush accumulatedVolume is
					// zero, so this begins a new one.
					this.accumulatedVolume += volume;
					this.lastTradeElapsed = this.consolidationStopwatch.ElapsedMilliseconds;
				}
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Turns FilterFrom and FilterTo into an inclusive filterMin to filterMax range. From 100,
		/// To 0 gives 100 up to int.MaxValue; From 500, To 100 is swapped to 100 to 500; both 0
		/// stay 0, which callers treat as no filter.
		/// </summary>
		protected internal void AdjustFilterValues()
		{
			if (this.data.FilterFrom != 0 && this.data.FilterTo == 0)
			{
				this.filterMin = this.data.FilterFrom;
				this.filterMax = 0x7fffffff;
				return;
			}
			else if (this.data.FilterFrom > this.data.FilterTo)
			{
				this.filterMin = this.data.FilterTo;
				this.filterMax = this.data.FilterFrom;
				return;
			}
			else
			{
				this.filterMax = this.data.FilterTo;
				this.filterMin = this.data.FilterFrom;
				return;
			}
		}

		/// <summary>
		/// Closes and disposes the view, closes the squawk host ignoring any error from it, then
		/// stops and drops the timer and running stopwatch.
		/// </summary>
		public void CloseView()
		{
			if (this.mainView != null)
			{
				this.mainView.Close();
				this.mainView.Dispose();
			}
			if (this.squawkHost != null)
			{
				try
				{
					this.squawkHost.Close();
				}
				catch (Exception)
				{
				}
			}
			this.mainView = null;
			this.refreshTimer.Stop();
			this.refreshTimer = null;
			this.runningStopwatch.Stop();
			this.runningStopwatch = null;
		}

		/// <summary>
		/// Index 0, 1 and 2 select block buy, block sell and block background; other indexes change
		/// nothing, but settings are still saved.
		/// </summary>
		protected internal void ChangeAlertColors(int colorIndex, Color color)
		{
			if (colorIndex == 0)
			{
				this.blockBuyColor = color;
			}
			else if (colorIndex == 1)
			{
				this.blockSellColor = color;
			}
			else if (colorIndex == 2)
			{
				this.blockBackColor = color;
			}
			this.SaveColors();
		}

		/// <summary>
		/// Index 0, 1 and 2 select bid background, ask background and text color. Reads
		/// mainView.StrengthMeter, so mainView must be set.
		/// </summary>
		protected internal void ChangeStrengthMeterColors(Color color, int colorIndex)
		{
			if (colorIndex == 0)
			{
				this.tradesAtBidBackColor = color;
			}
			else if (colorIndex == 1)
			{
				this.tradesAtAskBackColor = color;
			}
			else if (colorIndex == 2)
			{
				this.StrengthMeterTextColor = color;
			}
			if (this.mainView.StrengthMeter != null)
			{
				this.mainView.StrengthMeter.ChangeColors();
			}
			this.SaveColors();
		}

		/// <summary>
		/// Stores the font and saves it with the colors before the meter redraws.
		/// </summary>
		protected internal void ChangeStrengthMeterFont(Font font)
		{
			this.strengthMeterTextFont = font;
			this.SaveColors();
			if (this.mainView.StrengthMeter != null)
			{
				this.mainView.StrengthMeter.ChangeColors();
			}
		}

		public static void Log(string message)
		{
			JTLogger.Log(message);
		}

		/// <summary>
		/// Hides the view and the squawk host together; JTAppear shows both.
		/// </summary>
		public void JTHide()
		{
			if (this.mainView != null)
			{
				this.mainView.JTHide();
			}
			if (this.squawkHost != null)
			{
				this.squawkHost.Hide();
			}
		}

		public void JTAppear()
		{
			if (this.mainView != null)
			{
				this.mainView.JTAppear();
			}
			if (this.squawkHost != null)
			{
				this.squawkHost.Show();
			}
		}

		/// <summary>
		/// Copies the host's current settings into the wrapper and hands it back to the provider;
		/// does nothing until a host is assigned through PSHost.
		/// </summary>
		protected internal void SaveDorvoLorSettings()
		{
			if (this.squawkHost != null)
			{
				this.squawkSettings = this.squawkHost.Settings;
				this.squawkSettingsWrapper.JTDorvoLorSettings = this.squawkSettings;
				this.squawkSettingsProvider.DorvoLorSettings = this.squawkSettingsWrapper;
			}
		}

		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "OutputDebugString")]
		private static extern void OutputDebugString(string message);

		/// <summary>
		/// Each 100 ms tick opens data handling, resets the per-tick redraw count, once a second
		/// expires rows and meter items, draws output held back by MaxPrints, flushes an idle
		/// pending trade and recalculates strength.
		/// </summary>
		private void RefreshTimer_Tick(object sender, EventArgs e)
		{
			this.receivingData = true;
			this.printsSinceTick = 0;
			// Example: DisplayDuration 30 removes rows stamped more than 30000 ms before now; 0
			// keeps rows without time expiry.
			if (this.data.DisplayDuration != 0 && this.lastExpiryCheck <= this.runningStopwatch.ElapsedMilliseconds - 1000L)
			{
				this.displayList.RemoveOldPrints(this.runningStopwatch.ElapsedMilliseconds - (long)(this.data.DisplayDuration * 1000));
				this.lastExpiryCheck = this.runningStopwatch.ElapsedMilliseconds;
				this.mainView.DisplayTrades(this.displayList);
			}
			// A meter switched off in settings is dropped here; AddToMeters builds a new one when
			// it is switched back on.
			if (!this.data.ShortTermTurnPowerMeterOn && this.shortTermMeter != null)
			{
				this.shortTermMeter = null;
			}
			if (!this.data.LongTermTurnPowerMeterOn && this.longTermMeter != null)
			{
				this.longTermMeter = null;
			}
			long elapsedMilliseconds = this.runningStopwatch.ElapsedMilliseconds;
			if (this.lastMeterCheck <= elapsedMilliseconds - 1000L)
			{
				if (this.shortTermMeter != null)
				{
					// Picks up a changed window length from settings before expiring items outside
					// it.
					if (this.shortTermMeter.TimeOutSecond != this.data.ShortTermTurnPowerMeterSecond)
					{
						this.shortTermMeter.TimeOutSecond = this.data.ShortTermTurnPowerMeterSecond;
					}
					this.shortTermMeter.RemoveOldItem(elapsedMilliseconds - (long)(this.data.ShortTermTurnPowerMeterSecond * 1000));
				}
				if (this.longTermMeter != null)
				{
					if (this.longTermMeter.TimeOutSecond != this.data.LongTermTurnPowerMeterSecond)
					{
						this.longTermMeter.TimeOutSecond = this.data.LongTermTurnPowerMeterSecond;
					}
					this.longTermMeter.RemoveOldItem(elapsedMilliseconds - (long)(this.data.LongTermTurnPowerMeterSecond * 1000));
				}
				this.lastMeterCheck = elapsedMilliseconds;
			}
			if (this.displayPending)
			{
				this.displayPending = false;
				this.mainView.DisplayTrades(this.displayList);
			}
			// Flushes a trade that stopped receiving prints, so the last one of a burst is not
			// held until the next print arrives.
			if (this.consolidationStopwatch.ElapsedMilliseconds - this.lastTradeElapsed > this.maxConsolidationMs)
			{
				this.FlushConsolidatedTrade();
			}
			if (this.mainView != null)
			{
				this.mainView.CalculateStrength();
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Meters whose ShowAllTrade setting is on get each raw print from OnLevelOne; the others
		/// get consolidated rows from OutputTrade through RecordMeterPrint.
		/// </summary>
		private void RecordMeterTrade(DateTime time, bool atBid, long volume)
		{
			this.AddToMeters(time, atBid, volume, true);
		}

		private void RecordMeterPrint(DateTime time, bool atBid, long volume)
		{
			this.AddToMeters(time, atBid, volume, false);
		}

		/// <summary>
		/// Adds volume to the bid or ask side of each enabled meter whose ShowAllTrade setting
		/// matches showAllTrades, creating the meter on first use. Items are stamped with the
		/// running stopwatch; the time argument is not stored.
		/// </summary>
		private void AddToMeters(DateTime time, bool atBid, long volume, bool showAllTrades)
		{
			if (this.data.ShortTermTurnPowerMeterOn && this.data.ShortTermTurnPowerMeterShowAllTrade == showAllTrades)
			{
				if (this.shortTermMeter == null)
				{
					this.shortTermMeter = new JTTradeMeterCircularList(this.data.ShortTermTurnPowerMeterSecond);
				}
				this.shortTermMeter.Add(new JTRTTrade
				{
					TradeTime = this.runningStopwatch.ElapsedMilliseconds,
					Volume = volume
				}, atBid);
			}
			if (this.data.LongTermTurnPowerMeterOn && this.data.LongTermTurnPowerMeterShowAllTrade == showAllTrades)
			{
				if (this.longTermMeter == null)
				{
					this.longTermMeter = new JTTradeMeterCircularList(this.data.LongTermTurnPowerMeterSecond);
				}
				this.longTermMeter.Add(new JTRTTrade
				{
					TradeTime = this.runningStopwatch.ElapsedMilliseconds,
					Volume = volume
				}, atBid);
			}
		}

		/// <summary>
		/// Tick sizes 1/64 and 1/128 get 3 decimals and 1/16 and 1/32 get 2, and these mark prices
		/// as fractional. Any other size uses its own decimal count, so 0.25 gives 2.
		/// </summary>
		private void ConfigureNinjaPriceDecimals()
		{
			if (this.tickSize == 0.015625 || this.tickSize == 0.0078125)
			{
				this.priceDecimals = 3;
				this.fractionalPrices = true;
				return;
			}
			if (this.tickSize == 0.0625 || this.tickSize == 0.03125)
			{
				this.priceDecimals = 2;
				this.fractionalPrices = true;
				return;
			}
			this.priceDecimals = this.CountDecimals(this.tickSize);
		}

		/// <summary>
		/// Tick sizes 1/16, 1/32 and 1/128 get 2 decimals and 1/64 gets 1, all fractional. Other
		/// sizes use CountDecimals.
		/// </summary>
		private void ConfigureOecPriceDecimals()
		{
			if (this.tickSize == 0.0625 || this.tickSize == 0.03125 || this.tickSize == 0.0078125)
			{
				this.priceDecimals = 2;
				this.fractionalPrices = true;
				return;
			}
			if (this.tickSize == 0.015625)
			{
				this.priceDecimals = 1;
				this.fractionalPrices = true;
				return;
			}
			this.priceDecimals = this.CountDecimals(this.tickSize);
		}

		/// <summary>
		/// Without stored data a new settings object is built, already in the migrated form.
		/// Otherwise the stored one is loaded and migrated, then written back.
		/// </summary>
		private void LoadSettings()
		{
			if (!this.platformData.DoesIndicatorHaveStoredData())
			{
				this.data = this.persistence.ConstructDataObject();
				this.data.Mode = -1;
				this.data.SizeFilter = -1;
				this.persistence.Settings = this.data;
				return;
			}
			if (this.platformId == "Ninja")
			{
				this.data = this.persistence.Settings;
			}
			else if (this.platformId == "OEC")
			{
				this.data = this.persistence.ComposeDataObject();
			}
			this.MigrateLegacySettings();
			this.persistence.Settings = this.data;
		}

		/// <summary>
		/// Maps legacy Mode and SizeFilter onto ReconstructTrades and the filter, then sets both to
		/// -1 so later loads skip this. Modes 1 and 2 reconstruct, 3 and 4 do not. Modes 1 and 4
		/// keep sizes from SizeFilter up (50 gives From 50, To 0); modes 2 and 3 keep sizes below
		/// it (50 gives From 0, To 49).
		/// </summary>
		private void MigrateLegacySettings()
		{
			if (this.data.Mode != -1)
			{
				if (this.data.Mode == 1 || this.data.Mode == 2)
				{
					this.data.ReconstructTrades = true;
				}
				else if (this.data.Mode == 3 || this.data.Mode == 4)
				{
					this.data.ReconstructTrades = false;
				}
			}
			if (this.data.SizeFilter != -1)
			{
				if (this.data.Mode == 1 || this.data.Mode == 4)
				{
					this.data.FilterFrom = this.data.SizeFilter;
					this.data.FilterTo = 0;
				}
				else if (this.data.Mode == 2 || this.data.Mode == 3)
				{
					this.data.FilterTo = Math.Max(0, this.data.SizeFilter - 1);
					this.data.FilterFrom = 0;
				}
			}
			this.data.Mode = -1;
			this.data.SizeFilter = -1;
		}

		/// <summary>
		/// Picks a default 8-point font by OS major version, replaced by the stored text font when
		/// one exists.
		/// </summary>
		private Font CreateTextFont()
		{
			Font font;
			if (Environment.OSVersion.Version.Major >= 6)
			{
				font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular);
			}
			else
			{
				font = new Font("Arial Unicode MS", 8f, FontStyle.Regular);
			}
			if (this.data.TextFontJT != null)
			{
				font = this.data.TextFontJT.GetFont();
			}
			return font;
		}

		/// <summary>
		/// Compares the newest price with the previous print price; an equal price keeps the last
		/// direction.
		/// </summary>
		private void UpdateTickDirection()
		{
			if (this.lastPrice > this.printPrice)
			{
				this.tickUp = true;
				return;
			}
			if (this.lastPrice < this.printPrice)
			{
				this.tickUp = false;
			}
		}

		/// <summary>
		/// Sets condition text and row colors for the pending print. Base colors come from the
		/// condition slot, or in tick mode from slot 0 (up) or 1 (down). A print whose volume
		/// reaches the quote size on its side takes sweep slot 5 or 6, and one reaching BlockTrade
		/// takes block slot 7 or 8, which overrides sweep.
		/// </summary>
		private void UpdatePrintAppearance()
		{
			// Condition 2 and any value not matched below show as Between.
			this.conditionText = "Between";
			if (this.printCondition == 4)
			{
				this.conditionText = "Below";
			}
			else if (this.printCondition == 3)
			{
				this.conditionText = "Above";
			}
			else if (this.printCondition == 0)
			{
				this.conditionText = "At Ask";
			}
			else if (this.printCondition == 1)
			{
				this.conditionText = "At Bid";
			}
			if (!this.data.TickUpDownColors)
			{
				// ReverseHighLow on a new high or low swaps foreground and background for base,
				// sweep and block colors alike; this branch compares against the current askSize
				// and bidSize.
				if (this.data.ReverseHighLow && this.printIsNewHighLow)
				{
					this.printBackColor = this.foreColors[this.printCondition];
					this.printForeColor = this.backColors[this.printCondition];
					if ((this.printCondition == 0 || this.printCondition == 3) && this.accumulatedVolume >= this.askSize && this.data.SweepColors)
					{
						this.printBackColor = this.foreColors[5];
						this.printForeColor = this.backColors[5];
					}
					else if ((this.printCondition == 1 || this.printCondition == 4) && this.accumulatedVolume >= this.bidSize && this.data.SweepColors)
					{
						this.printBackColor = this.foreColors[6];
						this.printForeColor = this.backColors[6];
					}
					if ((this.printCondition == 0 || this.printCondition == 3) && this.data.BlockTrade != 0 && this.accumulatedVolume >= this.data.BlockTrade)
					{
						this.printForeColor = this.backColors[7];
						this.printBackColor = this.foreColors[7];
						return;
					}
					if ((this.printCondition == 1 || this.printCondition == 4) && this.data.BlockTrade != 0 && this.accumulatedVolume >= this.data.BlockTrade)
					{
						this.printForeColor = this.backColors[8];
						this.printBackColor = this.foreColors[8];
						return;
					}
				}
				else
				{
					this.printForeColor = this.foreColors[this.printCondition];
					this.printBackColor = this.backColors[this.printCondition];
					// Example: ask size 40 when the print came and 45 traded at the ask gives
					// sweep-at-ask colors; 60 with BlockTrade 50 gives block colors instead.
					if ((this.printCondition == 0 || this.printCondition == 3) && this.accumulatedVolume >= this.lastAskSize && this.data.SweepColors)
					{
						this.printForeColor = this.foreColors[5];
						this.printBackColor = this.backColors[5];
					}
					else if ((this.printCondition == 1 || this.printCondition == 4) && this.accumulatedVolume >= this.lastBidSize && this.data.SweepColors)
					{
						this.printForeColor = this.foreColors[6];
						this.printBackColor = this.backColors[6];
					}
					if ((this.printCondition == 0 || this.printCondition == 3) && this.data.BlockTrade != 0 && this.accumulatedVolume >= this.data.BlockTrade)
					{
						this.printForeColor = this.foreColors[7];
						this.printBackColor = this.backColors[7];
						return;
					}
					if ((this.printCondition == 1 || this.printCondition == 4) && this.data.BlockTrade != 0 && this.accumulatedVolume >= this.data.BlockTrade)
					{
						this.printForeColor = this.foreColors[8];
						this.printBackColor = this.backColors[8];
						return;
					}
				}
			}
			else
			{
				// In tick mode the reverse swap applies only to the up/down base colors.
				if (this.data.ReverseHighLow && this.printIsNewHighLow)
				{
					if (this.tickUp)
					{
						this.printBackColor = this.foreColors[0];
						this.printForeColor = this.backColors[0];
					}
					else
					{
						this.printBackColor = this.foreColors[1];
						this.printForeColor = this.backColors[1];
					}
				}
				else if (this.tickUp)
				{
					this.printForeColor = this.foreColors[0];
					this.printBackColor = this.backColors[0];
				}
				else
				{
					this.printForeColor = this.foreColors[1];
					this.printBackColor = this.backColors[1];
				}
				// Stored before sweep and block overrides, so these keep the plain up/down colors.
				this.tickColorPrice = this.printPrice;
				this.tickForeColor = this.printForeColor;
				this.tickBackColor = this.printBackColor;
				if ((this.printCondition == 0 || this.printCondition == 3) && this.accumulatedVolume >= this.lastAskSize && this.data.SweepColors)
				{
					this.printForeColor = this.foreColors[5];
					this.printBackColor = this.backColors[5];
				}
				else if ((this.printCondition == 1 || this.printCondition == 4) && this.accumulatedVolume >= this.lastBidSize && this.data.SweepColors)
				{
					this.printForeColor = this.foreColors[6];
					this.printBackColor = this.backColors[6];
				}
				if ((this.printCondition == 0 || this.printCondition == 3) && this.data.BlockTrade != 0 && this.accumulatedVolume >= this.data.BlockTrade)
				{
					this.printForeColor = this.foreColors[7];
					this.printBackColor = this.backColors[7];
					return;
				}
				if ((this.printCondition == 1 || this.printCondition == 4) && this.data.BlockTrade != 0 && this.accumulatedVolume >= this.data.BlockTrade)
				{
					this.printForeColor = this.foreColors[8];
					this.printBackColor = this.backColors[8];
				}
			}
		}

		/// <summary>
		/// Outputs the pending trade only in reconstruct mode, with non-zero volume inside the
		/// filter, then clears it; in direct mode this just discards accumulated volume.
		/// </summary>
		private void FlushConsolidatedTrade()
		{
			if (this.data.ReconstructTrades && (this.filterMin == 0 && this.filterMax == 0 || this.accumulatedVolume >= (long)this.filterMin && this.accumulatedVolume <= (long)this.filterMax) && this.accumulatedVolume != 0L)
			{
				this.UpdatePrintAppearance();
				this.OutputTrade(true);
			}
			this.pendingVolumes.Clear();
			this.accumulatedVolume = 0L;
		}

		/// <summary>
		/// Builds and shows one row from the print fields: converts the price, widens a column the
		/// value outgrew, keeps the row by PMode (1 all, 2 ask side, 3 bid side, any other value
		/// none), formats and colors the text, adds it to the display list, and updates totals,
		/// meters and the squawk host. With refreshDisplay it also redraws and raises block alerts.
		/// </summary>
		private void OutputTrade(bool refreshDisplay)
		{
			if (this.lastConvertedPrice != this.printPrice)
			{
				this.outputPrice = this.ConvertPrice(this.printPrice, this.data.LeastSignificantDigits, this.priceDecimals);
				this.lastConvertedPrice = this.printPrice;
			}
			// Example: volume 12345 exceeds 9999, so the volume width becomes 5, the limit becomes
			// 99999 (9+90+900+9000+90000), and the format string is rebuilt.
			if (this.accumulatedVolume > this.maxVolumeForWidth || this.printPrice > this.maxPriceForWidth && this.data.LeastSignificantDigits == 0)
			{
				if (this.accumulatedVolume > this.maxVolumeForWidth)
				{
					this.volumeWidth = this.accumulatedVolume.ToString().Length;
					this.maxVolumeForWidth = 0L;
					long num = (long)1;
					int num1 = 0;
					while (num1 < this.volumeWidth)
					{
						this.maxVolumeForWidth += (long)9 * num;
						num *= (long)10;
						num1++;
					}
				}
				// Price width grows only when LeastSignificantDigits is 0; otherwise
				// GenerateFormatString sizes the price from that setting.
				if (this.outputPrice > (double)this.maxPriceForWidth && this.data.LeastSignificantDigits == 0)
				{
					this.integerPartText = Convert.ToString(Math.Floor(this.outputPrice));
					this.integerDigits = this.integerPartText.Length;
					this.maxPriceForWidth = 0L;
					long num3 = (long)1;
					int num4 = 0;
					while (num4 < this.integerDigits)
					{
						this.maxPriceForWidth += (long)9 * num3;
						num3 *= (long)10;
						num4++;
					}
				}
				this.GenerateFormatString(this.outputPrice);
			}
			if (this.data.PMode == 1 || (this.data.PMode == 2 && (this.printCondition == 3 || this.printCondition == 0)) || this.data.PMode == 3 && (this.printCondition == 1 || this.printCondition == 4))
			{
				this.currentTrade.TradeText = string.Format(this.tradeFormat, new object[] { this.printTime, this.outputPrice, this.accumulatedVolume, this.conditionText, this.lastBidSize, this.lastAskSize });
				this.currentTrade.TradeTime = this.runningStopwatch.ElapsedMilliseconds;
				if (this.fractionalPrices)
				{
					if (this.platformId == "Ninja")
					{
						this.currentTrade.TradeText = this.currentTrade.TradeText.Replace(this.decimalSeparator, "'");
					}
					else if (this.platformId == "OEC" && this.instrumentName.Substring(0, 2) == "ZB")
					{
						this.currentTrade.TradeText = this.currentTrade.TradeText.Replace(this.decimalSeparator, " ");
					}
					else
					{
						this.currentTrade.TradeText = this.InsertFractionSpace(this.currentTrade.TradeText);
					}
				}
				// Spaces become U+2007 figure spaces, which have digit width, so padded columns
				// stay aligned.
				this.currentTrade.TradeText = this.currentTrade.TradeText.Replace(' ', '\u2007');
				this.currentTrade.ForColor = this.printForeColor;
				this.currentTrade.BackColor = this.printBackColor;
				this.displayList.Add(this.currentTrade);
				this.UpdateTradeTotals();
				if (this.printCondition == 0 || this.printCondition == 3 || this.printCondition == 1 || this.printCondition == 4)
				{
					this.RecordMeterPrint(this.printTime, (this.printCondition == 4 || this.printCondition == 1), this.accumulatedVolume);
				}
				this.UpdateSquawkLastTrade(this.printPrice);
				if (refreshDisplay)
				{
					if (this.data.DisplayDuration != 0)
					{
						this.displayList.RemoveOldPrints(this.runningStopwatch.ElapsedMilliseconds - (long)(this.data.DisplayDuration * 1000));
						this.lastExpiryCheck = this.runningStopwatch.ElapsedMilliseconds;
					}
					// Example: MaxPrints 3 allows four redraws per timer tick (counts 0 to 3);
					// later rows set displayPending and are drawn on the next tick. MaxPrints 0
					// means no limit.
					if (this.printsSinceTick <= this.data.MaxPrints || this.data.MaxPrints == 0)
					{
						this.printsSinceTick++;
						this.mainView.DisplayTrades(this.displayList);
					}
					else
					{
						this.displayPending = true;
					}
					// Buy alerts cover conditions 0 and 3 and sell alerts 1 and 4, each with its
					// own sound unless that setting is "none".
					if (this.accumulatedVolume >= this.data.BlockTrade && this.data.BlockTradeAlert)
					{
						if (this.printCondition == 3 || this.printCondition == 0)
						{
							this.alertMessage = string.Concat(new object[] { "Block Buy.  Price ", this.dataSource.GetFormattedPrice(this.printPrice), ", Size ", this.accumulatedVolume });
							this.alertHandler.AlertAPI(this.alertMessage, this.blockBuyColor, this.blockBackColor, this.printPrice, DateTime.Now, this.data.BlockTradeAlertMarker, "Square");
							if (this.data.BlockBuyAudio != "none")
							{
								this.mainView.PlaySounds(1);
							}
						}
						if (this.printCondition == 4 || this.printCondition == 1)
						{
							this.alertMessage = string.Concat(new object[] { "Block Sell.  Price ", this.dataSource.GetFormattedPrice(this.printPrice), ", Size ", this.accumulatedVolume });
							this.alertHandler.AlertAPI(this.alertMessage, this.blockSellColor, this.blockBackColor, this.printPrice, DateTime.Now, this.data.BlockTradeAlertMarker, "Square");
							if (this.data.BlockSellAudio != "none")
							{
								this.mainView.PlaySounds(2);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds the row's volume to the ask or bid running total, cast from long to int; between
		/// prints count toward neither.
		/// </summary>
		private void UpdateTradeTotals()
		{
			if (this.printCondition == 3 || this.printCondition == 0)
			{
				this.totalTradesAtAsk += (int)this.accumulatedVolume;
			}
			if (this.printCondition == 4 || this.printCondition == 1)
			{
				this.totalTradesAtBid += (int)this.accumulatedVolume;
			}
		}

		/// <summary>
		/// Inserts a space fractionOffset characters before the decimal separator, so with offset 2
		/// the text 11815.5 becomes 118 15.5. Skipped when the price column is off (PricePosition
		/// 0), there is no separator, or outputPrice is not above fractionalPart.
		/// </summary>
		private string InsertFractionSpace(string tradeText)
		{
			if (this.data.PricePosition == 0 || !tradeText.Contains(this.decimalSeparator) || this.outputPrice <= this.fractionalPart)
			{
				return tradeText;
			}
			int num = tradeText.IndexOf(this.decimalSeparator) - this.fractionOffset;
			string str = tradeText.Insert(num, " ");
			return str;
		}

		/// <summary>
		/// Counts decimal places by scaling by 10 until no fraction remains. Example: 0.25 becomes
		/// 2.5, then 25, giving 2.
		/// </summary>
		private int CountDecimals(double value)
		{
			int num = 0;
			while (value % 1 > 0)
			{
				value *= 10;
				num++;
			}
			return num;
		}

		/// <summary>
		/// Reads the formatted price back as a number by turning the apostrophe into the decimal
		/// separator, so 118'15 gives 118.15.
		/// </summary>
		private double ParseNinjaFractionalPrice(double price)
		{
			this.formattedPriceText = this.dataSource.GetFormattedPrice(price);
			this.formattedPriceText = this.formattedPriceText.Replace("'", this.decimalSeparator);
			double num = Convert.ToDouble(this.formattedPriceText);
			return num;
		}

		/// <summary>
		/// With a separator present, "118 15.5" (with '.' as separator) gives fractionOffset 2
		/// (separator at 6, space at 3), fractionalPart 15.5 and the result 11815.5. Without one
		/// the space becomes the separator, so "118 15" gives 118.15.
		/// </summary>
		private double ParseOecFractionalPrice(double price)
		{
			double num = 0;
			this.formattedPriceText = this.dataSource.GetFormattedPrice(price);
			if (this.formattedPriceText.Contains(this.decimalSeparator))
			{
				int num1 = this.formattedPriceText.IndexOf(" ");
				this.fractionOffset = this.formattedPriceText.IndexOf(this.decimalSeparator) - num1 - 1;
				string str = this.formattedPriceText.Substring(num1, this.formattedPriceText.Length - num1).Trim();
				this.fractionalPart = Convert.ToDouble(str);
				this.formattedPriceText = this.formattedPriceText.Replace(" ", string.Empty);
			}
			else
			{
				this.formattedPriceText = this.formattedPriceText.Replace(" ", this.decimalSeparator);
			}
			num = Convert.ToDouble(this.formattedPriceText);
			return num;
		}

		/// <summary>
		/// Turns fractional prices into their displayed decimal form, then, when
		/// leastSignificantDigits is non-zero, keeps only that many trailing digits. With decimals
		/// 2 and price 1234.56: 2 digits gives about 56; 1 digit gives about 6 (12345.6 keeps .6,
		/// times 10); 3 digits gives about 4.56 (123.456 keeps .456, times 10).
		/// </summary>
		private double ConvertPrice(double price, int leastSignificantDigits, int decimals)
		{
			if (this.fractionalPrices)
			{
				if (this.platformId == "Ninja")
				{
					price = this.ParseNinjaFractionalPrice(price);
				}
				else
				{
					price = this.ParseOecFractionalPrice(price);
				}
			}
			if (leastSignificantDigits != 0)
			{
				int num = leastSignificantDigits - decimals;
				if (num == 0)
				{
					price -= Math.Floor(price);
					if (decimals >= 0)
					{
						price *= Math.Pow(10, leastSignificantDigits);
					}
				}
				else if (num < 0)
				{
					price *= Math.Pow(10, (num * -1));
					price -= Math.Floor(price);
					if (decimals >= 0)
					{
						price *= Math.Pow(10, leastSignificantDigits);
					}
				}
				else
				{
					price /= Math.Pow(10, num);
					price = (price - Math.Floor(price)) * Math.Pow(10, num);
					if (decimals >= leastSignificantDigits)
					{
						price *= Math.Pow(10, leastSignificantDigits);
					}
				}
			}
			return price;
		}

		/// <summary>
		/// Copies the stored colors and meter font into the fields and slot arrays; SaveColors
		/// writes the same set back.
		/// </summary>
		private void LoadColors()
		{
			this.blockBuyColor = this.data.BlockBuyColor.GetColor();
			this.blockSellColor = this.data.BlockSellColor.GetColor();
			this.blockBackColor = this.data.BlockBackColor.GetColor();
			this.foreColors[0] = this.data.AtAskColor.GetColor();
			this.foreColors[1] = this.data.AtBidColor.GetColor();
			this.foreColors[2] = this.data.BetweenColor.GetColor();
			this.foreColors[3] = this.data.AboveAskColor.GetColor();
			this.foreColors[4] = this.data.BelowBidColor.GetColor();
			this.foreColors[5] = this.data.SweepAskColor.GetColor();
			this.foreColors[6] = this.data.SweepBidColor.GetColor();
			this.foreColors[7] = this.data.BlockAskColor.GetColor();
			this.foreColors[8] = this.data.BlockBidColor.GetColor();
			this.backColors[0] = this.data.AtAskBackColor.GetColor();
			this.backColors[1] = this.data.AtBidBackColor.GetColor();
			this.backColors[2] = this.data.BetweenBackColor.GetColor();
			this.backColors[3] = this.data.AboveAskBackColor.GetColor();
			this.backColors[4] = this.data.BelowBidBackColor.GetColor();
			this.backColors[5] = this.data.SweepAskBackColor.GetColor();
			this.backColors[6] = this.data.SweepBidBackColor.GetColor();
			this.backColors[7] = this.data.BlockAskBackColor.GetColor();
			this.backColors[8] = this.data.BlockBidBackColor.GetColor();
			this.tradesAtBidBackColor = this.data.TradesAtBidBackColor.GetColor();
			this.tradesAtAskBackColor = this.data.TradesAtAskBackColor.GetColor();
			this.strengthMeterTextColor = this.data.StrengthMeterTextColor.GetColor();
			this.strengthMeterTextFont = this.data.StrengthMeterTextFont.GetFont();
		}

		/// <summary>
		/// Writes every color field, slot and the meter font back to data, then assigns data to
		/// persistence.Settings.
		/// </summary>
		private void SaveColors()
		{
			this.data.BlockBuyColor.SetColor(this.blockBuyColor);
			this.data.BlockSellColor.SetColor(this.blockSellColor);
			this.data.BlockBackColor.SetColor(this.blockBackColor);
			this.data.AtAskColor.SetColor(this.foreColors[0]);
			this.data.AtBidColor.SetColor(this.foreColors[1]);
			this.data.BetweenColor.SetColor(this.foreColors[2]);
			this.data.AboveAskColor.SetColor(this.foreColors[3]);
			this.data.BelowBidColor.SetColor(this.foreColors[4]);
			this.data.SweepAskColor.SetColor(this.foreColors[5]);
			this.data.SweepBidColor.SetColor(this.foreColors[6]);
			this.data.BlockAskColor.SetColor(this.foreColors[7]);
			this.data.BlockBidColor.SetColor(this.foreColors[8]);
			this.data.AtAskBackColor.SetColor(this.backColors[0]);
			this.data.AtBidBackColor.SetColor(this.backColors[1]);
			this.data.BetweenBackColor.SetColor(this.backColors[2]);
			this.data.AboveAskBackColor.SetColor(this.backColors[3]);
			this.data.BelowBidBackColor.SetColor(this.backColors[4]);
			this.data.SweepAskBackColor.SetColor(this.backColors[5]);
			this.data.SweepBidBackColor.SetColor(this.backColors[6]);
			this.data.BlockAskBackColor.SetColor(this.backColors[7]);
			this.data.BlockBidBackColor.SetColor(this.backColors[8]);
			this.data.TradesAtBidBackColor.SetColor(this.tradesAtBidBackColor);
			this.data.TradesAtAskBackColor.SetColor(this.tradesAtAskBackColor);
			this.data.StrengthMeterTextColor.SetColor(this.strengthMeterTextColor);
			this.data.StrengthMeterTextFont.StoreFont(this.strengthMeterTextFont);
			this.persistence.Settings = this.data;
		}

		/// <summary>
		/// Follows LoadSettings for the squawk settings: a new object when none are stored,
		/// otherwise the platform's stored one, then hands the wrapper back to the provider.
		/// </summary>
		private void LoadDorvoLorSettings()
		{
			if (!this.dorvoLor.DoesIndicatorHaveDorvoLorSettings())
			{
				this.squawkSettingsWrapper = this.squawkSettingsProvider.ConstructSettingsObject();
				this.squawkSettings = this.squawkSettingsWrapper.JTDorvoLorSettings;
			}
			else
			{
				if (this.platformId == "Ninja")
				{
					this.squawkSettingsWrapper = this.squawkSettingsProvider.DorvoLorSettings;
				}
				else if (this.platformId == "OEC")
				{
					this.squawkSettingsWrapper = this.squawkSettingsProvider.ComposeSettingsObject();
				}
				this.squawkSettings = this.squawkSettingsWrapper.JTDorvoLorSettings;
			}
			this.squawkSettingsProvider.DorvoLorSettings = this.squawkSettingsWrapper;
		}

		/// <summary>
		/// Starts the host assigned through PSHost with tick size, closes and instrument from
		/// dorvoLor; the platform flag is 0 for "Ninja" and 1 for any other id.
		/// </summary>
		protected internal void InitializeDorvoLor()
		{
			if (this.squawkHost != null)
			{
				int num = (this.platformId == "Ninja" ? 0 : 1);
				this.squawkHost.JTInitialize(this.dorvoLor.GetPSTickSize(), this.dorvoLor.GetCloses(), this.dorvoLor.GetInstrument(), this.squawkSettings, num);
			}
		}

		/// <summary>
		/// Forwards a trade to the host with the level-two bid and ask and the last print
		/// condition, skipping historical data and zero price or volume.
		/// </summary>
		public void UpdateL1Data(double price, double volume)
		{
			if (!this.dorvoLor.IsHistorical() && this.squawkHost != null && this.squawkHost.IsInitialized && price != 0 && volume != 0)
			{
				this.squawkHost.JTUpdateL1Data(price, volume, this.level2Bid, this.level2Ask, this.printCondition);
			}
		}

		/// <summary>
		/// Sends each output row's price and consolidated volume to the host.
		/// </summary>
		private void UpdateSquawkLastTrade(double price)
		{
			if (this.squawkHost != null && this.squawkHost.IsInitialized)
			{
				this.squawkHost.JTUpdateL1Data(price, this.accumulatedVolume, this.level2Bid, this.level2Ask, this.printCondition);
			}
		}

		/// <summary>
		/// colorIndex follows the slot layout of foreColors and backColors (0 to 8).
		/// </summary>
		protected internal void SetArrayColors(bool foreground, int colorIndex, Color color)
		{
			if (foreground)
			{
				this.foreColors[colorIndex] = color;
			}
			else
			{
				this.backColors[colorIndex] = color;
			}
			this.SaveColors();
		}

		/// <summary>
		/// Example: ColumnSpacing 2 gives a two-space separator; rows use it only after
		/// AdjustColumns rebuilds the format.
		/// </summary>
		protected internal void SetColumnSpacing()
		{
			this.columnSpacer = "";
			for (int i = 1; i <= this.data.ColumnSpacing; i++)
			{
				this.columnSpacer += " ";
			}
		}

		/// <summary>
		/// Walks positions 1 to 6 and appends each column whose position setting matches; a
		/// position outside 1 to 6 leaves that column out. Example: time 1, price 2, volume 3,
		/// one-space spacer, price width 5, 2 decimals and volume width 4 give "{0:HH:mm:ss}
		/// {1,5:F2} {2,4} ".
		/// </summary>
		protected internal void AdjustColumns()
		{
			this.tradeFormat = "";
			int num = 1;
			while (num < 7)
			{
				if (num == this.data.TimePosition)
				{
					this.tradeFormat = string.Concat(this.tradeFormat, "{0:HH:mm:ss}", this.columnSpacer);
				}
				if (num == this.data.PricePosition)
				{
					this.tradeFormat = string.Concat(new string[] { this.tradeFormat, "{1,", Convert.ToString(this.priceWidth), ":F", this.formatDecimals.ToString(), "}", this.columnSpacer });
				}
				if (num == this.data.VolPosition)
				{
					this.tradeFormat = string.Concat(new string[] { this.tradeFormat, "{2,", this.volumeWidth.ToString(), "}", this.columnSpacer });
				}
				if (num == this.data.CondPosition)
				{
					this.tradeFormat = string.Concat(this.tradeFormat, "{3,7}", this.columnSpacer);
				}
				if (num == this.data.BidPosition)
				{
					this.tradeFormat = string.Concat(new string[] { this.tradeFormat, "({4,", this.volumeWidth.ToString(), "})", this.columnSpacer });
				}
				if (num == this.data.AskPosition)
				{
					this.tradeFormat = string.Concat(new string[] { this.tradeFormat, "({5,", this.volumeWidth.ToString(), "})", this.columnSpacer });
				}
				num++;
			}
		}

		/// <summary>
		/// Derives price width and decimals, then rebuilds the row format. With
		/// LeastSignificantDigits 0 and price 1234.5, width is 5 and decimals stay at
		/// priceDecimals; with 2 digits and priceDecimals 2, decimals become 0 and width 2; with 3
		/// digits and 2 decimals, width is 4.
		/// </summary>
		protected internal void GenerateFormatString(double price)
		{
			this.formatDecimals = this.priceDecimals;
			this.priceWidth = 0;
			this.integerPartText = Convert.ToString(Math.Floor(price));
			this.integerDigits = this.integerPartText.Length;
			this.tradeFormat = "";
			if (this.formatDecimals >= this.data.LeastSignificantDigits && this.data.LeastSignificantDigits != 0)
			{
				this.formatDecimals = 0;
				this.priceWidth = this.data.LeastSignificantDigits;
			}
			else if (this.data.LeastSignificantDigits != 0)
			{
				this.priceWidth = this.data.LeastSignificantDigits + 1;
			}
			else
			{
				this.priceWidth = this.integerDigits + 1;
			}
			this.AdjustColumns();
		}

		#endregion

		#endregion

		#region Properties

		protected internal JTCircularList DisplayList
		{
			get
			{
				return this.displayList;
			}
			set
			{
				this.displayList = value;
			}
		}

		protected internal double OutputPrice
		{
			get
			{
				return this.outputPrice;
			}
		}

		protected internal Color BlockBuyColor
		{
			get
			{
				return this.blockBuyColor;
			}
			set
			{
				this.blockBuyColor = value;
			}
		}

		protected internal Color BlockSellColor
		{
			get
			{
				return this.blockSellColor;
			}
			set
			{
				this.blockSellColor = value;
			}
		}

		protected internal Color BlockBackColor
		{
			get
			{
				return this.blockBackColor;
			}
			set
			{
				this.blockBackColor = value;
			}
		}

		/// <summary>
		/// Returns the live slot array; changes made through it reach the settings only when
		/// SaveColors runs.
		/// </summary>
		protected internal Color[] ForeColor
		{
			get
			{
				return this.foreColors;
			}
		}

		protected internal Color[] BackColor
		{
			get
			{
				return this.backColors;
			}
		}

		protected internal JTRTData Data
		{
			get
			{
				return this.data;
			}
			set
			{
				this.data = value;
			}
		}

		/// <summary>
		/// Running volume total from UpdateTradeTotals.
		/// </summary>
		protected internal int TotalTradesAtBid
		{
			get
			{
				return this.totalTradesAtBid;
			}
			set
			{
				this.totalTradesAtBid = value;
			}
		}

		protected internal int TotalTradesAtAsk
		{
			get
			{
				return this.totalTradesAtAsk;
			}
			set
			{
				this.totalTradesAtAsk = value;
			}
		}

		protected internal Color TradesAtBidBackColor
		{
			get
			{
				return this.tradesAtBidBackColor;
			}
			set
			{
				this.tradesAtBidBackColor = value;
			}
		}

		protected internal Color TradesAtAskBackColor
		{
			get
			{
				return this.tradesAtAskBackColor;
			}
			set
			{
				this.tradesAtAskBackColor = value;
			}
		}

		protected internal Color StrengthMeterTextColor
		{
			get
			{
				return this.strengthMeterTextColor;
			}
			set
			{
				this.strengthMeterTextColor = value;
			}
		}

		protected internal Font StrengthMeterTextFont
		{
			get
			{
				return this.strengthMeterTextFont;
			}
			set
			{
				this.strengthMeterTextFont = value;
			}
		}

		/// <summary>
		/// The squawk host is assigned through this property; while it is null every host call here
		/// is skipped.
		/// </summary>
		protected internal DorvoLor.Wrapper.Host PSHost
		{
			get
			{
				return this.squawkHost;
			}
			set
			{
				this.squawkHost = value;
			}
		}

		protected internal DorvoLor.Wrapper.Host.DorvoLorSettings SquawkSettings
		{
			get
			{
				return this.squawkSettings;
			}
			set
			{
				this.squawkSettings = value;
			}
		}

		protected internal string PlatformID
		{
			get
			{
				return this.platformId;
			}
		}

		/// <summary>
		/// Gives the short-term meter's bid total, or 0 when the meter is off. Setting 0 resets the
		/// whole meter, both sides; other values are ignored.
		/// </summary>
		public long ShortTermBidLevelOrders
		{
			get
			{
				if (this.shortTermMeter != null)
				{
					return (long)this.shortTermMeter.TotalBid;
				}
				return (long)0;
			}
			set
			{
				if (value == 0 && this.shortTermMeter != null)
				{
					this.shortTermMeter.Reset();
				}
			}
		}

		/// <summary>
		/// Ask side of the short-term meter; setting 0 resets the same meter as the bid property.
		/// </summary>
		public long ShortTermAskLevelOrders
		{
			get
			{
				if (this.shortTermMeter != null)
				{
					return (long)this.shortTermMeter.TotalAsk;
				}
				return (long)0;
			}
			set
			{
				if (value == 0 && this.shortTermMeter != null)
				{
					this.shortTermMeter.Reset();
				}
			}
		}

		/// <summary>
		/// Gives the long-term meter's bid total, or 0 when off; setting 0 resets both sides of
		/// that meter.
		/// </summary>
		public long LongTermBidSnapshotTotals
		{
			get
			{
				if (this.longTermMeter != null)
				{
					return (long)this.longTermMeter.TotalBid;
				}
				return (long)0;
			}
			set
			{
				if (value == 0 && this.longTermMeter != null)
				{
					this.longTermMeter.Reset();
				}
			}
		}

		/// <summary>
		/// Ask side of the long-term meter; setting 0 resets the same meter as the bid property.
		/// </summary>
		public long LongTermAskSnapshotTotals
		{
			get
			{
				if (this.longTermMeter != null)
				{
					return (long)this.longTermMeter.TotalAsk;
				}
				return (long)0;
			}
			set
			{
				if (value == 0 && this.longTermMeter != null)
				{
					this.longTermMeter.Reset();
				}
			}
		}

		#endregion
	}
}
