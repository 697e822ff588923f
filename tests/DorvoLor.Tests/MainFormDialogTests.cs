using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DorvoLor.Lib;
using Xunit;

namespace DorvoLor.Tests
{
    /// <summary>
    /// The main window's dialogs, hotkeys, settings profiles and window options, each driven from
    /// its menu item, button or label. Modal dialogs are handled and closed from a timer; message
    /// boxes (the licence check's demo notice among them) are closed as they appear. Each test is a
    /// first start: the user's DorvoLor folder is put aside and put back after it.
    /// </summary>
    public class MainFormDialogTests : IDisposable
    {
        private static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DorvoLor");
        private static readonly string SettingsFile = Path.Combine(Folder, "Settings.xml");
        private readonly List<MainForm> forms = new List<MainForm>();

        public MainFormDialogTests()
        {
            LicenceServices.UseThisMachine();
            if (Directory.Exists(Folder)) Directory.Move(Folder, Folder + ".kept");
        }

        public void Dispose()
        {
            foreach (MainForm form in forms)
            {
                form.Cleanup();
                form.Close();
                form.Dispose();
            }
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
            if (Directory.Exists(Folder + ".kept")) Directory.Move(Folder + ".kept", Folder);
        }

        [Fact]
        public void ProfilesAreListedChosenSavedAsNewOverwrittenAndDeleted()
        {
            MainForm form = NewForm();
            // A first start gets the default profile, read from a MainForm that is closed again.
            SettingsHandler.SettingsCollection defaults = SettingsHandler.OpenSettingsFromXml().SettingsList.Single();
            Assert.Equal("Default", defaults.SettingsName);
            Assert.Same(form, Application.OpenForms.OfType<MainForm>().Single());

            form.Initialize(0.25, 100.0, true, "ES", defaults, 0);
            ComboBox combo = Field<ComboBox>(form, "comboBoxSelectSoundProfile");
            Assert.Equal(new object[] { "Default", "Custom" }, combo.Items.Cast<object>());
            Assert.Equal("Custom", combo.SelectedItem);
            ShowSettingsTab(form);

            combo.SelectedItem = "Default";
            combo.SelectedItem = "Custom";
            form.MinVol = 123;
            RunModal(() => Field<Button>(form, "buttonNewProfile").PerformClick(),
                On("Settings", prompt => { prompt.Controls.OfType<TextBox>().Single().Text = "Quiet"; prompt.AcceptButton.PerformClick(); }));
            Assert.Equal(new object[] { "Default", "Custom", "Quiet" }, combo.Items.Cast<object>());
            Assert.Equal("Quiet", combo.SelectedItem);
            Assert.Equal(123, Saved("Quiet").MinVol);

            combo.SelectedItem = "Default";
            Assert.Equal(defaults.MinVol, form.MinVol);
            combo.SelectedItem = "Quiet";
            Assert.Equal(123, form.MinVol);
            Assert.Equal("123", Field<TextBox>(form, "textBoxSoundProfileMinVolumeThreshold").Text);

            form.MinVol = 77;
            RunModal(Field<Button>(form, "buttonSaveProfile").PerformClick);
            Assert.Equal(77, Saved("Quiet").MinVol);

            RunModal(Field<Button>(form, "buttonDeleteProfile").PerformClick);
            Assert.Equal(new[] { "Default", "Custom" }, SettingsHandler.OpenSettingsFromXml().SettingsList.Select(s => s.SettingsName));
            Assert.Equal("Default", combo.SelectedItem);
        }

        [Fact]
        public void HotkeyDialogListsStoredKeysEditsAndResetsThemAndAKeyRunsItsAction()
        {
            MainForm form = NewForm();
            SettingsHandler.SettingsCollection stored = SettingsHandler.GetSettingsCollection(form);
            stored.LocalHotkeys = new List<SettingsHandler.HotkeySerializable> { new SettingsHandler.HotkeySerializable { Name = "AcknowledgeAlerts", Sequence = "Control+Shift+A" } };
            form.Initialize(0.25, 100.0, true, "ES", stored, 0);

            string[] shown = null;
            RunModal(() => Field<ToolStripMenuItem>(form, "ShowChartMenuStripItem").PerformClick(), On<HotkeyForm>(dialog =>
            {
                Dictionary<string, HotkeyUserControl> rows = AllControls(dialog).OfType<HotkeyUserControl>().ToDictionary(r => r.HotkeyAction);
                shown = rows.Values.Select(r => r.HotkeyAction + "=" + Box(r).Text).ToArray();
                Press(Box(rows["Mute"]), Keys.Control | Keys.F5);
                // A modifier alone is no hotkey: KeyUp binds nothing and leaving the box restores the key.
                Press(Box(rows["Mute"]), Keys.Control | Keys.ControlKey);
                Assert.Equal("Control+F5", Box(rows["Mute"]).Text);
                Press(Box(rows["ResetVP"]), Keys.Shift | Keys.R);
                rows["ResetVP"].Controls.OfType<Button>().Single().PerformClick();
                dialog.AcceptButton.PerformClick();
            }));

            Assert.Equal(new[] { "Maximize_Minimize=", "Mute=", "AcknowledgeAlerts=Control+Shift+A", "ResetVP=" }, shown);
            Assert.Equal(new[] { "AcknowledgeAlerts=Control+Shift+A", "Mute=Control+F5" },
                SettingsHandler.GetSettingsCollection(form).LocalHotkeys.Select(h => h.Name + "=" + h.Sequence).OrderBy(s => s));

            int muteId = new GlobalHotkey("Control+F5", form.Handle, "Mute").ID;
            Message hotkey = Message.Create(form.Handle, 0x0312, (IntPtr)muteId, IntPtr.Zero);
            form.GetType().GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { hotkey });
            Assert.True(Field<bool>(form, "isMuted"));
        }

