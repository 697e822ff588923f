using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ChartHost;
using NinjaTrader.Indicator;
using RalraVia.Charts;
using RalraVia.Charts.DepthHistoryChart;
using RalraVia.QualaVia;
using Xunit;

namespace RalraVia.Tests
{
    /// <summary>
    /// Depth & Sales on the chart host with its depth-history files in a temporary folder: the
    /// first 5-minute bar closes (the ladder opens), then a book of three bids and three asks.
    /// </summary>
    internal sealed class HistoryRun : IDisposable
    {
        private readonly string savedFolder = DsFileHelper.DATA_FOLDER;
        private readonly DsRun run;

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "ralravia-hist-" + Guid.NewGuid().ToString("N"));

        public HistoryRun()
        {
            DsFileHelper.DATA_FOLDER = Folder;
            run = new DsRun();
            Feed("08:30:04,last,5000.25,6", "08:35:04,last,5000.25,2");
            Feed("08:35:05,depth-ask,5000.25,48,0,insert", "08:35:05,depth-ask,5000.50,55,1,insert", "08:35:05,depth-ask,5000.75,49,2,insert",
                 "08:35:05,depth-bid,5000.00,57,0,insert", "08:35:05,depth-bid,4999.75,32,1,insert", "08:35:05,depth-bid,4999.50,31,2,insert",
                 "08:35:05,bid,5000.00,57", "08:35:05,ask,5000.25,48");
            TapeRun.Pump(300);
        }

        public ChartWindow Window => run.Window;
        public JTDepthAndSales Engine => run.Engine;
        public JTGrid Grid => run.Grid;
        public JTDepthHistoryChart Chart => Grid.DepthHsitoryChart;
        public DepthVolumeChartArea Area => TapeRun.Field<DepthVolumeChartArea>(Chart, "chartArea");
        public string HistoryFile => Path.Combine(Folder, "ES 03-25_" + DateTime.Now.ToString("yyyy-MM-dd") + ".csv");

        public void Feed(params string[] lines)
        {
            run.Feed(lines);
        }

        /// <summary>"write DS data" switched on in the parameters dialog.</summary>
        public void RecordingOn()
        {
            Grid.LaunchSettingsWindow();
            TapeRun.Field<CheckBox>(Grid.Settings, "chkDsWriteData").Checked = true;
        }

