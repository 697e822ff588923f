using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ChartHost;
using NinjaTrader.Cbi;
using RalraVia.QualaVia;
using Xunit;
using License = NinjaTrader.Cbi.License;

namespace RalraVia.Tests
{
    /// <summary>
    /// Depth and Sales on the chart host with the stand-in Sim101 account: the ladder is built at
    /// the first five-minute bar close, after which clicks, buttons and account events run as on
    /// the platform. Licence flags are the platform's: a run sets what it needs and puts them back.
    /// </summary>
    internal sealed class TradeRun : IDisposable
    {
        public const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // bid 5000.00 (25) / ask 5000.25 (20), two levels deeper on each side
        private static readonly string[] Opening =
        {
            "08:30:00,depth-ask,5000.25,20,0,insert", "08:30:00,depth-ask,5000.50,30,1,insert", "08:30:00,depth-ask,5000.75,40,2,insert",
            "08:30:00,depth-bid,5000.00,25,0,insert", "08:30:00,depth-bid,4999.75,35,1,insert", "08:30:00,depth-bid,4999.50,45,2,insert",
            "08:30:00,bid,5000.00,25", "08:30:00,ask,5000.25,20", "08:30:01,last,5000.00,1",
            "08:35:01,last,5000.00,1"
        };

        public ChartWindow Window { get; }
        public Account Account => Window.Host.Account;
        private readonly string workspace = Path.Combine(Path.GetTempPath(), "ralravia-" + Guid.NewGuid().ToString("N") + ".xml");

        public TradeRun(string indicator = "JT_v5_DepthSales", bool direct = true, params LicensedFeature[] features)
        {
            License.IsDirect = direct;
            License.LicensedFeatures = features;
            MarketDataFile data = MarketDataFile.Parse(new[] { "instrument=ES 03-25", "ticksize=0.25", "session=08:30-15:15" });
            Window = new ChartWindow(indicator, data, workspace, 1);
            Window.Show();
            TapeRun.Pump(200);
            Feed(Opening);
            // the engine takes quotes and prints once its timer has ticked
            TapeRun.Pump(300);
            Feed("08:35:02,bid,5000.00,25", "08:35:02,ask,5000.25,20", "08:35:02,bid,5000.00,25", "08:35:02,ask,5000.25,20",
                 "08:35:02,depth-bid,5000.00,25,0,update", "08:35:02,depth-ask,5000.25,20,0,update");
            TapeRun.Pump(100);
        }

        public JTDepthAndSales Engine => (JTDepthAndSales)Window.Host.Indicator.GetType().GetField(Window.Host.Indicator is NinjaTrader.Indicator.JT_v5_DepthSales ? "depthAndSales" : "jtdepthAndSales", Private).GetValue(Window.Host.Indicator);
        public JTGrid Grid => TapeRun.Field<JTGrid>(Engine, "jtgrid");
        public TradingInterface Trading => Grid.JTTradingInterface;

