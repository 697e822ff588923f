/*
 * Connects NinjaTrader to a JTRTConsolidator. OnStartUp builds one consolidator and passes this
 * indicator for each interface it implements. The indicator then feeds it every level-one market
 * data event, plus a signal at the first live tick of each session. The consolidator calls back
 * through the public methods for tick size, session high and low, formatted prices, alerts and
 * stored settings. A 250 ms WinForms timer watches whether the chart control can take focus and
 * hides or shows the consolidator's view on each change. OnTermination stops that timer before
 * closing the view, so no tick reaches a consolidator that is being torn down.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;
using System.Threading;
using SD = System.Drawing;
using System.Windows.Forms;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
using RalraVia.ReconstructedTapeV5;

namespace NinjaTrader.Indicator
{
    /// <summary>
    /// Acts as platform data source, alert sink and settings store for one consolidator, and every
    /// interface argument given to it is this same instance.
    /// </summary>
    [Description("JT_v5_RTape")]
    public class JT_v5_RTape : Indicator, IJTRTData, IJTPlatformData, IJTDorvoLor, IDorvoLorSettingsProvider, IJTRTAlert, IJTRTPersistence
    {
        /// <summary>
        /// These counters only grow, so each alert and each square gets a new number as its tag and
        /// a new square does not replace an earlier one.
        /// </summary>
        private int alertID, alertSquareID;
        
        private JTRTConsolidator jtConsolidator;
        
        private int[] jtWindowPosition = { -1, -1, -1, -1 };

        private double dayHigh;
        private double dayLow;
        private bool wasInFocus;
        private System.Windows.Forms.Timer jtHideTimer;
        private bool showAgain;
        private double lastVol;
        /// <summary>
        /// This is the bar's cumulative volume at the previous update, kept so OnBarUpdate can turn
        /// a running total into the volume of one update.
        /// </summary>
        private double prevVol;
        private double lastPrice;

        protected override void Initialize()
        {
            // With this false, OnBarUpdate runs on each tick, so FirstTickOfBar can mark the
            // session start on live data.
            CalculateOnBarClose = false;
            Overlay = true;
            BarsRequired = 0;
            AutoScale = false;
        }

        protected override void OnStartUp()
        {
            try
            {
                // The try means a failing constructor only logs; jtConsolidator then stays null
                // and OnMarketData tries to build it again.
                jtConsolidator = new JTRTConsolidator(this,this,this, this.Instrument.FullName, "Ninja", this,this,this); //creates grid object

                // A WinForms timer raises Tick on the UI thread, and the 250 ms interval sets how
                // soon the view follows a change in chart focus.
                jtHideTimer.Tick += new EventHandler(jtHideTimer_Tick);
                jtHideTimer.Interval = 250;
                jtHideTimer.Start();
            }
            catch (Exception e)
            {
                JTRTConsolidator.Log(e.ToString());
            }
        }

        void jtHideTimer_Tick(object sender, EventArgs e)
        {
            windowHideProcess(sender);

        }

        protected override void OnTermination()
        {
            try
            {
                // The timer is stopped and released first, so windowHideProcess cannot call JTHide
                // or JTAppear on a consolidator whose view is closing.
                if (jtHideTimer != null)
                {
                    jtHideTimer.Stop();
                    jtHideTimer.Dispose();
                    jtHideTimer = null;
                }
            }
            catch (Exception e) { e.ToString(); }

            try
            {
                if (jtConsolidator != null)
                {
                    // If CloseView throws, the field is not cleared and only "Exc" is logged.
                    jtConsolidator.CloseView();
                    jtConsolidator = null;
                }
            }
            catch (Exception e)
            {
                JTRTConsolidator.Log("Exc");
                e.ToString();
            }



        }
        protected override void OnBarUpdate() //needed to tell when a session begins
        {
            // This fires once per session, on the first real-time tick of its first bar; replayed
            // historical bars do not signal a session.
            if (Bars.FirstBarOfSession && FirstTickOfBar && !Historical && jtConsolidator!=null)
                jtConsolidator.OnNewSession();

            // This block runs only when CalculateOnBarClose is true, and Initialize sets it false,
            // so under those settings only OnMarketData feeds the consolidator.
            if (CalculateOnBarClose)
            {
                if (!Historical)
                {
                    
                    if (FirstTickOfBar)
                        prevVol = 0;
                    // Volume[0] grows within the bar, so the difference is what this update added;
                    // for example, 12 then 15 gives 3. On a new bar prevVol is zeroed first, so
                    // the opening update's volume is taken whole.
                    lastVol = Volume[0] - prevVol;
                    prevVol = Volume[0];

                    lastPrice = Instrument.MasterInstrument.Round2TickSize(Close[0]);
                    if(jtConsolidator!=null)
                        jtConsolidator.UpdateL1Data(lastPrice, lastVol);
                }

            }
        }

        protected override void OnMarketData(MarketDataEventArgs marketDataEventArgs_0)
        {
            // Every event type is forwarded, with its MarketDataType given as a name string.
            if(jtConsolidator!=null)
                jtConsolidator.OnLevelOne(marketDataEventArgs_0.MarketDataType.ToString(), marketDataEventArgs_0.Time, marketDataEventArgs_0.Price, marketDataEventArgs_0.Volume);
            
            // This check runs after forwarding, so the event that finds the field null is not
            // delivered, and a consolidator built here first receives the next event. A failed
            // build leaves the field null and is retried on the next event.
            if (jtConsolidator == null)
            {
                try
                {
                    jtConsolidator = new JTRTConsolidator(this,this,this, this.Instrument.FullName, "Ninja", this, this, this); //creates grid object

                }
                catch (Exception e)
                {
                    jtConsolidator = null;

                    e.ToString();
                }
            }

        }

        public void AlertAPI(String message, Color textColor, Color backColor, double price, DateTime arrowTime, Boolean isArrow, string arrowType)
        {
            // The pre-increment makes the first alert's tag "1"; backColor and textColor are
            // handed on in the order NinjaTraderAlert takes them.
            alertID++;
            NinjaTraderAlert(System.Convert.ToString(alertID), NinjaTrader.Cbi.Priority.High, message, "", 1, backColor, textColor);

            if (isArrow)
            {
                alertSquareID++;
                // Only "Square" draws, yet other arrow types still advance alertSquareID. The
                // square sits on the current bar (0 bars ago) at price, in textColor.
                if (arrowType == "Square")
                    DrawSquare(System.Convert.ToString(alertSquareID), true, 0, price, textColor);
            }

        }

        public double GetTickSize()
        {
            return TickSize;
        }

        public double GetHigh(bool isSession)
        {
            if (isSession)
            {
                //return session high
                double returner = 0;
                // A result of 0 is replaced by the current bar's high.
                returner = CurrentDayOHL().CurrentHigh[0];
                if (returner == 0)
                    returner = High[0];
                return returner;
                
            }
            else
            {
                //return day high
                return dayHigh;
            }
        }

        public double GetLow(bool isSession)
        {
            if (isSession)
            {
                //return session low
                double returner = 0;
                returner = CurrentDayOHL().CurrentLow[0];
                if (returner == 0)
                    returner = Low[0];
                return returner;
            }
            else
            {                
                //return day low
                return dayLow;
            }
        }

        public string GetFormattedPrice(double toFormat)
        {
            return Bars.Instrument.MasterInstrument.FormatPrice(toFormat);
            
        }

        #region logging

        private void println(string log)
        {
            Log(log, NinjaTrader.Cbi.LogLevel.Information);
        }

        private void NinjaTraderAlert(string alrtHandle, NinjaTrader.Cbi.Priority priority, string text, String sound, int repeat, Color bColor, Color tColor)
        {
            Alert(alrtHandle, priority, text, sound, repeat, bColor, tColor);
        }
        #endregion

        #region set/get info
        public override string ToString()
        {
            return "Recon Tape V5.3";
        }
        #endregion
        #region constructor
        public JT_v5_RTape()
        {
            // The timer is built here so OnStartUp can attach its Tick handler; wasInFocus starts
            // true, so the first tick acts only if the chart cannot take focus.
            jtHideTimer = new System.Windows.Forms.Timer();
            wasInFocus = true;
        }
        #endregion
        public void windowHideProcess(Object source)
        {
            // This acts only when CanFocus differs from the last seen value, so JTHide and
            // JTAppear are called once per change rather than every 250 ms. CanFocus is false
            // while the control or a parent is hidden or disabled.
            if (wasInFocus != ChartControl.CanFocus)
            {
                
                if(!ChartControl.CanFocus)
                {
                    wasInFocus = false;
                    if (jtConsolidator != null) jtConsolidator.JTHide();
                }
                else
                {
                    wasInFocus = true;
                    if (jtConsolidator != null) jtConsolidator.JTAppear();
                }
            }
        }

        public override void Dispose()
        {
            try
            {
                base.Dispose();
            }
            catch (Exception e) { e.ToString(); }

            try
            {
                // Each step swallows its own exception, so a failing base.Dispose does not stop
                // the timer from being released.
                jtHideTimer.Dispose();
            }
            catch (Exception e) { e.ToString(); }
        }

        #region Ninja-Specific Implementations

        /// <summary>
        /// The four entries start at -1, and the setter stores the given array itself rather than a
        /// copy.
        /// </summary>
        public int[] WindowPosition
        {
            get { return jtWindowPosition; }
            set { jtWindowPosition = value; }
        }


        private JTRTData theData;

        /// <summary>
        /// Returns true once Settings holds a non-null JTRTData.
        /// </summary>
        public bool DoesIndicatorHaveStoredData()
        {
            bool returner = true;
            if (this.theData == null) returner = false;
            return returner;
        }
        /// <summary>
        /// This and ComposeDataObject both return a new empty JTRTData and leave Settings
        /// unchanged.
        /// </summary>
        public JTRTData ConstructDataObject()
        {
            return new JTRTData();
        }
        public JTRTData ComposeDataObject()
        {
            return new JTRTData();
        }
        public JTRTData Settings
        {
            get { return theData; }
            set { theData = value; }
        }

        /// <summary>
        /// Rounds TickSize itself to the tick grid, whereas GetTickSize returns it raw.
        /// </summary>
        public double GetPSTickSize()
        {
            return Instrument.MasterInstrument.Round2TickSize(TickSize);
        }
        public double GetTickPrice()
        {
            // Gives the same rounded close that OnBarUpdate stores in lastPrice, but read on
            // demand.
            return Instrument.MasterInstrument.Round2TickSize(Close[0]);
        }
        /// <summary>
        /// Closes[0] is the primary series, so this returns its current close without rounding.
        /// </summary>
        public double GetCloses()
        {
            return Closes[0][0];
        }
        public string GetInstrument()
        {
            return Instrument.FullName;
        }
        public bool IsHistorical()
        {
            return Historical;
        }
        private JTDorvoLorSettingsWrapper theDataDorvoLor;
        /// <summary>
        /// Returns true only after DorvoLorSettings has been set to a non-null wrapper.
        /// </summary>
        public bool DoesIndicatorHaveDorvoLorSettings()
        {
            bool returner = true;
            if (this.theDataDorvoLor == null) returner = false;
            return returner;
        }
        public JTDorvoLorSettingsWrapper ConstructSettingsObject()
        {
            return new JTDorvoLorSettingsWrapper();
        }
        public JTDorvoLorSettingsWrapper ComposeSettingsObject()
        {
            return new JTDorvoLorSettingsWrapper();
        }
        public JTDorvoLorSettingsWrapper DorvoLorSettings
        {
            get { return this.theDataDorvoLor; }
            set { this.theDataDorvoLor = value; }
        }
        #endregion
    }
}
