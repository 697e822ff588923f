/*
 * Holds one object's display options (fonts, colors, flags, column positions, audio choices,
 * counts and meter settings) and persists them with custom serialization. The parameterless
 * constructor fills every field except the two turn power meter on flags with a default. The
 * SerializationInfo constructor reads each field back under a fixed string key, and GetObjectData
 * writes those same keys, so the two lists must match key for key and type for type. DeepClone
 * runs the object through a BinaryFormatter and back to get an independent copy. Every property
 * reads or writes exactly one backing field with no validation, so callers get back whatever they
 * stored, including null or out-of-range numbers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;

namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// Because the class implements ISerializable, the formatter calls GetObjectData to write and
    /// the two-argument constructor to read, instead of copying fields itself. A field added to the
    /// class but left out of those two methods is therefore dropped by DeepClone and by any saved
    /// stream, and comes back as its type's zero value or null.
    /// </summary>
    [Serializable]
    public class JTRTData:ISerializable
    {
        #region Strength meter

        /// <summary>
        /// Backed by strengthMeterOn and saved under the key StrengthMeterOn. The parameterless
        /// constructor sets it to true through this setter.
        /// </summary>
        public bool StrengthMeterOn
        {
            get { return strengthMeterOn; }
            set { strengthMeterOn = value; }
        }

        /// <summary>
        /// Starts as true in the parameterless constructor. This class only stores the flag and
        /// saves it under StrengthMeterOrientation, and attaches no meaning to either value.
        /// </summary>
        public bool StrengthMeterOrientation
        {
            get { return strengthMeterOrientation; }
            set { strengthMeterOrientation = value;}
        }

        /// <summary>
        /// Starts as false. It is saved and restored under the key StrengthMeterState, like the
        /// other strength meter flags.
        /// </summary>
        public bool StrengthMeterState
        {
            get { return strengthMeterState; }
            set { strengthMeterState = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself, not a copy, so writing into the returned
        /// array changes this object's setting directly. The setter keeps the caller's array, and
        /// no check holds it to four entries or rejects null.
        /// </summary>
        public int[] StrengthMeterWindowPosition
        {
            get { return strengthMeterWindowPosition; }
            set { strengthMeterWindowPosition = value; }
        }

        /// <summary>
        /// Starts as false and is saved under ResetMeterNewSession. Nothing in this class acts on
        /// it.
        /// </summary>
        public bool ResetMeterNewSession
        {
            get { return resetMeterNewSession; }
            set { resetMeterNewSession = value; }
        }

        /// <summary>
        /// Starts as a new DarkRed ColorValue. TradesAtAskBackColor starts as DarkBlue, and each
        /// object gets its own instances from the parameterless constructor.
        /// </summary>
        public ColorValue TradesAtBidBackColor
        {
            get { return tradesAtBidBackColor; }
            set { tradesAtBidBackColor = value; }
        }

        public ColorValue TradesAtAskBackColor
        {
            get { return tradesAtAskBackColor; }
            set { tradesAtAskBackColor = value; }
        }

        /// <summary>
        /// Starts as White, paired with StrengthMeterTextFont, which starts as a bold 10-point
        /// font.
        /// </summary>
        public ColorValue StrengthMeterTextColor
        {
            get { return strengthMeterTextColor; }
            set { strengthMeterTextColor = value; }
        }

        public FontSpec StrengthMeterTextFont
        {
            get { return strengthMeterTextFont; }
            set { strengthMeterTextFont = value; }
        }

        #endregion

        /// <summary>
        /// Hold the seconds values set through ShortTermTurnPowerMeterSecond and
        /// LongTermTurnPowerMeterSecond. The parameterless constructor starts them at 60 and 300.
        /// </summary>
        private int longTermSeconds;
        private int shortTermSeconds;
        /// <summary>
        /// Neither constructor-default line assigns these two flags, so a new object starts with
        /// both false. They change only through their properties or when read back from a stream.
        /// </summary>
        private bool longTermMeterOn;
        private bool shortTermMeterOn;
        /// <summary>
        /// Saved under the key TextFontJT, not a key spelled after the field name.
        /// </summary>
        private FontSpec textFont;
        private bool alwaysOnTop;
        /// <summary>
        /// Integer codes that this class stores and saves without interpreting. The defaults are 4,
        /// 1 and 2.
        /// </summary>
        private int mode;
        private int pMode;
        private int algorithm;
        /// <summary>
        /// Starts false. Nothing here sets it when Algorithm changes, so it holds only what a
        /// caller assigns.
        /// </summary>
        private bool algorithmChanged;
        /// <summary>
        /// Defaults are 70 for numRows and 25 for maxPrints. Neither is clamped, so zero or
        /// negative values are kept as given.
        /// </summary>
        private int numRows;
        private int sizeFilter;
        private int blockTrade;
        private int displayDuration;
        private bool reconstructTrades;
        /// <summary>
        /// Both filter bounds start at 0, and no code here requires filterFrom to be at most
        /// filterTo.
        /// </summary>
        private int filterFrom;
        private int filterTo;
        private int maxPrints;
        private bool reverseHighLow;
        /// <summary>
        /// The six position fields default to time 1, price 2, volume 3 and condition, bid and ask
        /// 0. No check prevents two of them from holding the same number.
        /// </summary>
        private int timePosition;
        private int pricePosition;
        private int volPosition;
        private int condPosition;
        private int bidPosition;
        private int askPosition;
        private int leastSignificantDigits;
        private int columnSpacing;
        private bool sweepColors;
        private bool tickUpDownColors;
        private bool hlSession;
        private bool blockTradeAlert;
        /// <summary>
        /// The audio names start as "default" and the file paths as empty strings. All four are
        /// saved as-is, so a null assigned here is written and read back as null.
        /// </summary>
        private string blockBuyAudio;
        private string blockBuyAudioFile;
        private string blockSellAudio;
        private string blockSellAudioFile;
        private bool blockTradeAlertMarker;
        /// <summary>
        /// One ColorValue per setting, each built as a separate instance by the parameterless
        /// constructor. If a caller assigns one instance to two of these, the formatter keeps them
        /// shared within the copy as well.
        /// </summary>
        private ColorValue blockBuyColor;
        private ColorValue blockSellColor;
        private ColorValue blockBackColor;
        private ColorValue atAskColor;
        private ColorValue atAskBackColor;
        private ColorValue sweepAskColor;
        private ColorValue sweepAskBackColor;
        private ColorValue atBidColor;
        private ColorValue atBidBackColor;
        private ColorValue sweepBidColor;
        private ColorValue sweepBidBackColor;
        private ColorValue aboveAskColor;
        private ColorValue aboveAskBackColor;
        private ColorValue belowBidColor;
        private ColorValue belowBidBackColor;
        private ColorValue betweenColor;
        private ColorValue betweenBackColor;
        private ColorValue blockAskColor;
        private ColorValue blockAskBackColor;
        private ColorValue blockBidColor;
        private ColorValue blockBidBackColor;
        private bool strengthMeterOrientation;
        private bool strengthMeterState;
        /// <summary>
        /// Four ints that start at -1 each. Both the property and the serialized form carry the
        /// array as a whole.
        /// </summary>
        private int[] strengthMeterWindowPosition;
        private bool resetMeterNewSession;
        private ColorValue tradesAtBidBackColor;
        private ColorValue tradesAtAskBackColor;
        private ColorValue strengthMeterTextColor;
        private FontSpec strengthMeterTextFont;
        /// <summary>
        /// Saved under PSWindowState and starts as false.
        /// </summary>
        private bool psWindowState;
        private bool strengthMeterOn;
        /// <summary>
        /// Both show-all flags start as true in the parameterless constructor, set through their
        /// properties.
        /// </summary>
        private bool shortTermShowAllTrade;
        private bool longTermShowAllTrade;
        #region Object Members

        /// <summary>
        /// Builds the default settings. Every ColorValue and FontSpec is created new here, so two
        /// default objects never share a color or font instance.
        /// </summary>
        public JTRTData()
        {
            // The default text font is Microsoft Sans Serif 8.25 regular. The strength meter font
            // below uses the same face at 10 and bold.
            this.textFont = new FontSpec("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            this.alwaysOnTop = false;
            this.mode = 4;
            this.pMode = 1;
            this.algorithm = 2;
            this.algorithmChanged = false;
            this.numRows = 70;
            this.sizeFilter = 0;
            this.blockTrade = 0;
            this.displayDuration = 0;
            this.reconstructTrades = true;
            this.filterFrom = 0;
            this.filterTo = 0;
            this.maxPrints = 25;
            this.reverseHighLow = true;
            this.timePosition = 1;
            this.pricePosition = 2;
            this.volPosition = 3;
            this.condPosition = 0;
            this.bidPosition = 0;
            this.askPosition = 0;
            this.leastSignificantDigits = 0;
            this.columnSpacing = 1;
            this.sweepColors = false;
            this.tickUpDownColors = false;
            this.hlSession = true;
            this.blockTradeAlert = false;
            this.blockBuyAudio = "default";
            this.blockBuyAudioFile = "";
            this.blockSellAudio = "default";
            this.blockSellAudioFile = "";

            this.blockTradeAlertMarker = false;
            this.blockBuyColor = new ColorValue(Color.Cyan);
            this.blockSellColor = new ColorValue(Color.Red);
            this.blockBackColor = new ColorValue(Color.Black);
            this.atAskColor = new ColorValue(Color.Chartreuse);
            this.atAskBackColor = new ColorValue(Color.Black);
            this.sweepAskColor = new ColorValue(Color.Cyan);
            this.sweepAskBackColor = new ColorValue(Color.Black);
            this.atBidColor = new ColorValue(Color.Red);
            this.atBidBackColor = new ColorValue(Color.Black);
            this.sweepBidColor = new ColorValue(Color.Magenta);
            this.sweepBidBackColor = new ColorValue(Color.Black);
            this.aboveAskColor = new ColorValue(Color.Chartreuse);
            this.aboveAskBackColor = new ColorValue(Color.Black);
            this.belowBidColor = new ColorValue(Color.Red);
            this.belowBidBackColor = new ColorValue(Color.Black);
            this.betweenColor = new ColorValue(Color.White);
            this.betweenBackColor = new ColorValue(Color.Black);
            this.blockAskColor = new ColorValue(Color.WhiteSmoke);
            this.blockAskBackColor = new ColorValue(Color.DarkGreen);
            this.blockBidColor = new ColorValue(Color.WhiteSmoke);
            this.blockBidBackColor = new ColorValue(Color.DarkRed);

            this.strengthMeterOrientation = true;
            this.strengthMeterState = false;
            // A new array per object, so changing one object's window position through the
            // returned array does not touch another object's.
            this.strengthMeterWindowPosition = new int[4] {-1, -1, -1, -1};
            this.resetMeterNewSession = false;
            
            this.tradesAtBidBackColor = new ColorValue(Color.DarkRed);
            this.tradesAtAskBackColor = new ColorValue(Color.DarkBlue);
            this.strengthMeterTextColor = new ColorValue(Color.White);
            this.strengthMeterTextFont = new FontSpec("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.psWindowState = false; //close show window.
            // Goes through the property, which has the same effect as assigning strengthMeterOn
            // directly.
            StrengthMeterOn = true;
            // The seconds fields are still 0 at this point, so each setter's differs-check passes
            // and the fields take 60 and 300.
            this.ShortTermTurnPowerMeterSecond = 60;
            this.LongTermTurnPowerMeterSecond = 300;
            this.ShortTermTurnPowerMeterShowAllTrade = true;
            this.LongTermTurnPowerMeterShowAllTrade = true;
        }
        /// <summary>
        /// The formatter calls this constructor during deserialization, and the parameterless
        /// constructor does not run. Each GetValue looks up a key written by GetObjectData and
        /// throws SerializationException if the key is missing, so a stream lacking any one of
        /// these keys cannot be read. If the stored value cannot be converted to the requested
        /// type, GetValue throws as well.
        /// </summary>
        public JTRTData(SerializationInfo serializationInfo_0, StreamingContext streamingContext_0)
        {
            // Reads the key TextFontJT into textFont, matching the name GetObjectData writes.
            this.textFont = (FontSpec)serializationInfo_0.GetValue("TextFontJT", typeof(FontSpec));
            this.alwaysOnTop = (bool)serializationInfo_0.GetValue("AlwaysOnTop", typeof(bool));
            this.mode = (int)serializationInfo_0.GetValue("Mode", typeof(int));
            this.pMode = (int)serializationInfo_0.GetValue("PMode", typeof(int));
            this.algorithm = (int)serializationInfo_0.GetValue("Algorithm", typeof(int));
            this.algorithmChanged = (bool)serializationInfo_0.GetValue("AlgorithmChanged", typeof(bool));
            this.numRows = (int)serializationInfo_0.GetValue("NumRows", typeof(int));
            this.sizeFilter = (int)serializationInfo_0.GetValue("SizeFilter", typeof(int));
            this.blockTrade = (int)serializationInfo_0.GetValue("BlockTrade", typeof(int));
            this.displayDuration = (int)serializationInfo_0.GetValue("DisplayDuration", typeof(int));
            this.reconstructTrades = (bool)serializationInfo_0.GetValue("ReconstructTrades", typeof(bool));
            this.filterFrom = (int)serializationInfo_0.GetValue("FilterFrom", typeof(int));
            this.filterTo = (int)serializationInfo_0.GetValue("FilterTo", typeof(int));
            this.maxPrints = (int)serializationInfo_0.GetValue("MaxPrints", typeof(int));
            this.reverseHighLow = (bool)serializationInfo_0.GetValue("ReverseHighLow", typeof(bool));
            this.timePosition = (int)serializationInfo_0.GetValue("TimePosition", typeof(int));
            this.pricePosition = (int)serializationInfo_0.GetValue("PricePosition", typeof(int));
            this.volPosition = (int)serializationInfo_0.GetValue("VolPosition", typeof(int));
            this.condPosition = (int)serializationInfo_0.GetValue("CondPosition", typeof(int));
            this.bidPosition = (int)serializationInfo_0.GetValue("BidPosition", typeof(int));
            this.askPosition = (int)serializationInfo_0.GetValue("AskPosition", typeof(int));
            this.leastSignificantDigits = (int)serializationInfo_0.GetValue("LeastSignificantDigits", typeof(int));
            this.columnSpacing = (int)serializationInfo_0.GetValue("ColumnSpacing", typeof(int));
            this.sweepColors = (bool)serializationInfo_0.GetValue("SweepColors", typeof(bool));
            this.tickUpDownColors = (bool)serializationInfo_0.GetValue("TickUpDownColors", typeof(bool));
            this.hlSession = (bool)serializationInfo_0.GetValue("HLSession", typeof(bool));
            this.blockTradeAlert = (bool)serializationInfo_0.GetValue("BlockTradeAlert", typeof(bool));
            this.blockBuyAudio = (string)serializationInfo_0.GetValue("BlockBuyAudio", typeof(string));
            this.blockBuyAudioFile = (string)serializationInfo_0.GetValue("BlockBuyAudioFile", typeof(string));
            this.blockSellAudio = (string)serializationInfo_0.GetValue("BlockSellAudio", typeof(string));
            this.blockSellAudioFile = (string)serializationInfo_0.GetValue("BlockSellAudioFile", typeof(string));
            this.blockTradeAlertMarker = (bool)serializationInfo_0.GetValue("BlockTradeAlertMarker", typeof(bool));
            this.blockBuyColor = (ColorValue)serializationInfo_0.GetValue("BlockBuyColor", typeof(ColorValue));
            this.blockSellColor = (ColorValue)serializationInfo_0.GetValue("BlockSellColor", typeof(ColorValue));
            this.blockBackColor = (ColorValue)serializationInfo_0.GetValue("BlockBackColor", typeof(ColorValue));
            this.atAskColor = (ColorValue)serializationInfo_0.GetValue("AtAskColor", typeof(ColorValue));
            this.atAskBackColor = (ColorValue)serializationInfo_0.GetValue("AtAskBackColor", typeof(ColorValue));
            this.sweepAskColor = (ColorValue)serializationInfo_0.GetValue("SweepAskColor", typeof(ColorValue));
            this.sweepAskBackColor = (ColorValue)serializationInfo_0.GetValue("SweepAskBackColor", typeof(ColorValue));
            this.atBidColor = (ColorValue)serializationInfo_0.GetValue("AtBidColor", typeof(ColorValue));
            this.atBidBackColor = (ColorValue)serializationInfo_0.GetValue("AtBidBackColor", typeof(ColorValue));
            this.sweepBidColor = (ColorValue)serializationInfo_0.GetValue("SweepBidColor", typeof(ColorValue));
            this.sweepBidBackColor = (ColorValue)serializationInfo_0.GetValue("SweepBidBackColor", typeof(ColorValue));
            this.aboveAskColor = (ColorValue)serializationInfo_0.GetValue("AboveAskColor", typeof(ColorValue));
            this.aboveAskBackColor = (ColorValue)serializationInfo_0.GetValue("AboveAskBackColor", typeof(ColorValue));
            this.belowBidColor = (ColorValue)serializationInfo_0.GetValue("BelowBidColor", typeof(ColorValue));
            this.belowBidBackColor = (ColorValue)serializationInfo_0.GetValue("BelowBidBackColor", typeof(ColorValue));
            this.betweenColor = (ColorValue)serializationInfo_0.GetValue("BetweenColor", typeof(ColorValue));
            this.betweenBackColor = (ColorValue)serializationInfo_0.GetValue("BetweenBackColor", typeof(ColorValue));
            this.blockAskColor = (ColorValue)serializationInfo_0.GetValue("BlockAskColor", typeof(ColorValue));
            this.blockAskBackColor = (ColorValue)serializationInfo_0.GetValue("BlockAskBackColor", typeof(ColorValue));
            this.blockBidColor = (ColorValue)serializationInfo_0.GetValue("BlockBidColor", typeof(ColorValue));
            this.blockBidBackColor = (ColorValue)serializationInfo_0.GetValue("BlockBidBackColor", typeof(ColorValue));

            this.strengthMeterOrientation = (bool)serializationInfo_0.GetValue("StrengthMeterOrientation", typeof(bool));
            this.strengthMeterState = (bool)serializationInfo_0.GetValue("StrengthMeterState", typeof(bool));
            // Restores the array stored under this key. No length check runs, so whatever length
            // was saved is what the object holds.
            this.strengthMeterWindowPosition = (int[])serializationInfo_0.GetValue("StrengthMeterWindowPosition", typeof(int[]));
            this.resetMeterNewSession = (bool)serializationInfo_0.GetValue("ResetMeterNewSession", typeof(bool));
            this.tradesAtBidBackColor = (ColorValue)serializationInfo_0.GetValue("TradesAtBidBackColor", typeof(ColorValue));
            this.tradesAtAskBackColor = (ColorValue)serializationInfo_0.GetValue("TradesAtAskBackColor", typeof(ColorValue));
            this.strengthMeterTextColor = (ColorValue)serializationInfo_0.GetValue("StrengthMeterTextColor", typeof(ColorValue));
            this.strengthMeterTextFont = (FontSpec)serializationInfo_0.GetValue("StrengthMeterTextFont", typeof(FontSpec));

            // The strength meter and panel flags are read in the order GetObjectData writes them.
            // That order is only for readability, because SerializationInfo lookups go by name,
            // not by position.
            this.psWindowState = (bool)serializationInfo_0.GetValue("PSWindowState", typeof(bool));

            // These seven go through their properties. Each setter touches only its own field, so
            // their order among themselves does not affect the result.
            this.StrengthMeterOn = (bool)serializationInfo_0.GetValue("StrengthMeterOn", typeof(bool));
            // The key says TurnPowerMeterOn while the field is shortTermMeterOn. The key text must
            // stay exactly as written to read existing streams.
            this.ShortTermTurnPowerMeterOn = (bool)serializationInfo_0.GetValue("ShortTermTurnPowerMeterOn", typeof(bool));
            this.LongTermTurnPowerMeterOn = (bool)serializationInfo_0.GetValue("LongTermTurnPowerMeterOn", typeof(bool));
            this.ShortTermTurnPowerMeterShowAllTrade = (bool)serializationInfo_0.GetValue("ShortTermTurnPowerMeterShowAllTrade", typeof(bool));
            this.LongTermTurnPowerMeterShowAllTrade = (bool)serializationInfo_0.GetValue("LongTermTurnPowerMeterShowAllTrade", typeof(bool));
            // Keys ending in Second (singular) feed shortTermSeconds and longTermSeconds. Both
            // come back from the stream rather than from the 60 and 300 defaults.
            this.ShortTermTurnPowerMeterSecond = (int)serializationInfo_0.GetValue("ShortTermTurnPowerMeterSecond", typeof(int));
            this.LongTermTurnPowerMeterSecond = (int)serializationInfo_0.GetValue("LongTermTurnPowerMeterSecond", typeof(int));
        }

        /// <summary>
        /// Gets the object data to serialize.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes one entry per field under the same key the reading constructor expects. A new
            // setting must be added both here and there with identical key text, or reading fails
            // with a missing key.
            info.AddValue("TextFontJT", this.textFont);
            info.AddValue("AlwaysOnTop", this.alwaysOnTop);
            info.AddValue("Mode", this.mode);
            info.AddValue("PMode", this.pMode);
            info.AddValue("Algorithm", this.algorithm);
            info.AddValue("AlgorithmChanged", this.algorithmChanged);
            info.AddValue("NumRows", this.numRows);
            info.AddValue("SizeFilter", this.sizeFilter);
            info.AddValue("BlockTrade", this.blockTrade);
            info.AddValue("DisplayDuration", this.displayDuration);
            info.AddValue("ReconstructTrades", this.reconstructTrades);
            info.AddValue("FilterFrom", this.filterFrom);
            info.AddValue("FilterTo", this.filterTo);
            info.AddValue("MaxPrints", this.maxPrints);
            info.AddValue("ReverseHighLow", this.reverseHighLow);
            info.AddValue("TimePosition", this.timePosition);
            info.AddValue("PricePosition", this.pricePosition);
            info.AddValue("VolPosition", this.volPosition);
            info.AddValue("CondPosition", this.condPosition);
            info.AddValue("BidPosition", this.bidPosition);
            info.AddValue("AskPosition", this.askPosition);
            info.AddValue("LeastSignificantDigits", this.leastSignificantDigits);
            info.AddValue("ColumnSpacing", this.columnSpacing);
            info.AddValue("SweepColors", this.sweepColors);
            info.AddValue("TickUpDownColors", this.tickUpDownColors);
            info.AddValue("HLSession", this.hlSession);
            info.AddValue("BlockTradeAlert", this.blockTradeAlert);
            info.AddValue("BlockBuyAudio", this.blockBuyAudio);
            info.AddValue("BlockBuyAudioFile", this.blockBuyAudioFile);
            info.AddValue("BlockSellAudio", this.blockSellAudio);
            info.AddValue("BlockSellAudioFile", this.blockSellAudioFile);
            info.AddValue("BlockTradeAlertMarker", this.blockTradeAlertMarker);
            info.AddValue("BlockBuyColor", this.blockBuyColor);
            info.AddValue("BlockSellColor", this.blockSellColor);
            info.AddValue("BlockBackColor", this.blockBackColor);
            info.AddValue("AtAskColor", this.atAskColor);
            info.AddValue("AtAskBackColor", this.atAskBackColor);
            info.AddValue("SweepAskColor", this.sweepAskColor);
            info.AddValue("SweepAskBackColor", this.sweepAskBackColor);
            info.AddValue("AtBidColor", this.atBidColor);
            info.AddValue("AtBidBackColor", this.atBidBackColor);
            info.AddValue("SweepBidColor", this.sweepBidColor);
            info.AddValue("SweepBidBackColor", this.sweepBidBackColor);
            info.AddValue("AboveAskColor", this.aboveAskColor);
            info.AddValue("AboveAskBackColor", this.aboveAskBackColor);
            info.AddValue("BelowBidColor", this.belowBidColor);
            info.AddValue("BelowBidBackColor", this.belowBidBackColor);
            info.AddValue("BetweenColor", this.betweenColor);
            info.AddValue("BetweenBackColor", this.betweenBackColor);
            info.AddValue("BlockAskColor", this.blockAskColor);
            info.AddValue("BlockAskBackColor", this.blockAskBackColor);
            info.AddValue("BlockBidColor", this.blockBidColor);
            info.AddValue("BlockBidBackColor", this.blockBidBackColor);
            info.AddValue("StrengthMeterOrientation", this.strengthMeterOrientation);
            info.AddValue("StrengthMeterState", this.strengthMeterState);
            // Stores the array itself, and the formatter serializes its contents. A null array is
            // written as null and read back as null.
            info.AddValue("StrengthMeterWindowPosition", this.strengthMeterWindowPosition);
            info.AddValue("ResetMeterNewSession", this.resetMeterNewSession);
            info.AddValue("TradesAtBidBackColor", this.tradesAtBidBackColor);
            info.AddValue("TradesAtAskBackColor", this.tradesAtAskBackColor);
            info.AddValue("StrengthMeterTextColor", this.strengthMeterTextColor);
            info.AddValue("StrengthMeterTextFont", this.strengthMeterTextFont);
            info.AddValue("PSWindowState", this.psWindowState);
            // This and the next six lines read the backing fields directly, not the properties,
            // which yields the same values since every getter returns its field unchanged.
            info.AddValue("StrengthMeterOn", this.strengthMeterOn);
            // Written under ShortTermTurnPowerMeterOn from shortTermMeterOn. The key and field
            // names differ, so a rename of either must keep this pairing.
            info.AddValue("ShortTermTurnPowerMeterOn", this.shortTermMeterOn);
            info.AddValue("LongTermTurnPowerMeterOn", this.longTermMeterOn);
            info.AddValue("ShortTermTurnPowerMeterShowAllTrade", this.shortTermShowAllTrade);
            info.AddValue("LongTermTurnPowerMeterShowAllTrade", this.longTermShowAllTrade);
            info.AddValue("ShortTermTurnPowerMeterSecond", this.shortTermSeconds);
            info.AddValue("LongTermTurnPowerMeterSecond", this.longTermSeconds);
        }

        #endregion

        /// <summary>
        /// Copies the whole object graph by serializing into a memory buffer and reading it back.
        /// The copy therefore gets its own ColorValue, FontSpec and array instances, and later
        /// edits to one object never reach the other. References shared inside this object stay
        /// shared inside the copy, because the formatter preserves object identity within one
        /// graph.
        /// </summary>
        public JTRTData DeepClone()
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // BinaryFormatter needs every object it reaches to be serializable. The
                // ColorValue, FontSpec and int[] values in the fields pass through it, and any one
                // that is not serializable makes Serialize throw.
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                binaryFormatter.Serialize(memoryStream, this);
                // Rewinds the stream to the start. Without this, Deserialize would begin reading
                // at the end, where Serialize left the position, and find no data.
                memoryStream.Position = 0L;
                // Deserialize runs the SerializationInfo constructor above, so the copy holds
                // exactly what GetObjectData wrote, with no defaults from the parameterless
                // constructor.
                return (JTRTData)binaryFormatter.Deserialize(memoryStream);
            }
        }
        #region Getter/Setter
        
        /// <summary>
        /// Property for textFont, whose serialized key is also TextFontJT.
        /// </summary>
        public FontSpec TextFontJT
        {
            get { return this.textFont; }
            set { this.textFont = value; }
        }

        public bool AlwaysOnTop
        {
            get { return this.alwaysOnTop; }
            set { this.alwaysOnTop = value; }
        }

        /// <summary>
        /// Mode, PMode and Algorithm accept any int, including codes other than the 4, 1 and 2
        /// defaults.
        /// </summary>
        public int Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }

        public int PMode
        {
            get { return this.pMode; }
            set { this.pMode = value; }
        }

        public int Algorithm
        {
            get { return this.algorithm; }
            set { this.algorithm = value; }
        }

        public bool AlgorithmChanged
        {
            get { return this.algorithmChanged; }
            set { this.algorithmChanged = value; }
        }

        /// <summary>
        /// Accepts any int, including 0 or a negative count, and saves it under NumRows.
        /// </summary>
        public int NumRows
        {
            get { return this.numRows; }
            set { this.numRows = value; }
        }

        public int SizeFilter
        {
            get { return this.sizeFilter; }
            set { this.sizeFilter = value; }
        }

        public int BlockTrade
        {
            get { return this.blockTrade; }
            set { this.blockTrade = value; }
        }

        public int DisplayDuration
        {
            get { return this.displayDuration; }
            set { this.displayDuration = value; }
        }

        public bool ReconstructTrades
        {
            get { return this.reconstructTrades; }
            set { this.reconstructTrades = value; }
        }

        /// <summary>
        /// FilterFrom and FilterTo are set independently, with no check that keeps From at or below
        /// To.
        /// </summary>
        public int FilterFrom
        {
            get { return this.filterFrom; }
            set { this.filterFrom = value; }
        }

        public int FilterTo
        {
            get { return this.filterTo; }
            set { this.filterTo = value; }
        }

        /// <summary>
        /// Starts at 25 and is stored unvalidated, like NumRows.
        /// </summary>
        public int MaxPrints
        {
            get { return this.maxPrints; }
            set { this.maxPrints = value; }
        }

        public bool ReverseHighLow
        {
            get { return this.reverseHighLow; }
            set { this.reverseHighLow = value; }
        }

        /// <summary>
        /// The position properties store any int. Keeping the six positions consistent with one
        /// another is left to the caller.
        /// </summary>
        public int TimePosition
        {
            get { return this.timePosition; }
            set { this.timePosition = value; }
        }

        public int PricePosition
        {
            get { return this.pricePosition; }
            set { this.pricePosition = value; }
        }

        public int VolPosition
        {
            get { return this.volPosition; }
            set { this.volPosition = value; }
        }

        public int CondPosition
        {
            get { return this.condPosition; }
            set { this.condPosition = value; }
        }

        public int BidPosition
        {
            get { return this.bidPosition; }
            set { this.bidPosition = value; }
        }

        public int AskPosition
        {
            get { return this.askPosition; }
            set { this.askPosition = value; }
        }

        /// <summary>
        /// Starts at 0 and is saved under LeastSignificantDigits.
        /// </summary>
        public int LeastSignificantDigits
        {
            get { return this.leastSignificantDigits; }
            set { this.leastSignificantDigits = value; }
        }

        /// <summary>
        /// Starts at 1, the only spacing default in this class that is not 0.
        /// </summary>
        public int ColumnSpacing
        {
            get { return this.columnSpacing; }
            set { this.columnSpacing = value; }
        }

        public bool SweepColors
        {
            get { return this.sweepColors; }
            set { this.sweepColors = value; }
        }

        public bool TickUpDownColors
        {
            get { return this.tickUpDownColors; }
            set { this.tickUpDownColors = value; }
        }

        /// <summary>
        /// Saved under the key HLSession, with different capitalization from this property's name.
        /// </summary>
        public bool HlSession
        {
            get { return this.hlSession; }
            set { this.hlSession = value; }
        }

        public bool BlockTradeAlert
        {
            get { return this.blockTradeAlert; }
            set { this.blockTradeAlert = value; }
        }

        /// <summary>
        /// Audio names and file paths are plain strings stored as given. No check here ties a name
        /// to a path or verifies that the file exists.
        /// </summary>
        public string BlockBuyAudio
        {
            get { return this.blockBuyAudio; }
            set { this.blockBuyAudio = value; }
        }

        public string BlockBuyAudioFile
        {
            get { return this.blockBuyAudioFile; }
            set { this.blockBuyAudioFile = value; }
        }

        public string BlockSellAudio
        {
            get { return this.blockSellAudio; }
            set { this.blockSellAudio = value; }
        }

        public string BlockSellAudioFile
        {
            get { return this.blockSellAudioFile; }
            set { this.blockSellAudioFile = value; }
        }

        public bool BlockTradeAlertMarker
        {
            get { return this.blockTradeAlertMarker; }
            set { this.blockTradeAlertMarker = value; }
        }

        /// <summary>
        /// Block colors start as Cyan for buy, Red for sell and Black for the background.
        /// </summary>
        public ColorValue BlockBuyColor
        {
            get { return this.blockBuyColor; }
            set { this.blockBuyColor = value; }
        }

        public ColorValue BlockSellColor
        {
            get { return this.blockSellColor; }
            set { this.blockSellColor = value; }
        }

        public ColorValue BlockBackColor
        {
            get { return this.blockBackColor; }
            set { this.blockBackColor = value; }
        }

        /// <summary>
        /// At-ask colors start as Chartreuse on Black, and the at-bid pair below starts as Red on
        /// Black.
        /// </summary>
        public ColorValue AtAskColor
        {
            get { return this.atAskColor; }
            set { this.atAskColor = value; }
        }

        public ColorValue AtAskBackColor
        {
            get { return this.atAskBackColor; }
            set { this.atAskBackColor = value; }
        }

        /// <summary>
        /// Sweep colors start as Cyan for ask and Magenta for bid, both on Black.
        /// </summary>
        public ColorValue SweepAskColor
        {
            get { return this.sweepAskColor; }
            set { this.sweepAskColor = value; }
        }

        public ColorValue SweepAskBackColor
        {
            get { return this.sweepAskBackColor; }
            set { this.sweepAskBackColor = value; }
        }

        public ColorValue AtBidColor
        {
            get { return this.atBidColor; }
            set { this.atBidColor = value; }
        }

        public ColorValue AtBidBackColor
        {
            get { return this.atBidBackColor; }
            set { this.atBidBackColor = value; }
        }

        public ColorValue SweepBidColor
        {
            get { return this.sweepBidColor; }
            set { this.sweepBidColor = value; }
        }

        public ColorValue SweepBidBackColor
        {
            get { return this.sweepBidBackColor; }
            set { this.sweepBidBackColor = value; }
        }

        public ColorValue AboveAskColor
        {
            get { return this.aboveAskColor; }
            set { this.aboveAskColor = value; }
        }

        public ColorValue AboveAskBackColor
        {
            get { return this.aboveAskBackColor; }
            set { this.aboveAskBackColor = value; }
        }

        public ColorValue BelowBidColor
        {
            get { return this.belowBidColor; }
            set { this.belowBidColor = value; }
        }

        public ColorValue BelowBidBackColor
        {
            get { return this.belowBidBackColor; }
            set { this.belowBidBackColor = value; }
        }

        /// <summary>
        /// The between pair starts as White on Black.
        /// </summary>
        public ColorValue BetweenColor
        {
            get { return this.betweenColor; }
            set { this.betweenColor = value; }
        }

        public ColorValue BetweenBackColor
        {
            get { return this.betweenBackColor; }
            set { this.betweenBackColor = value; }
        }

        /// <summary>
        /// The block ask and bid pairs both use WhiteSmoke text, on DarkGreen and DarkRed
        /// backgrounds respectively.
        /// </summary>
        public ColorValue BlockAskColor
        {
            get { return this.blockAskColor; }
            set { this.blockAskColor = value; }
        }

        public ColorValue BlockAskBackColor
        {
            get { return this.blockAskBackColor; }
            set { this.blockAskBackColor = value; }
        }

        public ColorValue BlockBidColor
        {
            get { return this.blockBidColor; }
            set { this.blockBidColor = value; }
        }

        public ColorValue BlockBidBackColor
        {
            get { return this.blockBidBackColor; }
            set { this.blockBidBackColor = value; }
        }


#endregion


        #region Turn power meter


        /// <summary>
        /// Assigns only when the value differs, so after any set the field equals the argument
        /// either way. The serialized key is ShortTermTurnPowerMeterOn, and a new object starts
        /// with this flag false.
        /// </summary>
        public bool ShortTermTurnPowerMeterOn
        {
            get { return this.shortTermMeterOn; }
            set
            {
                if (this.shortTermMeterOn != value)
                {
                    this.shortTermMeterOn = value;
                }
            }
        }

        /// <summary>
        /// Works the same way as the short-term flag, backed by longTermMeterOn and saved under
        /// LongTermTurnPowerMeterOn.
        /// </summary>
        public bool LongTermTurnPowerMeterOn
        {
            get { return this.longTermMeterOn; }
            set
            {
                if (this.longTermMeterOn != value)
                {
                    this.longTermMeterOn = value;
                }
            }
        }

        /// <summary>
        /// Starts true and is saved under ShortTermTurnPowerMeterShowAllTrade.
        /// </summary>
        public bool ShortTermTurnPowerMeterShowAllTrade
        {
            get { return this.shortTermShowAllTrade; }
            set { this.shortTermShowAllTrade = value; }
        }

        /// <summary>
        /// Backed by shortTermSeconds and starts at 60. Any int is kept, including 0 or a negative
        /// number.
        /// </summary>
        public int ShortTermTurnPowerMeterSecond
        {
            get { return this.shortTermSeconds; }
            set
            {
                if (this.shortTermSeconds != value)
                {
                    this.shortTermSeconds = value;
                }
            }
        }
        
        /// <summary>
        /// Starts true and is saved under LongTermTurnPowerMeterShowAllTrade.
        /// </summary>
        public bool LongTermTurnPowerMeterShowAllTrade
        {
            get { return this.longTermShowAllTrade; }
            set { this.longTermShowAllTrade = value; }
        }

        /// <summary>
        /// Backed by longTermSeconds and starts at 300. Like the short-term value, it is stored
        /// without range checks.
        /// </summary>
        public int LongTermTurnPowerMeterSecond
        {
            get { return this.longTermSeconds; }
            set
            {
                if (this.longTermSeconds != value)
                {
                    this.longTermSeconds = value;
                }
            }
        }
        
        /// <summary>
        /// Backed by psWindowState, starts false, and is saved under PSWindowState.
        /// </summary>
        public bool PSWindowState
        {
            get { return this.psWindowState; }
            set { this.psWindowState = value; }
        }
#endregion

        }
}
