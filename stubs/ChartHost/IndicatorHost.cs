// Stand-in for the NinjaTrader 7 platform: runs one indicator on a chart the way the platform does
// (create, restore the workspace properties, Initialize, series, OnStartUp, market data, OnTermination,
// save the workspace properties). All calls are made on the UI thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;

namespace ChartHost
{
    public class IndicatorHost
    {
        public Indicator Indicator { get; private set; }
        public Instrument Instrument { get; private set; }
        private MarketDepth Book { get; } = new MarketDepth();
        public Account Account { get; private set; }
        private string WorkspacePath { get; }

        private readonly Session session;
        private readonly List<MarketEvent> trades = new List<MarketEvent>();

        public IndicatorHost(string indicatorName, MarketDataFile data, ChartControl chart, string workspacePath)
        {
            WorkspacePath = workspacePath;
            Instrument = new Instrument
            {
                FullName = data.InstrumentName,
                MasterInstrument = new MasterInstrument { Name = data.InstrumentName.Split(' ')[0], TickSize = data.TickSize, InstrumentType = InstrumentType.Future }
            };
            session = new Session { BeginTime = data.SessionBegin, EndTime = data.SessionEnd };

            // The platform's folders end in a separator: the indicators append "bin\" and the database's name.
            Core.InstallDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
            Core.DbDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db") + Path.DirectorySeparatorChar;
            Account = Globals.Accounts.Find(a => a.Name == "Sim101");
            if (Account == null)
            {
                Account = new Account { Name = "Sim101", Id = "Sim101", Mode = Mode.Simulation };
                Globals.Accounts.Add(Account);
            }
            if (Globals.Connections.Count == 0)
                Globals.Connections.Add(new Connection());
            Bars.Provider = HistoricalBars;

            Type type = FindIndicator(indicatorName);
            Indicator = (Indicator)Activator.CreateInstance(type);
            Indicator.Instrument = Instrument;
            Indicator.ChartControl = chart;
            RestoreWorkspace();
        }

        public static Type FindIndicator(string name)
        {
            Assembly assembly = Assembly.Load("RalraVia");
            Type type = assembly.GetTypes().FirstOrDefault(t => t.Namespace == "NinjaTrader.Indicator" && t.Name == name && typeof(Indicator).IsAssignableFrom(t));
            if (type == null)
                throw new ArgumentException("No indicator named " + name + " in " + assembly.GetName().Name);
            return type;
        }

        /// <summary>Initialize, then the primary 1-minute series and any series Initialize added, then OnStartUp.</summary>
        public void Start()
        {
            Indicator.HostInitialize();
            Indicator.BarsArray.Add(new Bars(Instrument, new Period(PeriodType.Minute, 1, MarketDataType.Last), session));
            foreach (Period period in Indicator.AddedSeries)
                Indicator.BarsArray.Add(new Bars(Instrument, period, session));
            foreach (Bars bars in Indicator.BarsArray)
                bars.CurrentBar = -1;
            Indicator.Historical = false;
            Indicator.HostStartUp();
        }

        /// <summary>
        /// One market event. A trade first extends every series and runs OnBarUpdate (each tick, or
        /// at each bar close when CalculateOnBarClose is set). Market data and depth then reach
        /// OnMarketData/OnMarketDepth once per series, as the platform calls them.
        /// </summary>
        public void Feed(MarketEvent e)
        {
            if (e.IsDepth)
            {
                Book.Apply(e.Type, e.Operation, e.Position, e.Price, e.Volume, "");
                for (int i = 0; i < Indicator.BarsArray.Count; i++)
                {
                    Indicator.BarsInProgress = i;
                    Indicator.HostMarketDepth(new MarketDepthEventArgs { MarketDepth = Book, MarketDataType = e.Type, Operation = e.Operation, Position = e.Position, Price = e.Price, Volume = e.Volume, MarketMaker = "" });
                }
                Indicator.BarsInProgress = 0;
                return;
            }
            if (e.Type == MarketDataType.Last)
            {
                trades.Add(e);
                for (int i = 0; i < Indicator.BarsArray.Count; i++)
                {
                    Bars bars = Indicator.BarsArray[i];
                    bool newBar = bars.AddTick(e.Time, e.Price, e.Volume);
                    Indicator.BarsInProgress = i;
                    if (!Indicator.CalculateOnBarClose)
                    {
                        bars.CurrentBar = bars.Count - 1;
                        Indicator.FirstTickOfBar = newBar;
                        Indicator.HostBarUpdate();
                    }
                    else if (newBar && bars.Count > 1)
                    {
                        bars.CurrentBar = bars.Count - 2;
                        Indicator.FirstTickOfBar = true;
                        Indicator.HostBarUpdate();
                    }
                }
                Account.OnLastPrice(Instrument, e.Price);
            }
            for (int i = 0; i < Indicator.BarsArray.Count; i++)
            {
                Indicator.BarsInProgress = i;
                Indicator.HostMarketData(new MarketDataEventArgs { MarketDataType = e.Type, Time = e.Time, Price = e.Price, Volume = e.Volume });
            }
            Indicator.BarsInProgress = 0;
        }

