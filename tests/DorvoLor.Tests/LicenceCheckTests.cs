using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorvoLor.Lib;
using DorvoLor.Lib.Properties;
using DorvoLor.Wrapper;
using Xunit;
using ZenvoRix.InstallKey.Common;
using BackgroundWorker = System.ComponentModel.BackgroundWorker;

namespace DorvoLor.Tests
{
    /// <summary>
    /// The licence check as the program runs it: at start, against the services, in the licence
    /// window, and on this machine's identifiers, with the tree's own settings. Every message box
    /// and licence window it opens is answered from a timer, so nothing waits for a click.
    /// </summary>
    public class LicenceCheckTests
    {
        public LicenceCheckTests()
        {
            LicenceServices.UseThisMachine();
        }

        /// <summary>
        /// A start through Host.JTInitialize, as the Reconstructed Tape makes it, runs the check on
        /// its worker; the tree's keyset cannot pass, so the form goes to demo mode with the
        /// check's own message, without waiting on any service.
        /// </summary>
        [Fact]
        public void StartThroughHostEndsInDemoModeWithTheChecksMessage()
        {
            var host = new Host();
            MainForm form = host.Instance;
            try
            {
                var trades = Field<BackgroundWorker>(form, "tradeWorker");
                var watch = Stopwatch.StartNew();
                List<string> boxes = Answer(() =>
                    {
                        host.JTInitialize(0.25, 100.0, "ES", host.Settings, 0);
                        // The trade worker runs until the check's result arrives.
                        Assert.True(trades.IsBusy);
                    }, b => b.Count == 1 && !trades.IsBusy, null);

                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30));
                Assert.Equal(new[] { "License invalid: Error during license verification. Using Beta Demo." }, boxes);
                Assert.Equal("ES - Beta Demo", form.Text);
                Assert.False(form.Options.IsPro);
                Assert.False(PsLicense.Licensed);
                Assert.False(trades.IsBusy);
            }
            finally
            {
                form.Cleanup();
                form.Dispose();
            }
        }

        /// <summary>
        /// The settings name 203.0.113.10 for both services; the config shipped beside
        /// DorvoLor.exe points both at this machine.
        /// </summary>
        [Fact]
        public void ExeConfigPointsBothLicenceServicesAtThisMachine()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(MainForm).Assembly.Location);
            var section = (ClientSettingsSection)config.GetSection("applicationSettings/DorvoLor.Lib.Properties.Settings");

            foreach (string name in new[] { "LicenseUrl", "DorvoLor_Lib_PsDemoLicService_PsDemoLicService" })
            {
                Assert.Contains("203.0.113.10", typeof(Settings).GetProperty(name).GetCustomAttribute<DefaultSettingValueAttribute>().Value);
                Assert.Equal("127.0.0.1", new Uri(section.Settings.Get(name).Value.ValueXml.InnerText).Host);
            }
        }

        /// <summary>
        /// With the tree's keyset the licence window, from the menu and from ShowLicenseForm, opens
        /// with no child control, so its close (which reads the panel's first child) reports nothing
        /// and the title stays. Status 0 handed to LicenseFormClosed, as a close from the key entry
        /// reports it, switches to demo mode with its message.
        /// </summary>
        [Fact]
        public void LicenceWindowOpensWithoutAChildAndStatusZeroSwitchesToDemoMode()
        {
            var form = new MainForm();
            try
            {
                form.Text = "ES";
                var windows = new HashSet<LicenseForm>();
                var children = new List<Control>();
                Action<LicenseForm> close = window => { windows.Add(window); children.AddRange(Descendants(window).OfType<UserControl>()); window.Close(); };
                List<string> boxes = Answer(() => Field<ToolStripMenuItem>(form, "ToolStripMenuItemLicense").PerformClick(), b => true, close);
                boxes.AddRange(Answer(form.ShowLicenseForm, b => true, close));

                Assert.Equal(2, windows.Count);
                Assert.Empty(children);
                Assert.Empty(boxes);
                Assert.Equal("ES", form.Text);

                boxes = Answer(() => form.LicenseFormClosed(null, new LicenseForm.LicenseFormClosedEventArgs { LicenseStatus = 0 }), b => b.Count == 1, null);
                Assert.Equal(new[] { "License required: An invalid license has been provided, application is switching to Demo mode." }, boxes);
                Assert.Equal("ES - Beta Demo", form.Text);
            }
            finally
            {
                form.Cleanup();
                form.Dispose();
            }
        }

        /// <summary>
        /// Mono has no WMI: the finders' query fails, IdentifierFinderBase catches it, and the
        /// licence's finders report no identifier for this machine.
        /// </summary>
        [Fact]
        public void WmiFindsNoIdentifierOnThisMachine()
        {
            Assert.Empty(new WmiIdentifierFinder().RunWmiQuery("SELECT SerialNumber FROM Win32_BIOS"));

            var collector = new IdentifierAggregator(new IIdentifierFinder[] { new WmiIdentifierFinder(), new WmiFallbackIdentifierFinder(), new ThirdIdentifierFinder() });
            collector.CollectIdentifiers();
            Assert.Empty(collector.IdentifierList());
        }

        /// <summary>
        /// Runs start, then the UI thread until done holds for the message boxes seen so far (each
        /// kept as "caption: text" and closed). Each licence window goes to onLicenceWindow, one
        /// call at a time, or is closed.
        /// </summary>
        private static List<string> Answer(Action start, Func<List<string>, bool> done, Action<LicenseForm> onLicenceWindow)
        {
            var boxes = new List<string>();
            bool answering = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only the newest window is answered: a box may open inside another's loop.
                    // The licence window is answered from the message loop, since Mono skips a
                    // timer's ticks while its handler runs, and answering may open a box.
                    Form open = Application.OpenForms.Cast<Form>().LastOrDefault(f => f is LicenseForm || Text(f) != null);
                    if (open is LicenseForm)
                    {
                        if (answering) return;
                        answering = true;
                        open.BeginInvoke((MethodInvoker)(() =>
                        {
                            (onLicenceWindow ?? (w => w.Close()))((LicenseForm)open);
                            answering = false;
                        }));
                    }
                    else if (open != null)
                    {
                        boxes.Add(open.Text + ": " + Text(open));
                        open.Close();
                    }
                };
                timer.Start();
                start();
                var watch = Stopwatch.StartNew();
                while (!done(boxes) && watch.Elapsed < TimeSpan.FromSeconds(60))
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                timer.Stop();
            }
            return boxes;
        }

        /// <summary>
        /// The message of a message box (Mono's MessageBoxForm keeps it in msgbox_text), else null.
        /// </summary>
        private static string Text(Form box)
        {
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text == null ? null : (string)text.GetValue(box);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }
    }
}
