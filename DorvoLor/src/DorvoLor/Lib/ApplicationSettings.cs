using System;
using System.IO;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Fixed values of the license check: where the surety is kept, the texts it shows and logs,
    /// and the keys it sends to the trial service. Keys and names that would unlock anything are
    /// absent from the tree and stay empty.
    /// </summary>
    internal sealed class ApplicationSettings
    {
        private static readonly ApplicationSettings instance = new ApplicationSettings();

        private ApplicationSettings()
        {
        }

        public static ApplicationSettings Instance
        {
            get { return instance; }
        }

        #region Unlocking values (absent from the tree)

        /// <summary>
        /// Prefix of the expiry text sent with a trial request.
        /// </summary>
        public string DemoKey
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Edition key of a trial request of type 10.
        /// </summary>
        public string InvestorKey
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Edition key of a trial request of type 11.
        /// </summary>
        public string TradeKey
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Name of the surety property that marks a professional license.
        /// </summary>
        public string ProProperty
        {
            get { return String.Empty; }
        }

        #endregion

        #region Surety storage

        /// <summary>
        /// Appended to the Documents folder, so it starts with a separator.
        /// </summary>
        public string SuretyDirectory
        {
            get { return Path.DirectorySeparatorChar + "DorvoLor"; }
        }

        /// <summary>
        /// Appended to the surety directory, so it starts with a separator.
        /// </summary>
        public string SuretyFile
        {
            get { return Path.DirectorySeparatorChar + "DorvoLor.surety"; }
        }

        #endregion

        #region Messages

        public string GetClientError
        {
            get { return "The license could not be loaded."; }
        }

        public string ThreadInterrupt
        {
            get { return "The license check was interrupted."; }
        }

        public string TradingWebError
        {
            get { return "The license server could not be reached."; }
        }

        public string LicenseCaptionSuccess
        {
            get { return "License activated"; }
        }

        public string LicenseCaptionFailed
        {
            get { return "License not activated"; }
        }

        public string LicenseCaptionOther
        {
            get { return "Install key"; }
        }

        public string LicenseCaptionPast
        {
            get { return "Trial expired"; }
        }

        public string LicenseMessage
        {
            get { return "The install key was validated."; }
        }

        public string LicenseFailed
        {
            get { return "The install key could not be validated."; }
        }

        public string LicenseInvalid
        {
            get { return "The install key is not valid."; }
        }

        public string LicenseRevoked
        {
            get { return "The install key has been revoked."; }
        }

        public string LicenseViolation
        {
            get { return "The install key violates its license terms."; }
        }

        public string LicenseCancelled
        {
            get { return "No install key was entered."; }
        }

        public string LicenseWrong
        {
            get { return "The install key does not belong to this program."; }
        }

        public string LicensePastExpired
        {
            get { return "The trial period has expired."; }
        }

        #endregion
    }
}
