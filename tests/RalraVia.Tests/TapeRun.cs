using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ChartHost;
using NinjaTrader.Indicator;
using RalraVia.SummaryTapeV5;

namespace RalraVia.Tests
{
    /// <summary>
    /// An indicator in a chart window of the chart host, fed line by line in the host's
    /// market-data format.
    /// </summary>
    internal abstract class HostRun : IDisposable
    {
        public ChartWindow Window { get; }
        private readonly string workspacePath;
        private readonly bool ownsWorkspace;

        /// <param name="workspacePath">The workspace the host restores and saves; null for a new one.</param>
        protected HostRun(string indicator, string workspacePath, string session = "08:30-15:15")
        {
            ownsWorkspace = workspacePath == null;
            this.workspacePath = workspacePath ?? Path.Combine(Path.GetTempPath(), "ralravia-" + Guid.NewGuid().ToString("N") + ".xml");
            MarketDataFile data = MarketDataFile.Parse(new[] { "instrument=ES 03-25", "ticksize=0.25", "session=" + session });
            Window = new ChartWindow(indicator, data, this.workspacePath, 1);
        }

        /// <summary>Feeds lines "time,kind,price,volume[,position,operation]" through the host.</summary>
        public void Feed(params string[] lines)
        {
            foreach (MarketEvent e in MarketDataFile.Parse(lines).Events)
                Window.Host.Feed(e);
        }

        public void Dispose()
        {
            if (!Window.IsDisposed)
                Window.Close();
            Window.Dispose();
            TapeRun.Pump(50);
            if (ownsWorkspace && File.Exists(workspacePath))
                File.Delete(workspacePath);
        }
    }

    /// <summary>
    /// The Summary Tape on the chart host: a chart window whose host runs JT_v5_STape.
    /// </summary>
    internal sealed class TapeRun : HostRun
    {
        public const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <param name="settings">Stored settings, as a workspace would restore them; null for none.</param>
        public TapeRun(JTCTData settings = null, string workspacePath = null) : base("JT_v5_STape", workspacePath)
        {
            if (settings != null)
                Indicator.Settings = settings;
            Window.Show();
            // The tape takes data only after its own timer has ticked once.
            Pump(400);
        }

        public JT_v5_STape Indicator => (JT_v5_STape)Window.Host.Indicator;
        public JTSummary Summary => (JTSummary)typeof(JT_v5_STape).GetField("jtConsolidator", Private).GetValue(Indicator);
        public JTCTMainView View => (JTCTMainView)typeof(JTSummary).GetField("jTCTMainView", Private).GetValue(Summary);
        public JTCircularList Rows => (JTCircularList)typeof(JTSummary).GetProperty("DisplayList", Private).GetValue(Summary);

        /// <summary>Row text split into its columns: time, bid, bid traded, ask traded, ask.</summary>
        public static string[] Columns(JTCTTrade row)
        {
            return row.TickText.Split(new[] { '\u2007' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }
    }
}
