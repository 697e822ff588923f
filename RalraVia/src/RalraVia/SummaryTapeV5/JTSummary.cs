/*
 * Builds a running time-and-sales summary for one symbol. Quote and trade events arrive through
 * OnLevelOne, where each trade is counted on the ask or the bid side; the sizes add up until the
 * inside quote moves, and then the totals become a committed row in a circular list that
 * JTCTMainView draws. Delta (ask-side minus bid-side volume) and each row's up/down direction are
 * colored and compared to raise divergence, large-quantity and iceberg alerts through IJTCTAlert.
 * Two WinForms timers drive the rest: a 250 ms tick enables input, redraws whatever the MaxPrints
 * throttle skipped and pushes pending quote-size changes, while a 200 ms tick decides iceberg
 * alerts from counters that OnLevelOne keeps. Settings loaded in the constructor fix the font,
 * colors, spacing and list length, and the row format strings are rebuilt whenever a column must
 * widen or Reformat is set.
 */
using NinjaTrader.Data;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
namespace RalraVia.SummaryTapeV5
{
    public class JTSummary
    {
        /// <summary>
        /// Declares the Win32 OutputDebugString entry point in kernel32, which sends a string to an
        /// attached debugger.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern void OutputDebugString(string lpOutputString);
        /// <summary>
        /// The order of steps matters: ManageData must run first because the font, colors, list
        /// length and spacing all read settings. The stopwatch starts before the timers whose
        /// handlers compare deadlines against it. The processor timer always starts, while the
        /// iceberg timer starts only if an iceberg option is on.
        /// </summary>
        public JTSummary(IJTCTData data, IJTCTAlert alert, IJTCTPersistence persistence, IJTPlatformData platformData, string SymName, string platform)
        {
            decimalSeparator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            parsedPriceString = "";
            os = System.Environment.OSVersion;
            dataSource = data;
            alerter = alert;
            persistenceStore = persistence;
            platformInfo = platformData;
            simbol = platform;
            symname = SymName;
            ManageData();
            textFont = GetTextFont();
            SetupColors();
            // Row capacity comes from settings.NumRows; onNewSession later replaces this list with
            // a fresh one of the same size.
            circularList = new JTCircularList(settings.NumRows);
            jTCTMainView = new JTCTMainView(this, persistenceStore, symname);
            jTCTMainView.Show();
            stopwatch.Start();
            SetColumnSpacing();
            icebergTimer.Tick += new EventHandler(icebergTimer_Tick);
            icebergTimer.Interval = 200;
            ChangeIcebergTimer();
            processorTimer.Tick += new EventHandler(CatchUpProcessor);
            processorTimer.Interval = 250;
            processorTimer.Start();
        }
        /// <summary>
        /// Single entry point for market data: typeBAL selects an Ask, Bid or Last update, and any
        /// other value is ignored. Nothing is processed until the first processor tick has set
        /// init, and nothing while onNewSession is rebuilding state.
        /// </summary>
        public void OnLevelOne(string typeBAL, DateTime time, double price, long size)
        {
            if (!init || isResetting)
                return;
            // Price formatting is worked out once, from the tick size and the price of the first
            // accepted event. onNewSession does not clear isInit, so this is not redone after a
            // reset.
            if (!isInit)
            {
                isInit = true;
                ticksize = dataSource.GetTickSize();
                // Cleared here so that only the platform-specific helpers below can turn on the
                // re-punctuation path.
                prices = false;

                if (simbol == "Ninja")
                    FormatPriceInfoNinja();
                else if (simbol == "OEC")
                    FormatPriceInfoOec();
                FormatOutputStrings(price);
            }
            if (typeBAL == "Ask")
            {
                // askSize is the book size scaled by DepthMult and feeds the iceberg baseline;
                // askVolume keeps the raw size for the depth columns.
                askSize = size * settings.DepthMult;
                if (askPrice != price)
                {
                    askVolume = size;
                    // A new ask price means the ask changed most recently; the Last branch reads
                    // this flag to pick a side when bid and ask are locked.
                    bidChangedLast = false;
                    // A lower ask opens a 1500 ms settling window, and icebergTimer_Tick records
                    // the size resting there once it expires. askPrice starts at 0, so the first
                    // ask quote, and the first one after a session reset, takes the else branch
                    // instead.
                    if (price < askPrice)
                    {
                        askTimerDeadline = (stopwatch.ElapsedMilliseconds + 1500L);
                        askPrice = price;
                        askIcebergTimerOn = true;
                    }
                    else
                    {
                        // A higher ask sets the baseline at once: minimum = max(1.5 × scaled size,
                        // IceberAlertMinQty). For example, size 40, DepthMult 1 and a minimum
                        // quantity of 50 give max(60, 50) = 60 that must trade at this ask before
                        // an iceberg alert.
                        initAskSize = (size * settings.DepthMult);
                        askIcebergMinimum = Math.Max((double)(size * settings.DepthMult * 1.5), (double)settings.IceberAlertMinQty);
                        askIcebergTimerOn = false;
                        askIcebergAlerted = false;
                        askAtTradeSize = 0L;
                        askPrice = price;
                        askIcebergTimerOn = false;
                    }
                }
                else if (askVolume != size)
                {
                    askVolume = size;
                    levelOneUpdate = true;
                }
            }
            else if (typeBAL == "Bid")
            {
                bidSize = size * settings.DepthMult;
                if (bidPrice != price)
                {
                    bidVolume = size;
                    bidChangedLast = true;
                    // Mirror of the ask side: a higher bid opens the settling window. bidPrice
                    // starts at 0, so any positive first bid takes this branch.
                    if (price > bidPrice)
                    {
                        bidTimerDeadline = (stopwatch.ElapsedMilliseconds + 1500L);
                        bidPrice = price;
                        bidIcebergTimerOn = true;
                    }
                    else
                    {
                        initBidSize = (size * settings.DepthMult);
                        bidIcebergMinimum = Math.Max((double)(size * settings.DepthMult * 1.5), (double)settings.IceberAlertMinQty);
                        bidIcebergAlerted = false;
                        bidIcebergTimerOn = false;
                        bidAtTradeSize = 0L;
                        bidPrice = price;
                        bidIcebergTimerOn = false;
                    }
                }
                else if (bidVolume != size)
                {
                    bidVolume = size;
                    levelOneUpdate = true;
                }
            }
            else if (typeBAL == "Last")
            {
                // A trade first closes the current row if the inside market moved since the last
                // row: a lower ask marks a down-tick (RUD -1), otherwise a higher bid marks an
                // up-tick (RUD 1). The row is committed with the sizes gathered so far, then the
                // counters restart and the quotes become the new reference. lastAskPrice starts at
                // 9999999, so the first trade after a positive ask quote always commits.
                if (askPrice < lastAskPrice)
                {
                    RUD = -1;
                    FormatOutputStrings(true, false);
                    bidTradeSize = 0L;
                    askTradeSize = 0L;
                    lastAskPrice = askPrice;
                    lastBidPrice = bidPrice;
                }
                else if (bidPrice > lastBidPrice)
                {
                    RUD = 1;
                    FormatOutputStrings(true, false);
                    bidTradeSize = 0L;
                    askTradeSize = 0L;
                    lastAskPrice = askPrice;
                    lastBidPrice = bidPrice;
                }
                // Locked market: the trade goes to the ask side when the bid moved last, otherwise
                // to the bid side.
                if (price == askPrice && askPrice == bidPrice)
                {
                    if (bidChangedLast)
                    {
                        askTradeSize += size;
                        delta += size;
                        FormatOutputStrings(false, false);
                    }
                    else
                    {
                        bidTradeSize += size;
                        delta -= size;
                        FormatOutputStrings(false, false);
                    }
                }
                else if (price >= askPrice)
                {
                    askTradeSize += size;
                    if (price == askPrice)
                        askAtTradeSize += size;
                    delta += size;
                    FormatOutputStrings(false, false);
                }
                else if (price <= bidPrice)
                {
                    bidTradeSize += size;
                    if (price == bidPrice)
                        bidAtTradeSize += size;
                    delta -= size;
                    FormatOutputStrings(false, false);
                }

                // Stamped last, so the row committed above and the first-line refresh both still
                // show the previous trade's time; the next render shows this one.
                lastTradeTime = time;
            }
        }
        /// <summary>
        /// Picks a default font by OS major version (below 6 gets Arial Unicode MS), but a font
        /// stored in settings.TextFontJT always wins.
        /// </summary>
        private Font GetTextFont()
        {
            OperatingSystem os = Environment.OSVersion;
            Version version = os.Version;
            Font font;
            if (version.Major < 6)
                font = new Font("Arial Unicode MS", 8f, FontStyle.Regular);
            else
                font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular);
            if (settings.TextFontJT != null)
                font = settings.TextFontJT.GetFont();
            return font;
        }
        public void CloseView()
        {
            jTCTMainView.Close();
        }
        /// <summary>
        /// Runs only when ResetDelta is set. It swaps in an empty list and a new view and returns
        /// every counter and price to its field default, so the session starts from a blank tape.
        /// </summary>
        public void onNewSession()
        {
            if (settings.ResetDelta)
            {
                // OnLevelOne returns early while this flag is set, so events arriving during the
                // reset do not touch half-cleared state.
                isResetting = true;
                circularList = null;
                circularList = new JTCircularList(settings.NumRows);
                jTCTMainView.Close();
                jTCTMainView = null;
                jTCTMainView = new JTCTMainView(this, persistenceStore, symname);
                jTCTMainView.Show();
                askPrice = 0.0;
                askIcebergAlerted = false;
                initAskSize = 0L;
                askIcebergMinimum = 0.0;
                askTradeSize = 0L;
                bidPrice = 0.0;
                bidIcebergAlerted = false;
                initBidSize = 0L;
                bidIcebergMinimum = 0.0;
                bidTradeSize = 0L;
                delta = 0L;
                askSize = 0L;
                bidSize = 0L;
                // These sentinels match the field defaults: 9999999 for the ask references so the
                // first real ask compares lower, and 0 for the bid references.
                displayAskPrice = 9999999.0;
                displayBidPrice = 0.0;
                askAtTradeSize = 0L;
                bidAtTradeSize = 0L;
                largeQtyFlagged = false;
                lastAskPrice = 9999999.0;
                bidChangedLast = true;
                currentPrice = 0.0;
                lastBidPrice = 0.0;
                previousDelta = 0L;
                askIcebergTimerOn = false;
                bidIcebergTimerOn = false;
                RUD = 0;
                // Commits a row with all sizes zero as the first line of the new session; RUD 0 is
                // not 1, so it takes the down-tick color.
                FormatOutputStrings(true, false);
                isResetting = false;
            }
        }
        /// <summary>
        /// Runs every 200 ms while iceberg options are on. For each side it either closes an
        /// expired settling window by recording the current resting size as the new baseline, or,
        /// outside a window, alerts once when the volume traded at that price reaches the minimum.
        /// The alerted flags are cleared only when a new baseline is set, so each baseline alerts
        /// at most once.
        /// </summary>
        private void icebergTimer_Tick(object sender, EventArgs e)
        {
            if (askIcebergTimerOn)
            {
                if (stopwatch.ElapsedMilliseconds > askTimerDeadline)
                {
                    askIcebergTimerOn = false;
                    askIcebergAlerted = false;
                    initAskSize = askSize;
                    // Example: askSize 200 after the window and IceberAlertMinQty 100 give a
                    // minimum of max(300, 100) = 300.
                    askIcebergMinimum = Math.Max((double)(initAskSize * 1.5), (double)settings.IceberAlertMinQty);
                    askAtTradeSize = 0L;
                }
            }
            else if (askAtTradeSize >= askIcebergMinimum && !askIcebergAlerted && !askIcebergTimerOn && initAskSize != 0L && (settings.IcebergAlert || settings.PlotIceberg))
            {
                // When only PlotIceberg is on, the flag is still set, but AlertAPI is not called
                // in this method.
                askIcebergAlerted = true;
                if (settings.IcebergAlert)
                {
                    icebergCount++;
                    alertText = String.Concat(new string[]
                    {
                        dataSource.GetFormattedPrice(askPrice),
                        " Initial Limit ",
                        Convert.ToString(initAskSize),
                        ", Traded ",
                        Convert.ToString(askAtTradeSize),
                        ", Curr Lmt ",
                        Convert.ToString(askSize)
                    });
                    // A zero askPrice means there is no quote yet, so no alert or sound is sent.
                    if (askPrice > 0.0)
                    {
                        alerter.AlertAPI("Iceberg on Ask at " + alertText, currentTrade.BackColor, downTickColor, askPrice, settings.PlotIceberg, "TD", askIcebergColor);
                        // Sound indexes are fixed per alert kind in this class: 1 ask iceberg, 2
                        // bid iceberg, 3 ask large quantity, 4 bid large quantity, 5 bearish
                        // divergence, 6 bullish divergence.
                        if (settings.AskIcebergAlertWav != "none")
                            jTCTMainView.PlaySounds(1);
                    }
                }

            }
            if (bidIcebergTimerOn)
            {
                if (stopwatch.ElapsedMilliseconds >= bidTimerDeadline)
                {
                    bidIcebergTimerOn = false;
                    bidIcebergAlerted = false;
                    initBidSize = bidSize;
                    bidIcebergMinimum = Math.Max((double)(initBidSize * 1.5), (double)settings.IceberAlertMinQty);
                    bidAtTradeSize = 0L;
                }
            }
            else if (bidAtTradeSize >= bidIcebergMinimum && !bidIcebergAlerted && !bidIcebergTimerOn && initBidSize != 0L && (settings.IcebergAlert || settings.PlotIceberg))
            {
                bidIcebergAlerted = true;
                if (settings.IcebergAlert)
                {

                    icebergCount++;
                    alertText = String.Concat(new string[]
                    {
                        dataSource.GetFormattedPrice(bidPrice),
                        " Initial Limit ",
                        Convert.ToString(initBidSize),
                        ", Traded ",
                        Convert.ToString(bidAtTradeSize),
                        ", Curr Lmt ",
                        Convert.ToString(bidSize)
                    });
                    if (bidPrice > 0.0)
                    {
                        alerter.AlertAPI("Iceberg on Bid at " + alertText, currentTrade.BackColor, upTickColor, bidPrice, settings.PlotIceberg, "TU", bidIcebergColor);
                        if (settings.BidIcebergAlertWav != "none")
                            jTCTMainView.PlaySounds(2);
                    }
                }
            }

        }
        protected void Initialize() { }
        /// <summary>
        /// Every 250 ms it enables OnLevelOne through init and resets the per-interval counter used
        /// by the MaxPrints throttle. It then redraws the full list if a refresh was skipped and
        /// flushes a pending quote-size change as a first-line refresh.
        /// </summary>
        public void CatchUpProcessor(object sender, EventArgs e)
        {
            init = true;
            printCounter = 0;
            if (missedUpdate)
            {
                missedUpdate = false;
                jTCTMainView.DisplayTrades(circularList);
            }
            if (levelOneUpdate)
            {
                FormatOutputStrings(false, true);
                levelOneUpdate = false;
            }
        }

