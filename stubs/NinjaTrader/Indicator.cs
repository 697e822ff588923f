// Stand-in for the NinjaTrader 7 platform: the Indicator base class. Indicators override the
// protected virtual methods; the host calls them through the public Host* methods.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
    /// <summary>An alert raised through <see cref="Indicator.Alert"/>.</summary>
    public class AlertEntry
    {
        public string Id;
        public Priority Priority;
        public string Message;
        public Color BackColor;
    }

    /// <summary>A marker drawn through one of the Draw* methods; a new one replaces its tag.</summary>
    public class DrawObject
    {
        public string Shape;
        public string Tag;
        public bool AutoScale;
        public DateTime Time;
        public double Y;
        public Color Color;
    }

    /// <summary>What CurrentDayOHL() returns: session high and low per bar.</summary>
    public class CurrentDayOHLValues
    {
        public BarSeries<double> CurrentHigh { get; set; }
        public BarSeries<double> CurrentLow { get; set; }
    }

    public class Indicator : IDisposable
    {
        #region Configuration
        public bool CalculateOnBarClose { get; set; } = true;
        public bool Overlay { get; set; }
        public int BarsRequired { get; set; } = 20;
        public bool AutoScale { get; set; } = true;
        public bool PaintPriceMarkers { get; set; } = true;
        public int ZOrder { get; set; }
        public bool DrawOnPricePanel { get; set; } = true;
        public bool PriceTypeSupported { get; set; }
        public bool PlotsConfigurable { get; set; } = true;
        #endregion

        #region Context set by the host
        public Instrument Instrument { get; set; }
        public ChartControl ChartControl { get; set; }
        public List<Bars> BarsArray { get; } = new List<Bars>();
        public int BarsInProgress { get; set; }
        public bool Historical { get; set; }
        public bool FirstTickOfBar { get; set; }

        /// <summary>Series requested with Add, in order (BarsArray[1], [2], ...).</summary>
        public List<Period> AddedSeries { get; } = new List<Period>();
        public List<AlertEntry> Alerts { get; } = new List<AlertEntry>();
        public List<DrawObject> DrawObjects { get; } = new List<DrawObject>();

        /// <summary>Where Print and Log write (the platform's output window).</summary>
        public Action<string> Output { get; set; } = Console.WriteLine;
        #endregion

        public Bars Bars
        {
            get { return BarsArray.Count > BarsInProgress ? BarsArray[BarsInProgress] : null; }
        }

        public int CurrentBar
        {
            get { return Bars.CurrentBar; }
        }

        public double TickSize
        {
            get { return Instrument.MasterInstrument.TickSize; }
        }

        public BarSeries<double> Open { get { return Series(Bars, b => b.Open); } }
        public BarSeries<double> High { get { return Series(Bars, b => b.High); } }
        public BarSeries<double> Low { get { return Series(Bars, b => b.Low); } }
        public BarSeries<double> Close { get { return Series(Bars, b => b.Close); } }
        public BarSeries<double> Volume { get { return Series(Bars, b => (double)b.Volume); } }
        public BarSeries<double>[] Closes { get { return BarsArray.Select(s => Series(s, b => b.Close)).ToArray(); } }
        public BarSeries<DateTime>[] Times { get { return BarsArray.Select(s => Series(s, b => b.Time)).ToArray(); } }

        private static BarSeries<T> Series<T>(Bars bars, Func<Bar, T> value)
        {
            return new BarSeries<T>(barsAgo => value(bars.Get(bars.CurrentBar - barsAgo)));
        }

        protected void Add(string instrumentName, PeriodType periodType, int period, MarketDataType marketDataType)
        {
            AddedSeries.Add(new Period(periodType, period, marketDataType));
        }

        /// <summary>High and low of the primary series from the session's first bar to the bar asked for.</summary>
        public CurrentDayOHLValues CurrentDayOHL()
        {
            Bars bars = BarsArray[0];
            Func<int, Func<Bar, double>, Func<double, double, double>, double> range = (barsAgo, value, pick) =>
            {
                int i = bars.CurrentBar - barsAgo;
                double result = value(bars.Get(i));
                while (!bars.Get(i).FirstBarOfSession && i > 0)
                    result = pick(result, value(bars.Get(--i)));
                return result;
            };
            return new CurrentDayOHLValues
            {
                CurrentHigh = new BarSeries<double>(barsAgo => range(barsAgo, b => b.High, Math.Max)),
                CurrentLow = new BarSeries<double>(barsAgo => range(barsAgo, b => b.Low, Math.Min))
            };
        }

        public void Print(string text)
        {
            Output(text);
        }

        public void Log(string message, LogLevel level)
        {
            Output(level + ": " + message);
        }

        public void Alert(string id, Priority priority, string message, string soundLocation, int rearmSeconds, Color backColor, Color foreColor)
        {
            Alerts.Add(new AlertEntry { Id = id, Priority = priority, Message = message, BackColor = backColor });
            Output("Alert " + priority + ": " + message);
        }

        public void DrawSquare(string tag, bool autoScale, int barsAgo, double y, Color color) { Draw("Square", tag, autoScale, barsAgo, y, color); }
        public void DrawDot(string tag, bool autoScale, int barsAgo, double y, Color color) { Draw("Dot", tag, autoScale, barsAgo, y, color); }
        public void DrawDiamond(string tag, bool autoScale, int barsAgo, double y, Color color) { Draw("Diamond", tag, autoScale, barsAgo, y, color); }
        public void DrawTriangleUp(string tag, bool autoScale, int barsAgo, double y, Color color) { Draw("TriangleUp", tag, autoScale, barsAgo, y, color); }
        public void DrawTriangleDown(string tag, bool autoScale, int barsAgo, double y, Color color) { Draw("TriangleDown", tag, autoScale, barsAgo, y, color); }

        private void Draw(string shape, string tag, bool autoScale, int barsAgo, double y, Color color)
        {
            DrawObjects.RemoveAll(d => d.Tag == tag);
            Bars bars = BarsArray[0];
            DateTime time = bars.Count > 0 ? bars.Get(Math.Max(0, bars.CurrentBar - barsAgo)).Time : DateTime.MinValue;
            DrawObjects.Add(new DrawObject { Shape = shape, Tag = tag, AutoScale = autoScale, Time = time, Y = y, Color = color });
            if (ChartControl != null)
                ChartControl.Invalidate();
        }

        #region Overridables
        protected virtual void Initialize() { }
        protected virtual void OnStartUp() { }
        protected virtual void OnBarUpdate() { }
        protected virtual void OnMarketData(MarketDataEventArgs e) { }
        protected virtual void OnMarketDepth(MarketDepthEventArgs e) { }
        protected virtual void OnTermination() { }

        public virtual void Dispose() { }
        #endregion

        #region Host calls
        public void HostInitialize() { Initialize(); }
        public void HostStartUp() { OnStartUp(); }
        public void HostBarUpdate() { OnBarUpdate(); }
        public void HostMarketData(MarketDataEventArgs e) { OnMarketData(e); }
        public void HostMarketDepth(MarketDepthEventArgs e) { OnMarketDepth(e); }
        public void HostTermination() { OnTermination(); }
        #endregion
    }
}
