/*
 * Keeps the program's license state in static fields that every PsLicense instance shares, and
 * exposes it through read-only static properties. Check asks License to verify the license online
 * and, on success, ApplyLicense copies the stored client license details into those fields. When
 * the online check throws a WebException, Check falls back to the locally stored client license
 * and accepts it if it is a full license or a trial that has not expired. LoadLicenseDetails fills
 * the same fields without running a check.
 */
namespace DorvoLor.Lib
{
    using System;
    using System.Net;
    using System.Reflection;
    using System.Threading;

    using ZenvoRix.InstallKey.ClientSide;

    /// <summary>
    ///  InstallKey Interface
    /// </summary>
    public sealed class PsLicense
    {
        #region constructors

        public PsLicense()
        {
        }

        #endregion

        #region public fields & properties

        /// <summary>
        /// Check writes this only in its WebException branch, so it stays false after online checks
        /// that return normally.
        /// </summary>
        public static bool Licensed
        {
            get { return licensed; }
        }

        public static bool Professional
        {
            get { return professional; }
        }

        public static string Key
        {
            get { return key; }
        }

        public static string Expires
        {
            get { return expires; }
        }

        public static string LicenseName
        {
            get { return licenseName; }
        }

        public static string TrialActive
        {
            get { return trialActive; }
        }

        /// <summary>
        /// Holds the placeholder DateTime(1, 1, 1) until an online check in Check returns without
        /// throwing.
        /// </summary>
        public static DateTime LastChecked
        {
            get { return lastChecked; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Returns 1 when licensed and 0 when the online check says not licensed. It returns -1
        /// after a thread abort, or when neither the offline fallback nor earlier state grants a
        /// license.
        /// </summary>
        public int Check(MainForm mainForm, LicenseForm licenseForm, int platform)
        {
            try
            {
                License license = new License();
                ClientLicense cl = license.LoadClientLicense();

                bool isLicensed = license.CheckLicense(mainForm, licenseForm, platform);
                // The time comes from the client license's own time provider and is recorded only
                // after CheckLicense returns.
                lastChecked = cl.TimeProvider.GetUtcNow();

                if (isLicensed)
                {
                    this.ApplyLicense(license);
                }
                else
                {
                    // Resets trialActive to the same decoded value it starts with, so no earlier
                    // trial status survives a failed check.
                    trialActive = EncryptedStrings.DecodeString(1336643630);
                }

                return isLicensed ? 1 : 0;
            }
            catch (ThreadAbortException)
            {
                this.logger.AddLog(LogEntryType.Debug, EncryptedStrings.DecodeString(1336671582));
                return -1;
            }
            catch (WebException)
            {
                // Reached when the online check cannot be completed, so the decision rests only on
                // the license stored on the client.
                License license = new License();
                ClientLicense lic = license.LoadClientLicense();
                licensed = false;

                if (lic.IsLicensed)
                {
                    if (lic.IsTrial)
                    {
                        DateTime dt = lic.TrialExpires;
                        // TrialExpires is compared against UTC now. For example, an expiry ten
                        // minutes ahead gives a positive diff and grants the license, while an
                        // expiry at or before now leaves it false.
                        TimeSpan diff = dt.Subtract(DateTime.UtcNow);

                        if (diff > TimeSpan.FromSeconds(0))
                        {
                            licensed = true;
                        }
                    }
                    else
                    {
                        licensed = true;
                    }
                }

                if (licensed == false)
                {
                    this.logger.AddLog(LogEntryType.Info, EncryptedStrings.DecodeString(1336644547));
                }
                else
                {
                    this.logger.AddLog(LogEntryType.Info, EncryptedStrings.DecodeString(1336644481));
                    this.ApplyLicense(license);
                }
            }
            catch (Exception exception)
            {
                // Falls through to the final return, so the result depends on whatever value
                // licensed kept from earlier calls.
                this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exception);
            }

            return licensed ? 1 : -1;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Fills the detail fields the same way ApplyLicense does, but from a License it creates
        /// itself.
        /// </summary>
        internal void LoadLicenseDetails()
        {
            try
            {
                License l = new License();
                ClientLicense lic = l.LoadClientLicense();

                professional = l.IsProfessional(lic);
                key = lic.InstallKey;
                // Uses the trial expiry date even for non-trial licenses, formatted by the current
                // culture.
                expires = lic.TrialExpires.ToString();
                licenseName = lic.CustomerName;
                trialActive = lic.IsTrial ? EncryptedStrings.DecodeString(1336665016) : EncryptedStrings.DecodeString(1336670329);
            }
            catch (ThreadAbortException)
            {
                this.logger.AddLog(LogEntryType.Debug, EncryptedStrings.DecodeString(1336671582));
            }
            catch (Exception exception)
            {
                // On failure, clears the details so the properties show no stale license data. The
                // key gets a decoded fallback value.
                professional = false;
                key = EncryptedStrings.DecodeString(1336644542);
                expires = string.Empty;
                licenseName = string.Empty;
                trialActive = string.Empty;

                this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exception);
            }
        }

        /// <summary>
        /// Copies the details from the License instance Check has just validated, instead of
        /// loading them through a new one.
        /// </summary>
        internal void ApplyLicense(License l)
        {
            try
            {
                ClientLicense lic = l.LoadClientLicense();

                professional = l.IsProfessional(lic);
                key = lic.InstallKey;
                expires = lic.TrialExpires.ToString();
                licenseName = lic.CustomerName;
                trialActive = lic.IsTrial ? EncryptedStrings.DecodeString(1336665016) : EncryptedStrings.DecodeString(1336670329);
            }
            catch (ThreadAbortException)
            {
                this.logger.AddLog(LogEntryType.Debug, EncryptedStrings.DecodeString(1336671582));
            }
            catch (Exception exception)
            {
                professional = false;
                // This fallback key text differs from the one LoadLicenseDetails uses, so the two
                // failure paths can be told apart.
                key = EncryptedStrings.DecodeString(1336644421);
                expires = string.Empty;
                licenseName = string.Empty;
                trialActive = string.Empty;

                this.logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exception);
            }
        }

        #endregion

        #region fields

        private static bool licensed;
        private static bool professional;
        /// <summary>
        /// The logger is per instance, while all license state is static and shared.
        /// </summary>
        private readonly SimpleLogger logger = new SimpleLogger();
        private static DateTime lastChecked = new DateTime(1, 1, 1);
        private static string key = EncryptedStrings.DecodeString(1336643630);
        private static string expires = EncryptedStrings.DecodeString(1336643630);
        private static string licenseName = EncryptedStrings.DecodeString(1336643633);
        private static string trialActive = EncryptedStrings.DecodeString(1336643630);

        #endregion
    }
}
