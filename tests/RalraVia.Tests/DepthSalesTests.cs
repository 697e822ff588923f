using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ChartHost;
using NinjaTrader.Indicator;
using RalraVia.QualaVia;
using Xunit;

namespace RalraVia.Tests
{
    /// <summary>
    /// Depth &amp; Sales on the chart host, as TapeRun drives the tapes: the ladder opens on the
    /// indicator's 5-minute series (its second bar), then depth and prints are fed line by line.
    /// </summary>
    internal sealed class DsRun : HostRun
    {
        public const string Day = "2025-01-06 ";

        public List<string> Log { get; } = new List<string>();

        public DsRun(string workspacePath = null, string indicator = "JT_v5_DepthSales", string session = "08:30-15:15")
            : base(indicator, workspacePath, session)
        {
            Indicator.Output = Log.Add;
            Window.Show();
            TapeRun.Pump(300);
        }

        public Indicator Indicator => Window.Host.Indicator;
        public JTDepthAndSales Engine => TapeRun.Field<JTDepthAndSales>(Indicator, Indicator.GetType().Name == "JT_v5_DepthSales" ? "depthAndSales" : "jtdepthAndSales");
        public JTGrid Grid => TapeRun.Field<JTGrid>(Engine, "jtgrid");
        public JTDSParameters Settings => Grid.Settings;

        /// <summary>Feeds the lines, then lets the engine's timer take them in.</summary>
        public void FeedAndPump(params string[] lines)
        {
            Feed(lines);
            TapeRun.Pump(500);
        }

        /// <summary>Prints at one time of day, then a pump long enough for the profile (once a second).</summary>
        public void Trades(params string[] priceAndSize)
        {
            Feed(priceAndSize.Select(t => Day + "08:35:10,last," + t).ToArray());
            TapeRun.Pump(1300);
        }

        /// <summary>
        /// A first trade, and one in the next 5-minute bar, which opens the ladder around 4998.00;
        /// then the book (bid 5000.00 ... 4999.00, ask 5000.25 ... 5001.25) and the inside quote.
        /// </summary>
        public void Open()
        {
            Feed(Day + "08:30:01,last,4998.00,1");
            OpenBar();
            FeedBook();
        }

        public void OpenBar()
        {
            Feed(Day + "08:35:01,last,4998.00,1");
            TapeRun.Pump(300);
        }

        public void FeedBook()
        {
            FeedAndPump(Book("bid", 5000.00, -0.25, 57, 32, 31, 52, 50)
                .Concat(Book("ask", 5000.25, 0.25, 48, 55, 49, 48, 52))
                .Concat(new[] { Day + "08:35:02,bid,5000.00,57", Day + "08:35:02,ask,5000.25,48" }).ToArray());
        }

        /// <summary>Depth inserts for one side, one tick apart from the inside out.</summary>
        public static IEnumerable<string> Book(string side, double price, double step, params int[] sizes)
        {
            for (int i = 0; i < sizes.Length; i++)
                yield return FormattableString.Invariant($"{Day}08:35:02,depth-{side},{price + i * step:0.00},{sizes[i]},{i},insert");
        }

        public int Row(double price)
        {
            return (int)Invoke(Grid, "RowOf", price);
        }

        public int CenterRow => (int)Grid.GetType().GetProperty("CenterRow", TapeRun.Private).GetValue(Grid);

        /// <summary>The cell as the ladder paints it.</summary>
        public JTCell Cell(double price, JTGrid.Column column)
        {
            int row = Row(price);
            Invoke(Grid, "RenderRow", row);
            return TapeRun.Field<JTCell[,]>(Grid, "cells")[row, (int)column];
        }

        public string Text(double price, JTGrid.Column column)
        {
            return Cell(price, column).Contents;
        }

        /// <summary>A key chord typed into a window: each key down, then the first key up.</summary>
        public static void Keys(Control window, params Keys[] keys)
        {
            foreach (Keys key in keys)
                Invoke(window, "OnKeyDown", new KeyEventArgs(key));
            Invoke(window, "OnKeyUp", new KeyEventArgs(keys[0]));
        }