        [Fact]
        public void OptionsDialogEditsTheUserOptionsAndTheLadderTakesThem()
        {
            MainForm form = NewForm();
            var changes = new List<string>();
            form.SettingsChanged += (s, e) => changes.Add(e.SettingName);

            RunModal(() => Field<ToolStripMenuItem>(form, "OptionsToolStripMenuItem").PerformClick(), On<OptionsForm>(dialog =>
            {
                PropertyGrid grid = AllControls(dialog).OfType<PropertyGrid>().Single();
                Assert.Same(form.Options, grid.SelectedObject);
                ((UserOptions)grid.SelectedObject).BackgroundColor = Color.Navy;
                dialog.AcceptButton.PerformClick();
            }));

            DataGridView ladder = Field<DataGridView>(form, "priceGrid");
            Assert.Equal(Color.Navy, ladder.BackgroundColor);
            Assert.Equal(Color.Navy, ladder.DefaultCellStyle.BackColor);
            Assert.Single(changes);
        }

        [Fact]
        public void AboutProInformationAndTheLicenceWindowsAboutBoxShowWhatTheyAreGiven()
        {
            MainForm form = NewForm();
            // The licence result, as the licence window's close hands it on (demo).
            Call(form, "ApplyLicenseStatus", 0);
            string[] licenceInfo = Field<Dictionary<string, string>>(form, "productInfo").Select(p => p.Key + "=" + p.Value).ToArray();
            Assert.NotEmpty(licenceInfo);

            string[] about = null, pro = null;
            RunModal(() => Field<ToolStripMenuItem>(form, "AboutToolStripMenuItem").PerformClick(),
                On<About>(dialog => { about = Rows(dialog); dialog.Close(); }));
            RunModal(() => Call(Field<Label>(form, "AdvancedHelpLabel"), "OnClick", EventArgs.Empty),
                On<ProTrialInfo>(dialog => { pro = Rows(dialog); dialog.Close(); }));
            string version = typeof(MainForm).Assembly.GetName().Version.ToString();
            Assert.Equal("DorvoLor=" + version, about[0]);
            Assert.Equal(licenceInfo, about.Skip(1));
            Assert.Equal(licenceInfo, pro);

            string aboutBox = null;
            RunModal(() => Field<ToolStripMenuItem>(form, "ToolStripMenuItemLicense").PerformClick(),
                On<LicenseForm>(licence => Field<ToolStripMenuItem>(licence, "AboutMenuItem").PerformClick()),
                On<AboutBox>(box => { aboutBox = box.Controls.OfType<Label>().Single().Text; box.Close(); Application.OpenForms.OfType<LicenseForm>().Single().Close(); }));
            Assert.Equal("DorvoLor " + version, aboutBox);
        }

