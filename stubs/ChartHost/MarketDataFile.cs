// Stand-in for the NinjaTrader 7 platform's market data feed: reads a small market-data file.
//
// Lines before the data may set "instrument=", "ticksize=" and "session=HH:mm-HH:mm"; "#" starts a
// comment. Each data line is: time,kind,price,volume[,position,operation]
//   kind: bid | ask | last | depth-bid | depth-ask; operation (depth only): insert | update | remove
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NinjaTrader.Cbi;
using NinjaTrader.Data;

namespace ChartHost
{
    public class MarketEvent
    {
        public DateTime Time;
        public MarketDataType Type;
        public bool IsDepth;
        public double Price;
        public long Volume;
        public int Position;
        public Operation Operation;
    }

    public class MarketDataFile
    {
        public string InstrumentName = "ES 03-25";
        public double TickSize = 0.25;
        public TimeSpan SessionBegin = TimeSpan.Zero;
        public TimeSpan SessionEnd = TimeSpan.Zero;
        public List<MarketEvent> Events = new List<MarketEvent>();

        public static MarketDataFile Read(string path)
        {
            return Parse(File.ReadAllLines(path));
        }

        public static MarketDataFile Parse(IEnumerable<string> lines)
        {
            MarketDataFile file = new MarketDataFile();
            CultureInfo inv = CultureInfo.InvariantCulture;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                int eq = line.IndexOf('=');
                if (eq > 0 && line.IndexOf(',') < 0)
                {
                    string key = line.Substring(0, eq).Trim().ToLowerInvariant();
                    string value = line.Substring(eq + 1).Trim();
                    if (key == "instrument") file.InstrumentName = value;
                    else if (key == "ticksize") file.TickSize = double.Parse(value, inv);
                    else if (key == "session")
                    {
                        string[] times = value.Split('-');
                        file.SessionBegin = TimeSpan.Parse(times[0], inv);
                        file.SessionEnd = TimeSpan.Parse(times[1], inv);
                    }
                    continue;
                }
                string[] f = line.Split(',');
                MarketEvent e = new MarketEvent
                {
                    Time = DateTime.Parse(f[0], inv),
                    Price = double.Parse(f[2], inv),
                    Volume = long.Parse(f[3], inv)
                };
                switch (f[1].Trim().ToLowerInvariant())
                {
                    case "bid": e.Type = MarketDataType.Bid; break;
                    case "ask": e.Type = MarketDataType.Ask; break;
                    case "last": e.Type = MarketDataType.Last; break;
                    case "depth-bid": e.Type = MarketDataType.Bid; e.IsDepth = true; break;
                    case "depth-ask": e.Type = MarketDataType.Ask; e.IsDepth = true; break;
                    default: throw new FormatException("Unknown kind in line: " + line);
                }
                if (e.IsDepth)
                {
                    e.Position = int.Parse(f[4], inv);
                    e.Operation = (Operation)Enum.Parse(typeof(Operation), f[5].Trim(), true);
                }
                file.Events.Add(e);
            }
            return file;
        }
    }
}
