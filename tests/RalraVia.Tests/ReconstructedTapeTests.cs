using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using ChartHost;
using DorvoLor.Lib;
using DorvoLor.Wrapper;
using NinjaTrader.Indicator;
using RalraVia.ReconstructedTapeV5;
using Xunit;

// The tapes' windows all live on one WinForms thread under Mono, and the tape windows share one
// JTViewTracker: test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalraVia.Tests
{
    /// <summary>
    /// The Reconstructed Tape's jobs, run the way the chart host runs it. Ticks fed in one call
    /// fall inside the 80 ms consolidation window; FeedAndFlush then waits for the tape's timer
    /// to close the open line. The tape keeps a quote price only once it has seen both sides, so
    /// the opening quote repeats the bid.
    /// </summary>
    public class ReconstructedTapeTests
    {
        private const string Quote = "09:00:00,bid,100.00,10";
        private const string Offer = "09:00:00,ask,100.25,12";
        private const string Bid = "09:00:00,bid,100.00,10";

        /// <summary>Stored settings as a workspace gives them back: already migrated (Mode/SizeFilter -1).</summary>
        private static JTRTData Stored(Action<JTRTData> set = null)
        {
            JTRTData data = new JTRTData { Mode = -1, SizeFilter = -1 };
            if (set != null)
                set(data);
            return data;
        }

        private static string[] Volumes(RTapeRun run)
        {
            return run.Rows.Select(r => RTapeRun.Columns(r)[2]).ToArray();
        }

        [Fact]
        public void TicksAreConsolidatedIntoTradesListedNewestFirst()
        {
            using (var run = new RTapeRun(Stored()))
            {
                run.Feed(Quote, Offer, Bid, "09:00:01,last,100.25,3", "09:00:01,last,100.25,2");
                TapeRun.Pump(250);
                run.FeedAndFlush("09:00:02,last,100.00,4");

                var rows = run.Rows;
                Assert.Equal(2, rows.Count);
                Assert.Equal(new[] { "09:00:02", "100.00", "4" }, RTapeRun.Columns(rows[0]));
                Assert.Equal(new[] { "09:00:01", "100.25", "5" }, RTapeRun.Columns(rows[1]));
            }
        }

        [Theory]
        [InlineData("100.50", "At Ask")]
        [InlineData("100.00", "At Bid")]
        [InlineData("100.25", "Between")]
        [InlineData("100.75", "Above")]
        [InlineData("99.75", "Below")]
        public void EachPrintIsClassifiedAgainstTheQuote(string price, string condition)
        {
            using (var run = new RTapeRun(Stored(d => d.CondPosition = 4)))
            {
                run.FeedAndFlush(Quote, "09:00:00,ask,100.50,12", Bid, "09:00:01,last," + price + ",1");

                Assert.EndsWith(condition, RTapeRun.Text(run.Rows[0]).TrimEnd());
            }
        }

        [Theory]
        [InlineData("09:00:02,bid,100.25,5", "At Ask")]
        [InlineData("09:00:02,ask,100.00,5", "At Bid")]
        public void PrintAtALockedMarketIsClassifiedByTheSideThatMovedLast(string move, string condition)
        {
            using (var run = new RTapeRun(Stored(d => d.CondPosition = 4)))
            {
                run.FeedAndFlush(Quote, Offer, Bid, move, "09:00:03,last," + (move.Contains("bid") ? "100.25" : "100.00") + ",1");

                Assert.EndsWith(condition, RTapeRun.Text(run.Rows[0]).TrimEnd());
            }
        }

        [Theory]
        [InlineData(150, new[] { "2", "3" })]
        public void PrintsMergeOnlyWithinTheConsolidationWindow(int pauseMs, string[] volumes)
        {
            using (var run = new RTapeRun(Stored()))
            {
                run.Feed(Quote, Offer, Bid, "09:00:01,last,100.25,3");
                TapeRun.Pump(pauseMs);
                run.FeedAndFlush("09:00:01,last,100.25,2");

                Assert.Equal(volumes, Volumes(run));
            }
        }

        [Theory]
        [InlineData(1, new[] { "2", "3" })]
        [InlineData(2, new[] { "5" })]
        public void CmeSplitClosesTheTradeWhenTheQuoteSizeChanges(int algorithm, string[] volumes)
        {
            using (var run = new RTapeRun(Stored(d => d.Algorithm = algorithm)))
            {
                run.FeedAndFlush(Quote, Offer, Bid, "09:00:01,last,100.25,3", "09:00:01,ask,100.25,9", "09:00:01,last,100.25,2");

                Assert.Equal(volumes, Volumes(run));
            }
        }

        [Fact]
        public void DirectModeShowsEachPrintThatPassesTheSizeFilter()
        {
            using (var run = new RTapeRun(Stored(d => { d.ReconstructTrades = false; d.FilterFrom = 5; })))
            {
                run.FeedAndFlush(Quote, Offer, Bid, "09:00:01,last,100.25,3", "09:00:01,last,100.25,6", "09:00:01,last,100.25,7");

                Assert.Equal(new[] { "7", "6" }, Volumes(run));
            }
        }

        [Theory]
        [InlineData(0, 0, new[] { "12", "6", "2" })]
        [InlineData(5, 0, new[] { "12", "6" })]
        [InlineData(10, 3, new[] { "6" })]
        public void SizeFilterKeepsTradesInsideFromAndTo(int from, int to, string[] volumes)
        {
            using (var run = new RTapeRun(Stored(d => { d.FilterFrom = from; d.FilterTo = to; })))
            {
                run.FeedAndFlush(Quote, Offer, Bid, "09:00:01,last,100.25,2", "09:00:02,last,100.00,6", "09:00:03,last,100.25,12");

                Assert.Equal(volumes, Volumes(run));
            }
        }

        [Theory]
        [InlineData(1, new[] { "3", "2" })]
        [InlineData(2, new[] { "2" })]
        [InlineData(3, new[] { "3" })]
        public void PrintModeShowsAllBuyOnlyOrSellOnly(int pMode, string[] volumes)
        {
            using (var run = new RTapeRun(Stored(d => d.PMode = pMode)))
            {
                run.FeedAndFlush(Quote, Offer, Bid, "09:00:01,last,100.25,2", "09:00:02,last,100.00,3");

                Assert.Equal(volumes, Volumes(run));
            }
        }

        [Theory]
        [InlineData("condition")]
        [InlineData("tick up")]
        [InlineData("sweep")]
        [InlineData("block")]
        [InlineData("session high")]
        public void LinesAreColouredByConditionTickSweepBlockAndSessionHigh(string rule)
        {
            JTRTData settings = Stored(d => d.ReverseHighLow = rule == "session high");
            string[] feed = { "09:00:01,last,100.00,2" };
            ColorValue fore = settings.AtBidColor, back = settings.AtBidBackColor;
            switch (rule)
            {
                case "tick up":
                    settings.TickUpDownColors = true;
                    feed = new[] { "09:00:01,last,99.75,1", "09:00:02,last,100.00,1" };
                    fore = settings.AtAskColor;
                    back = settings.AtAskBackColor;
                    break;
                case "sweep":
                    settings.SweepColors = true;
                    feed = new[] { "09:00:01,bid,100.00,4", "09:00:02,last,100.00,5" };
                    fore = settings.SweepBidColor;
                    back = settings.SweepBidBackColor;
                    break;
                case "block":
                    settings.BlockTrade = 5;
                    feed = new[] { "09:00:01,last,100.00,6" };
                    fore = settings.BlockBidColor;
                    back = settings.BlockBidBackColor;
                    break;
                case "session high":
                    // A print at a new session low shows the condition colours swapped.
                    fore = settings.AtBidBackColor;
                    back = settings.AtBidColor;
                    break;
            }
            using (var run = new RTapeRun(settings))
            {
                run.Feed(Quote, Offer, Bid);
                run.FeedAndFlush(feed);

                Assert.Equal(fore.Argb, run.Rows[0].ForColor.ToArgb());
                Assert.Equal(back.Argb, run.Rows[0].BackColor.ToArgb());
            }
        }

        [Theory]
        [InlineData(0, 1, 2, 3, new[] { "09:00:01", "100.25", "5" })]
        [InlineData(0, 3, 1, 2, new[] { "100.25", "5", "09:00:01" })]
        [InlineData(2, 1, 2, 3, new[] { "09:00:01", "25", "5" })]
        [InlineData(1, 1, 2, 3, new[] { "09:00:01", "5", "5" })]
        public void PriceShowsItsLeastSignificantDigitsInTheChosenColumnOrder(int lsd, int timePos, int pricePos, int volPos, string[] columns)
        {
            using (var run = new RTapeRun(Stored(d => { d.LeastSignificantDigits = lsd; d.TimePosition = timePos; d.PricePosition = pricePos; d.VolPosition = volPos; })))
            {
                run.FeedAndFlush(Quote, Offer, Bid, "09:00:01,last,100.25,5");

                Assert.Equal(columns, RTapeRun.Columns(run.Rows[0]));
            }
        }

        [Fact]
        public void BlockTradeRaisesTheHostAlertTheChartSquareAndTheSound()
        {
            using (var run = new RTapeRun(Stored(d => { d.BlockTrade = 5; d.BlockTradeAlert = true; d.BlockTradeAlertMarker = true; })))
            {
                run.FeedAndFlush(Quote, Offer, Bid, "09:00:01,last,100.25,4", "09:00:02,last,100.00,1", "09:00:03,last,100.25,6");

                AlertEntry alert = Assert.Single(run.Indicator.Alerts);
                Assert.Equal("Block Buy.  Price 100.25, Size 6", alert.Message);
                DrawObject square = Assert.Single(run.Indicator.DrawObjects);
                Assert.Equal("Square", square.Shape);
                Assert.Equal(100.25, square.Y);
                Assert.Equal("6", RTapeRun.Columns(run.Rows[0])[2]);
                // The built-in block-buy sound is played (a player loads its sound to play it).
                RTapeRun.WaitFor(() => TapeRun.Field<SoundPlayer>(run.View, "_blockBuy").IsLoadCompleted);
                Assert.False(TapeRun.Field<SoundPlayer>(run.View, "_blockSell").IsLoadCompleted);
            }
        }

        [Theory]
        [InlineData(MouseButtons.Left)]
        [InlineData(MouseButtons.Right)]
        public void StrengthMeterShowsBidAndAskTotalsAndItsResetButtonClearsThem(MouseButtons button)
        {
            using (var run = new RTapeRun(Stored(d => { d.ShortTermTurnPowerMeterOn = true; d.LongTermTurnPowerMeterOn = true; })))
            {
                TapeRun.Field<ToolStripButton>(run.View, "strengthMeterButton").PerformClick();
                run.FeedAndFlush(Quote, Offer, Bid, "09:00:01,last,100.25,5", "09:00:02,last,100.00,3");
                JTRTStrengthMeter meter = TapeRun.Field<JTRTStrengthMeter>(run.View, "_strengthMeter");

                Assert.True(meter.Visible);
                // Trades, short-term and long-term meter, bid and ask.
                Assert.Equal(new long[] { 3, 3, 3 }, TapeRun.Field<long[]>(meter, "bidValues"));
                Assert.Equal(new long[] { 5, 5, 5 }, TapeRun.Field<long[]>(meter, "askValues"));

                typeof(JTRTStrengthMeter).GetMethod("resetButton_MouseDown", TapeRun.Private)
                    .Invoke(meter, new object[] { meter, new MouseEventArgs(button, 1, 0, 0, 0) });

                Assert.Equal(new long[] { 0, 0, 0 }, TapeRun.Field<long[]>(meter, "bidValues"));
                Assert.Equal(new long[] { 0, 0, 0 }, TapeRun.Field<long[]>(meter, "askValues"));
            }
        }

        [Fact]
        public void MeterKeepsEveryTradeOfItsWindowInOneSlotPerSecond()
        {
            // A 3-second meter, two trades a second for 2.5 seconds: all six are in the window.
            var meter = new JTTradeMeterCircularList(3);
            for (long time = 1000; time <= 3500; time += 500)
                meter.Add(new JTRTTrade { TradeTime = time, Volume = 1 }, true);
            Assert.Equal(6, meter.TotalBid);

            // The window moves past the first second's slot (1000-2000); the last three stay.
            meter.RemoveOldItem(2100);
            Assert.Equal(3, meter.TotalBid);
        }

        [Theory]
        [InlineData(true, 2)]
        [InlineData(false, 5)]
        public void NewSessionResetsTheMetersWhenResetMeterNewSessionIsSet(bool reset, int atAsk)
        {
            using (var run = new RTapeRun(Stored(d => { d.ResetMeterNewSession = reset; d.ShortTermTurnPowerMeterOn = true; })))
            {
                run.FeedAndFlush("2025-01-06 09:00:00,bid,100.00,10", "2025-01-06 09:00:00,ask,100.25,12", "2025-01-06 09:00:00,bid,100.00,10", "2025-01-06 09:00:01,last,100.25,3");
                run.FeedAndFlush("2025-01-07 08:30:01,last,100.25,2");

                Assert.Equal(atAsk, run.Get<int>("TotalTradesAtAsk"));
                Assert.Equal(atAsk, run.Consolidator.ShortTermAskLevelOrders);
            }
        }

        [Fact]
        public void SettingsDialogFromToolbarAppliesEachChangeAtOnce()
        {
            using (var run = new RTapeRun())
            {
                run.Indicator.Settings.BlockTrade = 2000000;
                TapeRun.Field<ToolStripButton>(run.View, "settingsButton").PerformClick();
                TapeRun.Pump(100);
                JTRTSettings dialog = TapeRun.Field<JTRTSettings>(run.View, "_settings");
                Assert.True(dialog.Visible);
                Assert.Equal(2000000, TapeRun.Field<NumericUpDown>(dialog, "blockTradeNumericUpDown").Value);

                TapeRun.Field<NumericUpDown>(dialog, "numberOfRowsNumericUpDown").Value = 10;
                TapeRun.Field<RadioButton>(dialog, "buyOnlyRadioButton").Checked = true;
                TapeRun.Field<CheckBox>(dialog, "hLSessionCheckBox").Checked = false;

                Assert.Equal(10, run.Get<JTCircularList>("DisplayList").NumRows);
                Assert.Equal(10, run.Indicator.Settings.NumRows);
                Assert.Equal(2, run.Indicator.Settings.PMode);
                Assert.False(run.Indicator.Settings.HlSession);

                dialog.Close();
                Assert.Null(TapeRun.Field<JTRTSettings>(run.View, "_settings"));
            }
        }

        [Fact]
        public void SettingsWindowPositionOpenMeterAndANewTapesFilterComeBackAfterARestart()
        {
            string workspace = Path.Combine(Path.GetTempPath(), "ralravia-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (var run = new RTapeRun(workspacePath: workspace))
                {
                    run.Indicator.Settings.NumRows = 33;
                    run.Indicator.Settings.FilterFrom = 10;
                    run.View.Location = new Point(120, 90);
                    TapeRun.Field<ToolStripButton>(run.View, "strengthMeterButton").PerformClick();
                    TapeRun.Field<JTRTStrengthMeter>(run.View, "_strengthMeter").Location = new Point(400, 60);
                    TapeRun.Pump(100);
                }

                using (var run = new RTapeRun(workspacePath: workspace))
                {
                    Assert.Equal(33, run.Indicator.Settings.NumRows);
                    Assert.Equal(33, run.Get<JTCircularList>("DisplayList").NumRows);
                    Assert.Equal(new Point(120, 90), run.View.Location);
                    JTRTStrengthMeter meter = TapeRun.Field<JTRTStrengthMeter>(run.View, "_strengthMeter");
                    Assert.NotNull(meter);
                    Assert.Equal(new Point(400, 60), meter.Location);

                    // The new tape's settings are not taken for older ones: it still consolidates
                    // (5 + 7 + 9) and filters (4 is below 10).
                    run.FeedAndFlush(Quote, Offer, Bid, "09:00:01,last,100.25,5", "09:00:01,last,100.25,7", "09:00:01,last,100.25,9");
                    run.FeedAndFlush("09:00:02,last,100.25,4");
                    Assert.Equal(new[] { "21" }, Volumes(run));
                }
            }
            finally
            {
                File.Delete(workspace);
            }
        }
        [Theory]
        [InlineData(2, true, 0, 9)]
        [InlineData(4, false, 10, 0)]
        public void AnOlderVersionsModeAndSizeFilterAreMigratedOnce(int mode, bool reconstruct, int from, int to)
        {
            using (var run = new RTapeRun(new JTRTData { Mode = mode, SizeFilter = 10 }))
            {
                JTRTData settings = run.Indicator.Settings;
                Assert.Equal(new object[] { reconstruct, from, to, -1, -1 },
                    new object[] { settings.ReconstructTrades, settings.FilterFrom, settings.FilterTo, settings.Mode, settings.SizeFilter });
            }
        }

        /// <summary>
        /// DorvoLor's licence check ends in demo mode here (its message box is closed from a
        /// timer): trades reach it but no note plays. The test then applies a valid licence result
        /// itself, and the queued trade plays.
        /// </summary>
        [Fact]
        public void SquawkTakesTheTapesTradesAndQuotesAndFollowsTheChart()
        {
            using (new ModalDialogCloser())
            using (var run = new RTapeRun(Stored()))
            {
                run.FeedAndFlush(Quote, Offer, Bid, "09:00:01,last,100.25,1");
                TapeRun.Field<ToolStripButton>(run.View, "squawkButton").PerformClick();
                Host host = run.Get<Host>("PSHost");
                MainForm squawk = host.Instance;
                Assert.True(host.IsInitialized);
                Assert.True(run.Indicator.Settings.PSWindowState);
                RTapeRun.WaitFor(() => squawk.Text.EndsWith(" - Beta Demo"));
                // DorvoLor's start-up tune plays out first.
                int notes;
                do
                {
                    notes = NoteOns();
                    TapeRun.Pump(500);
                } while (NoteOns() != notes);

                run.FeedAndFlush("09:00:02,ask,100.50,7", "09:00:03,last,100.50,4");

                // The ask moved up (L2 code 4) and the trade is queued, unplayed.
                Assert.Equal(4, TapeRun.Field<int>(squawk, "pendingEventType"));
                Assert.Equal(1, TapeRun.Field<System.Collections.ICollection>(squawk, "pendingTrades").Count);
                Assert.Equal(notes, NoteOns());
                typeof(MainForm).GetMethod("ApplyLicenseStatus", TapeRun.Private).Invoke(squawk, new object[] { 1 });
                RTapeRun.WaitFor(() => NoteOns() > notes);
                Assert.Equal(0, TapeRun.Field<System.Collections.ICollection>(squawk, "pendingTrades").Count);

                run.Window.Hide();
                TapeRun.Pump(400);
                Assert.False(run.View.Visible);
                Assert.False(squawk.Visible);
                run.Window.Show();
                TapeRun.Pump(400);
                Assert.True(squawk.Visible);

                run.Window.Close();
                Assert.True(squawk.IsDisposed);
            }
        }

        [Fact]
        public void SquawkSettingsAreSavedWithTheIndicatorsAndComeBackAfterARestart()
        {
            string workspace = Path.Combine(Path.GetTempPath(), "ralravia-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (new ModalDialogCloser())
                {
                    using (var run = new RTapeRun(workspacePath: workspace))
                    {
                        run.FeedAndFlush(Quote, Offer, Bid, "09:00:01,last,100.25,1");
                        TapeRun.Field<ToolStripButton>(run.View, "squawkButton").PerformClick();
                        MainForm squawk = run.Get<Host>("PSHost").Instance;
                        TapeRun.Field<NumericUpDown>(squawk, "autoCenterUpDown").Value = 7;

                        Assert.Equal(7, run.Indicator.DorvoLorSettings.JTDorvoLorSettings.AutoCenter);
                    }

                    // The squawk that was open comes back with the first trade, with its settings.
                    using (var run = new RTapeRun(workspacePath: workspace))
                    {
                        Assert.Equal(7, run.Indicator.DorvoLorSettings.JTDorvoLorSettings.AutoCenter);
                        run.FeedAndFlush(Quote, Offer, Bid, "09:00:01,last,100.25,1");
                        Host host = run.Get<Host>("PSHost");
                        Assert.True(host.IsInitialized);
                        Assert.Equal(7, host.Instance.AutoCenter);
                    }
                }
            }
            finally
            {
                File.Delete(workspace);
            }
        }

        private static int NoteOns()
        {
            return Midi.OutputDevice.InstalledDevices[0].SentMessages.Count(m => m.StartsWith("NoteOn"));
        }
    }

    /// <summary>
    /// Closes, from a timer, every modal dialog that opens meanwhile (DorvoLor's licence message).
    /// </summary>
    internal sealed class ModalDialogCloser : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };

        public ModalDialogCloser()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    form.Close();
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    /// <summary>
    /// The Reconstructed Tape on the chart host: a chart window whose host runs JT_v5_RTape.
    /// </summary>
    internal sealed class RTapeRun : HostRun
    {
        /// <param name="settings">Stored settings, as a workspace would restore them; null for none.</param>
        public RTapeRun(JTRTData settings = null, string workspacePath = null) : base("JT_v5_RTape", workspacePath)
        {
            if (settings != null)
                Indicator.Settings = settings;
            Window.Show();
            // The tape takes data only after its own timer has ticked once.
            TapeRun.Pump(400);
        }

        public JT_v5_RTape Indicator => (JT_v5_RTape)Window.Host.Indicator;
        public JTRTConsolidator Consolidator => TapeRun.Field<JTRTConsolidator>(Indicator, "jtConsolidator");
        public JTRTMainView View => TapeRun.Field<JTRTMainView>(Consolidator, "mainView");
        public List<JTRTTrade> Rows => Get<JTCircularList>("DisplayList").ToList();

        /// <summary>A consolidator property the tape's own windows use.</summary>
        public T Get<T>(string property)
        {
            return (T)typeof(JTRTConsolidator).GetProperty(property, TapeRun.Private).GetValue(Consolidator);
        }

        /// <summary>Feeds, then waits past the consolidation window so the open line is listed.</summary>
        public void FeedAndFlush(params string[] lines)
        {
            Feed(lines);
            TapeRun.Pump(250);
        }

        /// <summary>Line text split into its columns.</summary>
        public static string[] Columns(JTRTTrade row)
        {
            return row.TradeText.Split(new[] { '\u2007' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Pumps the message loop until the condition holds, for at most ten seconds.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
                TapeRun.Pump(100);
            Assert.True(condition());
        }

        public static string Text(JTRTTrade row)
        {
            return row.TradeText.Replace('\u2007', ' ');
        }
    }
}