        /// <summary>
        /// Renders currentTrade from the accumulated state. trade=true commits it as a new row,
        /// raises the commit-time alerts and may reset delta. trade=false only rewrites the first
        /// line: levelOne=true is used for quote-size changes and always includes depth, while
        /// false is used for trade updates, which also check the large-quantity threshold.
        /// </summary>
        private void FormatOutputStrings(bool trade, bool levelOne)
        {
            // Reformat requests are handled here, before the widths are checked, so changed
            // spacing or digits apply to this render.
            if (changeFormatting)
            {
                FormatOutputStrings(currentPrice);
                changeFormatting = false;
            }
            currentPrice = CorrectPrice(currentPrice, settings.LeastSignificantDigits, pricePrecision);

            maxTradeSize = Math.Max(bidTradeSize, askTradeSize);
            // Columns only ever widen: a size, full price or positive delta that no longer fits
            // makes its width be recomputed, and then all format strings are rebuilt.
            if (maxTradeSize > maxSizeForWidth || (currentPrice > maxPriceForWidth && settings.LeastSignificantDigits == 0) || delta > maxDeltaForWidth)
            {
                if (maxTradeSize > maxSizeForWidth)
                {
                    // Example: maxTradeSize 12345 exceeds 9999, so sizeWidth becomes 5 and the
                    // loop builds 9 + 90 + 900 + 9000 + 90000 = 99999 as the new limit.
                    sizeWidth = maxTradeSize.ToString().Length;
                    maxSizeForWidth = 0L;
                    long num = 1L;
                    for (int i = 0; i < sizeWidth; i++)
                    {
                        maxSizeForWidth += 9L * num;
                        num *= 10L;
                    }
                }
                // Price width is tracked only when the full price is shown (LeastSignificantDigits
                // 0).
                if (currentPrice > maxPriceForWidth && settings.LeastSignificantDigits == 0)
                {
                    integerPartString = Convert.ToString(Math.Floor(currentPrice));
                    integerDigits = integerPartString.Length;
                    maxPriceForWidth = 0L;
                    long num = 1L;
                    for (int i = 0; i < integerDigits; i++)
                    {
                        maxPriceForWidth += 9L * num;
                        num *= 10L;
                    }
                }
                // Only a positive delta is compared with the limit here.
                if (delta > maxDeltaForWidth)
                {
                    deltaWidth = delta.ToString().Length;
                    maxDeltaForWidth = 0L;
                    long num = 1L;
                    for (int i = 0; i < deltaWidth; i++)
                    {
                        maxDeltaForWidth += 9L * num;
                        num *= 10L;
                    }
                }
                FormatOutputStrings(currentPrice);
            }
            currentTrade.BackColor = backgroundColor;
            currentTrade.DeltaText = string.Format(deltaFormat, delta);
            // previousDelta is updated only when a row is committed, so this color shows whether
            // delta rose since the last row; an unchanged delta takes the down color.
            if (delta > previousDelta)
            {
                currentTrade.DeltaForeColor = upTickColor;
            }
            else
            {
                currentTrade.DeltaForeColor = downTickColor;
            }
            if (trade)
            {
                // A large-quantity condition flagged during trade updates is alerted again with
                // the row's final sizes, then cleared. The flag is cleared only here and only when
                // LargeQtyAlert is on; while it stays set, the check in trade updates is skipped.
                if (largeQtyFlagged && settings.LargeQtyAlert)
                {
                    largeQtyFlagged = false;
                    alertText = string.Format(alertFormat, new object[]
                    {
                        CorrectPrice(displayBidPrice, settings.LeastSignificantDigits, pricePrecision),
                        CorrectPrice(displayAskPrice, settings.LeastSignificantDigits, pricePrecision),
                        bidTradeSize,
                        askTradeSize
                    });
                    if (prices)
                        ConvertAlertText(displayAskPrice);
                    // The larger traded side picks the reference price, and a tie goes to the ask.
                    if (bidTradeSize > askTradeSize)
                    {
                        if (bidPrice > 0.0)
                        {
                            alerter.AlertAPI("Large Qty Traded. " + alertText, currentTrade.BackColor, downTickColor, bidPrice, false, "", bidLargeQtyColor);
                        }
                    }
                    else
                    {
                        if (askPrice > 0.0)
                        {
                            alerter.AlertAPI("Large Qty Traded. " + alertText, currentTrade.BackColor, upTickColor, askPrice, settings.PlotLargeQty, "", askLargeQtyColor);
                        }
                    }
                }
                if (RUD == 1)
                {
                    currentTrade.TickForeColor = upTickColor;
                }
                else
                {
                    currentTrade.TickForeColor = downTickColor;
                }
                previousDelta = delta;
                // With ShowDepth, the raw bid and ask volumes fill slots {5} and {6}; the shorter
                // tickFormat built without depth has no slots for them.
                if (settings.ShowDepth)
                    currentTrade.TickText = string.Format(tickFormat, new object[]
                    {
                        lastTradeTime,
                        CorrectPrice(displayBidPrice, settings.LeastSignificantDigits, pricePrecision),
                        CorrectPrice(displayAskPrice, settings.LeastSignificantDigits, pricePrecision),
                        bidTradeSize,
                        askTradeSize,
                        bidVolume,
                        askVolume
                    });
                else
                    currentTrade.TickText = string.Format(tickFormat, new object[]
                    {
                        lastTradeTime,
                        CorrectPrice(displayBidPrice, settings.LeastSignificantDigits, pricePrecision),
                        CorrectPrice(displayAskPrice, settings.LeastSignificantDigits, pricePrecision),
                        bidTradeSize,
                        askTradeSize
                    });
                currentTrade.TickTextSize = jTCTMainView.TickTextWidth;
                if (prices)
                    ConvertTickText(displayAskPrice);
                // Spaces become U+2007 figure spaces, which Unicode defines as digit-wide, so the
                // columns stay aligned in proportional fonts.
                currentTrade.TickText = currentTrade.TickText.Replace(' ', '\u2007');
                // Commit paths call both Append and Add on the list, whereas first-line refreshes
                // call only Append.
                circularList.Append(currentTrade);
                circularList.Add(currentTrade);
                // The test is <=, so each processor interval allows MaxPrints + 1 redraws; for
                // example, MaxPrints 3 allows counts 0 to 3, which is four redraws. Later ones set
                // missedUpdate and the next tick redraws everything. MaxPrints 0 removes the
                // limit.
                if (printCounter <= settings.MaxPrints || settings.MaxPrints == 0)
                {
                    jTCTMainView.DisplayTrades(circularList);
                    printCounter++;
                }
                else
                {
                    missedUpdate = true;
                }

                // Divergence means the delta color and the tick color disagree, for example an
                // up-tick row whose delta did not rise. It fires only with DivergenceAlert on and
                // an imbalance |bid traded − ask traded| of at least DivAlertMin; PlotDivergence
                // on its own never gets past this test.
                if (currentTrade.DeltaForeColor != currentTrade.TickForeColor && (settings.DivergenceAlert || settings.PlotDivergence) && (Math.Abs(bidTradeSize - askTradeSize) >= settings.DivAlertMin && settings.DivergenceAlert))
                {
                    if (RUD == 1)
                    {
                        alertWav = settings.BullDivAlertWav;
                        soundIndex = 6;
                    }
                    else
                    {
                        alertWav = settings.BearDivAlertWav;
                        soundIndex = 5;
                    }
                    alertText = string.Format(alertFormat, new object[]
                    {
                        CorrectPrice(displayBidPrice, settings.LeastSignificantDigits, pricePrecision),
                        CorrectPrice(displayAskPrice, settings.LeastSignificantDigits, pricePrecision),
                        bidTradeSize,
                        askTradeSize
                    });
                    if (prices)
                        ConvertAlertText(displayAskPrice);
                    // Bullish divergence is placed at the displayed bid, bearish at the displayed
                    // ask; both require a positive askPrice.
                    if (RUD == 1)
                    {
                        if (askPrice > 0.0)
                        {
                            alerter.AlertAPI("Delta, Tick Divergence. " + alertText, currentTrade.BackColor, currentTrade.TickForeColor, displayBidPrice, settings.PlotDivergence, "DOT", bullishDivergenceColor);
                            if (settings.BullDivAlertWav != "none")
                                jTCTMainView.PlaySounds(soundIndex);
                        }
                    }
                    else if (askPrice > 0.0)
                    {
                        alerter.AlertAPI("Delta, Tick Divergence. " + alertText, currentTrade.BackColor, currentTrade.TickForeColor, displayAskPrice, settings.PlotDivergence, "DOT", bearishDivergenceColor);
                        if (settings.BearDivAlertWav != "none")
                            jTCTMainView.PlaySounds(soundIndex);
                    }
                }
                // DType 2 makes delta per-row: it restarts at zero after each commit, after the
                // color and alerts above have used it.
                if (settings.DType == 2)
                {
                    delta = 0L;
                }
            }
            else
            {

                // Quote-size refresh: the depth columns are always passed, and the display prices
                // are left as they are.
                if (levelOne)
                {
                    currentTrade.TickForeColor = currentColor;
                    currentTrade.TickText = string.Format(tickFormat, new object[]
                    {
                        lastTradeTime,
                        CorrectPrice(displayBidPrice, settings.LeastSignificantDigits, pricePrecision),
                        CorrectPrice(displayAskPrice, settings.LeastSignificantDigits, pricePrecision),
                        bidTradeSize,
                        askTradeSize,
                        bidVolume,
                        askVolume
                    });
                    currentTrade.TickTextSize = jTCTMainView.TickTextWidth;
                    if (prices)
                        ConvertTickText(displayAskPrice);
                    currentTrade.TickText = currentTrade.TickText.Replace(' ', '\u2007');
                    circularList.Append(currentTrade);
                    if (printCounter <= settings.MaxPrints || settings.MaxPrints == 0)
                    {
                        jTCTMainView.DisplayFirstLine(circularList);
                        printCounter++;
                    }
                    else
                    {
                        missedUpdate = true;
                    }
                }
                else
                {
                    // Trade-update refresh of the first line, using the same layout choice as a
                    // commit.
                    currentTrade.TickForeColor = currentColor;
                    if (settings.ShowDepth)
                        currentTrade.TickText = string.Format(tickFormat, new object[]
                        {
                            lastTradeTime,
                            CorrectPrice(displayBidPrice, settings.LeastSignificantDigits, pricePrecision),
                            CorrectPrice(displayAskPrice, settings.LeastSignificantDigits, pricePrecision),
                            bidTradeSize,
                            askTradeSize,
                            bidVolume,
                            askVolume
                        });
                    else
                        currentTrade.TickText = string.Format(tickFormat, new object[]
                        {
                            lastTradeTime,
                            CorrectPrice(displayBidPrice, settings.LeastSignificantDigits, pricePrecision),
                            CorrectPrice(displayAskPrice, settings.LeastSignificantDigits, pricePrecision),
                            bidTradeSize,
                            askTradeSize
                        });
                    currentTrade.TickTextSize = jTCTMainView.TickTextWidth;
                    if (prices)
                        ConvertTickText(displayAskPrice);
                    currentTrade.TickText = currentTrade.TickText.Replace(' ', '\u2007');
                    circularList.Append(currentTrade);
                    // The display prices advance only here, after the first line is formatted, so
                    // the line just drawn still shows the quotes from the previous trade update,
                    // and the next commit will show these.
                    displayAskPrice = askPrice;
                    displayBidPrice = bidPrice;
                    if (printCounter <= settings.MaxPrints || settings.MaxPrints == 0)
                    {
                        jTCTMainView.DisplayFirstLine(circularList);
                        printCounter++;
                    }
                    else
                    {
                        missedUpdate = true;
                    }
                }
                if (settings.LargeQtyAlert || settings.PlotLargeQty)
                    if (!largeQtyFlagged && (bidTradeSize >= settings.LargeQtyMin || askTradeSize >= settings.LargeQtyMin))
                    {

                        largeQtyFlagged = true;
                        alertText = string.Format(alertFormat, new object[]
                        {
                            CorrectPrice(bidPrice, settings.LeastSignificantDigits, pricePrecision),
                            CorrectPrice(askPrice, settings.LeastSignificantDigits, pricePrecision),
                            bidTradeSize,
                            askTradeSize
                        });
                        // The alert text here is converted against the live askPrice, while
                        // commit-time alerts use displayAskPrice.
                        if (prices)
                            ConvertAlertText(askPrice);

                        if (bidTradeSize >= settings.LargeQtyMin && bidTradeSize > askTradeSize)
                        {
                            if (bidPrice > 0.0)
                            {
                                soundIndex = 4;
                                alerter.AlertAPI("Large Qty Traded. " + alertText, currentTrade.BackColor, currentColor, bidPrice, settings.PlotLargeQty, "D", bidLargeQtyColor);
                                if (settings.BidLargeQtyAlertWav != "none")
                                    jTCTMainView.PlaySounds(soundIndex);
                            }
                        }
                        else if (askTradeSize >= settings.LargeQtyMin && askTradeSize >= bidTradeSize && askPrice > 0.0)
                        {
                            alertWav = settings.AskLargeQtyAlertWav;
                            soundIndex = 3;
                            alerter.AlertAPI("Large Qty Traded. " + alertText, currentTrade.BackColor, currentColor, askPrice, settings.PlotLargeQty, "D", askLargeQtyColor);
                            if (settings.AskLargeQtyAlertWav != "none")
                                jTCTMainView.PlaySounds(soundIndex);
                        }
                    }


            }
        }
        /// <summary>
        /// Counts decimal places by scaling by 10 until no fraction remains: 0.25 → 2.5 → 25 gives
        /// 2.
        /// </summary>
        private Int32 getPrecision(double num)
        {
            int precision = 0;
            while (num % 1 > 0)
            {
                num *= 10;
                precision++;
            }
            return precision;
        }

