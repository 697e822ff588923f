using System;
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
    /// the platform. Orders take the chart host's route, the platform's order client; licence flags
    /// are the platform's: a run sets what it needs and puts them back.
    /// </summary>
    internal sealed class TradeRun : IDisposable
    {
        public const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // the first five-minute bar closes with the second print: the ladder is built then
        private static readonly string[] Opening = { "08:30:01,last,5000.00,1", "08:35:01,last,5000.00,1" };

        // bid 5000.00 (25) / ask 5000.25 (20), two levels deeper on each side
        private static readonly string[] Book =
        {
            "08:35:02,depth-ask,5000.25,20,0,insert", "08:35:02,depth-ask,5000.50,30,1,insert", "08:35:02,depth-ask,5000.75,40,2,insert",
            "08:35:02,depth-bid,5000.00,25,0,insert", "08:35:02,depth-bid,4999.75,35,1,insert", "08:35:02,depth-bid,4999.50,45,2,insert",
            "08:35:02,depth-ask,5000.25,20,0,update", "08:35:02,bid,5000.00,25", "08:35:02,ask,5000.25,20"
        };

        private readonly DsRun run;

        public ChartWindow Window => run.Window;
        public Account Account => Window.Host.Account;

        public TradeRun(string indicator = "JT_v5_DepthSales", bool direct = false, params LicensedFeature[] features)
        {
            License.IsDirect = direct;
            License.LicensedFeatures = features;
            run = new DsRun(indicator: indicator);
            Feed(Opening);
            // the engine takes depth, quotes and prints once the ladder is up and its timer has ticked
            TapeRun.Pump(300);
            Feed(Book);
            TapeRun.Pump(100);
        }

        public JTDepthAndSales Engine => run.Engine;
        public JTGrid Grid => run.Grid;
        public TradingInterface Trading => Grid.JTTradingInterface;

        /// <summary>Feeds lines "time,kind,price,volume[,position,operation]" through the host.</summary>
        public void Feed(params string[] lines)
        {
            run.Feed(lines);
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

        public void Press(string handler, JTGrid.Column column, double price, MouseButtons button)
        {
            int x = TapeRun.Field<int[]>(Grid, "columnX")[(int)column] + 2;
            int y = Grid.GetRowFromPrice(price) * Grid.CellHeight + Grid.ClientYOffset + 2;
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

        /// <summary>
        /// A print handed to the indicator alone, as the host hands one on, but without the
        /// stand-in account, which would fill a resting order at that price at once.
        /// </summary>
        public void Print(string time, double price, long volume)
        {
            MarketEvent e = MarketDataFile.Parse(new[] { time + ",last," + price.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + volume }).Events[0];
            for (int i = 0; i < Window.Host.Indicator.BarsArray.Count; i++)
            {
                Window.Host.Indicator.BarsInProgress = i;
                Window.Host.Indicator.HostMarketData(new NinjaTrader.Data.MarketDataEventArgs { MarketDataType = e.Type, Time = e.Time, Price = e.Price, Volume = e.Volume });
            }
            Window.Host.Indicator.BarsInProgress = 0;
        }

        /// <summary>The engine's day log (JTLogger), from this point on.</summary>
        public static Func<string> LogFromNow()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Northwind Tools", "JTLog" + DateTime.Now.ToString("MM_dd") + ".log");
            long start = File.Exists(path) ? new FileInfo(path).Length : 0;
            return () =>
            {
                if (!File.Exists(path))
                    return "";
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    stream.Position = start;
                    return new StreamReader(stream).ReadToEnd();
                }
            };
        }

        /// <summary>
        /// Closes the next message box from a timer (under Mono it cannot close itself) and gives
        /// its caption and text.
        /// </summary>
        public static Func<string> CloseNextMessageBox()
        {
            string shown = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                timer.Stop();
                shown = box.Text + ": " + box.GetType().GetField("msgbox_text", Private).GetValue(box);
                box.Close();
            };
            timer.Start();
            return () => shown;
        }

        public Order Working(double price)
        {
            return Account.Orders.SingleOrDefault(o => (o.OrderState == OrderState.Working) && (o.LimitPrice == price || o.StopPrice == price));
        }

        public void Dispose()
        {
            run.Dispose();
            License.IsDirect = false;
            License.LicensedFeatures = new LicensedFeature[0];
            Account.Orders.Clear();
            Account.Positions.Clear();
        }
    }

    public class TradingTests
    {
        private static T Control<T>(object form, string name)
        {
            return TapeRun.Field<T>(form, name);
        }

        [Fact]
        public void AnOrderFromTheLadderIsShownMovedAndCancelled()
        {
            Func<string> log = TradeRun.LogFromNow();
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
            Assert.DoesNotContain("Error in load trading methods", log());
            Assert.DoesNotContain("Error in place order", log());
        }

        [Fact]
        public void FillsMoveThePositionAndTheRefreshPutsTheLadderBackInStep()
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

        [Fact]
        public void AConnectedAccountIsListedAndTheTradingWindowSwitchesTheLadderToIt()
        {
            Account live = new Account { Name = "Live7", Id = "Live7", Mode = Mode.Live };
            try
            {
                using (var run = new TradeRun("JT_v5_DepthSales_Live", false, LicensedFeature.LiveTrading))
                {
                    ComboBox accounts = Control<ComboBox>(run.Trading, "accountComboBox");
                    ToolStripLabel mode = Control<ToolStripLabel>(run.Grid, "modeToolStripLabel");
                    Assert.Equal(new[] { "Sim101" }, accounts.Items.Cast<string>());

                    Globals.Accounts.Add(live);
                    TapeRun.Pump(200);
                    Assert.Equal(new[] { "Sim101", "Live7" }, accounts.Items.Cast<string>());
                    Assert.Equal("Sim101", accounts.Text);
                    Assert.Equal("Sim", mode.Text);

                    accounts.SelectedItem = "Live7";
                    TradeRun.Call(run.Trading, "accountComboBox_SelectionChangeCommitted", accounts, EventArgs.Empty);
                    Assert.Equal("Live", mode.Text);
                    Assert.EndsWith("Account Live7", run.Grid.Text);

                    run.Click(JTGrid.Column.BidDepthHistogram, 4999.75);
                    Assert.Single(live.Orders);
                    Assert.Empty(run.Account.Orders);
                    Assert.StartsWith("1", run.OrderCell(4999.75));
                }
            }
            finally
            {
                Globals.Accounts.Remove(live);
            }
        }

        [Fact]
        public void QuantityPresetsAndOrderQuantitiesAreEditedInPlace()
        {
            using (var run = new TradeRun())
            {
                run.Grid.LaunchTradingWindow();
                Button preset = Control<Button>(run.Trading, "qtyButton1");
                TradeRun.Call(run.Trading, "qtyButton_5_MouseUp", preset, new MouseEventArgs(MouseButtons.Right, 1, 2, 2, 0));
                UserControl buttonEditor = run.Trading.Controls.OfType<UserControl>().Single(c => c.GetType().Name == "JTButtonControl");
                Control<TextBox>(buttonEditor, "editTextBox").Text = "7";
                Control<Button>(buttonEditor, "okButton").PerformClick();
                Assert.Equal("7", preset.Text);
                Assert.Equal("7", run.Grid.Data.QtyButton1Text);
                Assert.DoesNotContain(buttonEditor, run.Trading.Controls.Cast<Control>());

                // the order column's editor sets the total at a price: 1 becomes 3, then 2
                run.Click(JTGrid.Column.BidDepthHistogram, 4999.75);
                Func<int> working = () => run.Account.Orders.Where(o => o.OrderState == OrderState.Working && o.LimitPrice == 4999.75).Sum(o => o.Quantity);
                foreach (int total in new[] { 3, 2 })
                {
                    run.Press("OnMouseDoubleClick", JTGrid.Column.LadderPrice, 4999.75, MouseButtons.Left);
                    UserControl orderEditor = run.Grid.Controls.OfType<UserControl>().Single(c => c.GetType().Name == "JTOrderControl");
                    Control<TextBox>(orderEditor, "editTextBox").Text = total.ToString();
                    Control<Button>(orderEditor, "okButton").PerformClick();
                    Assert.Equal(total, working());
                    Assert.StartsWith(total.ToString(), run.OrderCell(4999.75));
                }
                // an emptied box leaves the order as it is
                run.Press("OnMouseDoubleClick", JTGrid.Column.LadderPrice, 4999.75, MouseButtons.Left);
                UserControl emptied = run.Grid.Controls.OfType<UserControl>().Single(c => c.GetType().Name == "JTOrderControl");
                Control<TextBox>(emptied, "editTextBox").Text = "";
                Control<Button>(emptied, "okButton").PerformClick();
                Assert.Equal(2, working());
            }
        }

        [Fact]
        public void OwnOrdersShowTheirPlaceInTheQueue()
        {
            using (var run = new TradeRun())
            {
                // joining the offer at 5000.25, where 20 rest: the ladder counts its own lot in the
                // resting size (the stand-in's book does not hold it), so 19 are ahead
                TradeRun.Call(run.Trading, "JoinOfferButton");
                Assert.Equal("1 [19]", run.OrderCell(5000.25));

                // size ahead is pulled: the queue shrinks to what still rests in front
                run.Feed("08:35:03,depth-ask,5000.25,9,0,update");
                TapeRun.Pump(1200);
                Assert.Equal("1 [8]", run.OrderCell(5000.25));
            }
        }

        [Fact]
        public void Ninja8ReadsTheTemplateFolderAndHoldsTheQuantityAtTheTemplatesMinimum()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "NinjaTrader 8", "templates", "AtmStrategy");
            string template = Path.Combine(folder, "TwoTargets.xml");
            bool shipped = !File.Exists(template);
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templates", "AtmStrategy", "TwoTargets.xml"), template, true);
            try
            {
                using (var run = new TradeRun())
                using (var trading = new TradingInterface(run.Grid, run.Engine, (IOrderEntry)run.Window.Host.Indicator, (IAccountProvider)run.Window.Host.Indicator, "Ninja8"))
                {
                    Control<CheckBox>(trading, "atmStrategyCheckBox").Checked = true;
                    ComboBox strategies = Control<ComboBox>(trading, "strategyComboBox");
                    TextBox quantity = Control<TextBox>(trading, "qtyTextBox");
                    Assert.Contains("TwoTargets", strategies.Items.Cast<string>());
                    strategies.SelectedItem = "TwoTargets";
                    Assert.Equal("TwoTargets", run.Grid.JtPersistence.ATMStrategyName);
                    Assert.Equal("2", quantity.Text);

                    // a preset below the minimum is raised to it, with a message that closes itself
                    Func<string> message = TradeRun.CloseNextMessageBox();
                    TradeRun.Call(trading, "QuantityFiveButton");
                    Assert.Equal("RalraVia: Quantity is less than minimum allowed", message());
                    Assert.Equal("2", quantity.Text);
                }
            }
            finally
            {
                if (shipped)
                    File.Delete(template);
            }
        }

        [Fact]
        public void TheLiveLadderShowsItsOwnSimOrdersInTheDepthAndItsMarketFillsAsPrints()
        {
            using (var run = new TradeRun("JT_v5_DepthSales_Live"))
            {
                Func<int> bidDepth = () => TapeRun.Field<int[]>(run.Grid, "bidDepth")[run.Grid.GetRowFromPrice(4999.75)];
                Func<long> bidPrints = () => TapeRun.Field<long[]>(run.Grid, "bidCurrent")[run.Grid.GetRowFromPrice(5000.00)];
                Assert.Equal(35, bidDepth());

                run.Click(JTGrid.Column.BidDepthHistogram, 4999.75);
                TapeRun.Pump(200);
                Assert.Equal(36, bidDepth());

                long prints = bidPrints();
                TradeRun.Call(run.Trading, "SellMarketButton");
                TapeRun.Pump(200);
                Assert.Equal(prints + 1, bidPrints());
            }
        }

        [Fact]
        public void AutoOrdersRestAsLimitsOnTheirSideOfTheMarketAndStopBeyondIt()
        {
            using (var run = new TradeRun())
            {
                // bid 5000.00, ask 5000.25
                run.Click(JTGrid.Column.BidDepthHistogram, 4999.75);
                run.Click(JTGrid.Column.BidDepthHistogram, 5000.50);
                run.Click(JTGrid.Column.AskDepthHistogram, 5000.75);
                run.Click(JTGrid.Column.AskDepthHistogram, 4999.50);

                Assert.Equal(new[] { "Buy Limit 4999.75", "Buy Stop 5000.5", "Sell Limit 5000.75", "Sell Stop 4999.5" },
                    run.Account.Orders.Select(o => o.OrderAction + " " + o.OrderType + " " + (o.OrderType == OrderType.Limit ? o.LimitPrice : o.StopPrice).ToString(System.Globalization.CultureInfo.InvariantCulture)));
            }
        }

        [Fact]
        public void AnOrderOppositeAWorkingOrderAtItsPriceIsNotSent()
        {
            using (var run = new TradeRun())
            {
                run.Click(JTGrid.Column.BidDepthHistogram, 4999.75);
                run.Click(JTGrid.Column.AskDepthHistogram, 4999.75);
                run.Click(JTGrid.Column.AskDepthHistogram, 5000.50);
                // nor may a working order be moved onto the other side's price
                run.Drag(JTGrid.Column.LadderPrice, 5000.50, 4999.75);

                Assert.Equal(new[] { "Buy 4999.75", "Sell 5000.5" }, run.Account.Orders.Select(o => o.OrderAction + " " + (o.LimitPrice + o.StopPrice).ToString(System.Globalization.CultureInfo.InvariantCulture)));
            }
        }

        [Fact]
        public void OcoPairsTheNextTwoOrdersAndIsNotOfferedForDirectOrders()
        {
            using (var run = new TradeRun())
            {
                Assert.True(Control<Button>(run.Trading, "ocoButton").Enabled);
                TradeRun.Call(run.Trading, "OcoButton");
                run.Click(JTGrid.Column.BidDepthHistogram, 4999.75);
                Assert.True(TapeRun.Field<bool>(run.Trading, "ocoPending"));
                Assert.True(TradeRun.Get<bool>(run.Trading, "OCOState"));

                run.Click(JTGrid.Column.AskDepthHistogram, 5000.50);
                Assert.False(TapeRun.Field<bool>(run.Trading, "ocoPending"));
                Assert.False(TradeRun.Get<bool>(run.Trading, "OCOState"));
                string oco = run.Account.Orders[0].Oco;
                Assert.NotEmpty(oco);
                Assert.Equal(new[] { oco, oco }, run.Account.Orders.Select(o => o.Oco));
            }
            using (var run = new TradeRun(direct: true))
                Assert.False(Control<Button>(run.Trading, "ocoButton").Enabled);
        }

        [Fact]
        public void PrintsAtAQueuedPriceTakeFromTheSizeAheadDownToTheFront()
        {
            using (var run = new TradeRun())
            {
                TradeRun.Call(run.Trading, "JoinOfferButton");
                run.Print("08:35:03", 5000.25, 12);
                TapeRun.Pump(1200);
                Assert.Equal("1 [7]", run.OrderCell(5000.25));

                run.Print("08:35:04", 5000.25, 30);
                TapeRun.Pump(1200);
                Assert.Equal("1 [1]", run.OrderCell(5000.25));

                // a price with no own order is not tracked
                run.Print("08:35:05", 5000.00, 5);
                Assert.Equal(0, run.Grid.epiqVolume[run.Grid.GetRowFromPrice(5000.00), 1]);
            }
        }

        [Theory]
        [InlineData("JT_v5_DepthSales", true, "Sim101")]
        [InlineData("JT_v5_DepthSales_Live", false, "Sim101")]
        public void OnlyTheLiveVariantWithTheLiveTradingLicenceListsLiveAccounts(string indicator, bool liveTrading, string listed)
        {
            Account live = new Account { Name = "Live7", Id = "Live7", Mode = Mode.Live };
            Globals.Accounts.Add(live);
            try
            {
                using (var run = new TradeRun(indicator, false, liveTrading ? new[] { LicensedFeature.LiveTrading } : new LicensedFeature[0]))
                    Assert.Equal(listed, string.Join(" ", Control<ComboBox>(run.Trading, "accountComboBox").Items.Cast<string>()));
            }
            finally
            {
                Globals.Accounts.Remove(live);
            }
        }

        [Fact]
        public void NinjaListsThePlatformDatabasesTemplatesAndItsLadderOrdersCarryTheChosenOne()
        {
            Func<string> log = TradeRun.LogFromNow();
            using (var run = new TradeRun(features: LicensedFeature.AdvancedStrategyManagement))
            {
                CheckBox atm = Control<CheckBox>(run.Trading, "atmStrategyCheckBox");
                atm.Checked = true;
                Assert.True(atm.Checked);
                // only category 2 rows are templates
                Assert.Equal(new[] { "TwoTargets" }, Control<ComboBox>(run.Trading, "strategyComboBox").Items.Cast<string>());
                Assert.Equal("TwoTargets", run.Grid.JtPersistence.ATMStrategyName);
                Assert.Equal("2", Control<TextBox>(run.Trading, "qtyTextBox").Text);

                run.Click(JTGrid.Column.BidDepthHistogram, 4999.75);
                Order order = run.Working(4999.75);
                Assert.Equal("TwoTargets", order.Name);
                Assert.Equal(2, order.Quantity);
            }
            Assert.DoesNotContain("Error in load database type info", log());
            Assert.DoesNotContain("Error in load strategy details", log());

            using (var run = new TradeRun())
                Assert.False(Control<CheckBox>(run.Trading, "atmStrategyCheckBox").Enabled);
        }
    }
}
