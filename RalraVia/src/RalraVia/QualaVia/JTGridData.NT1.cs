/*
 * Holds a large set of display, chart and trading-panel settings as fields with default values,
 * and turns them into named entries of a SerializationInfo and back. GetObjectData writes each
 * persisted setting under a fixed string key, and the serialization constructor reads the same
 * keys back, so the two key lists must stay in step. DeepClone runs both steps in sequence through
 * an in-memory stream to copy the whole settings object. The public properties are plain get/set
 * pairs over the fields, except TicksBeforeAutoCenter, which caps what it stores. A few fields are
 * never written to the stream, so they come back at their initializer values after a clone or
 * reload.
 */
using System;
using System.Drawing;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// The Serializable attribute lets BinaryFormatter accept the type. Because the class also
    /// implements ISerializable, the formatter does not copy fields by itself. It calls
    /// GetObjectData to save and the (SerializationInfo, StreamingContext) constructor to load, so
    /// only values added by key in GetObjectData survive a round trip. A new field must therefore
    /// be added in both places with the same key, or it silently falls back to its initializer
    /// after a clone.
    /// </summary>
    [Serializable]
    public class JTGridData : System.Runtime.Serialization.ISerializable
    {
        #region members

        // fonts and colors
        private FontSetting displayFont = new FontSetting("Microsoft Sans Serif", 10F, FontStyle.Bold);
        /// <summary>
        /// Each color field gets its own new ColorSetting instance, even where two fields start
        /// with the same color. For example, bidTotalBack and bidCurrentBack both start as Linen
        /// but are separate objects. Assigning one through its property never changes the other.
        /// </summary>
        private ColorSetting gridLineColor = new ColorSetting(Color.DarkGray);
        private ColorSetting centerLineColor = new ColorSetting(Color.Black);
        private ColorSetting alertFore = new ColorSetting(Color.Black);
        private ColorSetting alertBack = new ColorSetting(Color.LightGray);
        private ColorSetting alertHighlight = new ColorSetting(Color.Yellow);
        private ColorSetting tradedPriceFore = new ColorSetting(Color.White);
        private ColorSetting tradedPriceBack = new ColorSetting(Color.Black);
        private ColorSetting lastTradedPriceFore = new ColorSetting(Color.Black);
        private ColorSetting lastTradedPriceBack = new ColorSetting(Color.Yellow);
        private ColorSetting nonTradedPriceFore = new ColorSetting(Color.Black);
        private ColorSetting nonTradedPriceBack = new ColorSetting(Color.Gray);
        private ColorSetting bidTotalFore = new ColorSetting(Color.Black);
        private ColorSetting bidTotalBack = new ColorSetting(Color.Linen);
        /// <summary>
        /// Starts with the same color as bidTotalBack, so until it is changed a highlighted total
        /// cell looks the same as a plain one. The same pairing holds for the ask total, bid depth
        /// and ask depth highlight defaults further down.
        /// </summary>
        private ColorSetting bidTotalHighlight = new ColorSetting(Color.Linen);
        private ColorSetting bidSnapshotFore = new ColorSetting(Color.White);
        private ColorSetting bidSnapshotBack = new ColorSetting(Color.DarkBlue);
        private ColorSetting bidSnapshotInsideBack = new ColorSetting(Color.Blue);
        private ColorSetting bidDepthFore = new ColorSetting(Color.White);
        private ColorSetting bidDepthBack = new ColorSetting(Color.DarkBlue);
        private ColorSetting bidDepthHighlight = new ColorSetting(Color.DarkBlue);
        private ColorSetting bidDepthTotalFore = new ColorSetting(Color.Yellow);
        private ColorSetting bidCurrentFore = new ColorSetting(Color.Red);
        private ColorSetting bidCurrentBack = new ColorSetting(Color.Linen);
        /// <summary>
        /// The current bid and current ask groups use the same Back, InsideBack and Highlight
        /// defaults (Linen, LightGray, LightGray). Only their Fore colors differ, Red against Blue.
        /// </summary>
        private ColorSetting bidCurrentInsideBack = new ColorSetting(Color.LightGray);
        private ColorSetting bidCurrentHighlight = new ColorSetting(Color.LightGray);
        private ColorSetting askCurrentFore = new ColorSetting(Color.Blue);
        private ColorSetting askCurrentBack = new ColorSetting(Color.Linen);
        private ColorSetting askCurrentInsideBack = new ColorSetting(Color.LightGray);
        private ColorSetting askCurrentHighlight = new ColorSetting(Color.LightGray);
        private ColorSetting askDepthFore = new ColorSetting(Color.White);
        private ColorSetting askDepthBack = new ColorSetting(Color.DarkRed);
        private ColorSetting askDepthHighlight = new ColorSetting(Color.DarkRed);
        private ColorSetting askDepthTotalFore = new ColorSetting(Color.Yellow);
        private ColorSetting askSnapshotFore = new ColorSetting(Color.White);
        private ColorSetting askSnapshotBack = new ColorSetting(Color.DarkRed);
        private ColorSetting askSnapshotInsideBack = new ColorSetting(Color.Red);
        private ColorSetting askTotalFore = new ColorSetting(Color.Black);
        private ColorSetting askTotalBack = new ColorSetting(Color.Linen);
        private ColorSetting askTotalHighlight = new ColorSetting(Color.Linen);
        private ColorSetting volProfileFore = new ColorSetting(Color.Black);
        private ColorSetting volProfileBack = new ColorSetting(Color.Linen);
        private ColorSetting volProfileHighlight = new ColorSetting(Color.Yellow);
        /// <summary>
        /// Colors for the histograms. The bid and ask total histograms start with the same colors
        /// as their current counterparts (Plum and SkyBlue), while the plain histogram entry uses a
        /// color of its own.
        /// </summary>
        private ColorSetting histogram = new ColorSetting(Color.CadetBlue);
        private ColorSetting bidTotalHistogram = new ColorSetting(Color.Plum);
        private ColorSetting askTotalHistogram = new ColorSetting(Color.SkyBlue);
        private ColorSetting bidCurrentHistogram = new ColorSetting(Color.Plum);
        private ColorSetting askCurrentHistogram = new ColorSetting(Color.SkyBlue);
        /// <summary>
        /// Colors for the order data area. Buy rows and the buy button share DarkBlue as their
        /// background default, and sell rows and the sell button share DarkRed, each with White
        /// text.
        /// </summary>
        private ColorSetting orderGridLine = new ColorSetting(Color.White);
        private ColorSetting orderDataBack = new ColorSetting(Color.LightGray);
        private ColorSetting orderDataFore = new ColorSetting(Color.White);
        private ColorSetting orderDataHighlight = new ColorSetting(Color.Yellow);
        private ColorSetting orderDataBuyBack = new ColorSetting(Color.DarkBlue);
        private ColorSetting orderDataBuyFore = new ColorSetting(Color.White);
        private ColorSetting orderDataSellBack = new ColorSetting(Color.DarkRed);
        private ColorSetting orderDataSellFore = new ColorSetting(Color.White);
        private ColorSetting buyButtonBack = new ColorSetting(Color.DarkBlue);
        private ColorSetting buyButtonFore = new ColorSetting(Color.White);
        private ColorSetting sellButtonBack = new ColorSetting(Color.DarkRed);
        private ColorSetting sellButtonFore = new ColorSetting(Color.White);
        private ColorSetting flatButtonBack = new ColorSetting(Color.Yellow);
        private ColorSetting flatButtonFore = new ColorSetting(Color.Black);
        private ColorSetting cancelButtonBack = new ColorSetting(Color.Yellow);
        private ColorSetting cancelButtonFore = new ColorSetting(Color.Black);
        /// <summary>
        /// Like every other ColorSetting field here, this one is written and read under its own key
        /// in the two serialization methods.
        /// </summary>
        private ColorSetting simBackColor = new ColorSetting(Color.Salmon);
        /// <summary>
        /// The pull and add order histogram colors default to different colors from the ask and bid
        /// order histogram colors, and each of the four has its own key.
        /// </summary>
        private ColorSetting pullOrderHistogram = new ColorSetting(Color.Maroon);
        private ColorSetting addOrderHistogram = new ColorSetting(Color.Blue);
        private ColorSetting askOrderHistogram = new ColorSetting(Color.DarkRed);
        private ColorSetting bidOrderHistogram = new ColorSetting(Color.DarkBlue);

        // DaS main columns object
        private int[] columnPositions = { 1, 4, 2, 11, 5, 6, 7, 8, 9, 10, 12, 3 };
        /// <summary>
        /// columnPositions, just above, holds each of the numbers 1 through 12 once, in a
        /// non-sorted order. columnWidths has one entry for each of those twelve, all set to -1.
        /// Nothing in this class checks that the two arrays keep the same length or that positions
        /// stay a permutation; on load, both arrays are replaced wholesale by whatever the stream
        /// holds.
        /// </summary>
        private int[] columnWidths = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };

        // DaS main non grid items
        private bool parameterWindowState = false;
        /// <summary>
        /// Non-grid settings start here. Like the rest of the fields, their setters store any value
        /// unchanged; the one exception is ticksBeforeAutoCenter.
        /// </summary>
        private bool centerLine = true;
        private bool alwaysOnTop = false;
        private bool autoCenter = false;
        /// <summary>
        /// The market and snapshot depths default to 10 and 6. No setter enforces a range or a
        /// relation between the two, so a snapshot depth larger than the market depth is stored as
        /// given.
        /// </summary>
        private int marketDepth = 10;
        private int snapshotDepth = 6;
        /// <summary>
        /// The three interval settings (clear level 2500, update 200, update prints 20) are plain
        /// ints with no lower bound. Zero or a negative value is stored and persisted as given.
        /// </summary>
        private int clearLevelInterval = 2500;
        /// <summary>
        /// The default of 10 is already under the cap of 20 that the TicksBeforeAutoCenter setter
        /// applies. The field initializer does not go through that setter.
        /// </summary>
        private int ticksBeforeAutoCenter = 10;
        private bool printOutliners = true;
        private int updateInterval = 200;
        private int updateIntervalPrints = 20;
        /// <summary>
        /// The four alpha values all default to 127 and are stored as int with no clamping in their
        /// setters. Any range rule has to be applied by whatever code turns them into colors.
        /// </summary>
        private int bidAlpha = 127;
        private int askAlpha = 127;
        private int pullAlpha = 127;
        private int addAlpha = 127;
        private bool highlightLargeBids = false;
        private bool bidDepthHistogram = false;
        private bool highlightLargeAsks = false;
        private bool askDepthHistogram = false;
        /// <summary>
        /// The large bid and large ask size thresholds both default to 2000 and are set
        /// independently of each other.
        /// </summary>
        private int largeBidSize = 2000;
        private int largeAskSize = 2000;
        /// <summary>
        /// This field is stored under the key "ESignalMode" and exposed by the ESignalMode
        /// property. The field name differs from both, so a search for the key will not find the
        /// field by name.
        /// </summary>
        private bool _ESSignalMode = false;
        private int eSignalFactor = 1;
        private bool resetBidAskProfilesOnNewBar = false;
        private bool showDepthHistory = true;
        /// <summary>
        /// The dictionary created here is only used by the parameterless constructor. On load the
        /// field is replaced by the instance read from the stream, so references taken before a
        /// reload do not see later data. Alert entries are keyed by a double.
        /// </summary>
        private SerializableDictionary<double, string> alertDictionary = new SerializableDictionary<double, string>();
        private SerializableDictionary<string, string> shortcutDictionary = new SerializableDictionary<string, string>();
        private bool volumeHistogram = true;
        private bool bidTotalHistogramState = true;
        private bool askTotalHistogramState = true;
        private bool bidCurrentHistogramState = false;
        private bool askCurrentHistogramState = false;
        private bool justifyHistogram = false;
        private bool resetNewSession = false;
        /// <summary>
        /// orderQtyStep defaults to 1 and scrollWheelCells to 5. Neither setter rejects zero or
        /// negative values.
        /// </summary>
        private int orderQtyStep = 1;
        private int scrollWheelCells = 5;
        private bool justifyOrderBookHistogram = true;
        private bool orderOverviewOrdersHistogram = false;
        private bool orderOverviewSnapshotHistogram = false;
        private bool cancelOutstandingOrders = false;
        private bool clearCurrentTradesNewPosition = false;
        private bool clearCurrentTradesNewPositionAllWin = false;
        private bool reCenterNewPosition = false;
        private bool reCenterNewPositionAllWin = false;
        private bool hideAccountName = false;
        /// <summary>
        /// hideAccountDigits is an int next to the hideAccountName flag. Both are persisted
        /// separately, and nothing here links one to the other.
        /// </summary>
        private int hideAccountDigits = 2;
        private int relativeHistogramScalingVolume = 0;
        /// <summary>
        /// Starts as the empty string, not null. A null assigned through LastAccount is written as
        /// null and read back as null.
        /// </summary>
        private string lastAccount = "";
        /// <summary>
        /// Four entries, all -1, for the trading window. The array is persisted as a whole under
        /// "TradingWindowPosition", and its length is taken from the stream on load.
        /// </summary>
        private int[] tradingWindowPosition = { -1, -1, -1, -1 };
        private bool tradingWindowState = false;
        private bool tradingWindowOrientation = false;
        /// <summary>
        /// pendingOrderState is neither written by GetObjectData nor read by the serialization
        /// constructor. After DeepClone or a reload it is back to false, whatever was set before.
        /// </summary>
        private bool pendingOrderState = false;
        /// <summary>
        /// The five quantity button captions and the quantity text box hold strings, not numbers.
        /// Nothing in this class parses or validates them, so non-numeric text is stored and
        /// persisted as is.
        /// </summary>
        private string qtyButton1Text = "100";
        private string qtyButton2Text = "50";
        private string qtyButton3Text = "5";
        private string qtyButton4Text = "3";
        private string qtyButton5Text = "1";
        private string qtyTextBoxText = "1";
        private bool ocoState = false;
        /// <summary>
        /// Persisted under the keys "L2pstate" and "S2pstate", which match the property names
        /// rather than the field names.
        /// </summary>
        private bool l2pstate = false;
        private bool s2pstate = false;
        /// <summary>
        /// The L2P big-limit flag read back by the trading window. Like exitOrderState it is not
        /// written by GetObjectData.
        /// </summary>
        private bool boolean_1 = false;
        private bool exitOrderState = false;
        /// <summary>
        /// The four order-type radio states are independent bools, with only autoRadioState
        /// starting true. Nothing here keeps exactly one of them set, since each setter and each
        /// load writes its own field.
        /// </summary>
        private bool stopRadioState = false;
        private bool limitRadioState = false;
        private bool stopLimitRadioState = false;
        private bool autoRadioState = true;
        /// <summary>
        /// tifComboText is free text with the default "Day". It is persisted as a string without
        /// checking it against any list of choices.
        /// </summary>
        private string tifComboText = "Day";
        private bool strengthMeterOrientation = true;
        private bool strengthMeterState = false;
        /// <summary>
        /// Four entries, all -1, like the trading window position. The strength meter window
        /// position is persisted under its own key.
        /// </summary>
        private int[] strengthMeterWindowPosition = { -1, -1, -1, -1 };
        private bool resetNewPosition = false;
        private bool resetClearPosition = false;
        private bool activePositionOn = false;
        private bool resetMeterNewSession = false;
        private bool strengthMeterOn = true;
        private bool bidAskMeterOn = false;
        private bool snapshotMeterOn = false;
        /// <summary>
        /// The bid/ask meter and snapshot meter level counts both default to 5. Neither setter
        /// enforces a range.
        /// </summary>
        private int bidAskMeterLevels = 5;
        private int snapshotMeterLevels = 5;
        private bool resetSMClearCurrentTrades = false;
        private bool pointOfControl = false;
        private bool valueArea = false;
        private bool vwap = false;
        /// <summary>
        /// These three colors go with the pointOfControl, valueArea and vwap flags above. Colors
        /// and flags are persisted under separate keys.
        /// </summary>
        private ColorSetting pointOfControlColor = new ColorSetting(Color.BurlyWood);
        private ColorSetting valueAreaColor = new ColorSetting(Color.Chocolate);
        private ColorSetting vwapColor = new ColorSetting(Color.LimeGreen);
        private bool queuePosition = true;
        private bool pulledOrders = false;
        /// <summary>
        /// Defaults to 20 next to the pulledOrders flag. The setter does not limit it to 0–100.
        /// </summary>
        private int pulledOrdersPercentage = 20;
        private bool reduceOrderFont = false;
        private bool displayOrdersVertical = false;

        /// <summary>
        /// chartIsOpen, chartInterval, chartIntervalWidth and chartSzie are not written by
        /// GetObjectData. After a clone or reload they hold their initializer values: false, 0, 0,
        /// and null for the chartSzie array.
        /// </summary>
        private bool chartIsOpen = false;
        private int chartInterval;
        private float chartIntervalWidth;
        private int[] chartSzie;

        // Chart colors
        private ColorSetting chartGridLineColor = new ColorSetting(Color.White);
        /// <summary>
        /// Like the grid colors, each chart color is a separate ColorSetting instance. The chart
        /// colors are persisted through their properties rather than their fields.
        /// </summary>
        private ColorSetting chartAxisColor = new ColorSetting(Color.White);
        private ColorSetting chartTimeLineColor = new ColorSetting(Color.Yellow);
        private ColorSetting chartBackgroundColor = new ColorSetting(Color.Black);
        private ColorSetting chartAskColor = new ColorSetting(Color.Red);
        private ColorSetting chartBidColor = new ColorSetting(Color.DeepSkyBlue);
        private ColorSetting chartDataBreakColor = new ColorSetting(Color.Fuchsia);
        private ColorSetting chartSessionBreakColor = new ColorSetting(Color.Cyan);

        /// <summary>
        /// dsWriteData defaults to false and is persisted under "DsWriteData".
        /// </summary>
        private bool dsWriteData = false;

        //Excluded print color
        private ColorSetting excludedLineColor = new ColorSetting(Color.Black);

        #endregion

        #region constructors

        /// <summary>
        /// Every setting takes its value from the field initializers above, so a new instance has
        /// exactly the defaults listed there.
        /// </summary>
        public JTGridData()
        {
        }

        /// <summary>
        /// Called by the formatter during deserialization, after the field initializers have run.
        /// Each GetValue then overwrites one field with the stored value. A missing key makes
        /// GetValue throw a SerializationException, so a stream lacking any one of these names
        /// fails to load at all instead of falling back to a default. Fields not read here keep
        /// their initializer values.
        /// </summary>
        public JTGridData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Entries are looked up by name, not by position. The order of these reads does not
            // have to match the order in which GetObjectData added them.
            gridLineColor = (ColorSetting)info.GetValue("GridLineColor", typeof(ColorSetting));
            centerLineColor = (ColorSetting)info.GetValue("CenterLineColor", typeof(ColorSetting));
            alertFore = (ColorSetting)info.GetValue("AlertFore", typeof(ColorSetting));
            alertBack = (ColorSetting)info.GetValue("AlertBack", typeof(ColorSetting));
            alertHighlight = (ColorSetting)info.GetValue("AlertHighlight", typeof(ColorSetting));
            tradedPriceFore = (ColorSetting)info.GetValue("TradedPriceFore", typeof(ColorSetting));
            tradedPriceBack = (ColorSetting)info.GetValue("TradedPriceBack", typeof(ColorSetting));
            lastTradedPriceFore = (ColorSetting)info.GetValue("LastTradedPriceFore", typeof(ColorSetting));
            lastTradedPriceBack = (ColorSetting)info.GetValue("LastTradedPriceBack", typeof(ColorSetting));
            nonTradedPriceFore = (ColorSetting)info.GetValue("NonTradedPriceFore", typeof(ColorSetting));
            nonTradedPriceBack = (ColorSetting)info.GetValue("NonTradedPriceBack", typeof(ColorSetting));
            bidTotalFore = (ColorSetting)info.GetValue("BidTotalFore", typeof(ColorSetting));
            bidTotalBack = (ColorSetting)info.GetValue("BidTotalBack", typeof(ColorSetting));
            bidTotalHighlight = (ColorSetting)info.GetValue("BidTotalHighlight", typeof(ColorSetting));
            bidSnapshotFore = (ColorSetting)info.GetValue("BidSnapshotFore", typeof(ColorSetting));
            bidSnapshotBack = (ColorSetting)info.GetValue("BidSnapshotBack", typeof(ColorSetting));
            bidSnapshotInsideBack = (ColorSetting)info.GetValue("BidSnapshotInsideBack", typeof(ColorSetting));
            bidDepthFore = (ColorSetting)info.GetValue("BidDepthFore", typeof(ColorSetting));
            bidDepthBack = (ColorSetting)info.GetValue("BidDepthBack", typeof(ColorSetting));
            bidDepthHighlight = (ColorSetting)info.GetValue("BidDepthHighlight", typeof(ColorSetting));
            bidDepthTotalFore = (ColorSetting)info.GetValue("BidDepthTotalFore", typeof(ColorSetting));
            bidCurrentFore = (ColorSetting)info.GetValue("BidCurrentFore", typeof(ColorSetting));
            bidCurrentBack = (ColorSetting)info.GetValue("BidCurrentBack", typeof(ColorSetting));
            bidCurrentInsideBack = (ColorSetting)info.GetValue("BidCurrentInsideBack", typeof(ColorSetting));
            bidCurrentHighlight = (ColorSetting)info.GetValue("BidCurrentHighlight", typeof(ColorSetting));
            askCurrentFore = (ColorSetting)info.GetValue("AskCurrentFore", typeof(ColorSetting));
            askCurrentBack = (ColorSetting)info.GetValue("AskCurrentBack", typeof(ColorSetting));
            askCurrentInsideBack = (ColorSetting)info.GetValue("AskCurrentInsideBack", typeof(ColorSetting));
            askCurrentHighlight = (ColorSetting)info.GetValue("AskCurrentHighlight", typeof(ColorSetting));
            askDepthFore = (ColorSetting)info.GetValue("AskDepthFore", typeof(ColorSetting));
            askDepthBack = (ColorSetting)info.GetValue("AskDepthBack", typeof(ColorSetting));
            askDepthHighlight = (ColorSetting)info.GetValue("AskDepthHighlight", typeof(ColorSetting));
            askDepthTotalFore = (ColorSetting)info.GetValue("AskDepthTotalFore", typeof(ColorSetting));
            askSnapshotFore = (ColorSetting)info.GetValue("AskSnapshotFore", typeof(ColorSetting));
            askSnapshotBack = (ColorSetting)info.GetValue("AskSnapshotBack", typeof(ColorSetting));
            askSnapshotInsideBack = (ColorSetting)info.GetValue("AskSnapshotInsideBack", typeof(ColorSetting));
            askTotalFore = (ColorSetting)info.GetValue("AskTotalFore", typeof(ColorSetting));
            askTotalBack = (ColorSetting)info.GetValue("AskTotalBack", typeof(ColorSetting));
            askTotalHighlight = (ColorSetting)info.GetValue("AskTotalHighlight", typeof(ColorSetting));
            volProfileFore = (ColorSetting)info.GetValue("VolProfileFore", typeof(ColorSetting));
            volProfileBack = (ColorSetting)info.GetValue("VolProfileBack", typeof(ColorSetting));
            volProfileHighlight = (ColorSetting)info.GetValue("VolProfileHighlight", typeof(ColorSetting));
            histogram = (ColorSetting)info.GetValue("Histogram", typeof(ColorSetting));
            bidTotalHistogram = (ColorSetting)info.GetValue("BidTotalHistogram", typeof(ColorSetting));
            askTotalHistogram = (ColorSetting)info.GetValue("AskTotalHistogram", typeof(ColorSetting));
            bidCurrentHistogram = (ColorSetting)info.GetValue("BidCurrentHistogram", typeof(ColorSetting));
            askCurrentHistogram = (ColorSetting)info.GetValue("AskCurrentHistogram", typeof(ColorSetting));
            orderGridLine = (ColorSetting)info.GetValue("OrderGridLine", typeof(ColorSetting));
            orderDataFore = (ColorSetting)info.GetValue("OrderDataFore", typeof(ColorSetting));
            orderDataBack = (ColorSetting)info.GetValue("OrderDataBack", typeof(ColorSetting));
            orderDataHighlight = (ColorSetting)info.GetValue("OrderDataHighlight", typeof(ColorSetting));
            orderDataBuyBack = (ColorSetting)info.GetValue("OrderDataBuyBack", typeof(ColorSetting));
            orderDataBuyFore = (ColorSetting)info.GetValue("OrderDataBuyFore", typeof(ColorSetting));
            orderDataSellBack = (ColorSetting)info.GetValue("OrderDataSellBack", typeof(ColorSetting));
            orderDataSellFore = (ColorSetting)info.GetValue("OrderDataSellFore", typeof(ColorSetting));
            buyButtonBack = (ColorSetting)info.GetValue("BuyButtonBack", typeof(ColorSetting));
            buyButtonFore = (ColorSetting)info.GetValue("BuyButtonFore", typeof(ColorSetting));
            sellButtonBack = (ColorSetting)info.GetValue("SellButtonBack", typeof(ColorSetting));
            sellButtonFore = (ColorSetting)info.GetValue("SellButtonFore", typeof(ColorSetting));
            flatButtonBack = (ColorSetting)info.GetValue("FlatButtonBack", typeof(ColorSetting));
            flatButtonFore = (ColorSetting)info.GetValue("FlatButtonFore", typeof(ColorSetting));
            cancelButtonBack = (ColorSetting)info.GetValue("CancelButtonBack", typeof(ColorSetting));
            cancelButtonFore = (ColorSetting)info.GetValue("CancelButtonFore", typeof(ColorSetting));
            simBackColor = (ColorSetting)info.GetValue("SimBackColor", typeof(ColorSetting));
            pullOrderHistogram = (ColorSetting)info.GetValue("PullOrderHistogram", typeof(ColorSetting));
            addOrderHistogram = (ColorSetting)info.GetValue("AddOrderHistogram", typeof(ColorSetting));
            askOrderHistogram = (ColorSetting)info.GetValue("AskOrderHistogram", typeof(ColorSetting));
            bidOrderHistogram = (ColorSetting)info.GetValue("BidOrderHistogram", typeof(ColorSetting));

            // The font and both column arrays are read after the colors. A null stored for any of
            // them comes back as null, because the cast allows it.
            displayFont = (FontSetting)info.GetValue("DisplayFont", typeof(FontSetting));
            columnPositions = (int[])info.GetValue("ColumnPositions", typeof(int[]));
            columnWidths = (int[])info.GetValue("ColumnWidths", typeof(int[]));

            // Value types are cast straight from the object GetValue returns. A stored null under
            // one of these keys would fail the cast, which the values written by GetObjectData
            // never produce, since these fields are bool or int.
            parameterWindowState = (bool)info.GetValue("ParameterWindowState", typeof(bool));
            centerLine = (bool)info.GetValue("CenterLine", typeof(bool));
            alwaysOnTop = (bool)info.GetValue("AlwaysOnTop", typeof(bool));
            autoCenter = (bool)info.GetValue("AutoCenter", typeof(bool));
            marketDepth = (int)info.GetValue("MarketDepth", typeof(int));
            snapshotDepth = (int)info.GetValue("SnapshotDepth", typeof(int));
            clearLevelInterval = (int)info.GetValue("ClearLevelInterval", typeof(int));
            ticksBeforeAutoCenter = (int)info.GetValue("TicksBeforeAutoCenter", typeof(int));
            printOutliners = (bool)info.GetValue("PrintOutliners", typeof(bool));
            updateInterval = (int)info.GetValue("UpdateInterval", typeof(int));
            updateIntervalPrints = (int)info.GetValue("UpdateIntervalPrints", typeof(int));
            bidAlpha = (int)info.GetValue("BidAlpha", typeof(int));
            askAlpha = (int)info.GetValue("AskAlpha", typeof(int));
            // AddAlpha is read before PullAlpha, which is the reverse of the field order. This is
            // harmless because each read uses its own key.
            addAlpha = (int)info.GetValue("AddAlpha", typeof(int));
            pullAlpha = (int)info.GetValue("PullAlpha", typeof(int));
            highlightLargeBids = (bool)info.GetValue("HighlightLargeBids", typeof(bool));
            bidDepthHistogram = (bool)info.GetValue("BidDepthHistogram", typeof(bool));
            highlightLargeAsks = (bool)info.GetValue("HighlightLargeAsks", typeof(bool));
            askDepthHistogram = (bool)info.GetValue("AskDepthHistogram", typeof(bool));
            largeBidSize = (int)info.GetValue("LargeBidSize", typeof(int));
            largeAskSize = (int)info.GetValue("LargeAskSize", typeof(int));
            // This reads the "ESignalMode" key into _ESSignalMode, mirroring the name mismatch in
            // GetObjectData.
            _ESSignalMode = (bool)info.GetValue("ESignalMode", typeof(bool));
            eSignalFactor = (int)info.GetValue("ESignalFactor", typeof(int));
            resetBidAskProfilesOnNewBar = (bool)info.GetValue("ResetBidAskProfilesOnNewBar", typeof(bool));
            showDepthHistory = (bool)info.GetValue("ShowDepthHistory", typeof(bool));
            // Both dictionaries are replaced with the instances read from the stream. The defaults
            // created by the field initializers are dropped.
            alertDictionary = (SerializableDictionary<double, string>)info.GetValue("AlertDictionary", typeof(SerializableDictionary<double, string>));
            shortcutDictionary = (SerializableDictionary<string, string>)info.GetValue("ShortcutDictionary", typeof(SerializableDictionary<string, string>));
            volumeHistogram = (bool)info.GetValue("VolumeHistogram", typeof(bool));
            bidTotalHistogramState = (bool)info.GetValue("BidTotalHistogramState", typeof(bool));
            askTotalHistogramState = (bool)info.GetValue("AskTotalHistogramState", typeof(bool));
            bidCurrentHistogramState = (bool)info.GetValue("BidCurrentHistogramState", typeof(bool));
            askCurrentHistogramState = (bool)info.GetValue("AskCurrentHistogramState", typeof(bool));
            justifyHistogram = (bool)info.GetValue("JustifyHistogram", typeof(bool));
            resetNewSession = (bool)info.GetValue("ResetNewSession", typeof(bool));
            orderQtyStep = (int)info.GetValue("OrderQtyStep", typeof(int));
            scrollWheelCells = (int)info.GetValue("ScrollWheelCells", typeof(int));
            justifyOrderBookHistogram = (bool)info.GetValue("JustifyOrderBookHistogram", typeof(bool));
            orderOverviewOrdersHistogram = (bool)info.GetValue("OrderOverviewOrdersHistogram", typeof(bool));
            orderOverviewSnapshotHistogram = (bool)info.GetValue("OrderOverviewSnapshotHistogram", typeof(bool));
            cancelOutstandingOrders = (bool)info.GetValue("CancelOutstandingOrders", typeof(bool));
            clearCurrentTradesNewPosition = (bool)info.GetValue("ClearCurrentTradesNewPosition", typeof(bool));
            clearCurrentTradesNewPositionAllWin = (bool)info.GetValue("ClearCurrentTradesNewPositionAllWin", typeof(bool));
            reCenterNewPosition = (bool)info.GetValue("ReCenterNewPosition", typeof(bool));
            reCenterNewPositionAllWin = (bool)info.GetValue("ReCenterNewPositionAllWin", typeof(bool));
            hideAccountName = (bool)info.GetValue("HideAccountName", typeof(bool));
            hideAccountDigits = (int)info.GetValue("HideAccountDigits", typeof(int));
            relativeHistogramScalingVolume = (int)info.GetValue("RelativeHistogramScalingVolume", typeof(int));
            // LastAccount is read as a string and may be null if null was saved.
            lastAccount = (string)info.GetValue("LastAccount", typeof(string));
            tradingWindowPosition = (int[])info.GetValue("TradingWindowPosition", typeof(int[]));
            tradingWindowState = (bool)info.GetValue("TradingWindowState", typeof(bool));
            tradingWindowOrientation = (bool)info.GetValue("TradingWindowOrientation", typeof(bool));
            // The captions come back exactly as saved, with no numeric check.
            qtyButton1Text = (string)info.GetValue("QtyButton1Text", typeof(string));
            qtyButton2Text = (string)info.GetValue("QtyButton2Text", typeof(string));
            qtyButton3Text = (string)info.GetValue("QtyButton3Text", typeof(string));
            qtyButton4Text = (string)info.GetValue("QtyButton4Text", typeof(string));
            qtyButton5Text = (string)info.GetValue("QtyButton5Text", typeof(string));
            qtyTextBoxText = (string)info.GetValue("QtyTextBoxText", typeof(string));
            ocoState = (bool)info.GetValue("OcoState", typeof(bool));
            l2pstate = (bool)info.GetValue("L2pstate", typeof(bool));
            s2pstate = (bool)info.GetValue("S2pstate", typeof(bool));
            // Each radio state is restored on its own. If a stream holds more than one as true,
            // all of them stay true.
            stopRadioState = (bool)info.GetValue("StopRadioState", typeof(bool));
            limitRadioState = (bool)info.GetValue("LimitRadioState", typeof(bool));
            stopLimitRadioState = (bool)info.GetValue("StopLimitRadioState", typeof(bool));
            autoRadioState = (bool)info.GetValue("AutoRadioState", typeof(bool));
            tifComboText = (string)info.GetValue("TifComboText", typeof(string));
            strengthMeterOrientation = (bool)info.GetValue("StrengthMeterOrientation", typeof(bool));
            strengthMeterState = (bool)info.GetValue("StrengthMeterState", typeof(bool));
            strengthMeterWindowPosition = (int[])info.GetValue("StrengthMeterWindowPosition", typeof(int[]));
            resetNewPosition = (bool)info.GetValue("ResetNewPosition", typeof(bool));
            resetClearPosition = (bool)info.GetValue("ResetClearPosition", typeof(bool));
            activePositionOn = (bool)info.GetValue("ActivePositionOn", typeof(bool));
            resetMeterNewSession = (bool)info.GetValue("ResetMeterNewSession", typeof(bool));
            strengthMeterOn = (bool)info.GetValue("StrengthMeterOn", typeof(bool));
            bidAskMeterOn = (bool)info.GetValue("BidAskMeterOn", typeof(bool));
            snapshotMeterOn = (bool)info.GetValue("SnapshotMeterOn", typeof(bool));
            bidAskMeterLevels = (int)info.GetValue("BidAskMeterLevels", typeof(int));
            snapshotMeterLevels = (int)info.GetValue("SnapshotMeterLevels", typeof(int));
            resetSMClearCurrentTrades = (bool)info.GetValue("ResetSMClearCurrentTrades", typeof(bool));
            pointOfControl = (bool)info.GetValue("PointOfControl", typeof(bool));
            valueArea = (bool)info.GetValue("ValueArea", typeof(bool));
            vwap = (bool)info.GetValue("VWAP", typeof(bool));
            pointOfControlColor = (ColorSetting)info.GetValue("PointOfControlColor", typeof(ColorSetting));
            valueAreaColor = (ColorSetting)info.GetValue("ValueAreaColor", typeof(ColorSetting));
            vwapColor = (ColorSetting)info.GetValue("VWAPColor", typeof(ColorSetting));
            queuePosition = (bool)info.GetValue("QueuePosition", typeof(bool));
            pulledOrders = (bool)info.GetValue("PulledOrders", typeof(bool));
            pulledOrdersPercentage = (int)info.GetValue("PulledOrdersPercentage", typeof(int));
            reduceOrderFont = (bool)info.GetValue("ReduceOrderFont", typeof(bool));
            // This is the last value that goes straight to a field. The chart colors below go
            // through properties, which here only assign the same fields.
            displayOrdersVertical = (bool)info.GetValue("DisplayOrdersVertical", typeof(bool));

            // Assigning through the property has the same effect as assigning chartGridLineColor
            // directly, because the property has no other logic.
            this.ChartGridLineColor = (ColorSetting)info.GetValue("ChartGridLineColor", typeof(ColorSetting));
            this.ChartAxisColor = (ColorSetting)info.GetValue("ChartAxisColor", typeof(ColorSetting));
            this.ChartTimeLineColor = (ColorSetting)info.GetValue("ChartTimeLineColor", typeof(ColorSetting));
            this.ChartBackgroundColor = (ColorSetting)info.GetValue("ChartBackgroundColor", typeof(ColorSetting));
            this.ChartAskColor = (ColorSetting)info.GetValue("ChartAskColor", typeof(ColorSetting));
            this.ChartBidColor = (ColorSetting)info.GetValue("ChartBidColor", typeof(ColorSetting));
            this.ChartDataBreakColor = (ColorSetting)info.GetValue("ChartDataBreakColor", typeof(ColorSetting));
            this.ChartSessionBreakColor = (ColorSetting)info.GetValue("ChartSessionBreakColor", typeof(ColorSetting));
            // Unlike the chart colors, dsWriteData is read straight into the field, while
            // GetObjectData reads it through the DsWriteData property. Both reach the same field.
            this.dsWriteData = (bool)info.GetValue("DsWriteData", typeof(bool));
            // ExcludedLineColor is the last key read. Nothing after it restores the chart-open
            // state, the chart interval values or the pending, exit and boolean_1 order flags.
            this.excludedLineColor = (ColorSetting)info.GetValue("ExcludedLineColor", typeof(ColorSetting));
        }

        /// <summary>
        /// Called by the formatter when the object is serialized. Each AddValue key must be unique,
        /// because SerializationInfo throws on a second value with the same name. Each key must
        /// also match a GetValue in the serialization constructor, or loading the saved data
        /// throws.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The colors are added in field order. Because the loader looks up values by name,
            // this order has no effect on loading.
            info.AddValue("GridLineColor", gridLineColor);
            info.AddValue("CenterLineColor", centerLineColor);
            info.AddValue("AlertFore", alertFore);
            info.AddValue("AlertBack", alertBack);
            info.AddValue("AlertHighlight", alertHighlight);
            info.AddValue("TradedPriceFore", tradedPriceFore);
            info.AddValue("TradedPriceBack", tradedPriceBack);
            info.AddValue("LastTradedPriceFore", lastTradedPriceFore);
            info.AddValue("LastTradedPriceBack", lastTradedPriceBack);
            info.AddValue("NonTradedPriceFore", nonTradedPriceFore);
            info.AddValue("NonTradedPriceBack", nonTradedPriceBack);
            info.AddValue("BidTotalFore", bidTotalFore);
            info.AddValue("BidTotalBack", bidTotalBack);
            info.AddValue("BidTotalHighlight", bidTotalHighlight);
            info.AddValue("BidSnapshotFore", bidSnapshotFore);
            info.AddValue("BidSnapshotBack", bidSnapshotBack);
            info.AddValue("BidSnapshotInsideBack", bidSnapshotInsideBack);
            info.AddValue("BidDepthFore", bidDepthFore);
            info.AddValue("BidDepthBack", bidDepthBack);
            info.AddValue("BidDepthHighlight", bidDepthHighlight);
            info.AddValue("BidDepthTotalFore", bidDepthTotalFore);
            info.AddValue("BidCurrentFore", bidCurrentFore);
            info.AddValue("BidCurrentBack", bidCurrentBack);
            info.AddValue("BidCurrentInsideBack", bidCurrentInsideBack);
            info.AddValue("BidCurrentHighlight", bidCurrentHighlight);
            info.AddValue("AskCurrentFore", askCurrentFore);
            info.AddValue("AskCurrentBack", askCurrentBack);
            info.AddValue("AskCurrentInsideBack", askCurrentInsideBack);
            info.AddValue("AskCurrentHighlight", askCurrentHighlight);
            info.AddValue("AskDepthFore", askDepthFore);
            info.AddValue("AskDepthBack", askDepthBack);
            info.AddValue("AskDepthHighlight", askDepthHighlight);
            info.AddValue("AskDepthTotalFore", askDepthTotalFore);
            info.AddValue("AskSnapshotFore", askSnapshotFore);
            info.AddValue("AskSnapshotBack", askSnapshotBack);
            info.AddValue("AskSnapshotInsideBack", askSnapshotInsideBack);
            info.AddValue("AskTotalFore", askTotalFore);
            info.AddValue("AskTotalBack", askTotalBack);
            info.AddValue("AskTotalHighlight", askTotalHighlight);
            info.AddValue("VolProfileFore", volProfileFore);
            info.AddValue("VolProfileBack", volProfileBack);
            info.AddValue("VolProfileHighlight", volProfileHighlight);
            info.AddValue("Histogram", histogram);
            info.AddValue("BidTotalHistogram", bidTotalHistogram);
            info.AddValue("AskTotalHistogram", askTotalHistogram);
            info.AddValue("BidCurrentHistogram", bidCurrentHistogram);
            info.AddValue("AskCurrentHistogram", askCurrentHistogram);
            info.AddValue("OrderGridLine", orderGridLine);
            // OrderDataBack is added before OrderDataFore, while the constructor reads Fore first.
            // The key lookup makes the order irrelevant.
            info.AddValue("OrderDataBack", orderDataBack);
            info.AddValue("OrderDataFore", orderDataFore);
            info.AddValue("OrderDataHighlight", orderDataHighlight);
            info.AddValue("OrderDataBuyBack", orderDataBuyBack);
            info.AddValue("OrderDataBuyFore", orderDataBuyFore);
            info.AddValue("OrderDataSellBack", orderDataSellBack);
            info.AddValue("OrderDataSellFore", orderDataSellFore);
            info.AddValue("BuyButtonBack", buyButtonBack);
            info.AddValue("BuyButtonFore", buyButtonFore);
            info.AddValue("SellButtonBack", sellButtonBack);
            info.AddValue("SellButtonFore", sellButtonFore);
            info.AddValue("FlatButtonBack", flatButtonBack);
            info.AddValue("FlatButtonFore", flatButtonFore);
            info.AddValue("CancelButtonBack", cancelButtonBack);
            info.AddValue("CancelButtonFore", cancelButtonFore);
            info.AddValue("SimBackColor", simBackColor);
            info.AddValue("PullOrderHistogram", pullOrderHistogram);
            info.AddValue("AddOrderHistogram", addOrderHistogram);
            info.AddValue("AskOrderHistogram", askOrderHistogram);
            info.AddValue("BidOrderHistogram", bidOrderHistogram);

            // The font object and both column arrays are added as object references. The formatter
            // serializes the objects themselves, not the references.
            info.AddValue("DisplayFont", displayFont);
            info.AddValue("ColumnPositions", columnPositions);
            info.AddValue("ColumnWidths", columnWidths);

            info.AddValue("ParameterWindowState", parameterWindowState);
            info.AddValue("CenterLine", centerLine);
            info.AddValue("AlwaysOnTop", alwaysOnTop);
            info.AddValue("AutoCenter", autoCenter);
            info.AddValue("MarketDepth", marketDepth);
            info.AddValue("SnapshotDepth", snapshotDepth);
            info.AddValue("ClearLevelInterval", clearLevelInterval);
            info.AddValue("TicksBeforeAutoCenter", ticksBeforeAutoCenter);
            info.AddValue("PrintOutliners", printOutliners);
            info.AddValue("UpdateInterval", updateInterval);
            info.AddValue("UpdateIntervalPrints", updateIntervalPrints);
            info.AddValue("BidAlpha", bidAlpha);
            info.AddValue("AskAlpha", askAlpha);
            info.AddValue("AddAlpha", addAlpha);
            info.AddValue("PullAlpha", pullAlpha);
            info.AddValue("HighlightLargeBids", highlightLargeBids);
            info.AddValue("BidDepthHistogram", bidDepthHistogram);
            info.AddValue("HighlightLargeAsks", highlightLargeAsks);
            info.AddValue("AskDepthHistogram", askDepthHistogram);
            info.AddValue("LargeBidSize", largeBidSize);
            info.AddValue("LargeAskSize", largeAskSize);
            // This is the field behind the ESignalMode property, saved under the property's name.
            info.AddValue("ESignalMode", _ESSignalMode);
            info.AddValue("ESignalFactor", eSignalFactor);
            info.AddValue("ResetBidAskProfilesOnNewBar", resetBidAskProfilesOnNewBar);
            info.AddValue("ShowDepthHistory", showDepthHistory);
            info.AddValue("AlertDictionary", alertDictionary);
            info.AddValue("ShortcutDictionary", shortcutDictionary);
            info.AddValue("VolumeHistogram", volumeHistogram);
            info.AddValue("BidTotalHistogramState", bidTotalHistogramState);
            info.AddValue("AskTotalHistogramState", askTotalHistogramState);
            info.AddValue("BidCurrentHistogramState", bidCurrentHistogramState);
            info.AddValue("AskCurrentHistogramState", askCurrentHistogramState);
            info.AddValue("JustifyHistogram", justifyHistogram);
            info.AddValue("ResetNewSession", resetNewSession);
            info.AddValue("OrderQtyStep", orderQtyStep);
            info.AddValue("ScrollWheelCells", scrollWheelCells);
            info.AddValue("JustifyOrderBookHistogram", justifyOrderBookHistogram);
            info.AddValue("OrderOverviewOrdersHistogram", orderOverviewOrdersHistogram);
            info.AddValue("OrderOverviewSnapshotHistogram", orderOverviewSnapshotHistogram);
            info.AddValue("CancelOutstandingOrders", cancelOutstandingOrders);
            info.AddValue("ClearCurrentTradesNewPosition", clearCurrentTradesNewPosition);
            info.AddValue("ClearCurrentTradesNewPositionAllWin", clearCurrentTradesNewPositionAllWin);
            info.AddValue("ReCenterNewPosition", reCenterNewPosition);
            info.AddValue("ReCenterNewPositionAllWin", reCenterNewPositionAllWin);
            info.AddValue("HideAccountName", hideAccountName);
            info.AddValue("HideAccountDigits", hideAccountDigits);
            info.AddValue("RelativeHistogramScalingVolume", relativeHistogramScalingVolume);
            // A null LastAccount is stored as null and restored as null by the constructor.
            info.AddValue("LastAccount", lastAccount);
            info.AddValue("TradingWindowPosition", tradingWindowPosition);
            info.AddValue("TradingWindowState", tradingWindowState);
            info.AddValue("TradingWindowOrientation", tradingWindowOrientation);
            info.AddValue("QtyButton1Text", qtyButton1Text);
            info.AddValue("QtyButton2Text", qtyButton2Text);
            info.AddValue("QtyButton3Text", qtyButton3Text);
            info.AddValue("QtyButton4Text", qtyButton4Text);
            info.AddValue("QtyButton5Text", qtyButton5Text);
            info.AddValue("QtyTextBoxText", qtyTextBoxText);
            info.AddValue("OcoState", ocoState);
            // The key spelling here, "L2pstate", must match the constructor's GetValue exactly,
            // since SerializationInfo names are compared as strings.
            info.AddValue("L2pstate", l2pstate);
            info.AddValue("S2pstate", s2pstate);
            info.AddValue("StopRadioState", stopRadioState);
            info.AddValue("LimitRadioState", limitRadioState);
            info.AddValue("StopLimitRadioState", stopLimitRadioState);
            info.AddValue("AutoRadioState", autoRadioState);
            info.AddValue("TifComboText", tifComboText);
            info.AddValue("StrengthMeterOrientation", strengthMeterOrientation);
            info.AddValue("StrengthMeterState", strengthMeterState);
            info.AddValue("StrengthMeterWindowPosition", strengthMeterWindowPosition);
            info.AddValue("ResetNewPosition", resetNewPosition);
            info.AddValue("ResetClearPosition", resetClearPosition);
            info.AddValue("ActivePositionOn", activePositionOn);
            info.AddValue("ResetMeterNewSession", resetMeterNewSession);
            info.AddValue("StrengthMeterOn", strengthMeterOn);
            info.AddValue("BidAskMeterOn", bidAskMeterOn);
            info.AddValue("SnapshotMeterOn", snapshotMeterOn);
            info.AddValue("BidAskMeterLevels", bidAskMeterLevels);
            info.AddValue("SnapshotMeterLevels", snapshotMeterLevels);
            info.AddValue("ResetSMClearCurrentTrades", resetSMClearCurrentTrades);
            info.AddValue("PointOfControl", pointOfControl);
            info.AddValue("ValueArea", valueArea);
            info.AddValue("VWAP", vwap);
            info.AddValue("PointOfControlColor", pointOfControlColor);
            info.AddValue("ValueAreaColor", valueAreaColor);
            info.AddValue("VWAPColor", vwapColor);
            info.AddValue("QueuePosition", queuePosition);
            info.AddValue("PulledOrders", pulledOrders);
            info.AddValue("PulledOrdersPercentage", pulledOrdersPercentage);
            info.AddValue("ReduceOrderFont", reduceOrderFont);
            // This is the last value taken straight from a field. The remaining values are taken
            // through their properties.
            info.AddValue("DisplayOrdersVertical", displayOrdersVertical);

            // These getters return the backing fields unchanged, so this writes the same objects
            // the fields hold.
            info.AddValue("ChartGridLineColor", this.ChartGridLineColor);
            info.AddValue("ChartAxisColor", this.ChartAxisColor);
            info.AddValue("ChartTimeLineColor", this.ChartTimeLineColor);
            info.AddValue("ChartBackgroundColor", this.ChartBackgroundColor);
            info.AddValue("ChartAskColor", this.ChartAskColor);
            info.AddValue("ChartBidColor", this.ChartBidColor);
            info.AddValue("ChartDataBreakColor", this.ChartDataBreakColor);
            info.AddValue("ChartSessionBreakColor", this.ChartSessionBreakColor);
            info.AddValue("DsWriteData", this.DsWriteData);
            // The final entry. chartIsOpen, chartInterval, chartIntervalWidth, chartSzie,
            // pendingOrderState, exitOrderState and boolean_1 are never added, so they are not
            // part of the saved data.
            info.AddValue("ExcludedLineColor", this.ExcludedLineColor);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds an independent copy by serializing this object into memory and immediately
        /// deserializing it. The copy's persisted settings equal the original's, but its arrays,
        /// dictionaries and ColorSetting objects are new objects rebuilt from bytes, so later edits
        /// to one side do not reach the other. Fields left out of GetObjectData come back at their
        /// defaults in the copy.
        /// </summary>
        public JTGridData DeepClone()
        {
            // The using block disposes the stream once the copy is returned or an exception
            // escapes.
            using (var ms = new System.IO.MemoryStream())
            {
                // BinaryFormatter walks the whole object graph. Every object reachable from the
                // saved values, such as ColorSetting, FontSetting and the dictionaries, must be
                // serializable, or Serialize throws.
                var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // For this type Serialize calls GetObjectData, so only the keys added there end up
                // in the stream.
                formatter.Serialize(ms, this);
                // Serialize leaves the stream position at the end of the written data. Without
                // resetting it to the start, Deserialize would find nothing to read and fail.
                ms.Position = 0;
                // Deserialize calls the serialization constructor above to build the new instance.
                // The cast is valid because the stream holds exactly one JTGridData written just
                // before.
                return (JTGridData)formatter.Deserialize(ms);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// The properties below read and write their backing fields without validation, copying or
        /// change notification. A null or out-of-range value is stored as given, and
        /// TicksBeforeAutoCenter is the only exception.
        /// </summary>
        public ColorSetting GridLineColor
        { get { return gridLineColor; } set { gridLineColor = value; } }

        public ColorSetting CenterLineColor
        { get { return centerLineColor; } set { centerLineColor = value; } }

        public ColorSetting AlertFore
        { get { return alertFore; } set { alertFore = value; } }

        public ColorSetting AlertBack
        { get { return alertBack; } set { alertBack = value; } }

        public ColorSetting AlertHighlight
        { get { return alertHighlight; } set { alertHighlight = value; } }

        public ColorSetting TradedPriceFore
        { get { return tradedPriceFore; } set { tradedPriceFore = value; } }

        public ColorSetting TradedPriceBack
        { get { return tradedPriceBack; } set { tradedPriceBack = value; } }

        public ColorSetting LastTradedPriceFore
        { get { return lastTradedPriceFore; } set { lastTradedPriceFore = value; } }

        public ColorSetting LastTradedPriceBack
        { get { return lastTradedPriceBack; } set { lastTradedPriceBack = value; } }

        public ColorSetting NonTradedPriceFore
        { get { return nonTradedPriceFore; } set { nonTradedPriceFore = value; } }

        public ColorSetting NonTradedPriceBack
        { get { return nonTradedPriceBack; } set { nonTradedPriceBack = value; } }

        public ColorSetting BidTotalFore
        { get { return bidTotalFore; } set { bidTotalFore = value; } }

        public ColorSetting BidTotalBack
        { get { return bidTotalBack; } set { bidTotalBack = value; } }

        public ColorSetting BidTotalHighlight
        { get { return bidTotalHighlight; } set { bidTotalHighlight = value; } }

        public ColorSetting BidSnapshotFore
        { get { return bidSnapshotFore; } set { bidSnapshotFore = value; } }

        public ColorSetting BidSnapshotBack
        { get { return bidSnapshotBack; } set { bidSnapshotBack = value; } }

        public ColorSetting BidSnapshotInsideBack
        { get { return bidSnapshotInsideBack; } set { bidSnapshotInsideBack = value; } }

        public ColorSetting BidDepthFore
        { get { return bidDepthFore; } set { bidDepthFore = value; } }

        public ColorSetting BidDepthBack
        { get { return bidDepthBack; } set { bidDepthBack = value; } }

        public ColorSetting BidDepthHighlight
        { get { return bidDepthHighlight; } set { bidDepthHighlight = value; } }

        public ColorSetting BidDepthTotalFore
        { get { return bidDepthTotalFore; } set { bidDepthTotalFore = value; } }

        public ColorSetting BidCurrentFore
        { get { return bidCurrentFore; } set { bidCurrentFore = value; } }

        public ColorSetting BidCurrentBack
        { get { return bidCurrentBack; } set { bidCurrentBack = value; } }

        public ColorSetting BidCurrentInsideBack
        { get { return bidCurrentInsideBack; } set { bidCurrentInsideBack = value; } }

        public ColorSetting BidCurrentHighlight
        { get { return bidCurrentHighlight; } set { bidCurrentHighlight = value; } }

        public ColorSetting AskCurrentFore
        { get { return askCurrentFore; } set { askCurrentFore = value; } }

        public ColorSetting AskCurrentBack
        { get { return askCurrentBack; } set { askCurrentBack = value; } }

        public ColorSetting AskCurrentInsideBack
        { get { return askCurrentInsideBack; } set { askCurrentInsideBack = value; } }

        public ColorSetting AskCurrentHighlight
        { get { return askCurrentHighlight; } set { askCurrentHighlight = value; } }

        public ColorSetting AskDepthFore
        { get { return askDepthFore; } set { askDepthFore = value; } }

        public ColorSetting AskDepthBack
        { get { return askDepthBack; } set { askDepthBack = value; } }

        public ColorSetting AskDepthHighlight
        { get { return askDepthHighlight; } set { askDepthHighlight = value; } }

        public ColorSetting AskDepthTotalFore
        { get { return askDepthTotalFore; } set { askDepthTotalFore = value; } }

        public ColorSetting AskSnapshotFore
        { get { return askSnapshotFore; } set { askSnapshotFore = value; } }

        public ColorSetting AskSnapshotBack
        { get { return askSnapshotBack; } set { askSnapshotBack = value; } }

        public ColorSetting AskSnapshotInsideBack
        { get { return askSnapshotInsideBack; } set { askSnapshotInsideBack = value; } }

        public ColorSetting AskTotalFore
        { get { return askTotalFore; } set { askTotalFore = value; } }

        public ColorSetting AskTotalBack
        { get { return askTotalBack; } set { askTotalBack = value; } }

        public ColorSetting AskTotalHighlight
        { get { return askTotalHighlight; } set { askTotalHighlight = value; } }

        public ColorSetting VolProfileFore
        { get { return volProfileFore; } set { volProfileFore = value; } }

        public ColorSetting VolProfileBack
        { get { return volProfileBack; } set { volProfileBack = value; } }

        public ColorSetting VolProfileHighlight
        { get { return volProfileHighlight; } set { volProfileHighlight = value; } }

        public ColorSetting Histogram
        { get { return histogram; } set { histogram = value; } }

        public ColorSetting BidTotalHistogram
        { get { return bidTotalHistogram; } set { bidTotalHistogram = value; } }

        public ColorSetting AskTotalHistogram
        { get { return askTotalHistogram; } set { askTotalHistogram = value; } }

        public ColorSetting BidCurrentHistogram
        { get { return bidCurrentHistogram; } set { bidCurrentHistogram = value; } }

        public ColorSetting AskCurrentHistogram
        { get { return askCurrentHistogram; } set { askCurrentHistogram = value; } }

        public ColorSetting OrderGridLine
        { get { return orderGridLine; } set { orderGridLine = value; } }

        public ColorSetting OrderDataBack
        { get { return orderDataBack; } set { orderDataBack = value; } }

        public ColorSetting OrderDataFore
        { get { return orderDataFore; } set { orderDataFore = value; } }

        public ColorSetting OrderDataHighlight
        { get { return orderDataHighlight; } set { orderDataHighlight = value; } }

        public ColorSetting OrderDataBuyBack
        { get { return orderDataBuyBack; } set { orderDataBuyBack = value; } }

        public ColorSetting OrderDataBuyFore
        { get { return orderDataBuyFore; } set { orderDataBuyFore = value; } }

        public ColorSetting OrderDataSellBack
        { get { return orderDataSellBack; } set { orderDataSellBack = value; } }

        public ColorSetting OrderDataSellFore
        { get { return orderDataSellFore; } set { orderDataSellFore = value; } }

        /// <summary>
        /// The button properties are listed Back first, then Fore, while the fields and
        /// serialization keys alternate Back and Fore. Each property still maps to its own field.
        /// </summary>
        public ColorSetting BuyButtonBack
        { get { return buyButtonBack; } set { buyButtonBack = value; } }

        public ColorSetting SellButtonBack
        { get { return sellButtonBack; } set { sellButtonBack = value; } }

        public ColorSetting FlatButtonBack
        { get { return flatButtonBack; } set { flatButtonBack = value; } }

        public ColorSetting CancelButtonBack
        { get { return cancelButtonBack; } set { cancelButtonBack = value; } }

        public ColorSetting BuyButtonFore
        { get { return buyButtonFore; } set { buyButtonFore = value; } }

        public ColorSetting SellButtonFore
        { get { return sellButtonFore; } set { sellButtonFore = value; } }

        public ColorSetting FlatButtonFore
        { get { return flatButtonFore; } set { flatButtonFore = value; } }

        public ColorSetting CancelButtonFore
        { get { return cancelButtonFore; } set { cancelButtonFore = value; } }

        public ColorSetting SimBackColor
        { get { return simBackColor; } set { simBackColor = value; } }

        public ColorSetting PullOrderHistogram
        { get { return pullOrderHistogram; } set { pullOrderHistogram = value; } }

        public ColorSetting AddOrderHistogram
        { get { return addOrderHistogram; } set { addOrderHistogram = value; } }

        public ColorSetting BidOrderHistogram
        { get { return bidOrderHistogram; } set { bidOrderHistogram = value; } }

        public ColorSetting AskOrderHistogram
        { get { return askOrderHistogram; } set { askOrderHistogram = value; } }

        public FontSetting DisplayFont
        { get { return displayFont; } set { displayFont = value; } }

        /// <summary>
        /// The getter returns the stored array itself. Writing to an element through it changes the
        /// saved settings without going through the setter, and a clone taken before that edit
        /// keeps the old values.
        /// </summary>
        public int[] ColumnPositions
        { get { return columnPositions; } set { columnPositions = value; } }

        public int[] ColumnWidths
        { get { return columnWidths; } set { columnWidths = value; } }

        public bool ParameterWindowState
        { get { return parameterWindowState; } set { parameterWindowState = value; } }

        public bool CenterLine
        { get { return centerLine; } set { centerLine = value; } }

        public bool AutoCenter
        { get { return autoCenter; } set { autoCenter = value; } }

        /// <summary>
        /// The setter keeps only values up to 20 through Math.Min. For example, 35 becomes 20, 15
        /// stays 15, and -3 stays -3, since there is no lower bound. The serialization constructor
        /// writes the field directly, so a stored 35 is loaded as 35 without the cap.
        /// </summary>
        public int TicksBeforeAutoCenter
        { get { return ticksBeforeAutoCenter; } set { ticksBeforeAutoCenter = Math.Min(20, value); } }

        public bool AlwaysOnTop
        { get { return alwaysOnTop; } set { alwaysOnTop = value; } }

        public int MarketDepth
        { get { return marketDepth; } set { marketDepth = value; } }

        public int SnapshotDepth
        { get { return snapshotDepth; } set { snapshotDepth = value; } }

        public int ClearLevelInterval
        { get { return clearLevelInterval; } set { clearLevelInterval = value; } }

        public bool PrintOutliners
        { get { return printOutliners; } set { printOutliners = value; } }

        public int UpdateInterval
        { get { return updateInterval; } set { updateInterval = value; } }

        public int UpdateIntervalPrints
        { get { return updateIntervalPrints; } set { updateIntervalPrints = value; } }

        public int BidAlpha
        { get { return bidAlpha; } set { bidAlpha = value; } }

        public int AskAlpha
        { get { return askAlpha; } set { askAlpha = value; } }

        public int AddAlpha
        { get { return addAlpha; } set { addAlpha = value; } }

        public int PullAlpha
        { get { return pullAlpha; } set { pullAlpha = value; } }

        public bool HighlightLargeBids
        { get { return highlightLargeBids; } set { highlightLargeBids = value; } }

        public bool BidDepthHistogram
        { get { return bidDepthHistogram; } set { bidDepthHistogram = value; } }

        /// <summary>
        /// The property name HighlightLargsAsks differs from the field highlightLargeAsks and from
        /// the key "HighlightLargeAsks". Callers must use this spelling.
        /// </summary>
        public bool HighlightLargsAsks
        { get { return highlightLargeAsks; } set { highlightLargeAsks = value; } }

        public bool AskDepthHistogram
        { get { return askDepthHistogram; } set { askDepthHistogram = value; } }

        public int LargeBidSize
        { get { return largeBidSize; } set { largeBidSize = value; } }

        public int LargeAskSize
        { get { return largeAskSize; } set { largeAskSize = value; } }

        /// <summary>
        /// Backed by _ESSignalMode and saved under "ESignalMode", the same name as this property.
        /// </summary>
        public bool ESignalMode
        { get { return _ESSignalMode; } set { _ESSignalMode = value; } }

        public int ESignalFactor
        { get { return eSignalFactor; } set { eSignalFactor = value; } }

        public bool ResetBidAskProfilesOnNewBar
        { get { return resetBidAskProfilesOnNewBar; } set { resetBidAskProfilesOnNewBar = value; } }

        public bool ShowDepthHistory
        { get { return showDepthHistory; } set { showDepthHistory = value; } }

        /// <summary>
        /// The setter replaces the whole dictionary reference. The getter hands out the live
        /// instance, so callers can add or remove alerts in place.
        /// </summary>
        public SerializableDictionary<double, string> AlertDictionary
        { get { return alertDictionary; } set { alertDictionary = value; } }

        /// <summary>
        /// Like AlertDictionary, this returns the live shortcut dictionary, and changes made
        /// through it are saved by the next GetObjectData.
        /// </summary>
        public SerializableDictionary<string, string> ShortcutDictionary
        { get { return shortcutDictionary; } set { shortcutDictionary = value; } }

        public bool VolumeHistogram
        { get { return volumeHistogram; } set { volumeHistogram = value; } }

        public bool BidTotalHistogramState
        { get { return bidTotalHistogramState; } set { bidTotalHistogramState = value; } }

        public bool AskTotalHistogramState
        { get { return askTotalHistogramState; } set { askTotalHistogramState = value; } }

        public bool BidCurrentHistogramState
        { get { return bidCurrentHistogramState; } set { bidCurrentHistogramState = value; } }

        public bool AskCurrentHistogramState
        { get { return askCurrentHistogramState; } set { askCurrentHistogramState = value; } }

        public bool JustifyHistogram
        { get { return justifyHistogram; } set { justifyHistogram = value; } }

        public bool ResetNewSession
        { get { return resetNewSession; } set { resetNewSession = value; } }

        public int OrderQtyStep
        { get { return orderQtyStep; } set { orderQtyStep = value; } }

        public int ScrollWheelCells
        { get { return scrollWheelCells; } set { scrollWheelCells = value; } }

        public bool JustifyOrderBookHistogram
        { get { return justifyOrderBookHistogram; } set { justifyOrderBookHistogram = value; } }

        public bool OrderOverviewOrdersHistogram
        { get { return orderOverviewOrdersHistogram; } set { orderOverviewOrdersHistogram = value; } }

        public bool OrderOverviewSnapshotHistogram
        { get { return orderOverviewSnapshotHistogram; } set { orderOverviewSnapshotHistogram = value; } }

        public bool CancelOutstandingOrders
        { get { return cancelOutstandingOrders; } set { cancelOutstandingOrders = value; } }

        public bool ClearCurrentTradesNewPosition
        { get { return clearCurrentTradesNewPosition; } set { clearCurrentTradesNewPosition = value; } }

        public bool ClearCurrentTradesNewPositionAllWin
        { get { return clearCurrentTradesNewPositionAllWin; } set { clearCurrentTradesNewPositionAllWin = value; } }

        public bool ReCenterNewPosition
        { get { return reCenterNewPosition; } set { reCenterNewPosition = value; } }

        public bool ReCenterNewPositionAllWin
        { get { return reCenterNewPositionAllWin; } set { reCenterNewPositionAllWin = value; } }

        public bool HideAccountName
        { get { return hideAccountName; } set { hideAccountName = value; } }

        public int HideAccountDigits
        { get { return hideAccountDigits; } set { hideAccountDigits = value; } }

        public int RelativeHistogramScalingVolume
        { get { return relativeHistogramScalingVolume; } set { relativeHistogramScalingVolume = value; } }

        /// <summary>
        /// Accepts null. The value, null or not, is saved and restored by the serialization pair.
        /// </summary>
        public string LastAccount
        { get { return lastAccount; } set { lastAccount = value; } }

        /// <summary>
        /// Returns the stored four-entry array by reference, so a caller can change the saved
        /// window position by editing elements.
        /// </summary>
        public int[] TradingWindowPosition
        { get { return tradingWindowPosition; } set { tradingWindowPosition = value; } }

        public bool TradingWindowState
        { get { return tradingWindowState; } set { tradingWindowState = value; } }

        public bool TradingWindowOrientation
        { get { return tradingWindowOrientation; } set { tradingWindowOrientation = value; } }

        public string QtyButton1Text
        { get { return qtyButton1Text; } set { qtyButton1Text = value; } }

        public string QtyButton2Text
        { get { return qtyButton2Text; } set { qtyButton2Text = value; } }

        public string QtyButton3Text
        { get { return qtyButton3Text; } set { qtyButton3Text = value; } }

        public string QtyButton4Text
        { get { return qtyButton4Text; } set { qtyButton4Text = value; } }

        public string QtyButton5Text
        { get { return qtyButton5Text; } set { qtyButton5Text = value; } }

        public string QtyTextBoxText
        { get { return qtyTextBoxText; } set { qtyTextBoxText = value; } }

        public bool OcoState
        { get { return ocoState; } set { ocoState = value; } }

        public bool L2pstate
        { get { return l2pstate; } set { l2pstate = value; } }

        /// <summary>
        /// This property is not backed by any serialized key, so its value is lost across DeepClone
        /// or a reload.
        /// </summary>
        public bool PendingOrderState
        { get { return pendingOrderState; } set { pendingOrderState = value; } }

        public bool S2pstate
        { get { return s2pstate; } set { s2pstate = value; } }

        public bool Boolean_1
        { get { return boolean_1; } set { boolean_1 = value; } }

        public bool ExitOrderState
        { get { return exitOrderState; } set { exitOrderState = value; } }

        public bool StopRadioState
        { get { return stopRadioState; } set { stopRadioState = value; } }

        public bool LimitRadioState
        { get { return limitRadioState; } set { limitRadioState = value; } }

        public bool StopLimitRadioState
        { get { return stopLimitRadioState; } set { stopLimitRadioState = value; } }

        /// <summary>
        /// AutoRadioState is the only order-type radio state that defaults to true. Setting another
        /// one true through its own property does not clear this one.
        /// </summary>
        public bool AutoRadioState
        { get { return autoRadioState; } set { autoRadioState = value; } }

        public string TifComboText
        { get { return tifComboText; } set { tifComboText = value; } }

        public bool StrengthMeterOrientation
        { get { return strengthMeterOrientation; } set { strengthMeterOrientation = value; } }

        public bool StrengthMeterState
        { get { return strengthMeterState; } set { strengthMeterState = value; } }

        /// <summary>
        /// The strength meter window position is returned by reference, like the trading window
        /// position.
        /// </summary>
        public int[] StrengthMeterWindowPosition
        { get { return strengthMeterWindowPosition; } set { strengthMeterWindowPosition = value; } }

        public bool ResetNewPosition
        { get { return resetNewPosition; } set { resetNewPosition = value; } }

        public bool ResetClearPosition
        { get { return resetClearPosition; } set { resetClearPosition = value; } }

        public bool ActivePositionOn
        { get { return activePositionOn; } set { activePositionOn = value; } }

        public bool ResetMeterNewSession
        { get { return resetMeterNewSession; } set { resetMeterNewSession = value; } }

        public bool StrengthMeterOn
        { get { return strengthMeterOn; } set { strengthMeterOn = value; } }

        public bool BidAskMeterOn
        { get { return bidAskMeterOn; } set { bidAskMeterOn = value; } }

        public bool SnapshotMeterOn
        { get { return snapshotMeterOn; } set { snapshotMeterOn = value; } }

        public int BidAskMeterLevels
        { get { return bidAskMeterLevels; } set { bidAskMeterLevels = value; } }

        public int SnapshotMeterLevels
        { get { return snapshotMeterLevels; } set { snapshotMeterLevels = value; } }

        public bool ResetSMClearCurrentTrades
        { get { return resetSMClearCurrentTrades; } set { resetSMClearCurrentTrades = value; } }

        public bool PointOfControl
        { get { return pointOfControl; } set { pointOfControl = value; } }

        public bool ValueArea
        { get { return valueArea; } set { valueArea = value; } }

        public bool VWAP
        { get { return vwap; } set { vwap = value; } }

        public ColorSetting PointOfControlColor
        { get { return pointOfControlColor; } set { pointOfControlColor = value; } }

        public ColorSetting ValueAreaColor
        { get { return valueAreaColor; } set { valueAreaColor = value; } }

        public ColorSetting VWAPColor
        { get { return vwapColor; } set { vwapColor = value; } }

        public bool QueuePosition
        { get { return queuePosition; } set { queuePosition = value; } }

        public bool PulledOrders
        { get { return pulledOrders; } set { pulledOrders = value; } }

        public int PulledOrdersPercentage
        { get { return pulledOrdersPercentage; } set { pulledOrdersPercentage = value; } }

        public bool ReduceOrderFont
        { get { return reduceOrderFont; } set { reduceOrderFont = value; } }

        public bool DisplayOrdersVertical
        { get { return displayOrdersVertical; } set { displayOrdersVertical = value; } }

        /// <summary>
        /// These expression-bodied chart properties are used by both serialization methods instead
        /// of their fields. Adding logic to them would therefore also change what is saved and
        /// loaded.
        /// </summary>
        public ColorSetting ChartGridLineColor { get => chartGridLineColor; set => chartGridLineColor = value; }
        public ColorSetting ChartAxisColor { get => chartAxisColor; set => chartAxisColor = value; }
        public ColorSetting ChartTimeLineColor { get => chartTimeLineColor; set => chartTimeLineColor = value; }
        public ColorSetting ChartBackgroundColor { get => chartBackgroundColor; set => chartBackgroundColor = value; }
        public ColorSetting ChartAskColor { get => chartAskColor; set => chartAskColor = value; }
        public ColorSetting ChartBidColor { get => chartBidColor; set => chartBidColor = value; }
        public ColorSetting ChartDataBreakColor { get => chartDataBreakColor; set => chartDataBreakColor = value; }
        public ColorSetting ChartSessionBreakColor { get => chartSessionBreakColor; set => chartSessionBreakColor = value; }
        /// <summary>
        /// GetObjectData reads DsWriteData through this property, while the constructor writes the
        /// field directly.
        /// </summary>
        public bool DsWriteData { get => dsWriteData; set => dsWriteData = value; }
        public ColorSetting ExcludedLineColor { get => excludedLineColor; set => excludedLineColor = value; }
        /// <summary>
        /// ChartIsOpen and the three chart properties after it are not saved. A cloned or reloaded
        /// instance reports false, 0, 0 and null for them.
        /// </summary>
        public bool ChartIsOpen { get => chartIsOpen; set => chartIsOpen = value; }
        public int ChartInterval { get => chartInterval; set => chartInterval = value; }
        public float ChartIntervalWidth { get => chartIntervalWidth; set => chartIntervalWidth = value; }
        /// <summary>
        /// chartSzie has no initializer, so this returns null until something assigns an array.
        /// Callers should expect null on a new or cloned instance.
        /// </summary>
        public int[] ChartSzie { get => chartSzie; set => chartSzie = value; }

        #endregion
    }
}