        /// <summary>
        /// Returns the price itself when LeastSignificantDigits is 0; otherwise it cuts the price
        /// down to its last LeastSignificantDigits digits. With pricePrecision 2 and price 1234.56:
        /// LSD 2 gives 0.56 × 100 = 56; LSD 1 gives 12345.6 → 0.6 × 10 = 6; LSD 3 gives 123.456 →
        /// 0.456 × 10 = 4.56, with no final scaling since 2 &lt; 3.
        /// </summary>
        private double CorrectPrice(double price, int LeastSignificantDigits, int pricePrecision)
        {
            // On the re-punctuation path the price first goes through the platform's formatted
            // string and back. For non-Ninja platforms this also refreshes fractionOffset and
            // fractionalThreshold.
            if (prices)
                switch (simbol)
                {
                    case "Ninja":
                        price = parseNinjaPrice(price);
                        break;
                    default:
                        price = parseOecPrice(price);
                        break;
                }

            if (LeastSignificantDigits == 0)
                return price;

            int num = LeastSignificantDigits - pricePrecision;
            if (num == 0)
            {
                price -= Math.Floor(price);
                if (pricePrecision >= 0)
                    price *= Math.Pow(10, LeastSignificantDigits);
            }
            else if (num < 0)
            {
                price *= Math.Pow(10, num * -1);
                price -= Math.Floor(price);
                if (pricePrecision >= 0)
                    price *= Math.Pow(10, LeastSignificantDigits);

            }
            else
            {
                price /= Math.Pow(10, num);
                price = (price - Math.Floor(price)) * Math.Pow(10, num);
                if (pricePrecision >= LeastSignificantDigits)
                    price *= Math.Pow(10, LeastSignificantDigits);
            }

            return price;
        }


