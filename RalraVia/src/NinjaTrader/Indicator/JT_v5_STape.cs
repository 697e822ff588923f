/*
 * Drives a JTSummary the same way: OnStartUp builds it with this indicator as each interface, and
 * OnMarketData forwards every level-one event. OnBarUpdate signals the first live tick of a
 * session. A 250 ms WinForms timer compares ChartControl.CanFocus with the last seen value and
 * hides or shows the summary view on each change. The summary calls back for tick size, session
 * high and low, formatted prices, alerts with optional chart markers, the stored JTCTData and the
 * window position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
using RalraVia.SummaryTapeV5;

namespace NinjaTrader.Indicator
{
    [Description("JT_v5_STape")]
    public class JT_v5_STape : Indicator,IJTCTData, IJTPlatformData, IJTCTAlert, IJTCTPersistence
    {
        /// <summary>
        /// Each counter grows by one per alert or marker, so every marker gets a new tag and
        /// earlier markers stay on the chart.
        /// </summary>
        private int alertID, alertVertID;
        
        private JTSummary jtConsolidator;
        private System.Windows.Forms.Timer jtHideTimer;
        private bool wasInFocus;
        private int[] jtWindowPosition = { -1, -1, -1, -1 };

        protected override void Initialize()
        {
            CalculateOnBarClose = false;
            Overlay = true;
            AutoScale = false;
            BarsRequired = 0;
            // Turns off axis price markers for this indicator; CalculateOnBarClose false lets
            // OnBarUpdate see every tick.
            PaintPriceMarkers = false;
            ZOrder = 0;
        }

        protected override void OnStartUp()
        {
            Print("construct on startup");
            // If this constructor throws, OnStartUp exits before the timer is wired and started;
            // OnMarketData then finds the field null and tries again.
            jtConsolidator = new JTSummary(this, this,this,this, this.Instrument.FullName, "Ninja");
            jtHideTimer.Tick += new EventHandler(jtHideTimer_Tick);
            jtHideTimer.Interval = 250;
            jtHideTimer.Start();

        }

        protected override void OnTermination()
        {

            try
            {
                // The timer is stopped and released before CloseView so no focus tick reaches a
                // closing view; jtConsolidator keeps its reference afterwards.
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
                    jtConsolidator.CloseView();
                }
            }
            catch (Exception e) { e.ToString(); }
        }
        protected override void OnBarUpdate() //needed to tell when a session begins
        {
            // Signals only on the first tick of a session's first bar, in real time, once the
            // summary exists.
            if (Bars.FirstBarOfSession && FirstTickOfBar && !Historical && jtConsolidator!=null) jtConsolidator.onNewSession();
        }

        void jtHideTimer_Tick(object sender, EventArgs e)
        {
            windowHideProcess(sender);
        }

        protected override void OnMarketData(MarketDataEventArgs marketDataEventArgs_0)
        {
            if (jtConsolidator != null) jtConsolidator.OnLevelOne(marketDataEventArgs_0.MarketDataType.ToString(), marketDataEventArgs_0.Time, marketDataEventArgs_0.Price, marketDataEventArgs_0.Volume);
            // This runs after forwarding, so the event that triggers the build is not delivered. A
            // failed build leaves the field null and is retried on the next event.
            if (jtConsolidator == null)
            {
                try
                {
                    jtConsolidator = new JTSummary(this, this,this,this, this.Instrument.FullName, "Ninja");
                }
                catch (Exception e)
                {
                    jtConsolidator = null;
                    e.ToString();
                }
            }
        }

        public double GetTickSize()
        {
            return TickSize;
        }

        /// <summary>
        /// Reads CurrentDayOHL directly, with none of the zero fallback to the bar's high that
        /// JT_v5_RTape applies.
        /// </summary>
        public double GetHigh()
        {
            //return session high
            return CurrentDayOHL().CurrentHigh[0];
        }

        public double GetLow()
        {
            //return session low
            return CurrentDayOHL().CurrentLow[0];
        }

        public string GetFormattedPrice(double toFormat)
        {
            string returner = "";
            // On any formatting exception, the empty string is returned instead.
            try
            {
                returner = Bars.Instrument.MasterInstrument.FormatPrice(toFormat);
            }
            catch (Exception e)
            {
                e.ToString();
            }
            return returner;
        }

        public void AlertAPI(String message, Color textColor, Color backColor, double price, Boolean isArrow, string arrowType, Color arrowColor)
        {
            alertID++;
            // The handle is the counter as text, so every call raises a separately tagged alert;
            // textColor and backColor are passed to Alert in that order.
            Alert(System.Convert.ToString(alertID), NinjaTrader.Cbi.Priority.High, message, "", 1, textColor, backColor);

            if (isArrow)
            {
                alertVertID++;

                // An unmatched arrowType draws nothing, though alertVertID has already advanced.
                // Each marker sits on bar 0 at price, in arrowColor.
                switch (arrowType)
                {
                    case "TD": DrawTriangleDown(System.Convert.ToString(alertVertID), true, 0, price, arrowColor); break;
                    case "TU": DrawTriangleUp(System.Convert.ToString(alertVertID), true, 0, price, arrowColor); break;
                    case "DOT": DrawDot(System.Convert.ToString(alertVertID), true, 0, price, arrowColor); break;
                    case "D": DrawDiamond(System.Convert.ToString(alertVertID), true, 0, price, arrowColor); break;
                }
            }

        }

        


        /// <summary>
        /// This and ComposeDataObject both return a new empty JTCTData and store neither, so
        /// Settings stays as it was until assigned.
        /// </summary>
        public JTCTData ConstructDataObject()
        {
            return new JTCTData();
        }
        public JTCTData ComposeDataObject()
        {
            return new JTCTData();
        }
        public JTCTData Settings
        {
            get { return theData; }
            set { theData = value; }
        }

        /// <summary>
        /// The setter keeps the given array reference rather than copying it.
        /// </summary>
        public int[] WindowPosition
        {
            get { return jtWindowPosition; }
            set { jtWindowPosition = value; }
        }

        /// <summary>
        /// Returns true once Settings holds a non-null JTCTData.
        /// </summary>
        public bool DoesIndicatorHaveStoredData()
        {
            bool returner = true;
            if (theData == null) returner = false;
            return returner;
        }

        public void windowHideProcess(Object source)
        {
            // Hide or show is sent once per change in CanFocus. wasInFocus is updated even when
            // the summary is null, so that missed hide is not sent later.
            if (wasInFocus != this.ChartControl.CanFocus)
            {
                if (!this.ChartControl.CanFocus)
                {
                    wasInFocus = false;
                    if (jtConsolidator == null) return;
                    jtConsolidator.JTHide();
                }
                else
                {
                    wasInFocus = true;
                    if (jtConsolidator != null) jtConsolidator.JTAppear();
                }
            }
        }
        #region logging
        private void println(string log)
        {
            Log(log, NinjaTrader.Cbi.LogLevel.Information);
        }
        #endregion

        #region set/get info

        public override string ToString()
        {
            return "Summary Tape V5.3";
        }
        #endregion

        #region Ninja-Specific Fields
        private JTCTData theData;

        #endregion

        #region constructor
        public override void Dispose()
        {
            // The base and timer disposal steps each swallow their own exception, so one failure
            // does not skip the other.
            Print("Dispose");
            try
            {
                base.Dispose();
            }
            catch (Exception e) { e.ToString(); }

            try
            {
                jtHideTimer.Dispose();
            }
            catch (Exception e) { e.ToString(); }

        }
        public JT_v5_STape()
        {
            // The timer is built here so OnStartUp can attach its handler; wasInFocus starts true,
            // so the first tick acts only if the chart cannot take focus.
            jtHideTimer = new System.Windows.Forms.Timer();
            wasInFocus = true;
            jtWindowPosition[0] = -1;
            jtWindowPosition[1] = -1;
            jtWindowPosition[2] = -1;
            jtWindowPosition[3] = -1;
        }
        #endregion

    }
}
