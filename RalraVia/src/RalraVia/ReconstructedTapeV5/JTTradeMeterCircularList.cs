/*
 * Keeps rolling bid and offer volume totals over a fixed number of slots, with one ring for each
 * side, and trades close in time share a slot. Add routes each trade by side. A trade takes a new
 * slot only when it comes more than 1000 time units after the newest slot, and once the ring is
 * full the oldest content is overwritten. TotalBid and TotalAsk are running sums of the slot
 * volumes, so each write, overwrite and RemoveOldItem purge adjusts them. Reset rebuilds both
 * rings, and changing TimeOutSecond calls it. The add, purge and reset paths swallow exceptions
 * and keep whatever state they reached.
 */
using NinjaTrader.Data;

namespace RalraVia.ReconstructedTapeV5
{
    public class JTTradeMeterCircularList
    {
        /// <summary>
        /// Counts bid slots written so far, held at no more than the slot count.
        /// </summary>
        private int m_backPointer;
        /// <summary>
        /// Next bid slot to write. It moves downward and wraps from 0 to the top index, so after a
        /// write the slot just filled sits one above it, modulo the slot count.
        /// </summary>
        private int m_currentBidPointer;
        /// <summary>
        /// Cutoff time passed to the last RemoveOldItem call, or 0 before any call.
        /// </summary>
        private long m_lastRemove;
        private JTRTTrade[] m_listBid;
        private JTRTTrade[] m_listOffer;
        private int m_offerBackPointer;
        private int m_offerCurrentPointer;
        /// <summary>
        /// Number of slots in each ring; it also serves as the modulus for pointer wraparound.
        /// </summary>
        private int m_timeOutSecond;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private long m_totalAsk;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private long m_totalBid;

/// <summary>
/// The slot count is stored before Reset because Reset sizes both rings and places the pointers
/// from it.
/// </summary>
public JTTradeMeterCircularList(int timeOutSecond)
        {
            this.m_lastRemove = 0L;
            this.m_timeOutSecond = timeOutSecond;
            this.Reset();
        }

/// <summary>
/// Setting a different value discards both rings and totals, while setting the same value keeps
/// them.
/// </summary>
public int TimeOutSecond
        {
            get
            {
                return this.m_timeOutSecond;
            }
            set
            {
                if (this.m_timeOutSecond != value)
                {
                    this.m_timeOutSecond = value;
                    this.Reset();
                }
            }
        }

protected internal long RemovedLastTime
        {
            get
            {
                return this.m_lastRemove;
            }
        }

/// <summary>
/// The caller chooses the side: true writes to the bid ring and TotalBid, false writes to the offer
/// ring and TotalAsk.
/// </summary>
public void Add(JTRTTrade jtTrade, bool isBid)
        {
            if (isBid)
            {
                this.AddBid(jtTrade);
            }
            else
            {
                this.AddOffer(jtTrade);
            }
        }

private void AddBid(JTRTTrade jtTrade)
        {
            try
            {
                // A slot count of 0 leaves the pointer at -1 after Reset, so every trade returns
                // here before the modulo below could divide by zero.
                if (this.m_currentBidPointer < 0)
                {
                    return;
                }
                // The slot written last sits one above the write position. A trade within a second
                // of it joins that slot.
                int lastBidPointer = (this.m_currentBidPointer + 1) % this.m_timeOutSecond;
                // Example with 3 slots: a trade at 5000 fills slot 2 and the pointer moves to 1. A
                // trade at 5500 sees slot 2 at 5000 >= 4500 and adds its volume there, while a
                // trade at 6200 fails the test and goes to slot 1. An empty slot has time 0 and
                // never merges.
                if (this.m_listBid[lastBidPointer].TradeTime != 0L && this.m_listBid[lastBidPointer].TradeTime >= (jtTrade.TradeTime - 1000L))
                {
                    this.m_listBid[lastBidPointer].Volume += jtTrade.Volume;
                    this.TotalBid += jtTrade.Volume;
                    return;
                }
                if (this.m_listBid[this.m_currentBidPointer].TradeTime == 0L)
                {
                    this.m_listBid[this.m_currentBidPointer].Volume = jtTrade.Volume;
                    this.m_listBid[this.m_currentBidPointer].TradeTime = jtTrade.TradeTime;
                }
                else
                {
                    // Before a used slot is overwritten, its old volume is taken off the total, so
                    // the total stays the sum of what the ring holds.
                    this.TotalBid -= this.m_listBid[this.m_currentBidPointer].Volume;
                    this.m_listBid[this.m_currentBidPointer].Volume = jtTrade.Volume;
                    this.m_listBid[this.m_currentBidPointer].TradeTime = jtTrade.TradeTime;
                }
                // Moving down after the write keeps the slot just filled at pointer + 1, which is
                // where the next merge test looks.
                this.m_currentBidPointer -= 1;
                if (this.m_currentBidPointer < 0)
                {
                    this.m_currentBidPointer = this.m_timeOutSecond - 1;
                }
                if (this.m_backPointer < this.m_timeOutSecond)
                {
                    this.m_backPointer += 1;
                }
                else if (this.m_backPointer > this.m_timeOutSecond)
                {
                    this.m_backPointer = this.m_timeOutSecond;
                }
                this.TotalBid += jtTrade.Volume;
            }
            catch
            {
            }
        }

private void AddOffer(JTRTTrade jtTrade)
        {
            try
            {
                if (this.m_offerCurrentPointer < 0)
                {
                    return;
                }
                // Same scheme as AddBid, applied to the offer ring and TotalAsk.
                int lastOfferPointer = (this.m_offerCurrentPointer + 1) % this.m_timeOutSecond;
                if (this.m_listOffer[lastOfferPointer].TradeTime != 0L && this.m_listOffer[lastOfferPointer].TradeTime >= (jtTrade.TradeTime - 1000L))
                {
                    this.m_listOffer[lastOfferPointer].Volume += jtTrade.Volume;
                    this.TotalAsk += jtTrade.Volume;
                    return;
                }
                if (this.m_listOffer[this.m_offerCurrentPointer].TradeTime == 0L)
                {
                    this.m_listOffer[this.m_offerCurrentPointer].Volume = jtTrade.Volume;
                    this.m_listOffer[this.m_offerCurrentPointer].TradeTime = jtTrade.TradeTime;
                }
                else
                {
                    this.TotalAsk -= this.m_listOffer[this.m_offerCurrentPointer].Volume;
                    this.m_listOffer[this.m_offerCurrentPointer].Volume = jtTrade.Volume;
                    this.m_listOffer[this.m_offerCurrentPointer].TradeTime = jtTrade.TradeTime;
                }
                this.m_offerCurrentPointer -= 1;
                if (this.m_offerCurrentPointer < 0)
                {
                    this.m_offerCurrentPointer = this.m_timeOutSecond - 1;
                }
                if (this.m_offerBackPointer < this.m_timeOutSecond)
                {
                    this.m_offerBackPointer += 1;
                }
                else if (this.m_offerBackPointer > this.m_timeOutSecond)
                {
                    this.m_offerBackPointer = this.m_timeOutSecond;
                }
                this.TotalAsk = this.TotalAsk + jtTrade.Volume;
            }
            catch
            {
            }
        }

/// <summary>
/// Clears each slot on both sides whose time is earlier than removeLast and takes its volume off
/// the matching total, while a slot at exactly removeLast stays. The pointers do not move, so a
/// cleared slot is refilled only when the write pointer comes round to it.
/// </summary>
public void RemoveOldItem(long removeLast)
        {
            try
            {
                this.m_lastRemove = removeLast;
                for (int i = 0; i < this.m_listOffer.Length; i++)
                {
                    if (this.RemovedLastTime > this.m_listOffer[i].TradeTime)
                    {
                        this.TotalAsk -= this.m_listOffer[i].Volume;
                        this.m_listOffer[i].TradeTime = 0L;
                        this.m_listOffer[i].Volume = 0L;
                    }
                }
                for (int i = 0; i < this.m_listBid.Length; i++)
                {
                    if (this.RemovedLastTime > this.m_listBid[i].TradeTime)
                    {
                        this.TotalBid -= this.m_listBid[i].Volume;
                        this.m_listBid[i].TradeTime = 0L;
                        this.m_listBid[i].Volume = 0L;
                    }
                }
            }
            catch
            {
            }
        }

/// <summary>
/// Totals go to 0 and both rings become fresh arrays of the current slot count, with pointers at
/// the top index. The RemoveOldItem cutoff is kept.
/// </summary>
public void Reset()
        {
            try
            {
                this.m_backPointer = 0;
                this.m_offerBackPointer = 0;
                this.m_currentBidPointer = this.m_timeOutSecond - 1;
                this.m_offerCurrentPointer = this.m_timeOutSecond - 1;
                this.TotalAsk = 0L;
                this.TotalBid = 0L;
                this.m_listBid = new JTRTTrade[this.m_timeOutSecond];
                this.m_listOffer = new JTRTTrade[this.m_timeOutSecond];
            }
            catch
            {
            }
        }

public long TotalAsk
        {
            get
            {
                return this.m_totalAsk;
            }
            set
            {
                this.m_totalAsk = value;
            }
        }

public long TotalBid
        {
            get
            {
                return this.m_totalBid;
            }
            set
            {
                this.m_totalBid = value;
            }
        }
    }
}