        /// <summary>
        /// Rebuilds every composite format string from the current pricePrecision,
        /// LeastSignificantDigits, sizeWidth, deltaWidth and spacing. The slots follow the callers'
        /// argument arrays: {0} time, {1} bid, {2} ask, {3} bid traded, {4} ask traded, {5} and {6}
        /// bid and ask volume.
        /// </summary>
        private void FormatOutputStrings(double price)
        {
            decimals = pricePrecision;
            priceWidth = 0;
            integerPartString = Convert.ToString(Math.Floor(price));
            integerDigits = integerPartString.Length;
            // When CorrectPrice returns whole digits (decimals at least LSD), no decimals are
            // shown and the width is exactly LSD, e.g. 56 in width 2. With LSD above the
            // precision, one extra column holds the separator, e.g. 4.56 in width 4.
            if (decimals >= settings.LeastSignificantDigits && settings.LeastSignificantDigits != 0)
            {
                decimals = 0;
                priceWidth = settings.LeastSignificantDigits;
            }
            else if (settings.LeastSignificantDigits != 0)
            {
                priceWidth = settings.LeastSignificantDigits + 1;
            }
            else
            {
                // For full prices the width is the integer digits plus one. Alignment widths are
                // minimums, so longer text is not cut.
                priceWidth = integerDigits + 1;
            }

            deltaFormat = "{0," + Convert.ToString(deltaWidth) + "}";

            // Depth layout: time, bid price, (bid volume), bid traded, ask traded, (ask volume),
            // ask price, each followed by a space and the column spacing.
            if (settings.ShowDepth)
                tickFormat = String.Concat(new string[]
                {
                    "{0:HH:mm:ss} ",
                    spacing,
                    "{1,",
                    Convert.ToString(priceWidth),
                    ":F",
                    decimals.ToString(),
                    "} ",
                    spacing,
                    "({5,",
                    sizeWidth.ToString(),
                    "}) ",
                    spacing,
                    "{3,",
                    sizeWidth.ToString(),
                    "} ",
                    spacing,
                    "{4,",
                    sizeWidth.ToString(),
                    "} ",
                    spacing,
                    "({6,",
                    sizeWidth.ToString(),
                    "}) ",
                    spacing,
                    "{2,",
                    Convert.ToString(priceWidth),
                    ":F",
                    decimals.ToString(),
                    "} ",
                    spacing
                });
            else
                tickFormat = String.Concat(new string[]
                {
                    "{0:HH:mm:ss}",
                    spacing,
                    "{1,",
                    Convert.ToString(priceWidth),
                    ":F",
                    decimals.ToString(),
                    "}",
                    spacing,
                    "{3,",
                    sizeWidth.ToString(),
                    "}",
                    spacing,
                    "{4,",
                    sizeWidth.ToString(),
                    "}",
                    spacing,
                    "{2,",
                    Convert.ToString(priceWidth),
                    ":F",
                    decimals.ToString(),
                    "}",
                    spacing
                });
            // pipeFormat puts the bid price, both traded sizes and the ask price in columns
            // separated by " | ".
            pipeFormat = String.Concat(new string[]
            {
                "{1,",
                Convert.ToString(priceWidth),
                ":F",
                decimals.ToString(),
                "} | {3,",
                sizeWidth.ToString(),
                "} | {4,",
                sizeWidth.ToString(),
                "} | {2,",
                Convert.ToString(priceWidth),
                ":F",
                decimals.ToString(),
                "} | "
            });

            // Alert layout is bid price, bid traded, ask traded, ask price, which matches the
            // argument order bid, ask, bid size, ask size used by every alertFormat call.
            alertFormat = String.Concat(new string[]
            {
                "{0,",
                Convert.ToString(priceWidth),
                ":F",
                decimals.ToString(),
                "}",
                spacing,
                "{2,",
                sizeWidth.ToString(),
                "}",
                spacing,
                "{3,",
                sizeWidth.ToString(),
                "}",
                spacing,
                "{1,",
                Convert.ToString(priceWidth),
                ":F",
                decimals.ToString(),
                "}"
            });

            priceFormat = String.Concat(new string[]
            {
                "{0,",
                Convert.ToString(priceWidth),
                ":F",
                decimals.ToString(),
                "} "
            });
        }
        /// <summary>
        /// Uses freshly built defaults when the platform reports no stored data; otherwise Ninja
        /// casts the stored settings and OEC composes them. The result is always written back to
        /// persistenceStore.Settings.
        /// </summary>
        private void ManageData()
        {
            if (!platformInfo.DoesIndicatorHaveStoredData())
                settings = persistenceStore.ConstructDataObject();
            else
            {
                if (simbol == "Ninja")
                    settings = (JTCTData)persistenceStore.Settings;
                else if (simbol == "OEC")
                    settings = persistenceStore.ComposeDataObject();
            }
            persistenceStore.Settings = settings;
        }
        /// <summary>
        /// Caches the settings colors as Color values. The color properties below edit these
        /// caches, and StoreColors copies them back.
        /// </summary>
        private void SetupColors()
        {
            bullishDivergenceColor = settings.BullishDivergenceColor.GetColor();
            bearishDivergenceColor = settings.BearishDivergenceColor.GetColor();
            bidIcebergColor = settings.BidIcebergColor.GetColor();
            askIcebergColor = settings.AskIcebergColor.GetColor();
            bidLargeQtyColor = settings.BidLargeQtyColor.GetColor();
            askLargeQtyColor = settings.AskLargeQtyColor.GetColor();
            upTickColor = settings.UpTickColor.GetColor();
            downTickColor = settings.DownTickColor.GetColor();
            currentColor = settings.CurrentColor.GetColor();
            backgroundColor = settings.BackgroundColor.GetColor();
        }
        /// <summary>
        /// Reverse of SetupColors: writes each cached color into its settings entry.
        /// </summary>
        private void StoreColors()
        {
            settings.BullishDivergenceColor.SetColor(bullishDivergenceColor);
            settings.BearishDivergenceColor.SetColor(bearishDivergenceColor);
            settings.BidIcebergColor.SetColor(bidIcebergColor);
            settings.AskIcebergColor.SetColor(askIcebergColor);
            settings.BidLargeQtyColor.SetColor(bidLargeQtyColor);
            settings.AskLargeQtyColor.SetColor(askLargeQtyColor);
            settings.UpTickColor.SetColor(upTickColor);
            settings.DownTickColor.SetColor(downTickColor);
            settings.CurrentColor.SetColor(currentColor);
            settings.BackgroundColor.SetColor(backgroundColor);
        }
        /// <summary>
        /// Builds ColumnSpacing spaces, or none for 0 or less. Rows show the change only after the
        /// format strings are rebuilt, for example through Reformat.
        /// </summary>
        protected internal void SetColumnSpacing()
        {
            spacing = "";
            int num = 1;
            while (num <= settings.ColumnSpacing)
            {
                spacing += " ";
                num++;
            }
        }
        /// <summary>
        /// When stopped, open settling windows never expire and no iceberg alerts are raised,
        /// although OnLevelOne keeps updating the counters.
        /// </summary>
        protected internal void ChangeIcebergTimer()
        {
            if (settings.IcebergAlert || settings.PlotIceberg)
            {
                icebergTimer.Start();
            }
            else
            {
                icebergTimer.Stop();
            }
        }
        /// <summary>
        /// For the listed tick sizes the re-punctuation path is turned on with a fixed
        /// pricePrecision; any other tick size gets its decimal count from getPrecision, and prices
        /// stays false. The OEC variant maps the same tick sizes to other precisions.
        /// </summary>
        private void FormatPriceInfoNinja()
        {
            if (ticksize == 0.015625 || ticksize == 0.0078125)
            {
                pricePrecision = 3;
                prices = true;
            }
            else if (ticksize == 0.0625 || ticksize == 0.03125)
            {
                pricePrecision = 2;
                prices = true;
            }
            else pricePrecision = getPrecision(ticksize);

        }
        private void FormatPriceInfoOec()
        {
            if (ticksize == 0.0625 || ticksize == 0.03125 || ticksize == 0.0078125)
            {
                pricePrecision = 2;
                prices = true;
            }
            else if (ticksize == 0.015625)
            {
                pricePrecision = 1;
                prices = true;
            }
            else
                pricePrecision = getPrecision(ticksize);
        }
        /// <summary>
        /// Replaces apostrophes in the platform's formatted price with the local separator and
        /// parses the result. If parsing fails, TryParse sets result to 0, not to the incoming
        /// price.
        /// </summary>
        private double parseNinjaPrice(double price)
        {
            parsedPriceString = dataSource.GetFormattedPrice(price);
            parsedPriceString = parsedPriceString.Replace("'", decimalSeparator);
            double result = price;
            double.TryParse(parsedPriceString, out result);
            return result;
        }
        /// <summary>
        /// Parses the platform's formatted price and, when it contains the separator, records two
        /// values that convertPriceString later needs. Example with '.' as separator and the input
        /// "12 3.5": the space is at 2 and the separator at 4, so fractionOffset is 1,
        /// fractionalThreshold is 3.5 and the return value is 123.5. Without a separator, the space
        /// itself becomes the separator.
        /// </summary>
        private double parseOecPrice(double value)
        {
            double ret_val = 0;
            parsedPriceString = dataSource.GetFormattedPrice(value);
            if (parsedPriceString.Contains(decimalSeparator))
            {
                int index = parsedPriceString.IndexOf(" ");
                fractionOffset = parsedPriceString.IndexOf(decimalSeparator) - index - 1;
                String x = parsedPriceString.Substring(index, parsedPriceString.Length - index).Trim();
                fractionalThreshold = Convert.ToDouble(x);
                parsedPriceString = parsedPriceString.Replace(" ", String.Empty);
            }
            else
                parsedPriceString = parsedPriceString.Replace(" ", decimalSeparator);
            ret_val = Convert.ToDouble(parsedPriceString);
            return ret_val;
        }
        /// <summary>
        /// Rewrites the separators in the row text in the platform's style. The CorrectPrice call
        /// comes first because, for non-Ninja platforms, it refreshes fractionOffset and
        /// fractionalThreshold, which convertPriceString reads.
        /// </summary>
        private void ConvertTickText(double price)
        {
            correctedPrice = CorrectPrice(price, settings.LeastSignificantDigits, pricePrecision);
            if (simbol == "Ninja")
            {
                currentTrade.TickText = currentTrade.TickText.Replace(decimalSeparator, "'");
            }
            else if (simbol == "OEC" && symname.Substring(0, 2) == "ZB")
            {
                currentTrade.TickText = currentTrade.TickText.Replace(decimalSeparator, " ");
            }
            else
            {
                currentTrade.TickText = convertPriceString(currentTrade.TickText);
            }
        }
        /// <summary>
        /// Same conversion as ConvertTickText, applied to alertText.
        /// </summary>
        private void ConvertAlertText(double price)
        {
            correctedPrice = CorrectPrice(price, settings.LeastSignificantDigits, pricePrecision);
            if (simbol == "Ninja")
            {
                alertText = alertText.Replace(decimalSeparator, "'");
            }
            else if (simbol == "OEC" && symname.Substring(0, 2) == "ZB")
            {
                alertText = alertText.Replace(decimalSeparator, " ");
            }
            else
            {
                alertText = convertPriceString(alertText);
            }
        }
        /// <summary>
        /// Leaves the text unchanged unless it holds a separator and correctedPrice is above
        /// fractionalThreshold. Otherwise it inserts a space fractionOffset characters before the
        /// first separator, then before the last one, found again after the first insert. Example
        /// with offset 1: "10.5  20.5" becomes "1 0.5  2 0.5".
        /// </summary>
        private String convertPriceString(String priceString)
        {
            if (!priceString.Contains(decimalSeparator) || correctedPrice <= fractionalThreshold)
            {
                return priceString;
            }

            int ind = (priceString.IndexOf(decimalSeparator) - fractionOffset);
            var pString = priceString.Insert(ind, " ");
            ind = (pString.LastIndexOf(decimalSeparator) - fractionOffset);
            pString = pString.Insert(ind, " ");
            return pString;
        }
        public void JTHide()
        {
            if (jTCTMainView != null)
                jTCTMainView.JTHide();
        }

