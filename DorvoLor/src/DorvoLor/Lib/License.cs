/*
 * Loads the client licence from settings and a surety storage file under the user's Personal
 * folder. It checks whether that licence is licensed and unexpired, and otherwise asks a demo web
 * service for a trial key tied to this machine's fingerprint. CheckLicense drives the flow: it
 * picks the stored or trial key and runs ValidateInstallKey, which reloads the licence and returns
 * either a server status or a local code from 10 to 12. On failure the code is stored on the
 * licence form, which is then opened on the main form's UI thread. ShowValidationMessage turns the
 * same codes into message boxes, and most failures are logged and become false, an empty string or
 * 0.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ZenvoRix.InstallKey.ClientSide;
using ZenvoRix.InstallKey.Common;
using DorvoLor.Lib.PSDemoService;
using DorvoLor.Lib.Properties;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Wraps a ZenvoRix InstallKey client licence: loads it from local surety storage, requests
    /// trial keys, validates keys against the server and reports results. Errors are mostly logged
    /// and turned into a false, empty or zero result rather than thrown.
    /// </summary>
    public class License
    {
        /// <summary>
        /// Used by the instance methods for logging; the static methods cannot reach it and create
        /// their own SimpleLogger instead.
        /// </summary>
        private readonly SimpleLogger _logger = new SimpleLogger();

        #region Constructors

        public License()
        {
        }

        /// <summary>
        /// Each of these four getters turns a null setting into an empty string, so
        /// LoadClientLicense only has to compare against String.Empty to reject both missing and
        /// blank values.
        /// </summary>
        private static string Password()
        {
            return Settings.Default.Password ?? String.Empty;
        }

        private static string KeysetName()
        {
            return Settings.Default.KeysetName ?? String.Empty;
        }

        private static string ValidationCode()
        {
            return Settings.Default.ValidationCode ?? String.Empty;
        }

        private static string FactorCode()
        {
            return Settings.Default.FactorCode ?? String.Empty;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Builds a ClientLicense from the four settings and points it at the licence URL and a
        /// surety storage file. Returns null when any setting is empty or the thread is aborted;
        /// any other exception is logged and rethrown to the caller.
        /// </summary>
        internal ClientLicense LoadClientLicense()
        {
            try
            {
                // This is plain string concatenation, not Path.Combine, so SuretyDirectory and
                // SuretyFile must carry their own separators for the path to fall inside the
                // Personal folder.
                var dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                          ApplicationSettings.Instance.SuretyDirectory;

                // The directory is created before the storage object is made, so the surety file
                // has somewhere to live on a first run.
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                var storage = new SuretyStorageFile(dir + ApplicationSettings.Instance.SuretyFile);

                // The settings are read again here rather than kept from an earlier call; all four
                // must be non-empty, or the result is null.
                return Password() != String.Empty && KeysetName() != String.Empty &&
                       ValidationCode() != String.Empty && FactorCode() != String.Empty
                           ? new ClientLicense(Password(), KeysetName(), ValidationCode(), FactorCode())
                                 {
                                     ValidatorUrl = Settings.Default.LicenseUrl,
                                     SuretyStorage = storage
                                 }
                           : null;
            }
            catch (ThreadAbortException)
            {
                // An aborted thread is logged at debug level and treated as having no licence; the
                // runtime raises ThreadAbortException again when this catch block ends.
                _logger.AddLog(LogEntryType.Debug, ApplicationSettings.Instance.ThreadInterrupt);
                return null;
            }
            catch (Exception)
            {
                _logger.AddLog(LogEntryType.Error, ApplicationSettings.Instance.GetClientError);
                throw;
            }
        }

        /// <summary>
        /// Returns true only when the chosen key validates with status 1. The key is the stored one
        /// when IsLicenseValid accepts the licence, otherwise a trial key for the given type. If no
        /// key is found, the licence form is opened and false is returned. Any other status is
        /// passed to Display, and network or other exceptions are logged and give false.
        /// </summary>
        internal bool CheckLicense(MainForm main, LicenseForm form, int type)
        {
            try
            {
                ClientLicense cl = LoadClientLicense();

                string key = String.Empty;

                if (!IsLicenseValid(cl))
                {
                    // type selects the value sent with the trial request; RequestTrialLicense
                    // describes the mapping.
                    key = RequestTrialLicense(type);
                }
                else
                {
                    key = cl.InstallKey;
                }

                //if there's no key we need to prompt to bring up form
                if (key == String.Empty)
                {
                    // Get opens the licence form and returns String.Empty on every path, so the
                    // validation block below is skipped and the method returns false while the
                    // user works with the form.
                    key = Get(cl, main, form);
                }

                // ok so there's a key, we either have it because we got it back from the service
                // or it was found in the key file.
                if (key != String.Empty)
                {
                    // so now check where it's good or not
                    int status = ValidateInstallKey(key);

                    // Status 1 is the only success value; any other result, including the local
                    // codes 10 to 12 and the 0 returned after an exception, opens the form.
                    if (status == 1)
                    {
                        return true;
                    }

                    // Display does not wait for the form, so false is returned before the user
                    // acts on it.
                    Display(cl, status, main, form);
                }

                return false;
            }
            catch (ThreadAbortException)
            {
                _logger.AddLog(LogEntryType.Debug, ApplicationSettings.Instance.ThreadInterrupt);
                return false;
            }
            catch (WebException)
            {
                _logger.AddLog(LogEntryType.Error, ApplicationSettings.Instance.TradingWebError);
                return false;
            }
            catch (Exception ex)
            {
                _logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                return false;
            }
        }

        /// <summary>
        /// Opens the licence form on the main form's thread. From a worker thread BeginInvoke only
        /// queues the call, so this method returns before the form appears.
        /// </summary>
        private string Get(ClientLicense cl, MainForm main, LicenseForm form)
        {
            var api = new MethodInvoker(() => main.ShowLicenseForm());

            try
            {
                if (main.InvokeRequired)
                {
                    main.BeginInvoke(api);
                }
                else
                {
                    main.ShowLicenseForm();
                }

                return String.Empty;
            }
            catch (ThreadAbortException)
            {
                _logger.AddLog(LogEntryType.Debug, ApplicationSettings.Instance.ThreadInterrupt);
                return String.Empty;
            }
            catch (Exception ex)
            {
                _logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                return String.Empty;
            }
        }

        /// <summary>
        /// Stores statusCode on the licence form before showing it, so the form can tell which
        /// failure opened it. Like Get, it sends ShowLicenseForm to the main form's UI thread with
        /// BeginInvoke when the caller is on another thread.
        /// </summary>
        private void Display(ClientLicense cl, int statusCode, MainForm main, LicenseForm form)
        {
            var api = new MethodInvoker(() => main.ShowLicenseForm());

            try
            {
                form.OpenStatus = statusCode;

                if (main.InvokeRequired)
                {
                    main.BeginInvoke(api);
                }
                else
                {
                    main.ShowLicenseForm();
                }
            }
            catch (ThreadAbortException)
            {
                _logger.AddLog(LogEntryType.Debug, ApplicationSettings.Instance.ThreadInterrupt);
            }
            catch (Exception ex)
            {
                _logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// A licence is valid when it is licensed and is either a full licence or a trial that has
        /// not expired. Because of short-circuit evaluation, a full licence never calls
        /// IsTrialExpired. A WebException or a thread abort gives false, and any other exception is
        /// rethrown.
        /// </summary>
        internal bool IsLicenseValid(ClientLicense cl)
        {
            try
            {
                return cl.IsLicensed && (!cl.IsTrial || !cl.IsTrialExpired());
            }
            catch (ThreadAbortException)
            {
                _logger.AddLog(LogEntryType.Debug, ApplicationSettings.Instance.ThreadInterrupt);
                return false;
            }
            catch (WebException)
            {
                return false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns true only for a licensed trial whose IsTrialExpired call reports expiry. An
        /// unlicensed or full licence, or any exception, returns false.
        /// </summary>
        internal static bool IsTrialExpired(ClientLicense cl)
        {
            try
            {
                if (cl.IsLicensed)
                {
                    if (!cl.IsTrial)
                    {
                        return false;
                    }

                    if (cl.IsTrialExpired())
                    {
                        return true;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // This method is static, so it logs through a new SimpleLogger rather than
                // _logger.
                var logger = new SimpleLogger();
                logger.AddLog(LogEntryType.Debug, ApplicationSettings.Instance.ThreadInterrupt);
            }
            catch (Exception ex)
            {
                var logger = new SimpleLogger();
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }

            return false;
        }

        /// <summary>
        /// Asks the demo web service for a trial key for this machine and returns it, or
        /// String.Empty after a logged failure. expDate is the DemoKey setting with the current UTC
        /// time appended in the current culture's default DateTime format. The third argument
        /// formats the EncryptedStrings template with one value: an empty string for type 0, "JR"
        /// for 1, InvestorKey for 10, TradeKey for 11, and "Default" for any other type, such as 2.
        /// </summary>
        internal string RequestTrialLicense(int type)
        {
            try
            {
                PsDemoLicService service = new PsDemoLicService();
                string machineID = GetMachineID();
                string expDate = ApplicationSettings.Instance.DemoKey + DateTime.UtcNow;

                string demoKey = EncryptedStrings.DecodeString(1336671299);

                switch (type)
                {
                    case 0:
                        return service.RequestNewTrialLicense(machineID, expDate, string.Format(demoKey, String.Empty));

                    case 1:
                        return service.RequestNewTrialLicense(machineID, expDate,
                                                              string.Format(demoKey, "JR"));

                    case 10:
                        return service.RequestNewTrialLicense(machineID, expDate,
                                                              string.Format(demoKey, ApplicationSettings.Instance.InvestorKey));

                    case 11:
                        return service.RequestNewTrialLicense(machineID, expDate,
                                                              string.Format(demoKey, ApplicationSettings.Instance.TradeKey));

                    default:
                        return service.RequestNewTrialLicense(machineID, expDate,
                                                              string.Format(demoKey, "Default"));
                }
            }
            catch (ThreadAbortException)
            {
                _logger.AddLog(LogEntryType.Debug, ApplicationSettings.Instance.ThreadInterrupt);
            }
            catch (Exception ex)
            {
                _logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the FingerPrint value that RequestTrialLicense sends as the machine ID, or
        /// String.Empty if that call throws; it logs through its own SimpleLogger.
        /// </summary>
        public static string GetMachineID()
        {
            try
            {
                var machineID = FingerPrint.Value();

                return machineID;
            }
            catch (ThreadAbortException)
            {
                var logger = new SimpleLogger();
                logger.AddLog(LogEntryType.Debug, ApplicationSettings.Instance.ThreadInterrupt);
            }
            catch (Exception ex)
            {
                var logger = new SimpleLogger();
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// An unlicensed licence is never professional. Otherwise the PropertyBag entry named by
        /// ProProperty is passed to Convert.ToBoolean, so a text value such as "true" counts as
        /// professional. A value that cannot be converted throws, is logged and gives false.
        /// </summary>
        public bool IsProfessional(ClientLicense cl)
        {
            try
            {
                if (!cl.IsLicensed)
                {
                    return false;
                }

                var result = Convert.ToBoolean(cl.PropertyBag[ApplicationSettings.Instance.ProProperty]);

                return result;
            }
            catch (ThreadAbortException)
            {
                _logger.AddLog(LogEntryType.Debug, ApplicationSettings.Instance.ThreadInterrupt);
            }
            catch (Exception ex)
            {
                _logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }

            return false;
        }

        /// <summary>
        /// Reloads the licence and returns a status code. It gives 10 for an empty key, 11 when the
        /// key does not match the configured keyset, 12 when the licence proves to be an expired
        /// trial after the server call, and otherwise the server's EnumValidationStatus as an int.
        /// Any exception, including a null key failing on Length, returns 0.
        /// </summary>
        internal int ValidateInstallKey(String key)
        {
            int statusCode;

            try
            {
                ClientLicense cl = LoadClientLicense();

                if (key.Length == 0)
                {
                    statusCode = 10;
                }
                else if (!cl.DoesInstallKeyMatchKeyset(key))
                {
                    statusCode = 11;
                }
                else
                {
                    // Expiry is tested after this call and wins over the server's answer, so an
                    // expired trial gives 12 even when the server reports success.
                    EnumValidationStatus status = cl.ValidateAgainstServer(key);

                    //check license again after communicating with server
                    if (IsTrialExpired(cl))
                    {
                        statusCode = 12;
                    }
                    else
                    {
                        statusCode = (int)status;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                _logger.AddLog(LogEntryType.Debug, ApplicationSettings.Instance.ThreadInterrupt);
                return 0;
            }
            catch (Exception ex)
            {
                _logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                return 0;
            }

            return statusCode;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Processes the status code and displays result
        /// </summary>
        internal void ShowValidationMessage(int statusCode, Form form)
        {
            // Codes below 10 are treated as EnumValidationStatus values and codes from 10 up as
            // the local codes from ValidateInstallKey. An unknown value in either range falls back
            // to the generic failure warning. Only OK shows an information box; every other case
            // shows an error box.
            try
            {
                if (statusCode < 10)
                {
                    switch ((EnumValidationStatus)statusCode)
                    {
                        case EnumValidationStatus.OK:
                            ShowMsg(ApplicationSettings.Instance.LicenseMessage, ApplicationSettings.Instance.LicenseCaptionSuccess, form, true);
                            break;
                        case EnumValidationStatus.Failed:
                            ShowWarning(ApplicationSettings.Instance.LicenseFailed, ApplicationSettings.Instance.LicenseCaptionFailed, form);
                            break;
                        case EnumValidationStatus.InvalidKey:
                            ShowWarning(ApplicationSettings.Instance.LicenseInvalid, ApplicationSettings.Instance.LicenseCaptionFailed, form);
                            break;
                        case EnumValidationStatus.Revoked:
                            ShowWarning(ApplicationSettings.Instance.LicenseRevoked, ApplicationSettings.Instance.LicenseCaptionFailed, form);
                            break;
                        case EnumValidationStatus.Violation:
                            ShowWarning(ApplicationSettings.Instance.LicenseViolation, ApplicationSettings.Instance.LicenseCaptionFailed, form);
                            break;
                        default:
                            ShowWarning(ApplicationSettings.Instance.LicenseFailed, ApplicationSettings.Instance.LicenseCaptionFailed, form);
                            break;
                    }
                }
                else
                {
                    switch (statusCode)
                    {
                        // Codes 10 and 11 share the LicenseCaptionOther caption, and 12 uses
                        // LicenseCaptionPast.
                        case 10:
                            ShowWarning(ApplicationSettings.Instance.LicenseCancelled, ApplicationSettings.Instance.LicenseCaptionOther, form);
                            break;
                        case 11:
                            ShowWarning(ApplicationSettings.Instance.LicenseWrong, ApplicationSettings.Instance.LicenseCaptionOther, form);
                            break;

                        case 12:
                            ShowWarning(ApplicationSettings.Instance.LicensePastExpired, ApplicationSettings.Instance.LicenseCaptionPast, form);
                            break;
                        default:
                            ShowWarning(ApplicationSettings.Instance.LicenseFailed, ApplicationSettings.Instance.LicenseCaptionFailed, form);
                            break;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                _logger.AddLog(LogEntryType.Debug, ApplicationSettings.Instance.ThreadInterrupt);
            }
            catch (Exception ex)
            {
                _logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Displays a warning message
        /// </summary>
        private void ShowWarning(String message, String caption, Form form)
        {
            var d = new MethodInvoker(() => MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error));

            try
            {
                // From another thread the box is queued with BeginInvoke and this method returns
                // at once; on the UI thread MessageBox.Show blocks until the user clicks OK.
                if (form.InvokeRequired)
                {
                    form.BeginInvoke(d);
                }
                else
                {
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (ThreadAbortException)
            {
                _logger.AddLog(LogEntryType.Debug, ApplicationSettings.Instance.ThreadInterrupt);
            }
            catch (Exception ex)
            {
                _logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Displays a message
        /// </summary>
        private void ShowMsg(String message, String caption, Form form, bool isInfo)
        {
            var d = new MethodInvoker(() => MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information));

            try
            {
                // Uses the same thread handling as ShowWarning, but with the information icon.
                if (form.InvokeRequired)
                {
                    form.BeginInvoke(d);
                }
                else
                {
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (ThreadAbortException)
            {
                _logger.AddLog(LogEntryType.Debug, ApplicationSettings.Instance.ThreadInterrupt);
            }
            catch (Exception ex)
            {
                _logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        #endregion
    }
}