        /// <summary>The workspace save, OnTermination, a second save for what the indicator wrote while closing, then Dispose.</summary>
        public void Stop()
        {
            SaveWorkspace();
            Indicator.HostTermination();
            SaveWorkspace();
            Indicator.Dispose();
        }

        private Bars HistoricalBars(Instrument instrument, Period period, DateTime from, DateTime to)
        {
            Bars bars = new Bars(instrument, period, session);
            foreach (MarketEvent t in trades)
                if (t.Time >= from && t.Time <= to)
                    bars.AddTick(t.Time, t.Price, t.Volume);
            bars.CurrentBar = bars.Count - 1;
            return bars;
        }

        #region Workspace
        /// <summary>The indicator's own public read/write properties, which the workspace keeps.</summary>
        private IEnumerable<PropertyInfo> WorkspaceProperties()
        {
            return Indicator.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0);
        }

        private XElement ChartElement(XDocument doc)
        {
            return doc.Root.Elements("Chart").FirstOrDefault(c => (string)c.Attribute("Indicator") == Indicator.GetType().Name && (string)c.Attribute("Instrument") == Instrument.FullName);
        }

        public void SaveWorkspace()
        {
            XDocument doc = File.Exists(WorkspacePath) ? XDocument.Load(WorkspacePath) : new XDocument(new XElement("Workspace"));
            XElement chart = ChartElement(doc);
            if (chart != null)
                chart.Remove();
            XElement previous = chart;
            chart = new XElement("Chart", new XAttribute("Indicator", Indicator.GetType().Name), new XAttribute("Instrument", Instrument.FullName));
            foreach (PropertyInfo p in WorkspaceProperties())
            {
                try
                {
                    object value = p.GetValue(Indicator, null);
                    if (value == null)
                    {
                        // A property the indicator released while closing keeps the value saved before.
                        if (previous != null && previous.Element(p.Name) != null)
                            chart.Add(previous.Element(p.Name));
                        continue;
                    }
                    XDocument part = new XDocument();
                    using (var writer = part.CreateWriter())
                        new XmlSerializer(p.PropertyType, new XmlRootAttribute(p.Name)).Serialize(writer, value);
                    chart.Add(part.Root);
                }
                catch (Exception ex)
                {
                    Indicator.Print("Workspace: " + p.Name + " not saved: " + ex.Message);
                }
            }
            doc.Root.Add(chart);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(WorkspacePath)));
            doc.Save(WorkspacePath);
        }

        private void RestoreWorkspace()
        {
            if (!File.Exists(WorkspacePath))
                return;
            XElement chart = ChartElement(XDocument.Load(WorkspacePath));
            if (chart == null)
                return;
            foreach (PropertyInfo p in WorkspaceProperties())
            {
                XElement element = chart.Element(p.Name);
                if (element == null)
                    continue;
                try
                {
                    using (var reader = element.CreateReader())
                        p.SetValue(Indicator, new XmlSerializer(p.PropertyType, new XmlRootAttribute(p.Name)).Deserialize(reader), null);
                }
                catch (Exception ex)
                {
                    Indicator.Print("Workspace: " + p.Name + " not restored: " + ex.Message);
                }
            }
        }
        #endregion
    }
}
