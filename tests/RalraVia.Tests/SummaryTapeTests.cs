using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalraVia.SummaryTapeV5;
using Xunit;

namespace RalraVia.Tests
{
    /// <summary>
    /// The Summary Tape's jobs, run the way the chart host runs it. The replay starts in the
    /// session's first bar, so tests that need the first quotes to stand turn ResetDelta off.
    /// </summary>
    public class SummaryTapeTests
    {
        private static JTCTData NoSessionReset()
        {
            return new JTCTData { ResetDelta = false };
        }

        [Fact]
        public void OneRowPerQuoteLevelWithTradedVolumeAndDelta()
        {
            using (var run = new TapeRun(NoSessionReset()))
            {
                run.Feed("09:00:00,bid,100.00,10", "09:00:00,ask,100.25,12",
                         "09:00:01,last,100.25,3", "09:00:02,last,100.00,2",
                         "09:00:03,ask,100.00,5", "09:00:03,bid,99.75,8",
                         "09:00:04,last,100.00,4");

                var rows = run.Rows.ToList();
                // Newest first: the open row at 99.75/100.00, the closed row at 100.00/100.25, the
                // empty row the first trade closed.
                Assert.Equal(3, rows.Count);
                Assert.Equal(new[] { "09:00:02", "100.00", "2", "3", "100.25" }, TapeRun.Columns(rows[1]));
                Assert.Equal("1", rows[1].DeltaText.Trim());
                Assert.Equal(new[] { "0", "4" }, TapeRun.Columns(rows[0]).Skip(2).Take(2));
                Assert.Equal("5", rows[0].DeltaText.Trim());
            }
        }

        [Fact]
        public void RowClosesWhenAskDropsOrBidRises_WithTheTickColourOfTheMove()
        {
            using (var run = new TapeRun(NoSessionReset()))
            {
                run.Feed("09:00:00,bid,100.00,10", "09:00:00,ask,100.25,12", "09:00:01,last,100.25,3");
                // Quote sizes changing, or trades, at the same levels keep the row open.
                run.Feed("09:00:02,ask,100.25,20", "09:00:02,last,100.00,1");
                Assert.Equal(2, run.Rows.Count);

                run.Feed("09:00:03,bid,100.25,4", "09:00:03,ask,100.50,9", "09:00:04,last,100.50,1");
                Assert.Equal(3, run.Rows.Count);
                Assert.Equal(run.Indicator.Settings.UpTickColor.Argb, run.Rows.ElementAt(1).TickForeColor.ToArgb());

                run.Feed("09:00:05,ask,100.25,6", "09:00:05,bid,100.00,7", "09:00:06,last,100.00,1");
                Assert.Equal(4, run.Rows.Count);
                Assert.Equal(run.Indicator.Settings.DownTickColor.Argb, run.Rows.ElementAt(1).TickForeColor.ToArgb());
            }
        }

        [Theory]
        [InlineData(SummaryDeltaType.Cumulative, "5")]
        [InlineData(SummaryDeltaType.NonCumulative, "4")]
        public void DeltaRunsForTheSessionOrRestartsPerRow(SummaryDeltaType deltaType, string openRowDelta)
        {
            JTCTData settings = NoSessionReset();
            settings.DType = (int)deltaType;
            using (var run = new TapeRun(settings))
            {
                run.Feed("09:00:00,bid,100.00,10", "09:00:00,ask,100.25,12",
                         "09:00:01,last,100.25,3", "09:00:02,last,100.00,2",
                         "09:00:03,ask,100.00,5", "09:00:03,bid,99.75,8",
                         "09:00:04,last,100.00,4");

                Assert.Equal("1", run.Rows.ElementAt(1).DeltaText.Trim());
                Assert.Equal(openRowDelta, run.Rows.GetLastTrade().DeltaText.Trim());
            }
        }

        [Theory]
        [InlineData(true, "2")]
        [InlineData(false, "9")]
        public void NewSessionResetsDeltaWhenResetDeltaIsSet(bool resetDelta, string deltaAfter)
        {
            using (var run = new TapeRun(new JTCTData { ResetDelta = resetDelta }))
            {
                run.Feed("2025-01-06 09:00:01,last,100.00,3", "2025-01-06 09:00:02,last,100.00,4");
                Assert.Equal("7", run.Rows.GetLastTrade().DeltaText.Trim());

                run.Feed("2025-01-07 08:30:01,last,100.00,2");
                Assert.Equal(deltaAfter, run.Rows.GetLastTrade().DeltaText.Trim());
            }
        }