        [Fact]
        public void AlwaysOnTopAndTheColumnLayoutAreKeptInTheSettingsAndAppliedOnLoad()
        {
            MainForm form = NewForm();
            SettingsHandler.SettingsCollection stored = SettingsHandler.GetSettingsCollection(form);
            stored.AlwaysOnTop = true;
            // Widths and visibility only: Mono's DataGridViewColumn.DisplayIndex setter misplaces columns.
            stored.DataGridLayout[1].Width = 60;
            stored.DataGridLayout[2].Visible = false;
            form.Initialize(0.25, 100.0, true, "ES", stored, 0);

            DataGridView ladder = Field<DataGridView>(form, "priceGrid");
            Assert.Equal(60, ladder.Columns[1].Width);
            Assert.False(ladder.Columns[2].Visible);
            Assert.True(form.TopMost);

            var changes = new List<string>();
            form.SettingsChanged += (s, e) => changes.Add(e.SettingName);
            Field<ToolStripMenuItem>(form, "AlwaysOnTopTrade").PerformClick();
            ladder.Columns[0].Width = 90;
            SettingsHandler.SettingsCollection captured = SettingsHandler.GetSettingsCollection(form);
            Assert.False(form.TopMost);
            Assert.False(captured.AlwaysOnTop);
            Assert.Equal(90, captured.DataGridLayout.Single(c => c.ColumnIndex == 0).Width);
            Assert.Equal(new[] { true, true, false }, captured.DataGridLayout.Select(c => c.Visible));

            ToolStripMenuItem logScroll = Field<ToolStripMenuItem>(form, "LogScrollCheckBox");
            bool wasChecked = logScroll.Checked;
            logScroll.PerformClick();
            Assert.NotEqual(wasChecked, logScroll.Checked);
            // The top item, the column width and the log-scroll item each tell the host of a change.
            Assert.Equal(3, changes.Count);
        }

        [Fact]
        public void TestTradeButtonFeedsOneRandomTradeNearThePrice()
        {
            MainForm form = NewForm();
            form.Initialize(0.25, 100.0, false, "ES");
            object tickLock = typeof(MainForm).GetField("tickLock", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            MainForm.TimeAndSales trade;
            // Holding the queue's lock keeps the trade worker from taking the trade first.
            lock (tickLock)
            {
                Field<ToolStripButton>(form, "PlayTestRandomTrade").PerformClick();
                trade = Field<Queue<MainForm.TimeAndSales>>(form, "pendingTrades").Single();
            }
            Assert.InRange(trade.Price, 98.75, 101.25);
            Assert.Equal(0, trade.Price * 4 % 1, 7);
            Assert.Equal(trade.Price - 0.25, trade.Bid, 7);
            Assert.Equal(trade.Price, trade.Ask);
            Assert.InRange(trade.Vol, 1, form.MaxVol);
            Assert.InRange(trade.BidOrAsk, 0, 1);
        }

        [Fact]
        public void AFailedJobIsLoggedToTheEventAndTheLogFile()
        {
            MainForm form = NewForm();
            var events = new List<LogEventArgs>();
            Field<SimpleLogger>(form, "logger").NewLogEvent += events.Add;
            ShowSettingsTab(form);

            // Deleting with no profile chosen fails inside the handler, which logs it.
            RunModal(Field<Button>(form, "buttonDeleteProfile").PerformClick);

            LogEventArgs logged = events.Single();
            Assert.Equal(LogEntryType.Error, logged.LogEntryType);
            Assert.StartsWith("DorvoLor.Lib.MainForm.DeleteSelectedSettings:", logged.LogMessage);
            string logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DorvoLor", "logs", "log.txt");
            Assert.EndsWith("Error: " + logged.LogMessage, File.ReadAllLines(logFile).Last());
        }

        // ---- The rules the jobs rest on ----

        [Fact]
        public void SettingsFileKeepsProfilesListsAndAMalformedFileGivesNoProfiles()
        {
            var settings = new SettingsHandler.DorvoLorSettingsClass();
            settings.SettingsList.Add(new SettingsHandler.SettingsCollection
            {
                SettingsName = "A",
                AlertsList = new List<double> { 101.25 },
                DataGridLayout = new List<MainForm.ColumnOrderItem> { new MainForm.ColumnOrderItem { ColumnIndex = 2, DisplayIndex = 0, Width = 30, Visible = true } },
                LocalHotkeys = new List<SettingsHandler.HotkeySerializable> { new SettingsHandler.HotkeySerializable { Name = "Mute", Sequence = "Alt+M" } }
            });
            SettingsHandler.SaveSettingsToXml(settings);
            File.WriteAllText(SettingsFile, File.ReadAllText(SettingsFile).Replace("<GlobalHotkeys />", ""));

            SettingsHandler.DorvoLorSettingsClass read = SettingsHandler.OpenSettingsFromXml();
            SettingsHandler.SettingsCollection a = read.SettingsList.Single();
            Assert.Equal(101.25, a.AlertsList.Single());
            Assert.Equal(30, a.DataGridLayout.Single().Width);
            Assert.Equal("Alt+M", a.LocalHotkeys.Single().Sequence);
            Assert.Empty(read.GlobalHotkeys);

            File.WriteAllText(SettingsFile, "<ApplicationSettings><UserSettings>");
            Assert.Empty(SettingsHandler.OpenSettingsFromXml().SettingsList);
            Assert.Equal("<ApplicationSettings><UserSettings>", File.ReadAllText(SettingsFile));
        }

        [Fact]
        public void SaveAsRefusesAnEmptyOrCancelledNameAndANameInUse()
        {
            MainForm form = NewForm();
            SettingsHandler.OpenSettingsFromXml();
            ShowSettingsTab(form);
            Button saveAs = Field<Button>(form, "buttonNewProfile");

            RunModal(saveAs.PerformClick, On("Settings", prompt => prompt.AcceptButton.PerformClick()));
            RunModal(saveAs.PerformClick, On("Settings", prompt => prompt.CancelButton.PerformClick()));
            List<string> boxes = RunModal(saveAs.PerformClick,
                On("Settings", prompt => { prompt.Controls.OfType<TextBox>().Single().Text = " Default "; prompt.AcceptButton.PerformClick(); }));

            Assert.Equal(new[] { "Warning" }, boxes);
            Assert.Equal("Default", SettingsHandler.OpenSettingsFromXml().SettingsList.Single().SettingsName);
        }

        [Fact]
        public void LoggerPassesOnlyEntriesAtOrBelowItsLevel()
        {
            var logger = new SimpleLogger();
            var events = new List<LogEventArgs>();
            logger.NewLogEvent += events.Add;

            logger.AddLog(LogEntryType.Debug, "hidden");
            logger.AddLog(LogEntryType.FATAL, "fatal");
            logger.LogLevel = LogEntryType.Debug;
            logger.AddLog(LogEntryType.Debug, "shown");
            logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), new InvalidOperationException("broken"));

