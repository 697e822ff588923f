using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorvoLor.Lib;
using DorvoLor.Lib.Properties;
using DorvoLor.Wrapper;
using Xunit;
using ZenvoRix.InstallKey.ClientSide;
using ZenvoRix.InstallKey.Common;
using BackgroundWorker = System.ComponentModel.BackgroundWorker;

namespace DorvoLor.Tests
{
    /// <summary>
    /// The licence check as the program runs it: at start, against the services, in the licence
    /// window, and on this machine's identifiers. Every message box and licence window it opens is
    /// answered from a timer, so nothing waits for a click. Some tests put the tests' own keyset
    /// and password into the settings (never the program's) so the check gets past the keyset test
    /// and meets the services' refusal; the settings are restored afterwards.
    /// </summary>
    public class LicenceCheckTests : IDisposable
    {
        private const string TestPassword = "test-password";
        private const string TestFactorXml = "<KeysetFactor>test</KeysetFactor>";
        private static readonly Settings settings = Settings.Default;
        private readonly string[] kept = { settings.Password, settings.ValidationCode, settings.FactorCode };
        private readonly string dir = Path.Combine(Path.GetTempPath(), "LicenceCheckTests-" + Guid.NewGuid().ToString("N"));

        public LicenceCheckTests()
        {
            // Mono's test runner does not read DorvoLor.exe.config, so both services are pointed at
            // this machine here as the config does for a run.
            settings["LicenseUrl"] = "http://127.0.0.1/InstallKeyBusinessService/Validator.asmx";
            settings["DorvoLor_Lib_PsDemoLicService_PsDemoLicService"] = "http://127.0.0.1/PSDemoService/PsDemoLicService.asmx";
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            settings.Password = kept[0];
            settings.ValidationCode = kept[1];
            settings.FactorCode = kept[2];
            Directory.Delete(dir, true);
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
        /// With a keyset that loads, the check goes on: no surety is stored, the trial request and
        /// the server time both fail at 127.0.0.1, the licence window opens through
        /// ShowLicenseForm with its key entry, and closing it reports status 0. Demo mode stays.
        /// </summary>
        [Fact]
        public void CheckPastTheKeysetIsRefusedByTheUnreachableServices()
        {
            UseTestKeyset();
            var form = new MainForm();
            try
            {
                var watch = Stopwatch.StartNew();
                var windows = new List<Control>();
                List<string> boxes = Answer(() => form.Initialize(0.25, 100.0, false, "ES"), b => b.Count == 2,
                    window => { windows.AddRange(Descendants(window).OfType<UserControl>()); window.Close(); });

                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30));
                Assert.IsType<KeyEntry>(Assert.Single(windows));
                Assert.Equal(new[]
                    {
                        "License invalid: Error during license verification. Using Beta Demo.",
                        "License required: An invalid license has been provided, application is switching to Demo mode."
                    }, boxes.OrderBy(b => b));
                Assert.Equal("ES - Beta Demo", form.Text);
                Assert.False(form.Options.IsPro);
                Assert.False(PsLicense.Licensed);
                Assert.False(File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/DorvoLor/DorvoLor.surety"));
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
        /// The licence window from the menu shows the key entry; Activate refuses a malformed key
        /// as the keyset does and a well-formed one because the validator cannot be reached;
        /// closing the window reports status 0 and the form goes to demo mode.
        /// </summary>
        [Fact]
        public void LicenceWindowFromTheMenuRefusesEveryKey()
        {
            UseTestKeyset();
            var form = new MainForm();
            try
            {
                form.Text = "ES";
                string[] keys = { "ABC-123", new KeysetFactor(TestFactorXml).ConvertToInstallKey(Guid.NewGuid()) };
                int step = 0;
                List<string> boxes = Answer(() => Field<ToolStripMenuItem>(form, "ToolStripMenuItemLicense").PerformClick(), b => b.Count == 3, window =>
                {
                    KeyEntry entry = Descendants(window).OfType<KeyEntry>().Single();
                    if (step == keys.Length)
                    {
                        window.Close();
                        return;
                    }
                    Descendants(entry).OfType<TextBox>().Single().Text = keys[step++];
                    Descendants(entry).OfType<Button>().Single(b => b.Text == "Activate").PerformClick();
                });

                Assert.Equal(new[]
                    {
                        "Install key: The install key does not belong to this program.",
                        "License not activated: The install key could not be validated.",
                        "License required: An invalid license has been provided, application is switching to Demo mode."
                    }, boxes);
                Assert.Equal("ES - Beta Demo", form.Text);
            }
            finally
            {
                form.Cleanup();
                form.Dispose();
            }
        }

        /// <summary>
        /// LicensedControl shows a licence's customer, key, expiry and kind; the pro flag reads
        /// "No" because the name of the pro property is absent.
        /// </summary>
        [Fact]
        public void LicensedControlShowsTheLicenceDetails()
        {
            UseTestKeyset();
            ClientLicense licence = new License().LoadClientLicense();
            licence.SuretyStorage = new SuretyStorageFile(Path.Combine(dir, "trial.surety"));
            licence.ClientIdentifierMatch = new ExactClientIdentifierMatch();
            var collector = new IdentifierAggregator(licence.IdentifierFinders);
            collector.CollectIdentifiers();
            var surety = new Surety
            {
                ValidationStatus = EnumValidationStatus.OK,
                IsTrial = true,
                TrialExpires = new DateTime(2030, 1, 2),
                InstallGuid = Guid.NewGuid(),
                CustomerName = "Test Customer",
                Keyset = licence.KeysetName
            };
            surety.InstallIdentifiers.AddRange(collector.IdentifierList());
            licence.SuretyStorage.Initialize(licence.KeysetName);
            licence.SuretyStorage.PersistSurety(Surety.SerializeSurety(surety, TestPassword));

            using (var window = new Form())
            {
                var details = new LicensedControl(licence);
                window.Controls.Add(details);
                window.Show();
                Application.DoEvents();

                string[] texts = Descendants(details).OfType<Label>().Select(l => l.Text).ToArray();
                Assert.Contains("Test Customer", texts);
                Assert.Contains(licence.InstallKey, texts);
                Assert.Contains(new DateTime(2030, 1, 2).ToString(), texts);
                Assert.Contains("TRIAL LICENSE", texts);
                Assert.Contains("No", texts);
            }
        }

        /// <summary>
        /// Mono has no WMI: a query the finders run is caught and finds nothing, so the licence's
        /// four finders report no identifier for this machine.
        /// </summary>
        [Fact]
        public void WmiFindsNoIdentifierOnThisMachine()
        {
            string query = "SELECT SerialNumber" + EncryptedStrings.DecodeString(1336657892) + "Win32_BIOS";
            Assert.Empty(new WmiIdentifierFinder().RunWmiQuery(query));

            UseTestKeyset();
            var collector = new IdentifierAggregator(new License().LoadClientLicense().IdentifierFinders);
            collector.CollectIdentifiers();
            Assert.Empty(collector.IdentifierList());
        }

        private static void UseTestKeyset()
        {
            var hasher = new Hasher(EnumHashSize.SHA256);
            settings.Password = TestPassword;
            settings.ValidationCode = hasher.ComputeHashWithSalt(TestPassword) + hasher.ComputeHashWithSalt(settings.KeysetName);
            settings.FactorCode = new Crypter(TestPassword, KeysetFactor.KeysetVector).Encrypt(TestFactorXml);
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