        public void JTAppear()
        {
            if (jTCTMainView != null)
                jTCTMainView.JTAppear();
        }

        /// <summary>
        /// Replacing settings here does not re-run SetupColors, the spacing or the timer choice;
        /// each reads settings only when its own method is called.
        /// </summary>
        protected internal JTCTData Data
        {
            get { return settings; }
            set { settings = value; }
        }
        protected internal JTCircularList DisplayList
        {
            get { return circularList; }
            set { circularList = value; }
        }
        /// <summary>
        /// The ask price captured at the last trade update; it stays 9999999 until the first such
        /// update.
        /// </summary>
        protected internal double OutputPrice
        {
            get { return displayAskPrice; }
        }
        /// <summary>
        /// Setting any color property changes only the cached value used by later rows and alerts;
        /// settings keep the old value until StoreColors runs.
        /// </summary>
        protected internal Color BidIcebergColor
        {
            get { return bidIcebergColor; }
            set { bidIcebergColor = value; }
        }
        protected internal Color AskIcebergColor
        {
            get { return askIcebergColor; }
            set { askIcebergColor = value; }
        }
        protected internal Color BidLargeQtyColor
        {
            get { return bidLargeQtyColor; }
            set { bidLargeQtyColor = value; }
        }
        protected internal Color AskLargeQtyColor
        {
            get { return askLargeQtyColor; }
            set { askLargeQtyColor = value; }
        }
        protected internal Color BearishDivergenceColor
        {
            get { return bearishDivergenceColor; }
            set { bearishDivergenceColor = value; }
        }
        protected internal Color BullishDivergenceColor
        {
            get { return bullishDivergenceColor; }
            set { bullishDivergenceColor = value; }
        }
        protected internal Color UpTickColor
        {
            get { return upTickColor; }
            set { upTickColor = value; }
        }
        protected internal Color DownTickColor
        {
            get { return downTickColor; }
            set { downTickColor = value; }
        }
        protected internal Color CurrentColor
        {
            get { return currentColor; }
            set { currentColor = value; }
        }
        protected internal Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }
        /// <summary>
        /// Write-only switch read by the next FormatOutputStrings(bool, bool), which rebuilds the
        /// format strings and clears it.
        /// </summary>
        protected internal bool Reformat
        {
            set { changeFormatting = value; }
        }
        /// <summary>
        /// Redraws the first line or the whole list from the current list contents without changing
        /// any counters.
        /// </summary>
        public void DisplayFirstLine()
        {
            jTCTMainView.DisplayFirstLine(circularList);
        }
        public void DisplayAllTrades()
        {
            jTCTMainView.DisplayTrades(circularList);
        }
        private Color bidIcebergColor;
        private Color askIcebergColor;
        private Color bidLargeQtyColor;
        private Color askLargeQtyColor;
        private Color bearishDivergenceColor;
        private Color bullishDivergenceColor;
        private Color upTickColor;
        private Color downTickColor;
        private Color currentColor;
        private Color backgroundColor;
        private Font textFont;
        private String spacing = "";
        private bool isResetting = false;
        /// <summary>
        /// Set when a trade update crosses LargeQtyMin and cleared at commit, so the live alert
        /// fires once per flag.
        /// </summary>
        private bool largeQtyFlagged = false;
        private int soundIndex = 0;
        /// <summary>
        /// Guards the one-time tick-size and format setup in OnLevelOne.
        /// </summary>
        private bool isInit = false;
        /// <summary>
        /// Turns on platform-style price handling: CorrectPrice re-parses prices and the rendered
        /// text gets its separators rewritten.
        /// </summary>
        private bool prices = false;
        private bool bidIcebergAlerted = false;
        private bool askIcebergAlerted = false;
        /// <summary>
        /// Starts true, so the first locked-market trade is counted on the ask side unless an ask
        /// update came first.
        /// </summary>
        private bool bidChangedLast = true;
        private bool missedUpdate = false;
        /// <summary>
        /// Redraws since the last processor tick; compared with MaxPrints.
        /// </summary>
        private int printCounter = 0;
        private Stopwatch stopwatch = new Stopwatch();
        private System.Windows.Forms.Timer processorTimer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer icebergTimer = new System.Windows.Forms.Timer();
        private String tickFormat = "";
        private String deltaFormat = "";
        private String alertFormat = "";
        private String priceFormat = "";
        private String pipeFormat = "";
        private String parsedPriceString = "";
        private String decimalSeparator;
        private String integerPartString = "";
        private double askPrice = 0.0;
        private double bidPrice = 0.0;
        /// <summary>
        /// 9999999 here and 0 for lastBidPrice make the first real quotes count as a move and
        /// commit a row.
        /// </summary>
        private double lastAskPrice = 9999999.0;
        private double lastBidPrice = 0.0;
        private double displayAskPrice = 9999999.0;
        private double displayBidPrice = 0.0;
        /// <summary>
        /// Ask-side volume minus bid-side volume, added to on every counted trade; it resets only
        /// on a new session or, with DType 2, after each row.
        /// </summary>
        private long delta = 0L;
        private long previousDelta = 0L;
        private long maxTradeSize = 0L;
        private long bidTradeSize = 0L;
        private long askTradeSize = 0L;
        /// <summary>
        /// Volume traded exactly at the current bid or ask; compared with the iceberg minimum.
        /// </summary>
        private long bidAtTradeSize = 0L;
        private long askAtTradeSize = 0L;
        /// <summary>
        /// Scaled resting size taken as the iceberg baseline; 0 means no baseline.
        /// </summary>
        private long initBidSize = 0L;
        private long initAskSize = 0L;
        private double bidIcebergMinimum = 0.0;
        private double askIcebergMinimum = 0.0;
        private long bidSize = 0L;
        private long askSize = 0L;
        private bool bidIcebergTimerOn = false;
        private bool askIcebergTimerOn = false;
        /// <summary>
        /// Direction of the last committed row: 1 up-tick, -1 down-tick, 0 after a reset.
        /// </summary>
        private int RUD = 0;
        /// <summary>
        /// sizeWidth and deltaWidth pair with maxSizeForWidth and maxDeltaForWidth: each limit is
        /// the largest number with that many digits (4 → 9999, 5 → 99999).
        /// </summary>
        private int sizeWidth = 4;
        private int deltaWidth = 5;
        private int icebergCount = 0;
        private long maxSizeForWidth = 9999L;
        private long maxPriceForWidth = 9999L;
        private long maxDeltaForWidth = 99999L;
        private double currentPrice = 0.0;
        private DateTime lastTradeTime;
        private String alertText = "";
        private int pricePrecision = 2;
        private int decimals = 0;
        private int priceWidth = 0;
        private int integerDigits = 9;
        /// <summary>
        /// Reused for every render; its text and colors are overwritten each time before it goes
        /// into the list.
        /// </summary>
        private JTCTTrade currentTrade;
        private JTCircularList circularList;
        private JTCTMainView jTCTMainView;
        private JTCTData settings;
        private OperatingSystem os;
        /// <summary>
        /// Stopwatch times in milliseconds at which a settling window closes.
        /// </summary>
        private long bidTimerDeadline;
        private long askTimerDeadline;
        private String alertWav = null;
        private IJTCTData dataSource;
        private IJTCTAlert alerter;
        private IJTCTPersistence persistenceStore;
        private IJTPlatformData platformInfo;
        private String symname;
        private double ticksize = 0.0;
        private String simbol;
        /// <summary>
        /// Starts true, so the first processor tick refreshes the first line.
        /// </summary>
        private bool levelOneUpdate = true;
        private long bidVolume = 0L;
        private long askVolume = 0L;
        /// <summary>
        /// Set by parseOecPrice and read by convertPriceString.
        /// </summary>
        private double fractionalThreshold;
        private int fractionOffset;
        /// <summary>
        /// Last price that ConvertTickText or ConvertAlertText passed through CorrectPrice;
        /// convertPriceString compares it with fractionalThreshold.
        /// </summary>
        private double correctedPrice;
        private bool changeFormatting = false;
        /// <summary>
        /// Set by the first processor tick; until then OnLevelOne ignores every event.
        /// </summary>
        private bool init = false;
    }
}
