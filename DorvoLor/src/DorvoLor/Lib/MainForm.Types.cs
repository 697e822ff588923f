using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorvoLor.Wrapper;

namespace DorvoLor.Lib
{
    /// <summary>
    /// The types, fields and handlers of MainForm that no other part declares.
    /// </summary>
    public partial class MainForm
    {
        private bool areMuted;
        private int checkedCount;
        private int lastAlertCount;
        private bool ShouldRefreshAlerts;
        private Func<PriceData, bool> levelMatchFilter;

        /// <summary>
        /// The tick size's decimal separator (1 '.', 2 ',') and its number of decimals, used to
        /// format ladder prices.
        /// </summary>
        private int PriceSeparator;
        private int LevelTwoDisplayDigits;

        /// <summary>
        /// Rows whose volume profile holds any volume are rescaled when a new maximum is reached.
        /// </summary>
        private bool IsVolumeProfileRow(PriceData row)
        {
            return row.Equalizer.VolumeProfile > 0;
        }

        /// <summary>
        /// Plays a test trade one to five ticks from the last trade price, on a random side.
        /// </summary>
        private void PlayRandomTradeClick(object sender, EventArgs e)
        {
            try
            {
                Random random = new Random();
                double price = Math.Round(lastTradePrice + random.Next(-5, 6) * priceStep, 7);
                UpdateTickData(price, random.Next(1, MaxVol + 1), price - priceStep, price, random.Next(0, 2));
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        public class SettingsChangedEventArgs : Host.PSSettingsChangedEventArgs
        {
            public SettingsChangedEventArgs(string settingName) : base(settingName)
            {
            }
        }

        public class ColumnOrderItem : Host.PSColumnIndex
        {
        }

        [Flags]
        public enum EqualizerMode
        {
            None = 0,
            Equalizer = 1,
            VolumeProfileBarGraph = 2,
            VolumeProfile = VolumeProfileBarGraph,
            VolumeProfileTextOverlay = 4,
            VolumeText = VolumeProfileTextOverlay
        }

        /// <summary>
        /// The shared MIDI output and the allocation of its sixteen channels, numbered 1 to 16.
        /// </summary>
        public class SoundOutputDevice
        {
            private static readonly SoundOutputDevice instance = new SoundOutputDevice();
            private readonly bool[] channelInUse = new bool[16];

            private SoundOutputDevice()
            {
                MidiOutputDevice = Midi.OutputDevice.InstalledDevices.FirstOrDefault();
            }

            public static SoundOutputDevice Instance
            {
                get { return instance; }
            }

            public Midi.OutputDevice MidiOutputDevice { get; private set; }

            /// <summary>
            /// Returns a free channel number, or -1 when all are taken. Channel 10 is kept for
            /// percussion.
            /// </summary>
            public int GetChannel()
            {
                lock (channelInUse)
                {
                    for (int channel = 1; channel <= 16; channel++)
                    {
                        if (channel == 10 || channelInUse[channel - 1]) continue;
                        channelInUse[channel - 1] = true;
                        return channel;
                    }
                    return -1;
                }
            }

            public void CloseChannel(int channel)
            {
                lock (channelInUse)
                {
                    if (channel >= 1 && channel <= 16) channelInUse[channel - 1] = false;
                }
            }
        }

        /// <summary>
        /// One row of the price ladder.
        /// </summary>
        public class PriceData : INotifyPropertyChanged
        {
            private double price;
            private double volume;
            private bool alert;
            private AnimationCell equalizer = new AnimationCell();

            public PriceData(double price, double volume, bool alert)
            {
                this.price = price;
                this.volume = volume;
                this.alert = alert;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            public double Price
            {
                get { return price; }
                set { price = value; OnPropertyChanged("Price"); }
            }

            /// <summary>
            /// The equalizer bar's animation step, 0 to 200.
            /// </summary>
            public double Volume
            {
                get { return volume; }
                set { volume = value; OnPropertyChanged("Volume"); }
            }

            public bool Alert
            {
                get { return alert; }
                set { alert = value; OnPropertyChanged("Alert"); }
            }

            public AnimationCell Equalizer
            {
                get { return equalizer; }
                set { equalizer = value; OnPropertyChanged("Equalizer"); }
            }

            /// <summary>
            /// The row's equalizer bar is running; muting drops it back to rest.
            /// </summary>
            public bool GroupMaximized
            {
                get { return volume > 0; }
            }

            /// <summary>
            /// The row shows what trades left on it, a running bar or a volume profile, which
            /// ResetVP clears.
            /// </summary>
            public bool IsLive
            {
                get { return volume > 0 || equalizer.VolumeProfile > 0; }
            }

            private void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// What the equalizer column draws for a price: the trade bar and the volume profile.
        /// </summary>
        public class AnimationCell
        {
            public double AnimationPrice { get; set; }
            public Color AnimationBarColor { get; set; }
            public int AnimationVolume { get; set; }
            public int VolumeProfile { get; set; }
            public EqualizerMode Mode { get; set; }
            public float VPMultiplier { get; set; }
            public Color VPBarColor { get; set; }
            public Color VPTextColor { get; set; }
        }

        /// <summary>
        /// One trade as it arrives. BidOrAsk -1 means the side is unknown.
        /// </summary>
        public class TimeAndSales
        {
            public DateTime Time { get; set; }
            public double Price { get; set; }
            public double Bid { get; set; }
            public double Ask { get; set; }
            public int Vol { get; set; }
            public int BidOrAsk { get; set; }
        }

        /// <summary>
        /// Queued trades merged into one, with what was played for them.
        /// </summary>
        public class TradeState
        {
            public double Price { get; set; }
            public double Bid { get; set; }
            public double MaxVolume { get; set; }
            public int Volume { get; set; }
            public int EventVolume { get; set; }
            public int BidOrAsk { get; set; }
            public int Velocity { get; set; }
            public bool IsVolumeEvent { get; set; }
            public bool NotePlayed { get; set; }
            public bool HasMore { get; set; }

            public double TickPrice()
            {
                return Price;
            }

            public int TickSize()
            {
                return Volume;
            }

            /// <summary>
            /// The equalizer animates only trades that made a note.
            /// </summary>
            public bool EqualizerNotifications()
            {
                return NotePlayed;
            }
        }

        /// <summary>
        /// An alert price that has been reached. Once acknowledged it stays silent until
        /// refreshTimer drops it (Strength 0).
        /// </summary>
        public class AlertItem
        {
            public AlertItem(double price, bool isAcknowledged)
            {
                Price = price;
                IsAcknowledged = isAcknowledged;
                Strength = 1;
            }

            public double Price { get; set; }
            public bool IsAcknowledged { get; set; }
            public DateTime AcknowledgeDate { get; set; }
            public int Strength { get; set; }

            public bool WasTriggered()
            {
                return IsAcknowledged;
            }
        }

        public class SettingsMatchContext
        {
            public SettingsHandler.SettingsCollection Collection;

            public bool Matches(SettingsHandler.SettingsCollection settings)
            {
                return settings.SettingsName == Collection.SettingsName;
            }
        }

        private class PriceMatchContext
        {
            public double Price;

            public bool MatchesPrice(PriceData row)
            {
                return row.Price == Price;
            }

            public bool MatchesRow(PriceData row)
            {
                return row.Price == Price;
            }
        }

        private class LevelContext
        {
            public object Parent;
            public double LevelPrice;

            public bool MatchesAlert(double alert)
            {
                return alert == LevelPrice;
            }
        }

        private class TimeWindowContext
        {
            public DateTime Cutoff;

            public bool IsExpired(TimeAndSales trade)
            {
                return trade.Time <= Cutoff;
            }
        }

        private class AlertPriceContext
        {
            public double Price;

            public bool MatchesAlert(double alert)
            {
                return alert == Price;
            }
        }

        private class PriceRecordContext
        {
            public double Price;

            public bool MatchesAlert(AlertItem alert)
            {
                return alert.Price == Price;
            }
        }
    }
}