        /// <summary>History lines read shared, as the reader opens the file while it is written.</summary>
        public string[] HistoryLines()
        {
            using (var stream = new FileStream(HistoryFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>The chart as painted: its control drawn into a bitmap.</summary>
        public Bitmap ChartImage()
        {
            ChartControl control = TapeRun.Field<ChartControl>(Chart, "chartControl");
            Bitmap image = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(image, new Rectangle(Point.Empty, control.Size));
            return image;
        }

        /// <summary>The chart cell that shows a price in a column, by the chart's own price scale.</summary>
        public JTDepthVolumeCell Cell(int column, decimal price)
        {
            int row = Array.IndexOf(Area.VerticalAxies.ScaleValue, price);
            return TapeRun.Field<JTDepthVolumeCell[,]>(Area, "cells")[column, row];
        }

        public static Color At(Bitmap image, RectangleF area)
        {
            return image.GetPixel((int)(area.X + area.Width / 2), (int)(area.Y + area.Height / 2));
        }

        public void Dispose()
        {
            run.Dispose();
            DsFileHelper.DATA_FOLDER = savedFolder;
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// Depth-history recording and the depth-history chart, run the way the chart host runs the
    /// indicator.
    /// </summary>
    public class DepthHistoryTests
    {
        [Fact]
        public void RecordingWritesTheDayFileOnlyWithWriteDsDataOn()
        {
            using (var run = new HistoryRun())
            {
                TapeRun.Pump(1500);
                Assert.False(File.Exists(run.HistoryFile));

                run.RecordingOn();
                TapeRun.Pump(1200);
                run.Feed("08:36:00,depth-bid,5000.00,40,0,update");
                TapeRun.Pump(2200);

                string[] lines = run.HistoryLines();
                // Header: time, base price (the first level written), tick size.
                Assert.Matches(@"^\d{6}\|5000\|0\.25$", lines[0]);
                // The first line is a full snapshot, all six levels as offset;size;side.
                Assert.Matches(@"^\d{6}\*\|2;31;1\|1;32;1\|;57;1\|-1;48;0\|-2;55;0\|-3;49;0\|$", lines[1]);
                // Then change lines with only what changed (and a snapshot on each minute).
                Assert.Contains(lines.Skip(2), l => l.Contains("|;40;1|"));
                foreach (string change in lines.Skip(2).Where(l => l[6] == '|'))
                    Assert.All(change.Substring(7).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries), level => Assert.StartsWith(";", level));
            }
        }

        [Fact]
        public void LargeAndFinalTradesAreWrittenAndShownAsBoxes()
        {
            using (var run = new HistoryRun())
            {
                run.RecordingOn();
                run.Grid.OpenDepthHistoryChart();
                TapeRun.Pump(300);
                // The large-trade baseline, as the chart takes it from the history's last final trade.
                run.Engine.TradeCollector.UpdateCurrentFinalTradeAvg(4);

                run.Feed("08:36:00,last,5000.25,2", "08:36:01,last,5000.25,30");
                TapeRun.Pump(1200);
                // Above three times the average: the trade is shown as a box on its column.
                JTDepthVolumeCell box = TapeRun.Field<List<JTDepthVolumeCell>>(run.Area, "largeTradeCells").Single();
                Assert.Equal(5000.25, box.LargeTradePrice);
                Assert.Equal(32, box.Trade);

                // Once the ask has moved on and the price stays untouched, the trade is final and
                // is written on its level with the average it was measured against.
                run.Feed("08:36:02,depth-ask,5000.50,55,0,remove", "08:36:02,ask,5000.50,55");
                TapeRun.Pump(3800);
                string written = run.HistoryLines().Single(l => l.Contains("[0;32;"));
                Assert.Matches(@"\|-1;\d+;0(;\d*;\d*)?;\[0;32;0;4;;\d+\]\|", written);
            }
        }

        [Fact]
        public void ChartOpensFromTheLadderAndDrawsTheColumnsReadBackFromTheFile()
        {
            using (var run = new HistoryRun())
            {
                run.RecordingOn();
                TapeRun.Pump(1200);
                run.Feed("08:36:00,depth-ask,5000.25,20,0,update");
                TapeRun.Pump(2200);

                ToolStrip toolStrip = run.Grid.Controls.OfType<ToolStrip>().Single();
                toolStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Chart").PerformClick();
                TapeRun.Pump(300);
                Assert.True(run.Grid.Data.ChartIsOpen);
                Bitmap image = run.ChartImage();

                var reader = new JTDsHisReader("ES 03-25", new DsDataCollector());
                int lines = reader.GetScrollableDataLine(DateTime.Now.Date);
                DSVolumeDataPoint[] fromFile = reader.LoadHisData(0, lines).Data.Cast<DSVolumeDataPoint>().ToArray();
                DSVolumeDataPoint[] shown = run.Area.DataSeries.DataPoint.Take(fromFile.Length).Cast<DSVolumeDataPoint>().ToArray();
                Assert.True(fromFile.Length >= 2);
                Assert.Equal(fromFile.Select(p => p.DateTime), shown.Select(p => p.DateTime));
                Assert.Equal(fromFile.Last().Volume, shown.Last().Volume);
                Assert.Equal((float?)20f, shown.Last().Volume[Array.IndexOf(shown.Last().Price, 5000.25m)]);

                // Each level is painted in its row with its side's shade.
                for (int column = 0; column < shown.Length; column++)
                {
                    JTDepthVolumeCell ask = run.Cell(column, 5000.25m), bid = run.Cell(column, 5000.00m);
                    Assert.False(ask.IsBid);
                    Assert.True(bid.IsBid);
                    Assert.Equal(((SolidBrush)ask.VolumeBrush).Color.ToArgb(), HistoryRun.At(image, ask.DrawArea).ToArgb());
                }
                // Price and time axes.
                Assert.Contains(4999.50m, run.Area.VerticalAxies.ScaleValue);
                Assert.Contains(5000.75m, run.Area.VerticalAxies.ScaleValue);
                Assert.Contains(run.Area.AxisLabelCellList, l => l.Content == shown[0].DateTime.ToString(run.Area.DateTimeFormat));
            }
        }

        [Fact]
        public void TheLiveColumnFollowsTheDepthAndDataAndSessionBreaksAreDrawn()
        {
            using (var run = new HistoryRun())
            {
                run.RecordingOn();
                run.Grid.OpenDepthHistoryChart();
                TapeRun.Pump(300);
                run.Feed("08:36:00,depth-ask,5000.50,90,1,update");
                TapeRun.Pump(1300);
                DSVolumeDataPoint live = TapeRun.Field<DSVolumeDataPoint>(run.Area, "currentDepthPoint");
                Assert.Equal((float?)90f, live.Volume[Array.IndexOf(live.Price, 5000.50m)]);

                // No change for the idle limit: a data break.
                typeof(JTDepthAndSales).GetField("writeIdleLimit", TapeRun.Private).SetValue(run.Engine, 1000L);
                TapeRun.Pump(3500);
                DSDataBreakPoint dataBreak = run.Area.DataSeries.DataPoint.OfType<DSDataBreakPoint>().Single();

                // The session's last bar closes: a session break.
                run.Feed("15:12:00,last,5000.25,1", "15:16:00,last,5000.25,1");
                TapeRun.Pump(300);
                TimeRangeDataPoint sessionBreak = Assert.IsType<TimeRangeDataPoint>(run.Area.DataSeries.DataPoint.Last());
                Assert.Matches(@"^\d{6}\\$", run.HistoryLines().Last());

                Bitmap image = run.ChartImage();
                Assert.Equal(run.Area.DataBreakColor.ToArgb(), HistoryRun.At(image, run.Cell(dataBreak.ColumnOnChart.Value, 5000.00m).DrawArea).ToArgb());
                Assert.Equal(run.Area.SessionBreakColor.ToArgb(), HistoryRun.At(image, run.Cell(sessionBreak.ColumnOnChart.Value, 5000.00m).DrawArea).ToArgb());
            }
        }

        [Fact]
        public void ChartColoursFromTheParametersDialogApplyAtOnce()
        {
            using (var run = new HistoryRun())
            {
                run.Grid.OpenDepthHistoryChart();
                run.Grid.LaunchSettingsWindow();
                TapeRun.Pump(2500);
                JTDSParameters dialog = run.Grid.Settings;
                ColorDialog colors = TapeRun.Field<ColorDialog>(dialog, "colorDialog");

                PickColour(dialog, colors, "btnChartBackColor_Click", Color.Navy);
                PickColour(dialog, colors, "btnChartAskColor_Click", Color.Lime);
                TapeRun.Pump(200);

                Assert.Equal(Color.Navy.ToArgb(), run.Grid.Data.ChartBackgroundColor.GetColor().ToArgb());
                Bitmap image = run.ChartImage();
                Assert.Equal(Color.Navy.ToArgb(), HistoryRun.At(image, run.Cell(run.Area.NumberOfColumns - 2, 5000.75m).DrawArea).ToArgb());
                Assert.Equal(Color.Lime, run.Area.AskSideColor);
                // The live column's ask levels take the new shades.
                CellRenderer ask = TapeRun.Field<CellRowManager>(run.Area, "cellRowManager").GetRenderers()
                    .Single(r => Array.IndexOf(run.Area.VerticalAxies.ScaleValue, 5000.50m) == r.RowNumber);
                Assert.Contains(((SolidBrush)ask.VolumeBrush).Color, run.Area.AskLevelBrush.Cast<SolidBrush>().Select(b => b.Color));
            }
        }

        #region Rules
        /// <summary>A history folder of its own for the writer and the reader.</summary>
        private sealed class HistoryFolder : IDisposable
        {
            private readonly string saved = DsFileHelper.DATA_FOLDER;
            public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ralravia-hist-" + Guid.NewGuid().ToString("N"));

            public HistoryFolder()
            {
                DsFileHelper.DATA_FOLDER = Path;
            }

            public DataPoint[] ReadBack()
            {
                var reader = new JTDsHisReader("ES 03-25", new DsDataCollector());
                return reader.LoadHisData(0, reader.GetScrollableDataLine(DateTime.Now.Date)).Data;
            }

            public void Dispose()
            {
                DsFileHelper.DATA_FOLDER = saved;
                if (Directory.Exists(Path))
                    Directory.Delete(Path, true);
            }
        }

        private static void WriteMarker(JTDsHisWriter writer, string marker, DateTime time)
        {
            typeof(JTDsHisWriter).GetMethod(marker, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(writer, new object[] { time });
        }

        [Fact]
        public void WriterLinesReadBackByTheReader_LevelsSidesTradeCountsAndBreaks()
        {
            using (var folder = new HistoryFolder())
            {
                DateTime now = DateTime.Now;
                var writer = new JTDsHisWriter("ES 03-25", null);
                // No price yet: nothing is written, and the next write starts the file.
                writer.WriteDiffernt2(new List<DepthSalesRecord> { new DepthSalesRecord { Price = 0, Volume = 5, IsBid = true } }, null, now, 0.25, true, true, false);
                var rows = new List<DepthSalesRecord>
                {
                    new DepthSalesRecord { Price = 4999.50, Volume = 31, IsBid = true },
                    new DepthSalesRecord { Price = 5000.00, Volume = 40, IsBid = true, BidNumberOfContract = 7 },
                    new DepthSalesRecord { Price = 5000.25, Volume = 48, IsBid = false, AskNumberOfContract = 2, IsUpdateData = true }
                };
                writer.WriteDiffernt2(rows, null, now, 0.25, true, true, false);
                rows[2].Volume = 31;
                rows[2].AskNumberOfContract = 5;
                writer.WriteDiffernt2(rows, null, now, 0.25, false, false, false);
                WriteMarker(writer, "WriteDashMarker", now);
                WriteMarker(writer, "WriteBackslashMarker", now);
                writer.Dispose();

                DataPoint[] points = folder.ReadBack();
                Assert.Equal(4, points.Length);
                var snapshot = (DSVolumeDataPoint)points[0];
                Assert.Equal(new decimal?[] { 4999.50m, 5000.00m, 5000.25m }, snapshot.Price);
                Assert.Equal(new float?[] { 31, 40, 48 }, snapshot.Volume);
                Assert.Equal(new bool?[] { true, true, false }, snapshot.IsBid);
                Assert.Equal(new int?[] { null, 7, null }, snapshot.BidTradeData);
                Assert.Equal(new int?[] { null, null, 2 }, snapshot.AskTradeData);
                Assert.Equal(7, snapshot.TotalBidTrade);
                Assert.Equal(2, snapshot.TotalAskTrade);
                var change = (DSVolumeDataPoint)points[1];
                Assert.Equal(new float?[] { 31, 40, 31 }, change.Volume);
                Assert.Equal(5, change.TotalAskTrade);
                Assert.Equal(31, change.MaxAskVolume);
                Assert.Equal(31, change.MinBidVolume);
                Assert.Equal(34, change.VolumeAvg);
                Assert.IsType<DSDataBreakPoint>(points[2]);
                Assert.IsType<TimeRangeDataPoint>(points[3]);
            }
        }

        [Fact]
        public void IdleStretch_OneDashMarkerThenAFullSnapshot()
        {
            using (var run = new HistoryRun())
            {
                run.RecordingOn();
                typeof(JTDepthAndSales).GetField("writeIdleLimit", TapeRun.Private).SetValue(run.Engine, 1000L);
                TapeRun.Pump(4000);
                Assert.Single(run.HistoryLines(), l => l[6] == '-');

                run.Feed("08:36:00,depth-bid,5000.00,40,0,update");
                TapeRun.Pump(1200);
                string[] lines = run.HistoryLines();
                int dash = Array.FindIndex(lines, l => l[6] == '-');
                Assert.Equal('*', lines[dash + 1][6]);
            }
        }

        /// <summary>
        /// A trade is large above three times the final-trade average, when the collector sees it
        /// and when the reader reads a written final trade back; with no average nothing is large.
        /// </summary>
        [Theory]
        [InlineData(12, 4, false)]
        [InlineData(13, 4, true)]
        [InlineData(100, 0, false)]
        public void LargeTrade_OnlyAboveThreeTimesTheAverage(int size, int average, bool large)
        {
            var collector = new TradeCollector(null, 0.25);
            collector.UpdateCurrentFinalTradeAvg(average);
            var raised = new List<LargeTradeData>();
            collector.TradeAboveAvg += (s, e) => raised.Add(e);
            typeof(TradeCollector).GetMethod("RecordTrade", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(collector, new object[] { true, 5000.00, size });
            Assert.Equal(large, raised.Count == 1);

            using (var folder = new HistoryFolder())
            {
                var writer = new JTDsHisWriter("ES 03-25", null);
                var final = new FinalTradeData { Price = 5000.00, Trade = size, OtherPriceAvg = average, InstanceId = "3", IsBid = true };
                writer.WriteDiffernt2(new List<DepthSalesRecord> { new DepthSalesRecord { Price = 5000.00, Volume = 40, IsBid = true } }, new List<FinalTradeData> { final }, DateTime.Now, 0.25, true, true, false);
                writer.Dispose();
                var point = (DSVolumeDataPoint)folder.ReadBack().Single();
                Assert.Equal(large, point.LargeTradePrice.HasValue);
            }
        }
        #endregion

        /// <summary>A colour button: its colour dialog is answered OK with the colour from a timer.</summary>
        private static void PickColour(JTDSParameters dialog, ColorDialog colors, string handler, Color color)
        {
            colors.Color = color;
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                timer.Stop();
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    form.DialogResult = DialogResult.OK;
            };
            timer.Start();
            typeof(JTDSParameters).GetMethod(handler, TapeRun.Private).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
            timer.Dispose();
        }
    }
}
