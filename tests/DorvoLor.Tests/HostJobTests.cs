using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorvoLor.Lib;
using DorvoLor.Wrapper;
using Xunit;


namespace DorvoLor.Tests
{
    /// <summary>
    /// The price-audio jobs, each from its DorvoLor.Wrapper.Host call to what the MIDI output stand-in
    /// was sent. Every test starts behind the licence check: the check runs and ends in demo mode
    /// here, then the test applies the full licence result itself (the program never does).
    /// </summary>
    public class HostJobTests : IDisposable
    {
        private static readonly Midi.OutputDevice Device = MainForm.SoundOutputDevice.Instance.MidiOutputDevice;

        /// <summary>Closes the message box each licence check ends with here (demo mode).</summary>
        private readonly System.Windows.Forms.Timer boxCloser = new System.Windows.Forms.Timer { Interval = 50 };

        public HostJobTests()
        {
            boxCloser.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToArray())
                    box.Close();
            };
            boxCloser.Start();
        }

        public void Dispose()
        {
            boxCloser.Dispose();
        }

        [Fact]
        public void HostStartsShowsHidesPlaysAlertsReportsAndKeepsSettingsAndCloses()
        {
            Host host = Start(s => s.NoteDuration = 7);
            try
            {
                Assert.True(host.IsInitialized);
                Assert.True(host.Visible);
                host.Hide();
                Assert.False(host.Visible);
                host.Show();
                Assert.True(host.Visible);

                // PlayAlert plays the price-move tune of the type asked for: 1 climbs.
                int mark = Mark();
                host.PlayAlert(1, false);
                List<Msg> tune = WaitFor(mark, m => NoteOns(m).Count >= 3);
                int[] pitches = NoteOns(tune).Select(n => n.A).ToArray();
                Assert.True(pitches[0] < pitches[1] && pitches[1] < pitches[2]);

                // The snapshot reads the form; setting it applies the settings to the form, and the
                // change is reported through PSSettingsChanged.
                var changes = new List<string>();
                host.PSSettingsChanged += (sender, e) => changes.Add(e.SettingName);
                Host.DorvoLorSettings settings = host.Settings;
                Assert.Equal(7, settings.NoteDuration);
                settings.NoteDuration = 9;
                host.Settings = settings;
                Assert.Equal(9, host.Settings.NoteDuration);
                Assert.NotEmpty(changes);
                Assert.Contains("<NoteDuration>9</NoteDuration>", host.ToXML(host.Settings));

                // A saved profile starts a second host by name; a third starts from a settings object.
                string name = host.SerializeSettings("HostJobTests");
                Host second = new Host();
                Host third = new Host();
                try
                {
                    second.Initialize(0.25, 100.0, "NQ", name);
                    Assert.True(second.IsInitialized);
                    Assert.Equal(9, second.Settings.NoteDuration);
                    settings.NoteDuration = 11;
                    third.Initialize(0.25, 100.0, "YM", settings);
                    Assert.True(third.IsInitialized);
                    Assert.Equal(11, third.Settings.NoteDuration);
                }
                finally
                {
                    second.Close();
                    third.Close();
                }

                host.JTClose(1);
                Assert.False(host.IsInitialized);
                Assert.False(host.Visible);
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void EachTradePlaysANoteWhosePitchFollowsThePriceAndWhoseVelocityFollowsTheVolume()
        {
            Host host = Start(s => { s.MinVol = 100; s.MidVol = 500; s.MaxVol = 1000; });
            try
            {
                int mark = Mark();
                host.JTUpdateL1Data(100.0, 200, 99.75, 100.0, 1);
                WaitFor(mark, m => NoteOns(m).Count >= 1);
                host.JTUpdateL1Data(100.5, 1500, 100.25, 100.5, 0);
                List<Msg> sent = WaitFor(mark, m => NoteOns(m).Count >= 2 && NoteOffs(m).Count >= 2);
                Msg first = NoteOns(sent)[0];
                Msg second = NoteOns(sent)[1];

                Assert.True(second.A > first.A);
                Assert.True(second.B > first.B);
                // Each note is panned before it sounds, and ends with its note off.
                Assert.Equal("Pan", sent[sent.IndexOf(first) - 1].Control);
                Assert.Contains(NoteOffs(sent), n => n.Channel == first.Channel && n.A == first.A);
                Assert.Contains(NoteOffs(sent), n => n.Channel == second.Channel && n.A == second.A);

                // At a trade rate of 10, trades queued at one price and bid make one note; a new bid
                // starts the next.
                Set(host.Instance, "tradeRate", 10);
                mark = Mark();
                lock (typeof(MainForm).GetField("tickLock", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))
                {
                    for (int i = 0; i < 3; i++)
                        host.JTUpdateL1Data(101.0, 200, 101.0, 101.25, 1);
                    host.JTUpdateL1Data(101.0, 200, 100.75, 101.0, 0);
                }
                WaitFor(mark, m => NoteOns(m).Count >= 2);
                Pump(300);
                Assert.Equal(2, NoteOns(Sent(mark)).Count);
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void EachTradeMarksItsLadderRowAnimatesItsBarAddsToItsVolumeProfileWhichResetVPClears()
        {
            Host host = Start();
            try
            {
                MainForm form = host.Instance;
                form.Options.VolumeProfileEnabled = true;
                DataGridView ladder = Get<DataGridView>(form, "priceGrid");
                ToolStripStatusLabel status = Get<ToolStripStatusLabel>(form, "statusLabel");
                string statusBefore = status.Text;

                host.JTUpdateL1Data(101.0, 300, 100.75, 101.0, 0);
                MainForm.PriceData row = Row(ladder, 101.0);
                bool animated = false;
                // The bar climbs from rest and comes back to rest.
                WaitUntil(() => (animated |= row.Volume > 100) && row.Volume == 0 && row.Equalizer.VolumeProfile > 0);
                host.JTUpdateL1Data(101.0, 200, 100.75, 101.0, 0);
                WaitUntil(() => row.Equalizer.VolumeProfile == 500);
                // Each row keeps its own profile, also after the options dialog rebuilds the cells.
                host.JTUpdateL1Data(101.5, 40, 101.25, 101.5, 0);
                Func<int[]> profiles = () => new[] { 101.0, 101.5, 100.5 }.Select(p => Row(ladder, p).Equalizer.VolumeProfile).ToArray();
                WaitUntil(() => profiles()[1] > 0);
                Assert.Equal(new[] { 500, 40, 0 }, profiles());
                Get<ToolStripMenuItem>(form, "OptionsToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { 500, 40, 0 }, profiles());

                Assert.Equal(101.0, row.Equalizer.AnimationPrice);
                Assert.NotEqual(statusBefore, status.Text);
                int index = ladder.Rows.Cast<DataGridViewRow>().ToList().FindIndex(r => r.DataBoundItem == row);
                Assert.InRange(index, ladder.FirstDisplayedScrollingRowIndex, ladder.FirstDisplayedScrollingRowIndex + ladder.DisplayedRowCount(true));

                // A trade beyond the ladder adds the missing levels first.
                int rows = ladder.Rows.Count;
                host.JTUpdateL1Data(126.0, 10, 125.75, 126.0, 0);
                WaitUntil(() => ladder.Rows.Count > rows && Row(ladder, 126.0) != null);

                Get<ToolStripMenuItem>(form, "ResetVPToolStripMenuItem").PerformClick();
                Assert.Equal(0, Row(ladder, 101.0).Equalizer.VolumeProfile);
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void DepthChangesPlayARisingOrAFallingArpeggio()
        {
            Host host = Start();
            try
            {
                // New bid/ask tunes are switched on through the settings (the licence result has
                // switched the menu item off, as it does for every edition without pro tools).
                Host.DorvoLorSettings settings = host.Settings;
                settings.NewBidAskEnabled = true;
                host.Settings = settings;
                Pump(1500);

                int mark = Mark();
                host.JTUpdateL2Data(1, 100.0);    // bid up
                host.JTUpdateL2Data(4, 100.25);   // ask up
                int[] rising = NoteOns(WaitFor(mark, m => NoteOns(m).Count >= 3)).Select(n => n.A).ToArray();
                mark = Mark();
                host.JTUpdateL2Data(2, 99.75);    // bid down
                host.JTUpdateL2Data(3, 100.0);    // ask down
                int[] falling = NoteOns(WaitFor(mark, m => NoteOns(m).Count >= 3)).Select(n => n.A).ToArray();

                Assert.True(rising[0] < rising[1] && rising[1] < rising[2]);
                Assert.True(falling[0] > falling[1] && falling[1] > falling[2]);
                // An unpaired change plays nothing.
                mark = Mark();
                host.JTUpdateL2Data(1, 100.0);
                Pump(300);
                Assert.Empty(NoteOns(Sent(mark)));
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void TheStartPreviewASoundSettingChangeAndAnAutoCentrePlayTheirTunes()
        {
            int mark = Mark();
            Host host = Start(s => { s.AutoCenter = 2; s.AutoCenterEnabled = true; });
            try
            {
                // The stereo preview: one channel panned hard to one side climbs, the other panned to
                // the other side falls, then the pan returns to the centre.
                List<Msg> preview = Sent(mark);
                int[] pitches = NoteOns(preview).Select(n => n.A).ToArray();
                Assert.Equal(6, pitches.Length);
                Assert.True(pitches[0] < pitches[1] && pitches[1] < pitches[2]);
                Assert.True(pitches[3] > pitches[4] && pitches[4] > pitches[5]);
                Assert.Equal(new[] { 127, 0, 63 }, Pans(preview).Skip(Pans(preview).Count - 3).Select(p => p.B).ToArray());

                // Changing a sound setting plays its tune with the new setting.
                ComboBox intervals = Get<ComboBox>(host.Instance, "intervalBox");
                mark = Mark();
                intervals.SelectedIndex = (int)Midi.Interval.PerfectFifth;
                List<Msg> tune = WaitFor(mark, m => NoteOns(m).Count >= 4);
                Assert.Equal((int)Midi.Interval.PerfectFifth, NoteOns(tune)[1].A - NoteOns(tune)[0].A);

                // A price that drifts by the auto-centre scale rings the bell, and the next note is
                // back at the centre pitch.
                mark = Mark();
                host.JTUpdateL1Data(100.0, 10, 99.75, 100.0, 0);
                int centre = NoteOns(WaitFor(mark, m => NoteOns(m).Count >= 1))[0].A;
                mark = Mark();
                host.JTUpdateL1Data(100.75, 10, 100.5, 100.75, 0);
                List<Msg> bell = WaitFor(mark, m => NoteOns(m).Count >= 4);
                Assert.Contains(bell, m => m.Kind == "ProgramChange");
                Assert.Equal(3, NoteOns(bell).Skip(1).Count(n => n.A == (int)Midi.Pitch.C4));
                Pump(2500);
                mark = Mark();
                host.JTUpdateL1Data(100.75, 10, 100.5, 100.75, 0);
                Assert.Equal(centre, NoteOns(WaitFor(mark, m => NoteOns(m).Count >= 1))[0].A);
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void ATradeAtAnAlertPricePlaysTheAlertSoundUntilAcknowledgedAndTheAcknowledgementExpires()
        {
            Host host = Start(s => s.AlertsList = new List<double> { 100.5 });
            try
            {
                MainForm form = host.Instance;
                form.Options.AcknowledgeTimeout = 1;
                // The alert sound is a percussion sound: it plays on channel 10.
                ComboBox sounds = Get<ComboBox>(form, "percussionBox");
                sounds.SelectedIndex = 128 + (int)Midi.Percussion.Cowbell - (int)Midi.Percussion.BassDrum2;
                Pump(1500);

                int mark = Mark();
                host.JTUpdateL1Data(100.5, 10, 100.25, 100.5, 0);
                Msg alert = NoteOns(WaitFor(mark, m => NoteOns(m).Count >= 1))[0];
                Assert.Equal("Channel10", alert.Channel);
                Assert.Equal((int)Midi.Percussion.Cowbell, alert.A);

                form.AcknowledgeAlerts();
                mark = Mark();
                host.JTUpdateL1Data(100.5, 10, 100.25, 100.5, 0);
                Assert.NotEqual("Channel10", NoteOns(WaitFor(mark, m => NoteOns(m).Count >= 1))[0].Channel);

                Pump(2500);
                mark = Mark();
                host.JTUpdateL1Data(100.5, 10, 100.25, 100.5, 0);
                Assert.Equal("Channel10", NoteOns(WaitFor(mark, m => NoteOns(m).Count >= 1))[0].Channel);
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void TheInstrumentAndIntervalCombosSetTheChannelProgramsAndThePitchStep()
        {
            int mark = Mark();
            Host host = Start();
            try
            {
                MainForm form = host.Instance;
                // Both trade sides start on one channel with the selected instrument.
                List<Msg> programs = Sent(mark).Where(m => m.Kind == "ProgramChange").Take(2).ToList();
                Assert.Equal(programs[0].Channel, programs[1].Channel);
                Assert.Equal(programs[0].Control, programs[1].Control);

                // A different bid instrument moves the bid side to a channel of its own.
                mark = Mark();
                Get<ComboBox>(form, "instrumentBox").SelectedIndex = (int)Midi.Instrument.Marimba;
                Msg program = WaitFor(mark, m => m.Any(x => x.Kind == "ProgramChange")).First(x => x.Kind == "ProgramChange");
                Assert.Equal("Marimba", program.Control);
                Assert.NotEqual(programs[0].Channel, program.Channel);
                Pump(1500);

                Get<ComboBox>(form, "intervalBox").SelectedIndex = (int)Midi.Interval.MajorThird;
                Pump(1500);
                mark = Mark();
                host.JTUpdateL1Data(100.0, 10, 100.0, 100.25, 1);
                Msg bid = NoteOns(WaitFor(mark, m => NoteOns(m).Count >= 1))[0];
                host.JTUpdateL1Data(100.25, 10, 100.0, 100.25, 0);
                Msg ask = NoteOns(WaitFor(mark, m => NoteOns(m).Count >= 2))[1];

                Assert.Equal(program.Channel, bid.Channel);
                Assert.Equal(programs[0].Channel, ask.Channel);
                Assert.Equal((int)Midi.Interval.MajorThird, ask.A - bid.A);
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void StereoMonoAndSpeakerChoicesSetThePanMuteStopsNotesAndCloseEndsTheChannels()
        {
            Host host = Start();
            try
            {
                MainForm form = host.Instance;
                CheckBox stereo = Get<CheckBox>(form, "cbxUseStereoPitchPan");
                CheckBox mono = Get<CheckBox>(form, "cbxAlwaysBuyRight");
                Assert.True(stereo.Checked);
                // Mono replaces stereo; right speaker: every note is panned right; left speaker: left.
                mono.Checked = true;
                Assert.False(stereo.Checked);
                Assert.Equal(127, PanOfNextTrade(host, 100.0, 1));
                Get<RadioButton>(form, "rdoLeftSpeakerSelected").Checked = true;
                Assert.Equal(0, PanOfNextTrade(host, 100.0, 0));

                // Muting drops running bars to rest; muted, a trade silences the channels instead of
                // playing.
                DataGridView ladder = Get<DataGridView>(form, "priceGrid");
                MainForm.PriceData row = Row(ladder, 100.0);
                PanOfNextTrade(host, 100.0, 0);
                WaitUntil(() => row.Volume > 0);
                form.MuteButtonClick();
                Assert.Equal(0, row.Volume);
                int mark = Mark();
                host.JTUpdateL1Data(100.25, 10, 100.0, 100.25, 0);
                List<Msg> muted = WaitFor(mark, m => m.Any(x => x.Control == "AllNotesOff"));
                Assert.Empty(NoteOns(muted));
                form.MuteButtonClick();
                form.GlobalMute();
                mark = Mark();
                host.JTUpdateL1Data(100.5, 10, 100.25, 100.5, 0);
                WaitFor(mark, m => m.Any(x => x.Control == "AllNotesOff"));
                form.GlobalMute();
                PanOfNextTrade(host, 100.0, 0);

                mark = Mark();
                host.Close();
                List<Msg> closing = Sent(mark);
                Assert.Contains(closing, m => m.Control == "AllNotesOff");
                Assert.Contains(closing, m => m.Control == "AllControllersOff");
            }
            finally
            {
                host.Close();
            }
        }

        // ----- the rules the jobs rest on -----

        [Fact]
        public void PitchMovesByTheIntervalPerTickOrStaysOnTheFixedBidAndAskPitches()
        {
            Host host = Start();
            try
            {
                MainForm form = host.Instance;
                int interval = (int)Get<Midi.Interval>(form, "interval");
                Assert.True(interval > 0);
                int start = (int)Call(form, "ComputePitch", 100.0, true);
                Assert.Equal(start + 2 * interval, (int)Call(form, "ComputePitch", 100.5, false));
                Set(form, "lastPitchBasePrice", 100.5);
                Assert.Equal(start + interval, (int)Call(form, "ComputePitch", 100.25, false));

                form.BidAskPitchEnabled = true;
                Assert.Equal((int)Midi.Pitch.C4, (int)Call(form, "ComputePitch", 107.0, true));
                Assert.Equal((int)Midi.Pitch.C4 + interval, (int)Call(form, "ComputePitch", 93.0, false));
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void VelocityComesFromTheVolumeThresholdsUnlessVolumeControlIsOffOrAnAlertIsNear()
        {
            Host host = Start(s =>
            {
                s.MinVol = 100; s.MidVol = 500; s.MaxVol = 1000;
                s.MinSoundVol = 30; s.MidSoundVol = 70; s.MaxSoundVol = 110;
            });
            try
            {
                MainForm form = host.Instance;
                Func<double, bool, int> velocity = (volume, nearAlert) => (int)Call(form, "ComputeVolume", volume, nearAlert, false);
                Assert.Equal(0, velocity(99, false));
                Assert.Equal(30, velocity(100, false));
                Assert.Equal(70, velocity(500, false));
                Assert.Equal(110, velocity(1000, false));
                // A near alert, or volume control switched off, plays at the loudest of the three.
                Assert.Equal(110, velocity(99, true));
                form.VolumeControlEnabled = false;
                Assert.Equal(110, velocity(99, false));
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void AnAlertIsNearWhenATradeLandsOnItOrJumpsOverItWhileAlertSoundsAreOn()
        {
            Host host = Start(s => s.AlertsList = new List<double> { 101.0, 99.0 });
            try
            {
                MainForm form = host.Instance;
                // The last trade price is the start price, 100.
                Assert.False((bool)Call(form, "HasAlertNearby", 100.5));
                Assert.True((bool)Call(form, "HasAlertNearby", 101.5));
                Assert.True((bool)Call(form, "HasAlertNearby", 98.5));
                Assert.True((bool)Call(form, "HasAlertNearby", 101.0));
                form.AlertSoundsEnabled = false;
                Assert.False((bool)Call(form, "HasAlertNearby", 101.0));
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void InStereoEachSidesSpeakerStateGivesItsPanAndTheOffStateSilencesThatSide()
        {
            Host host = Start();
            try
            {
                MainForm form = host.Instance;
                Func<bool, int> pan = isBid =>
                {
                    int mark = Mark();
                    Call(form, "SendPan", isBid);
                    return Pans(Sent(mark)).Single().B;
                };
                Assert.True(form.StereoSelected);
                // State 1 is the left speaker, 2 the right, 3 both; 0 is off.
                for (int state = 0; state <= 3; state++)
                {
                    Set(form, "bidVolumeState", state);
                    Set(form, "panMode", state);
                    int expected = state == 1 ? 0 : state == 2 ? 127 : 63;
                    Assert.Equal(expected, pan(true));
                    Assert.Equal(expected, pan(false));
                    Assert.Equal(state == 0, (int)Call(form, "ComputeVolume", 1000.0, false, true) == 0);
                    Assert.Equal(state == 0, (int)Call(form, "ComputeVolume", 1000.0, false, false) == 0);
                }

                // Out of stereo both sides are set to both speakers.
                Get<CheckBox>(form, "cbxUseStereoPitchPan").Checked = false;
                Assert.Equal(3, Get<int>(form, "bidVolumeState"));
                Assert.Equal(3, Get<int>(form, "panMode"));
            }
            finally
            {
                host.Close();
            }
        }

        // ----- helpers -----

        /// <summary>
        /// Starts a host as the Reconstructed Tape does, with its own settings snapshot (changed by
        /// the caller), waits until the licence check has ended (demo mode here, its message box
        /// closed) and the start-up preview has played, then applies the full licence result.
        /// </summary>
        private static Host Start(Action<Host.DorvoLorSettings> change = null)
        {
            LicenceServices.UseThisMachine();
            Host host = new Host();
            Host.DorvoLorSettings settings = host.Settings;
            if (change != null) change(settings);
            host.JTInitialize(0.25, 100.0, "ES", settings, 1);
            MainForm form = host.Instance;
            BackgroundWorker trades = Get<BackgroundWorker>(form, "tradeWorker");
            WaitUntil(() => form.Text.EndsWith(" - Beta Demo") && !trades.IsBusy && Get<bool>(form, "callbackFired"));
            Call(form, "ApplyLicenseStatus", 1);
            Assert.True(trades.IsBusy);
            return host;
        }

        private static int PanOfNextTrade(Host host, double price, int side)
        {
            int mark = Mark();
            host.JTUpdateL1Data(price, 10, price - 0.25, price, side);
            List<Msg> sent = WaitFor(mark, m => NoteOns(m).Count >= 1);
            return sent[sent.IndexOf(NoteOns(sent)[0]) - 1].B;
        }

        private static MainForm.PriceData Row(DataGridView ladder, double price)
        {
            return ladder.Rows.Cast<DataGridViewRow>().Select(r => (MainForm.PriceData)r.DataBoundItem).FirstOrDefault(p => p.Price == price);
        }

        private static int Mark()
        {
            return Device.SentMessages.Count;
        }

        private static List<Msg> Sent(int mark)
        {
            return Device.SentMessages.Skip(mark).Select(Msg.Parse).ToList();
        }

        private static List<Msg> WaitFor(int mark, Func<List<Msg>, bool> done)
        {
            List<Msg> sent = null;
            WaitUntil(() => done(sent = Sent(mark)));
            return sent;
        }

        private static List<Msg> NoteOns(List<Msg> sent)
        {
            return sent.Where(m => m.Kind == "NoteOn").ToList();
        }

        private static List<Msg> NoteOffs(List<Msg> sent)
        {
            return sent.Where(m => m.Kind == "NoteOff").ToList();
        }

        private static List<Msg> Pans(List<Msg> sent)
        {
            return sent.Where(m => m.Control == "Pan").ToList();
        }

        private static void WaitUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(2);
            }
        }

        private static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(2);
            }
        }

        private static T Get<T>(object target, string field)
        {
            return (T)typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void Set(object target, string field, object value)
        {
            typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        private static object Call(object target, string method, params object[] args)
        {
            return typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>One line of the output stand-in: NoteOn/NoteOff channel pitch velocity,
        /// ControlChange channel control value, ProgramChange channel instrument.</summary>
        private class Msg
        {
            public string Kind, Channel, Control;
            public int A, B;

            public static Msg Parse(string line)
            {
                string[] p = line.Split(' ');
                var m = new Msg { Kind = p[0], Channel = p[1] };
                if (m.Kind == "ControlChange") { m.Control = p[2]; m.B = int.Parse(p[3]); }
                else if (m.Kind == "ProgramChange") m.Control = p[2];
                else { m.A = int.Parse(p[2]); m.B = int.Parse(p[3]); }
                return m;
            }
        }
    }
}