        [Fact]
        public void LargeQuantityAlertReachesTheHostAlertAndChartMarker()
        {
            JTCTData settings = NoSessionReset();
            settings.LargeQtyAlert = true;
            settings.PlotLargeQty = true;
            settings.LargeQtyMin = 5;
            using (var run = new TapeRun(settings))
            {
                run.Feed("09:00:00,bid,100.00,10", "09:00:00,ask,100.25,12", "09:00:01,last,100.25,6");

                Assert.Contains(run.Indicator.Alerts, a => a.Message.StartsWith("Large Qty Traded."));
                var marker = Assert.Single(run.Indicator.DrawObjects);
                Assert.Equal("Diamond", marker.Shape);
                Assert.Equal(100.25, marker.Y);
            }
        }

        [Fact]
        public void IcebergAlertWhenTradedAtTheAskExceedsTheShownSize()
        {
            JTCTData settings = NoSessionReset();
            settings.IcebergAlert = true;
            settings.PlotIceberg = true;
            settings.IceberAlertMinQty = 5;
            using (var run = new TapeRun(settings))
            {
                run.Feed("09:00:00,bid,100.00,10", "09:00:00,ask,100.25,4",
                         "09:00:01,last,100.25,3", "09:00:02,last,100.25,4");
                TapeRun.Pump(300);

                Assert.Contains(run.Indicator.Alerts, a => a.Message.StartsWith("Iceberg on Ask at "));
                Assert.Contains(run.Indicator.DrawObjects, d => d.Shape == "TriangleDown" && d.Y == 100.25);
            }
        }

        [Fact]
        public void DivergenceAlertWhenPriceTicksUpWhileDeltaFalls()
        {
            JTCTData settings = NoSessionReset();
            settings.DivergenceAlert = true;
            settings.PlotDivergence = true;
            using (var run = new TapeRun(settings))
            {
                run.Feed("09:00:00,bid,100.00,10", "09:00:00,ask,100.25,12",
                         "09:00:01,last,100.25,1", "09:00:02,last,100.00,5");
                Assert.Empty(run.Indicator.Alerts);

                run.Feed("09:00:03,ask,100.50,10", "09:00:03,bid,100.25,10", "09:00:04,last,100.50,1");

                Assert.Contains(run.Indicator.Alerts, a => a.Message.StartsWith("Delta, Tick Divergence."));
                Assert.Contains(run.Indicator.DrawObjects, d => d.Shape == "Dot" && d.Y == 100.00);
            }
        }

        [Fact]
        public void SettingsDialogFromToolbarAppliesEachChangeAtOnce()
        {
            using (var run = new TapeRun())
            {
                run.Indicator.Settings.DivAlertMin = 20000;
                TapeRun.Field<ToolStripButton>(run.View, "settingsButton").PerformClick();
                TapeRun.Pump(100);
                JTSTSettings dialog = TapeRun.Field<JTSTSettings>(run.View, "_ctst");
                Assert.True(dialog.Visible);
                Assert.Equal(20000, TapeRun.Field<NumericUpDown>(dialog, "divergenceMinimumNumericUpDown").Value);

                TapeRun.Field<NumericUpDown>(dialog, "numberOfRowsNumericUpDown").Value = 10;
                TapeRun.Field<RadioButton>(dialog, "nonCumulativeRadioButton").Checked = true;

                Assert.Equal(10, run.Rows.NumRows);
                Assert.Equal(10, run.Indicator.Settings.NumRows);
                Assert.Equal((int)SummaryDeltaType.NonCumulative, run.Indicator.Settings.DType);
                dialog.Close();
            }
        }

        [Fact]
        public void SettingsAndWindowPositionComeBackAfterARestart()
        {
            string workspace = Path.Combine(Path.GetTempPath(), "ralravia-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (var run = new TapeRun(workspacePath: workspace))
                {
                    run.Indicator.Settings.NumRows = 33;
                    run.View.Location = new Point(120, 90);
                    TapeRun.Pump(100);
                }
                Assert.True(File.Exists(workspace));

                using (var run = new TapeRun(workspacePath: workspace))
                {
                    Assert.Equal(33, run.Indicator.Settings.NumRows);
                    Assert.Equal(33, run.Rows.NumRows);
                    Assert.Equal(new Point(120, 90), run.View.Location);
                }
            }
            finally
            {
                File.Delete(workspace);
            }
        }
    }
}