            Assert.Equal(new[] { "fatal", "shown", GetType().FullName + "." + nameof(LoggerPassesOnlyEntriesAtOrBelowItsLevel) + ":broken" },
                events.Select(e => e.LogMessage));
            Assert.Equal(events.Select(e => e.LogMessage), logger.LogEvents.Select(e => e.LogMessage));
        }

        // ---- Helpers ----

        private MainForm NewForm()
        {
            var form = new MainForm();
            forms.Add(form);
            Application.DoEvents();
            return form;
        }

        private static SettingsHandler.SettingsCollection Saved(string name)
        {
            return SettingsHandler.OpenSettingsFromXml().SettingsList.Single(s => s.SettingsName == name);
        }

        private static void ShowSettingsTab(MainForm form)
        {
            Field<TabControl>(form, "TabControl").SelectedTab = Field<TabPage>(form, "SettingsTab");
        }

        private static TextBox Box(HotkeyUserControl row)
        {
            return row.Controls.OfType<TextBox>().Single();
        }

        private static void Press(TextBox box, Keys keys)
        {
            Call(box, "OnEnter", EventArgs.Empty);
            Call(box, "OnKeyDown", new KeyEventArgs(keys));
            Call(box, "OnKeyUp", new KeyEventArgs(keys & Keys.KeyCode));
            Call(box, "OnLeave", EventArgs.Empty);
        }

        private static string[] Rows(Form dialog)
        {
            return AllControls(dialog).OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "=" + i.SubItems[1].Text).ToArray();
        }

        private static T Field<T>(object target, string name)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            return (T)target.GetType().GetField(name, all).GetValue(target);
        }

        private static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null);
            return method.Invoke(target, args);
        }

        private static Control[] AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c))).ToArray();
        }

        private sealed class Step
        {
            public Func<Form, bool> Matches;
            public Action<Form> Act;
            public bool Done;
        }

        private static Step On<T>(Action<T> act) where T : Form
        {
            return new Step { Matches = f => f is T, Act = f => act((T)f) };
        }

        private static Step On(string caption, Action<Form> act)
        {
            return new Step { Matches = f => f.Text == caption && f.Modal, Act = act };
        }

        /// <summary>
        /// Runs open, which waits in a modal dialog. A timer hands each dialog a step matches to
        /// that step (posted, so that a step may open the next dialog) and closes message boxes,
        /// whose captions are returned. After 10 s every modal dialog left is closed.
        /// </summary>
        private static List<string> RunModal(Action open, params Step[] steps)
        {
            var boxes = new List<string>();
            Exception failure = null;
            DateTime giveUp = DateTime.Now.AddSeconds(10);
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        Step step = steps.FirstOrDefault(x => !x.Done && x.Matches(f));
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            boxes.Add(f.Text);
                            f.Close();
                        }
                        else if (step != null)
                        {
                            step.Done = true;
                            f.BeginInvoke((MethodInvoker)(() =>
                            {
                                try { step.Act(f); }
                                catch (Exception ex) { failure = ex; f.Close(); }
                            }));
                        }
                        else if (DateTime.Now > giveUp && f.Modal)
                        {
                            f.Close();
                        }
                    }
                };
                timer.Start();
                open();
            }
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
            Assert.All(steps, step => Assert.True(step.Done));
            return boxes;
        }
    }
}
