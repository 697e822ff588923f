// Stand-in for the NinjaTrader 7 platform: market data events, the depth book, sessions and bar
// series the indicators read.
using System;
using System.Collections.Generic;
using NinjaTrader.Cbi;

namespace NinjaTrader.Data
{
    public enum MarketDataType { Ask, Bid, Last }

    public enum PeriodType { Tick, Minute }

    public class Period
    {
        public PeriodType Id { get; private set; }
        public int Value { get; private set; }
        public MarketDataType MarketDataType { get; private set; }

        public Period(PeriodType periodType, int value, MarketDataType marketDataType)
        {
            Id = periodType;
            Value = value;
            MarketDataType = marketDataType;
        }
    }

    public class MarketDataEventArgs : EventArgs
    {
        public MarketDataType MarketDataType { get; set; }
        public DateTime Time { get; set; }
        public double Price { get; set; }
        public long Volume { get; set; }
    }

    public class MarketDepthRow
    {
        public double Price { get; set; }
        public long Volume { get; set; }
        public string MarketMaker { get; set; }
    }

    /// <summary>The whole book, as it stands after the change an event reports.</summary>
    public class MarketDepth
    {
        public List<MarketDepthRow> Ask { get; } = new List<MarketDepthRow>();
        public List<MarketDepthRow> Bid { get; } = new List<MarketDepthRow>();

        /// <summary>Host call: applies one depth change to the book.</summary>
        public void Apply(MarketDataType side, Operation operation, int position, double price, long volume, string marketMaker)
        {
            List<MarketDepthRow> rows = side == MarketDataType.Ask ? Ask : Bid;
            switch (operation)
            {
                case Operation.Insert:
                    rows.Insert(Math.Min(position, rows.Count), new MarketDepthRow { Price = price, Volume = volume, MarketMaker = marketMaker });
                    break;
                case Operation.Update:
                    if (position < rows.Count)
                    {
                        rows[position].Price = price;
                        rows[position].Volume = volume;
                        rows[position].MarketMaker = marketMaker;
                    }
                    break;
                case Operation.Remove:
                    if (position < rows.Count)
                        rows.RemoveAt(position);
                    break;
            }
        }
    }

    public class MarketDepthEventArgs : EventArgs
    {
        public MarketDepth MarketDepth { get; set; }
        public MarketDataType MarketDataType { get; set; }
        public Operation Operation { get; set; }
        public int Position { get; set; }
        public double Price { get; set; }
        public long Volume { get; set; }
        public string MarketMaker { get; set; }
    }

    /// <summary>A session time; lets callers pass a DateTime to the ref form of GetNextBeginEnd.</summary>
    public struct SessionTime
    {
        public DateTime Time;

        public static implicit operator SessionTime(DateTime time)
        {
            return new SessionTime { Time = time };
        }
    }

    /// <summary>
    /// A daily trading session from BeginTime to EndTime; an end at or before the begin ends on the
    /// next day, so the default 00:00-00:00 is a 24-hour session.
    /// </summary>
    public class Session
    {
        public TimeSpan BeginTime { get; set; }
        public TimeSpan EndTime { get; set; }

        /// <summary>The session that holds the time, or else the next one to begin.</summary>
        public void GetNextBeginEnd(DateTime time, out DateTime sessionBegin, out DateTime sessionEnd)
        {
            sessionBegin = time.Date + BeginTime;
            if (sessionBegin > time)
                sessionBegin = sessionBegin.AddDays(-1);
            sessionEnd = sessionBegin.Date + EndTime;
            if (sessionEnd <= sessionBegin)
                sessionEnd = sessionEnd.AddDays(1);
            if (time >= sessionEnd)
            {
                sessionBegin = sessionBegin.AddDays(1);
                sessionEnd = sessionEnd.AddDays(1);
            }
        }

        public void GetNextBeginEnd(SessionTime time, ref DateTime sessionBegin, ref DateTime sessionEnd)
        {
            GetNextBeginEnd(time.Time, out sessionBegin, out sessionEnd);
        }
    }

    public class Bar
    {
        public DateTime Time { get; set; }
        public double Open { get; set; }
        public double High { get; set; }
        public double Low { get; set; }
        public double Close { get; set; }
        public long Volume { get; set; }
        public bool FirstBarOfSession { get; set; }
        internal DateTime SessionBegin;
        internal int Ticks;
    }

    /// <summary>A value per bar, read as series[barsAgo] from the bar being processed.</summary>
    public class BarSeries<T>
    {
        private readonly Func<int, T> get;

        public BarSeries(Func<int, T> get)
        {
            this.get = get;
        }

        public T this[int barsAgo]
        {
            get { return get(barsAgo); }
        }
    }

    /// <summary>
    /// A bar series built from the trades the host replays. Minute bars are stamped with their end
    /// time; a bar also ends at a session change, and the next one is the session's first bar.
    /// </summary>
    public class Bars : IDisposable
    {
        public Instrument Instrument { get; private set; }
        public Period Period { get; private set; }
        public Session Session { get; private set; }
        public List<Bar> Items { get; } = new List<Bar>();

        /// <summary>Index of the bar being processed (set by the host).</summary>
        public int CurrentBar { get; set; }

        /// <summary>Host hook that answers <see cref="GetBars"/> from the data it holds.</summary>
        public static Func<Instrument, Period, DateTime, DateTime, Bars> Provider;

        public Bars(Instrument instrument, Period period, Session session)
        {
            Instrument = instrument;
            Period = period;
            Session = session;
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public bool FirstBarOfSession
        {
            get { return CurrentBar >= 0 && CurrentBar < Items.Count && Items[CurrentBar].FirstBarOfSession; }
        }

        public Bar Get(int index)
        {
            return Items[index];
        }

        public double GetClose(int index)
        {
            return Items[index].Close;
        }

        public long GetVolume(int index)
        {
            return Items[index].Volume;
        }

        public void Dispose()
        {
        }

        public static Bars GetBars(Instrument instrument, Period period, DateTime from, DateTime to, Session session, bool splitAdjusted, bool dividendAdjusted)
        {
            if (Provider != null)
                return Provider(instrument, period, from, to);
            return new Bars(instrument, period, session);
        }

        /// <summary>Host call: adds a trade. Returns true when the trade opened a new bar.</summary>
        public bool AddTick(DateTime time, double price, long volume)
        {
            DateTime begin, end;
            Session.GetNextBeginEnd(time, out begin, out end);
            DateTime barTime = time;
            if (Period.Id == PeriodType.Minute)
            {
                long length = Period.Value * TimeSpan.TicksPerMinute;
                barTime = new DateTime(((time.Ticks - 1) / length + 1) * length);
                if (barTime > end)
                    barTime = end;
            }
            Bar last = Items.Count > 0 ? Items[Items.Count - 1] : null;
            bool newSession = last == null || last.SessionBegin != begin;
            bool newBar = newSession
                || (Period.Id == PeriodType.Minute && barTime > last.Time)
                || (Period.Id == PeriodType.Tick && last.Ticks >= Period.Value);
            if (newBar)
            {
                last = new Bar { Time = barTime, Open = price, High = price, Low = price, FirstBarOfSession = newSession, SessionBegin = begin };
                Items.Add(last);
            }
            if (Period.Id == PeriodType.Tick)
                last.Time = time;
            last.High = Math.Max(last.High, price);
            last.Low = Math.Min(last.Low, price);
            last.Close = price;
            last.Volume += volume;
            last.Ticks++;
            return newBar;
        }
    }
}