        public static void Click(Control control, MouseButtons button = MouseButtons.Left, int x = 1, int y = 1)
        {
            Invoke(control, "OnMouseDown", new MouseEventArgs(button, 1, x, y, 0));
            Invoke(control, "OnMouseUp", new MouseEventArgs(button, 1, x, y, 0));
        }

        public static object Invoke(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, TapeRun.Private | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(owner, args);
        }
    }

    /// <summary>Answers the modal dialogs that open while it lives (a message box, a colour or key dialog).</summary>
    internal sealed class ModalAnswer : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        public List<string> Shown { get; } = new List<string>();

        public ModalAnswer(Action<Form> answer)
        {
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    Shown.Add(form.GetType().Name);
                    answer(form);
                }
            };
            timer.Start();
        }

        public static ModalAnswer With(DialogResult result)
        {
            return new ModalAnswer(form => form.DialogResult = result);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    public class DepthSalesTests
    {
        private static T Control<T>(object owner, string name)
        {
            return TapeRun.Field<T>(owner, name);
        }

        /// <summary>A button press, also on a tab page not in front.</summary>
        private static void Press(object owner, string button)
        {
            DsRun.Invoke(Control<Button>(owner, button), "OnClick", EventArgs.Empty);
        }

        #region Jobs
        [Fact]
        public void LadderOpensOnTheFiveMinuteBarWithDepthSnapshotsAndHistograms()
        {
            Func<string> log = TradeRun.LogFromNow();
            using (var run = new DsRun())
            {
                run.Feed(DsRun.Day + "08:30:01,last,4998.00,1", DsRun.Day + "08:34:59,last,4998.00,1");
                TapeRun.Pump(300);
                Assert.False(run.Engine.GridOpen);

                run.OpenBar();
                run.FeedBook();
                Assert.True(run.Grid.Visible);
                Assert.Equal(run.Row(4998.00), run.CenterRow);
                Assert.Equal("5000.00", run.Text(5000.00, JTGrid.Column.OrderOverview));
                Assert.Equal("57", run.Text(5000.00, JTGrid.Column.BidDepthHistogram));
                Assert.Equal("48", run.Text(5000.25, JTGrid.Column.AskDepthHistogram));
                // The row past the last level shows the side's total.
                Assert.Equal("222", run.Text(4998.75, JTGrid.Column.BidDepthHistogram));
                Assert.Equal("252", run.Text(5001.50, JTGrid.Column.AskDepthHistogram));

                // The offer is lifted: the book at the new inside is the snapshot; later changes show as deltas.
                run.FeedAndPump(DsRun.Day + "08:35:03,depth-ask,5000.25,0,0,remove", DsRun.Day + "08:35:03,depth-ask,5000.50,50,0,update",
                    DsRun.Day + "08:35:04,depth-ask,5000.50,45,0,update", DsRun.Day + "08:35:04,depth-ask,5000.75,60,1,update");
                Assert.Equal("45", run.Text(5000.50, JTGrid.Column.AskDepthHistogram));
                Assert.Equal("-5", run.Text(5000.50, JTGrid.Column.AskSnapshot));
                Assert.Equal("11", run.Text(5000.75, JTGrid.Column.AskSnapshot));

                run.Grid.Data.BidDepthHistogram = true;
                Assert.Equal(1f, run.Cell(5000.00, JTGrid.Column.BidDepthHistogram).HistogramRatio);
                Assert.Equal(32f / 57, run.Cell(4999.75, JTGrid.Column.BidDepthHistogram).HistogramRatio, 3);

                // The centre line crosses the middle of the ladder.
                Assert.Equal(run.Grid.CenterLineColor.ToArgb(), CenterLinePixel(run.Grid));
                run.Grid.ChangeCenterLine(false);
                Assert.NotEqual(run.Grid.CenterLineColor.ToArgb(), CenterLinePixel(run.Grid));

                // The Page Down shortcut moves a page; the Center button goes back to the market.
                int center = run.CenterRow;
                run.Grid.Data.ShortcutDictionary["Page Down"] = "PGDN";
                DsRun.Keys(run.Grid, Keys.Next);
                Assert.True(run.CenterRow > center + 5);
                Control<ToolStripButton>(run.Grid, "centerToolStripButton").PerformClick();
                Assert.Equal(center, run.CenterRow);

                // The whole offer side is pulled: the timer goes on without an error.
                run.FeedAndPump(Enumerable.Repeat(DsRun.Day + "08:35:05,depth-ask,5000.50,0,0,remove", 4).ToArray());
                Assert.DoesNotContain("Error in timer event processor", log());
            }
        }

        private static int CenterLinePixel(JTGrid grid)
        {
            using (Bitmap bitmap = new Bitmap(grid.ClientSize.Width, grid.ClientSize.Height))
            {
                grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.ClientSize));
                int top = Control<ToolStrip>(grid, "toolStrip").Height;
                return bitmap.GetPixel(5, top + (grid.ClientSize.Height - top) / 2).ToArgb();
            }
        }

        [Fact]
        public void PrintsAtBidAndAskFillCurrentTradesTotalsLastPriceAndProfile()
        {
            using (var run = new DsRun())
            {
                run.Open();
                run.Trades("5000.25,3", "5000.00,2", "5000.00,4");

                Assert.Equal("3", run.Text(5000.25, JTGrid.Column.AskCurrentHistogram));
                Assert.Equal("3", run.Text(5000.25, JTGrid.Column.AskTotalHistogram));
                Assert.Equal("6", run.Text(5000.00, JTGrid.Column.BidCurrentHistogram));
                Assert.Equal("6", run.Text(5000.00, JTGrid.Column.BidTotalHistogram));
                Assert.Equal(6, run.Grid.TotalTradesAtBid);
                Assert.Equal("6", run.Text(5000.00, JTGrid.Column.VolumeHistogram));
                Assert.Equal("3", run.Text(5000.25, JTGrid.Column.VolumeHistogram));
                Assert.Equal(run.Grid.LastTradedPriceBack, run.Cell(5000.00, JTGrid.Column.OrderOverview).BackColor);
                Assert.Equal(run.Grid.Data.TradedPriceBack.GetColor(), run.Cell(5000.25, JTGrid.Column.OrderOverview).BackColor);
                Assert.Equal(run.Row(5000.00), run.Grid.PointOfControlRow);
            }
        }

        [Fact]
        public void AlertTypedIntoTheAlertColumnIsKeptAndFiresWhenThePriceTradesThere()
        {
            using (var run = new DsRun())
            {
                run.Open();
                JTCell cell = run.Cell(5000.50, JTGrid.Column.Alert);
                DsRun.Click(run.Grid, MouseButtons.Left, cell.Coordinates.X + 2, cell.Coordinates.Y + run.Grid.ClientYOffset + 2);
                TextBox editor = run.Grid.Controls.OfType<TextBox>().Single();
                editor.Text = "Target";
                DsRun.Invoke(editor, "OnKeyDown", new KeyEventArgs(System.Windows.Forms.Keys.Return));

                Assert.Empty(run.Grid.Controls.OfType<TextBox>());
                Assert.Equal("Target", run.Grid.Data.AlertDictionary[5000.50]);
                Assert.Same(run.Grid.Data, ((IJTPersistence)run.Indicator).CurrentAppearance);
                Assert.Equal("Target", run.Text(5000.50, JTGrid.Column.Alert));
                Assert.DoesNotContain(run.Log, l => l.Contains("Target"));

                run.Trades("5000.25,1", "5000.50,2");
                Assert.Contains(run.Log, l => l.EndsWith("Alert ES 03-25 5000.50 Target"));
                Assert.Equal(run.Grid.AlertHighlight, run.Cell(5000.50, JTGrid.Column.Alert).BackColor);
            }
        }

        [Fact]
        public void ParameterChangesAreKeptInTheIndicatorAndBackAfterAHostRestart()
        {
            string workspace = Path.Combine(Path.GetTempPath(), "ralravia-ds-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (var run = new DsRun(workspace))
                {
                    run.Open();
                    Control<ToolStripButton>(run.Grid, "settingsToolStripButton").PerformClick();
                    JTDSParameters settings = run.Settings;
                    Assert.True(settings.Visible);

                    Control<CheckBox>(settings, "bidSnapshotColumnCheckBox").Checked = false;
                    Control<CheckBox>(settings, "askDepthHistogramCheckBox").Checked = true;
                    Control<CheckBox>(settings, "highlightLargeBidsCheckBox").Checked = true;
                    Control<NumericUpDown>(settings, "largeBidSizeNumericUpDown").Value = 50;
                    Control<NumericUpDown>(settings, "marketDepthNumericUpDown").Value = 3;
                    Control<CheckBox>(settings, "autoCenterCheckBox").Checked = true;
                    Control<ColorDialog>(settings, "colorDialog").Color = Color.Orange;
                    using (ModalAnswer.With(DialogResult.OK))
                        Press(settings, "bidDepthHighlightColorButton");
                    using (new ModalAnswer(form => { Control<FontDialog>(settings, "fontDialog").Font = new Font(FontFamily.GenericSansSerif, 12f); form.DialogResult = DialogResult.OK; }))
                        Press(settings, "fontButton");
                    TapeRun.Pump(300);

                    Assert.Equal(0, run.Grid.Data.ColumnPositions[(int)JTGrid.Column.BidSnapshot]);
                    // Large bids (50 and more) in the new highlight colour; depth 3 puts the total after the third level.
                    Assert.Equal(Color.Orange.ToArgb(), run.Cell(5000.00, JTGrid.Column.BidDepthHistogram).BackColor.ToArgb());
                    Assert.Equal(run.Grid.BidDepthBack, run.Cell(4999.75, JTGrid.Column.BidDepthHistogram).BackColor);
                    Assert.Equal("120", run.Text(4999.25, JTGrid.Column.BidDepthHistogram));
                    Assert.Equal(12f, run.Grid.DisplayFont.Size);
                    settings.Close();
                }
                using (var run = new DsRun(workspace))
                {
                    run.Open();
                    JTGridData data = run.Grid.Data;
                    Assert.Equal(0, data.ColumnPositions[(int)JTGrid.Column.BidSnapshot]);
                    Assert.True(data.AskDepthHistogram);
                    Assert.True(data.HighlightLargeBids);
                    Assert.Equal(50, data.LargeBidSize);
                    Assert.Equal(3, data.MarketDepth);
                    Assert.True(data.AutoCenter);
                    Assert.Equal(Color.Orange.ToArgb(), data.BidDepthHighlight.GetColor().ToArgb());
                    Assert.Equal(12f, run.Grid.DisplayFont.Size);
                }
            }
            finally
            {
                File.Delete(workspace);
            }
        }

        [Fact]
        public void StrengthMeterShowsTradeLevelAndSnapshotStrengthAndResetsEveryMeter()
        {
            using (var run = new DsRun())
            using (var other = new DsRun())
            {
                run.Open();
                other.Open();
                run.Grid.Data.BidAskMeterOn = true;
                run.Grid.Data.SnapshotMeterOn = true;
                Control<ToolStripButton>(run.Grid, "meterToolStripButton").PerformClick();
                other.Grid.LaunchStrengthMeter();
                JTStrengthMeter meter = run.Grid.StrengthMeter;
                Assert.True(meter.Visible);
                DsRun.Click(Control<Button>(meter, "resetButton"));
                Assert.Equal(0, run.Grid.TotalTradesAtAsk);

                // The inside moves on both sides: the books there are the snapshots.
                run.FeedAndPump(DsRun.Day + "08:35:03,depth-ask,5000.25,0,0,remove", DsRun.Day + "08:35:03,depth-ask,5000.50,50,0,update",
                    DsRun.Day + "08:35:03,depth-bid,5000.25,5,0,insert", DsRun.Day + "08:35:03,ask,5000.50,50", DsRun.Day + "08:35:03,bid,5000.25,5");
                run.Trades("5000.50,30", "5000.25,10");
                other.Trades("5000.25,7");

                Rectangle frame = Control<Rectangle>(meter, "recBackPosStrength");
                Assert.Equal((int)(frame.Height * 0.75f), Control<Rectangle>(meter, "recDraw").Height);
                Assert.Equal((int)(frame.Height * 0.25f), Control<Rectangle>(meter, "recBackNegStrength").Height);
                Assert.Equal(5 + 57 + 32 + 31 + 52, run.Grid.BidLevelOrders);
                Assert.Equal(50 + 49 + 48 + 52, run.Grid.AskLevelOrders);
                Rectangle levels = Control<Rectangle>(meter, "recBackAskLevelORders");
                Assert.Equal((int)(levels.Height * (199f / 376)), Control<Rectangle>(meter, "recBackBidLevelOrders").Height);
                Assert.Equal(run.Grid.BidLevelOrders, run.Grid.BidSnapshotTotals);
                Assert.Equal(run.Grid.AskLevelOrders, run.Grid.AskSnapshotTotals);
                Assert.True(Control<Rectangle>(meter, "recBackSnapTotalBid").Height > 0);

                // The right button resets the trade strength of every ladder (and of the tapes' views).
                DsRun.Click(Control<Button>(meter, "resetButton"), MouseButtons.Right);
                Assert.Equal(0, run.Grid.TotalTradesAtAsk + run.Grid.TotalTradesAtBid);
                Assert.Equal(0, other.Grid.TotalTradesAtAsk + other.Grid.TotalTradesAtBid);
                Assert.Equal(0, Control<Rectangle>(meter, "recDraw").Height);

                Press(meter, "toggleButton");
                Assert.False(run.Grid.Data.StrengthMeterOrientation);
                Assert.True(meter.Width > meter.Height);
                Press(meter, "closeButton");
                Assert.Null(run.Grid.StrengthMeter);
                Assert.False(run.Grid.Data.StrengthMeterState);
            }
        }

        [Fact]
        public void LadderHidesAndShowsWithItsChartAndAllWindowsCommandsReachEveryLadder()
        {
            using (var run = new DsRun())
            using (var other = new DsRun())
            {
                run.Open();
                other.Open();
                run.Grid.LaunchStrengthMeter();
                run.Window.Hide();
                TapeRun.Pump(400);
                Assert.False(run.Grid.Visible);
                Assert.False(run.Grid.StrengthMeter.Visible);
                Assert.True(other.Grid.Visible);
                run.Window.Show();
                TapeRun.Pump(400);
                Assert.True(run.Grid.Visible);
                Assert.True(run.Grid.StrengthMeter.Visible);

                run.Trades("5000.25,3");
                other.Trades("5000.25,4");
                run.Grid.Data.ShortcutDictionary["Clear All Totals All Windows"] = "CNTRL T";
                DsRun.Keys(run.Grid, Keys.ControlKey, Keys.T);
                foreach (DsRun ladder in new[] { run, other })
                {
                    Assert.Equal("", ladder.Text(5000.25, JTGrid.Column.AskTotalHistogram));
                    Assert.Equal("", ladder.Text(5000.25, JTGrid.Column.AskCurrentHistogram));
                }
            }
        }

        [Fact]
        public void WithoutTheLicenceAutoCentreIsForcedAndItsTicksCapped()
        {
            using (var run = new DsRun())
            {
                run.Open();
                Assert.False(run.Grid.IsLicensed);
                run.Grid.Data.AutoCenter = false;
                run.Grid.LaunchSettingsWindow();
                Assert.True(run.Grid.Data.AutoCenter);
                Assert.False(Control<CheckBox>(run.Settings, "autoCenterCheckBox").Enabled);

                // More than 20 ticks is refused with a message; the setting itself never holds more.
                NumericUpDown ticks = Control<NumericUpDown>(run.Settings, "ticksBeforeAutoCenterNumericUpDown");
                using (var answer = ModalAnswer.With(DialogResult.OK))
                {
                    ticks.Value = 30;
                    Assert.Single(answer.Shown);
                }
                Assert.Equal(20, ticks.Value);
                Assert.Equal(20, run.Grid.Data.TicksBeforeAutoCenter);
            }
        }
        #endregion

        #region Rules the jobs rest on
        [Theory]
        [InlineData(true, 12, true)]
        [InlineData(true, 8, false)]
        [InlineData(false, 12, false)]
        public void AutoCentreRecentresOnlyOnceThePriceIsMoreThanItsTicksFromTheMiddle(bool autoCenter, int ticks, bool recentred)
        {
            using (var run = new DsRun())
            {
                run.Open();
                run.Grid.Data.AutoCenter = autoCenter;
                run.Grid.Data.TicksBeforeAutoCenter = 10;
                int center = run.CenterRow;
                double price = 4998.00 + ticks * 0.25;
                run.Trades(price.ToString("0.00", CultureInfo.InvariantCulture) + ",1");
                Assert.Equal(recentred ? run.Row(price) : center, run.CenterRow);
            }
        }

        [Theory]
        [InlineData(false, 0, "49", "50")]
        [InlineData(true, 6, "11", "")]
        public void InsideSnapshotShowsTheBookWhenTheInsideMovedOrItsChangeAboveTheFilter(bool delta, int filter, string secondLevel, string inside)
        {
            using (var run = new DsRun())
            {
                run.Open();
                run.Grid.InsideSnapshotStyle = delta;
                run.Grid.SnapShotFilter = filter;
                run.FeedAndPump(DsRun.Day + "08:35:03,depth-ask,5000.25,0,0,remove", DsRun.Day + "08:35:03,depth-ask,5000.50,50,0,update",
                    DsRun.Day + "08:35:04,depth-ask,5000.50,45,0,update", DsRun.Day + "08:35:04,depth-ask,5000.75,60,1,update");
                Assert.Equal(secondLevel, run.Text(5000.75, JTGrid.Column.AskSnapshot));
                Assert.Equal(inside, run.Text(5000.50, JTGrid.Column.AskSnapshot));
            }
        }

        [Theory]
        [InlineData("5000.50", true, "", "2")]
        [InlineData("4999.75", true, "2", "")]
        [InlineData("5000.50", false, "", "")]
        public void PrintsThroughTheBookCountAtTheSideTheyCrossedOnlyWithPrintOutliers(string price, bool outliers, string bidTotal, string askTotal)
        {
            using (var run = new DsRun())
            {
                run.Open();
                run.Grid.Data.PrintOutliners = outliers;
                run.Trades(price + ",2");
                double at = double.Parse(price, CultureInfo.InvariantCulture);
                Assert.Equal(bidTotal, run.Text(at, JTGrid.Column.BidTotalHistogram));
                Assert.Equal(askTotal, run.Text(at, JTGrid.Column.AskTotalHistogram));
                Assert.Equal(bidTotal, run.Text(at, JTGrid.Column.BidCurrentHistogram));
                Assert.Equal(askTotal, run.Text(at, JTGrid.Column.AskCurrentHistogram));
            }
        }

        [Fact]
        public void NewBarClearsTheBidAndAskTotalsWhenSetButKeepsCurrentTradesAndProfile()
        {
            using (var run = new DsRun())
            {
                run.Open();
                run.Grid.Data.ResetBidAskProfilesOnNewBar = true;
                run.Trades("5000.25,3", "5000.00,2");
                run.Feed(DsRun.Day + "08:40:01,last,5000.00,4");
                TapeRun.Pump(1300);
                Assert.Equal("", run.Text(5000.25, JTGrid.Column.AskTotalHistogram));
                Assert.Equal("3", run.Text(5000.25, JTGrid.Column.AskCurrentHistogram));
                Assert.Equal("3", run.Text(5000.25, JTGrid.Column.VolumeHistogram));
                // The print before the bar is put back, then the bar's first print is added.
                Assert.Equal("6", run.Text(5000.00, JTGrid.Column.BidTotalHistogram));
            }
        }

        [Fact]
        public void SessionProfileFromHistoryGivesPointOfControlValueAreaAndVwap()
        {
            // The indicator asks the platform for this session's ticks up to now, so the replay is dated today.
            DateTime start = DateTime.Now.AddMinutes(-12);
            string session = start.AddHours(-1).ToString("HH:mm") + "-" + start.AddHours(-1).ToString("HH:mm");
            Func<DateTime, string, string> at = (t, trade) => t.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + ",last," + trade;
            using (var run = new DsRun(session: session))
            {
                run.Feed(at(start, "4999.50,10"), at(start, "4999.75,40"), at(start, "5000.00,20"), at(start, "5000.25,25"));
                run.Feed(at(start.AddMinutes(10), "5000.25,5"));
                TapeRun.Pump(1300);
                run.Grid.Data.PointOfControl = run.Grid.Data.ValueArea = run.Grid.Data.VWAP = true;

                Assert.Equal("40", run.Text(4999.75, JTGrid.Column.VolumeHistogram));
                Assert.Equal("30", run.Text(5000.25, JTGrid.Column.VolumeHistogram));
                // 70 of 100 from the point of control out, the larger neighbour first: 4999.75 to 5000.25.
                Color[] expected = { run.Grid.Data.ValueAreaColor.GetColor(), run.Grid.VwapLineColor, run.Grid.PointOfControlColor, run.Grid.Histogram };
                double[] prices = { 5000.25, 5000.00, 4999.75, 4999.50 };
                Assert.Equal(expected.Select(c => c.ToArgb()), prices.Select(p => HistogramColor(run, p)));
            }
        }

        private static int HistogramColor(DsRun run, double price)
        {
            return ((SolidBrush)DsRun.Invoke(run.Cell(price, JTGrid.Column.VolumeHistogram), "GetEffectiveHistogramBrush")).Color.ToArgb();
        }

        [Fact]
        public void AlertFiresWhenThePriceMovesThroughItAndAnEmptyEditRemovesIt()
        {
            using (var run = new DsRun())
            {
                run.Open();
                run.Engine.alertSetup(5000.50, "Through");
                run.Engine.alertSetup(5001.00, "Above");
                run.Engine.alertSetup(4999.75, "Gone");
                JTCell cell = run.Cell(4999.75, JTGrid.Column.Alert);
                DsRun.Click(run.Grid, MouseButtons.Left, cell.Coordinates.X + 2, cell.Coordinates.Y + run.Grid.ClientYOffset + 2);
                TextBox editor = run.Grid.Controls.OfType<TextBox>().Single();
                editor.Text = "";
                DsRun.Invoke(editor, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                Assert.False(run.Grid.Data.AlertDictionary.ContainsKey(4999.75));

                // Within one engine tick the price goes from 5000.00 to 5000.75: the alert passed on the way fires.
                run.Trades("5000.25,1", "5000.75,1", "4999.75,1");
                Assert.Contains(run.Log, l => l.EndsWith("5000.50 Through"));
                Assert.DoesNotContain(run.Log, l => l.Contains("Above") || l.Contains("Gone"));
            }
        }

        [Fact]
        public void BuiltInSchemesCannotBeSavedOverOrDeletedWhileASavedSchemeCan()
        {
            string file = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "RalraVia"), "DisplaySchemes.dat");
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            string name = "Test " + Guid.NewGuid().ToString("N");
            try
            {
                using (var run = new DsRun())
                {
                    run.Open();
                    run.Grid.LaunchSettingsWindow();
                    JTDSParameters settings = run.Settings;
                    Assert.Equal("Default", run.Grid.DisplaySchemeName);
                    Assert.False(Control<Button>(settings, "schemeSaveButton").Enabled);
                    Assert.False(Control<Button>(settings, "deleteSchemeButton").Enabled);

                    run.Grid.Data.MarketDepth = 4;
                    using (var answer = new ModalAnswer(form => SaveAs(form, "Default")))
                    {
                        Press(settings, "schemeSaveAsButton");
                        Assert.Equal(new[] { "JTSaveAsDialog", "MessageBoxForm" }, answer.Shown);
                    }
                    using (new ModalAnswer(form => SaveAs(form, name)))
                        Press(settings, "schemeSaveAsButton");
                    Assert.Equal(name, run.Grid.DisplaySchemeName);
                    Assert.Equal(4, run.Grid.GridSchemes[name].MarketDepth);
                    Assert.True(Control<Button>(settings, "deleteSchemeButton").Enabled);
                    Assert.Equal(10, run.Grid.GridSchemes["Default"].MarketDepth);
                    run.Grid.Data.MarketDepth = 6;
                    using (ModalAnswer.With(DialogResult.OK))
                        Press(settings, "schemeSaveButton");
                    Assert.Equal(6, run.Grid.GridSchemes[name].MarketDepth);

                    using (ModalAnswer.With(DialogResult.Yes))
                        Press(settings, "deleteSchemeButton");
                    Assert.False(run.Grid.GridSchemes.ContainsKey(name));
                    Assert.Equal("Default", run.Grid.DisplaySchemeName);
                }
            }
            finally
            {
                if (before != null)
                    File.WriteAllBytes(file, before);
                else
                    File.Delete(file);
            }
        }

        private static void SaveAs(Form form, string name)
        {
            if (form is JTSaveAsDialog)
            {
                Control<TextBox>(form, "schemeNameTextBox").Text = name;
                Press(form, "okButton");
            }
            else
                form.DialogResult = DialogResult.OK;
        }

        [Fact]
        public void ShortcutIsEditedInTheKeyDialogAndMustBeUnique()
        {
            using (var run = new DsRun())
            {
                run.Open();
                run.Grid.LaunchSettingsWindow();
                JTDSParameters settings = run.Settings;
                ListView keys = Control<ListView>(settings, "keysListView");
                IntPtr handle = keys.Handle;
                Assert.Contains(keys.Items.Cast<ListViewItem>(), i => i.Text == "Clear Current Trades");

                foreach (string action in new[] { "Clear Current Trades", "Page Up" })
                {
                    keys.Items.Cast<ListViewItem>().Single(i => i.Text == action).Selected = true;
                    using (var answer = new ModalAnswer(form => TypeKeys(form, Keys.ControlKey, Keys.T)))
                    {
                        Press(settings, "changeShortcutsButton");
                        Assert.Equal(action == "Page Up" ? 2 : 1, answer.Shown.Count);
                    }
                }
                Assert.Equal("CNTRL T", run.Grid.Data.ShortcutDictionary["Clear Current Trades"]);
                Assert.Equal("", run.Grid.Data.ShortcutDictionary["Page Up"]);

                // Closed from its title bar after an earlier OK, the dialog changes nothing.
                keys.Items.Cast<ListViewItem>().Single(i => i.Text == "Clear Current Trades").Selected = true;
                using (var answer = new ModalAnswer(form => form.Close()))
                {
                    Press(settings, "changeShortcutsButton");
                    Assert.Single(answer.Shown);
                }
                Assert.Equal("CNTRL T", run.Grid.Data.ShortcutDictionary["Clear Current Trades"]);
                Assert.Same(run.Grid.Data, ((IJTPersistence)run.Indicator).CurrentAppearance);
            }
        }

        private static void TypeKeys(Form form, params Keys[] keys)
        {
            if (form is JTKeyInputDialog)
            {
                foreach (Keys key in keys)
                    DsRun.Invoke(form, "OnKeyDown", new KeyEventArgs(key));
                Press(form, "okButton");
            }
            else
                form.DialogResult = DialogResult.OK;
        }

        [Theory]
        [InlineData("ladder")]
        [InlineData("settings")]
        [InlineData("meter")]
        public void ShortcutRunsTheSameCommandFromEveryWindowOfTheLadder(string window)
        {
            using (var run = new DsRun())
            {
                run.Open();
                run.Grid.Data.ShortcutDictionary["Clear Current Trades"] = "CNTRL T";
                run.Grid.LaunchSettingsWindow();
                run.Grid.LaunchStrengthMeter();
                run.Trades("5000.25,3");
                Control target = window == "ladder" ? run.Grid : window == "settings" ? (Control)run.Settings : run.Grid.StrengthMeter;
                DsRun.Keys(target, Keys.ControlKey, Keys.T);
                Assert.Equal("", run.Text(5000.25, JTGrid.Column.AskCurrentHistogram));
                Assert.Equal("3", run.Text(5000.25, JTGrid.Column.AskTotalHistogram));
            }
        }
        #endregion
    }
}
