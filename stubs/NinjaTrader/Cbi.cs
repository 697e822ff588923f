// Stand-in for the NinjaTrader 7 platform: the Cbi (core business) enums, instrument, licence,
// option and global lists the indicators read.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace NinjaTrader.Cbi
{
    public enum Priority { Low, Medium, High }

    public enum LogLevel { Information, Normal, Warning, Error }

    public enum Operation { Insert, Update, Remove }

    public enum MarketPosition { Flat, Long, Short }

    public enum OrderAction { Buy, BuyToCover, Sell, SellShort }

    public enum OrderType { Limit, Market, Stop, StopLimit, Unknown }

    public enum OrderState { Accepted, Cancelled, Filled, Initialized, PartFilled, PendingCancel, PendingChange, PendingSubmit, Rejected, Working, Unknown }

    /// <summary>Union of the spellings both Depth and Sales variants use.</summary>
    public enum TimeInForce { Day, Gtc, Gtd, Ioc, Opg, OnClose, OnOpen }

    /// <summary>
    /// Union of the spellings both Depth and Sales variants use. The Live variant names the
    /// simulation account's mode Historical where the other names it Simulation (it reads both),
    /// so the two are one value.
    /// </summary>
    public enum Mode { Live, Simulation, Replay, Historical = Simulation }

    public enum InstrumentType { Future, Stock, Index, Currency, Option }

    public enum LicensedFeature { LiveTrading, SuperDom, AdvancedStrategyManagement }

    public class MasterInstrument
    {
        public string Name { get; set; }
        public double TickSize { get; set; }
        public InstrumentType InstrumentType { get; set; }

        public double Round2TickSize(double price)
        {
            if (TickSize <= 0) return price;
            return Math.Round(Math.Round(price / TickSize) * TickSize, 10);
        }

        /// <summary>Prints the price with as many decimals as the tick size has.</summary>
        public string FormatPrice(double price)
        {
            int decimals = 0;
            double tick = TickSize;
            while (decimals < 8 && Math.Abs(tick - Math.Round(tick)) > 1e-9)
            {
                tick *= 10;
                decimals++;
            }
            return Round2TickSize(price).ToString("F" + decimals, CultureInfo.CurrentCulture);
        }
    }

    public class Instrument
    {
        public string FullName { get; set; }
        public MasterInstrument MasterInstrument { get; set; }

        public override string ToString()
        {
            return FullName;
        }
    }

    /// <summary>
    /// The platform's licence flags. The stand-in grants nothing: every flag is false and no feature
    /// is licensed.
    /// </summary>
    public class License
    {
        public static bool IsAdmin { get; set; }
        public static bool IsCme { get; set; }
        public static bool IsDirect { get; set; }
        public static bool IsDirectLegacy { get; set; }
        public static bool IsEurex { get; set; }
        public static bool IsMultiBroker { get; set; }
        public static bool IsStandard { get; set; }
        public static string LicenseType { get; set; } = "";
        public static int SuperDomRoyalty { get; set; }
        public static LicensedFeature[] LicensedFeatures { get; set; } = new LicensedFeature[0];
    }

    public static class AutoTrade
    {
        public static bool Enabled { get; set; }
    }

    public class SimOptions
    {
        public static SimOptions Options { get; } = new SimOptions();
        public bool GlobalSimulationMode { get; set; }
    }

    public static class Core
    {
        public static string DbDir { get; set; } = "";
        public static string InstallDir { get; set; } = "";
        public static bool Is64Bit { get { return Environment.Is64BitProcess; } }
    }

    public class Connection
    {
        public object Adapter { get; set; } = "NinjaTrader.Sim.Adapter";
    }

    public static class Globals
    {
        public static List<Account> Accounts { get; } = new List<Account>();
        public static List<Connection> Connections { get; } = new List<Connection>();
    }
}