        /// <summary>Feeds lines "time,kind,price,volume[,position,operation]" through the host.</summary>
        public void Feed(params string[] lines)
        {
            foreach (MarketEvent e in MarketDataFile.Parse(lines).Events)
                Window.Host.Feed(e);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        public static T Get<T>(object target, string property)
        {
            return (T)target.GetType().GetProperty(property, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>A mouse press (and release) on the ladder at a column and price, as the user makes it.</summary>
        public void Click(JTGrid.Column column, double price, MouseButtons button = MouseButtons.Left)
        {
            Press("OnMouseDown", column, price, button);
            Press("OnMouseUp", column, price, button);
        }

        public void Drag(JTGrid.Column column, double from, double to)
        {
            Press("OnMouseDown", column, from, MouseButtons.Left);
            Press("OnMouseMove", column, to, MouseButtons.Left);
            Press("OnMouseUp", column, to, MouseButtons.Left);
        }

        private void Press(string handler, JTGrid.Column column, double price, MouseButtons button)
        {
            int x = TapeRun.Field<int[]>(Grid, "columnX")[(int)column] + 2;
            int y = Grid.GetRowFromPrice(price) * Grid.CellHeight + Grid.Int32_0 + 2;
            typeof(Control).GetMethod(handler, Private).Invoke(Grid, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
            TapeRun.Pump(20);
        }

        /// <summary>The ladder's order column text at a price.</summary>
        public string OrderCell(double price)
        {
            JTCell cell = TapeRun.Field<JTCell[,]>(Grid, "cells")[Grid.GetRowFromPrice(price), (int)JTGrid.Column.LadderPrice];
            Call(Grid, "RenderRow", Grid.GetRowFromPrice(price));
            return cell.Contents;
        }

        public Order Working(double price)
        {
            return Account.Orders.SingleOrDefault(o => (o.OrderState == OrderState.Working) && (o.LimitPrice == price || o.StopPrice == price));
        }

        public void Dispose()
        {
            if (!Window.IsDisposed)
                Window.Close();
            Window.Dispose();
            TapeRun.Pump(50);
            License.IsDirect = false;
            License.LicensedFeatures = new LicensedFeature[0];
            Account.Orders.Clear();
            Account.Positions.Clear();
            if (File.Exists(workspace))
                File.Delete(workspace);
        }
    }

    public class TradingTests
    {
        private static T Control<T>(object form, string name)
        {
            return TapeRun.Field<T>(form, name);
        }

        [Fact]
        public void Job1_AnOrderFromTheLadderIsShownMovedAndCancelled()
        {
            using (var run = new TradeRun())
            {
                run.Click(JTGrid.Column.BidDepthHistogram, 4999.75);

                Order order = run.Working(4999.75);
                Assert.NotNull(order);
                Assert.Equal(OrderType.Limit, order.OrderType);
                Assert.True(order.Long);
                Assert.StartsWith("1", run.OrderCell(4999.75));

                run.Drag(JTGrid.Column.LadderPrice, 4999.75, 4999.50);
                Assert.Equal(4999.50, order.LimitPrice);
                Assert.Equal("", run.OrderCell(4999.75));
                Assert.StartsWith("1", run.OrderCell(4999.50));

                // limit to price: the next click moves the working limits there, once
                TradeRun.Call(run.Trading, "ToggleL2P", false);
                run.Click(JTGrid.Column.AskDepthHistogram, 4999.25);
                Assert.Equal(4999.25, order.LimitPrice);
                Assert.False(TradeRun.Get<bool>(run.Trading, "L2PState"));

                run.Click(JTGrid.Column.LadderPrice, 4999.25, MouseButtons.Right);
                Assert.Equal(OrderState.Cancelled, order.OrderState);
                Assert.Equal("", run.OrderCell(4999.25));
                Assert.Single(run.Account.Orders);
            }
        }

        [Fact]
        public void Job2_FillsMoveThePositionAndTheRefreshPutsTheLadderBackInStep()
        {
            using (var run = new TradeRun())
            {
                run.Grid.LaunchTradingWindow();
                TextBox position = Control<TextBox>(run.Trading, "positionTextBox");

                // join the offer, then the tape trades there
                Control<Button>(run.Trading, "joinOfferButton").PerformClick();
                Assert.StartsWith("1", run.OrderCell(5000.25));
                run.Feed("08:35:03,last,5000.25,2");
                // the order is gone; its row now marks the short position
                Assert.Equal("-1", run.OrderCell(5000.25));
                Assert.Equal(1, run.Grid.PositionVolume);
                Assert.False(run.Grid.PositionDirection);
                Assert.Equal(" - 1", position.Text);

                Control<Button>(run.Trading, "sellMktButton").PerformClick();
                Assert.Equal(2, run.Grid.PositionVolume);

                Control<Button>(run.Trading, "panicButton").PerformClick();
                Assert.Equal(0, run.Grid.PositionVolume);
                Assert.Equal("0", position.Text);
                Assert.Empty(run.Account.Positions);

                // a working order the ladder lost comes back with the next 3-second check
                run.Click(JTGrid.Column.BidDepthHistogram, 4999.50);
                run.Grid.ClearOrderStructure();
                Assert.Equal("", run.OrderCell(4999.50));
                TapeRun.Pump(3300);
                Assert.StartsWith("1", run.OrderCell(4999.50));
            }
        }
    }
}
