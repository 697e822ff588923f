// Stand-in for the NinjaTrader 7 platform: the chart window the indicator runs on. It replays the
// market-data file on the UI thread, at the file's own pace times the speed.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using NinjaTrader.Gui.Chart;

namespace ChartHost
{
    public class ChartWindow : Form
    {
        private readonly ChartControl chart = new ChartControl();
        private readonly Timer replayTimer = new Timer();
        private readonly Stopwatch clock = new Stopwatch();
        private readonly MarketDataFile data;
        private readonly double speed;
        private IndicatorHost host;
        private int next;
        private double lastPrice;

        public IndicatorHost Host { get { return host; } }

        public ChartWindow(string indicatorName, MarketDataFile data, string workspacePath, double speed)
        {
            this.data = data;
            this.speed = speed;
            Text = data.InstrumentName + " (1 Min) - " + indicatorName;
            ClientSize = new Size(640, 360);
            chart.Dock = DockStyle.Fill;
            chart.BackColor = Color.White;
            chart.Paint += Chart_Paint;
            Controls.Add(chart);
            host = new IndicatorHost(indicatorName, data, chart, workspacePath);
            replayTimer.Interval = 20;
            replayTimer.Tick += ReplayTimer_Tick;
            Shown += ChartWindow_Shown;
            FormClosing += ChartWindow_FormClosing;
        }

        private void ChartWindow_Shown(object sender, EventArgs e)
        {
            host.Start();
            // The indicators' own timers have to tick once before they take data.
            clock.Start();
            replayTimer.Start();
        }

        private void ReplayTimer_Tick(object sender, EventArgs e)
        {
            if (next >= data.Events.Count)
            {
                replayTimer.Stop();
                return;
            }
            double elapsed = (clock.Elapsed.TotalMilliseconds - 500) * speed;
            while (next < data.Events.Count && (data.Events[next].Time - data.Events[0].Time).TotalMilliseconds <= elapsed)
            {
                MarketEvent ev = data.Events[next++];
                host.Feed(ev);
                if (!ev.IsDepth && ev.Type == NinjaTrader.Data.MarketDataType.Last)
                    lastPrice = ev.Price;
            }
            chart.Invalidate();
        }

        private void Chart_Paint(object sender, PaintEventArgs e)
        {
            var ind = host.Indicator;
            string text = host.Instrument.FullName + "   last " + host.Instrument.MasterInstrument.FormatPrice(lastPrice)
                + "   bars " + (ind.BarsArray.Count > 0 ? ind.BarsArray[0].Count : 0)
                + "   alerts " + ind.Alerts.Count + "   markers " + ind.DrawObjects.Count
                + "   events " + next + "/" + data.Events.Count;
            e.Graphics.DrawString(text, Font, Brushes.Black, 8, 8);
        }

        private void ChartWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            replayTimer.Stop();
            host.Stop();
        }
    }
}
