using System;
using System.Collections.Generic;
using System.Text;
using ZenvoRix.InstallKey.ClientSide.InstallKeyValidator;
using ExpiryChecker = TrialTimer;
using IdentifierCollector = IdentifierAggregator;
using IIdentifierCollector = IdentifierAggregator;
using StringTable = EncryptedStrings;
using FirstIdentifierFinder = WmiIdentifierFinder;
using SecondIdentifierFinder = WmiFallbackIdentifierFinder;
using FourthIdentifierFinder = ThirdIdentifierFinder;

namespace ZenvoRix.InstallKey.ClientSide
{
    public class ClientLicense
    {

        #region Private variables

        private Common.IClientIdentifierMatch _ClientIdentifierMatch;
        private bool _EncryptLocalSurety;
        private string _Keyset;
        private IList<Common.IIdentifierFinder> _IdentifierFinders;
        private string _KeysetName;
        private string _Password;
        private ISuretyStorage _SuretyStorage;
        private Common.Surety _Surety;
        private Dictionary<string, object> _PropertyBag;
        private ITimeProvider _TimeProvider;
        private int _Timeout;
        private ExpiryChecker _SuretyChecker;
        private string _KeysetGuid;
        private string _ValidatorUrl;

        #endregion

        #region c'tors

        public ClientLicense(string password, string keysetFactorXml)
        {
            string keyset = GetXmlValue(keysetFactorXml, StringTable.DecodeString(1336657308));
            string keysetName = GetXmlValue(keysetFactorXml, StringTable.DecodeString(1336657327));
            string keysetGuid = GetXmlValue(keysetFactorXml, StringTable.DecodeString(1336657336));
            InitializeClientLicense(password, keysetName, keysetGuid, keyset);
        } 

        /// <summary>
        /// Builds the license from the stored settings: the validation code is the keyset GUID
        /// and the factor code the encrypted keyset.
        /// </summary>
        public ClientLicense(string password, string keysetName, string validationCode, string factorCode)
        {
            InitializeClientLicense(password, keysetName, validationCode, factorCode);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the synchronized (via webservice) time provider.
        /// </summary>
        public ITimeProvider TimeProvider
        {
            // This property is returned to the developer only for use in
            // interrogation - for example to determine whether a valid online date is available or not.
            get
            {
                // Created lazily so the server-time provider exists only when something asks for
                // time.
                if (_TimeProvider == null)
                    _TimeProvider = new ServerTimeProvider(this, _Password);
                return _TimeProvider;
            }
            set
            {
                if (_TimeProvider == value) return;
                _TimeProvider = value;
                // A new provider forces the trial start to be rechecked against the new clock.
                // Assigning the same instance returns early and keeps the current state.
                _SuretyChecker.ResetTrialStart(); // require a recheck of the surety to be validated by the (newly assigned) timeProvider
            }
        }

        /// <summary>
        /// Gets or sets the client identifier match method used in determin ing
        /// whether a surety file is valid for this client.
        /// </summary>
        /// <value>The client identifier match.</value>
        public Common.IClientIdentifierMatch ClientIdentifierMatch { get { return _ClientIdentifierMatch; } set { _ClientIdentifierMatch = value; } }


        
        /// <summary>
        /// Gets or sets the URL of the ZenvoRix.InstallKey validation server.
        /// </summary>
        /// <remarks>Only used when connecting to the validation server. Once a surety has been validated, the
        /// surety is stored and this method is no longer performed unless the Surety needs to be revalidated
        /// (perhaps after extended type in trial mode).
        /// Changing the ValidatorUrl does not require a new Surety file; simply update the URL and new
        /// validations will be made against the new URL.</remarks>
        public string ValidatorUrl { get { return _ValidatorUrl; } set { _ValidatorUrl = value; } }


        /// <summary>
        /// Gets or sets the time (in milliseconds) to wait for a response from the validation server.
        /// </summary>
        /// <remarks>0 (zero) means indefinite.</remarks>
        public int Timeout { get { return _Timeout; } set { _Timeout = value; } }


        /// <summary>
        /// Gets the Keyset name
        /// </summary>
        /// <remarks>The KeysetName is the human-readable name of the Keyset as specified when creating the Keyset in the 
        /// KeysetManager</remarks>
        public string KeysetName { get { return _KeysetName; } }

        /// <summary>
        /// Gets a list of identifiers to identify this computer in a unique and consistent manner.
        /// </summary>
        /// <returns></returns>
        public IList<Common.IIdentifierFinder> IdentifierFinders { get { return _IdentifierFinders; } }

        /// <summary>
        /// Gets a value indicating whether license (surety) is valid
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public bool IsLicensed
        {
            get
            {
                // The stored surety is read, decrypted and hardware-matched only once. After
                // caching, only the validation status is rechecked on each call.
                if (_Surety == null)
                {
                    string suretyXml;
                    try
                    {
                        suretyXml = GetSurety();
                    }
                    catch (Exception)
                    {
                        // Any storage or decryption failure counts as unlicensed, not as an error
                        // for the caller.
                        return false;
                    }
                    if (suretyXml == null)
                        return false;  // we don't have a valid surety yet..we have to call ValidationAgainstServer with an InstallKey first [that was provided by the customer]
                    Common.Surety surety;
                    try
                    {
                        surety = Common.Surety.DeserializeSurety(suretyXml, _Password);
                    }
                    catch (Common.TransferObjectException)
                    {
                        return false;
                    }
                    // A surety copied from another machine is rejected here and is not cached, so
                    // the next call repeats the whole check.
                    if (!IsSuretyMatchingThisClient(surety))
                        return false;
                    _Surety = surety;
                }

                if (_Surety.ValidationStatus != ZenvoRix.InstallKey.Common.EnumValidationStatus.OK)
                    return false;

                return true;
            }
        }


        /// <summary>
        /// Gets a value indicating whether this license was created for trial purposes only
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public bool IsTrial
        {
            get
            {
                if (!IsLicensed)
                    throw new Common.NotLicensedException("Ensure license is still valid");
                return _Surety.IsTrial;
            }
        }


        /// <summary>
        /// If IsTrial then when does the license expire
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public DateTime TrialExpires
        {
            get
            {
                if (!IsLicensed)
                    throw new Common.NotLicensedException("Ensure license is still valid");
                return _Surety.TrialExpires;
            }
        }


        
        /// <summary>
        /// Gets the install key.
        /// </summary>
        /// <value>The install key.</value>
        public string InstallKey
        {
            // This property is returned to the developer only for use in providing the InstallKey
            // to the customer.
            get
            {
                if (!this.IsLicensed)
                    throw new Common.NotLicensedException("Ensure license is still valid");
                Common.KeysetFactor kf = new Common.KeysetFactor(GetKeysetFactorXml());
                return kf.ConvertToInstallKey(_Surety.InstallGuid);
            }
        }


        /// <summary>
        /// Gets the install count.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public int InstallCount
        {
            get
            {
                if (!this.IsLicensed)
                    throw new Common.NotLicensedException("Ensure license is still valid");
                return _Surety.InstallCount;
            }
        }


        public int MaxInstalls
        {
            get
            {
                if (!this.IsLicensed)
                    throw new Common.NotLicensedException("Ensure license is still valid");
                return _Surety.MaxInstalls;
            }
        }

        
        public string CustomerName
        {
            get
            {
                if (!this.IsLicensed)
                    throw new Common.NotLicensedException("Ensure license is still valid");
                return _Surety.CustomerName;
            }
        }

        /// <summary>
        /// Gets a dictionary that you can use to store custom values and accompany the
        /// validated surety file.
        /// </summary>
        /// <remarks>Until a surety is licensed, the local collection is returned; afterwards the surety's own collection.</remarks>
        /// <value>The property bag.</value>
        public Dictionary<string, object> PropertyBag
        {
            // The PropertyBag can be assigned and used #before# calling the ValidateAgainstServer method and
            // 1) the properties that were setup will be assigned to the Surety
            // 2) those properties will also be available to the developer program if the Surety fully validates.
            get
            {
                // Before licensing, values go into the local bag and are copied into the request.
                // After licensing, only the surety's bag is visible.
                if (!this.IsLicensed)
                    return _PropertyBag;
                return _Surety.PropertyBag;
            }
        }

        
        /// <summary>
        /// Gets or sets the surety storage from which to obtain a prior validated surety - or - where
        /// to store a validated surety
        /// </summary>
        /// <value>The surety storage.</value>
        public ISuretyStorage SuretyStorage { get { return _SuretyStorage; } set { _SuretyStorage = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether to encrypt local surety.
        /// </summary>
        /// <value><c>true</c> if [encrypt local surety]; otherwise, <c>false</c>.</value>
        public bool EncryptLocalSurety { get { return _EncryptLocalSurety; } set { _EncryptLocalSurety = value; } }


        #endregion
         
        #region Private methods

        
        /// <summary>
        /// Initializes the client license.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="keysetName">Name of the key set.</param>
        /// <param name="keysetGuid">The keyset GUID.</param>
        /// <param name="keyset">The keyset.</param>
        private void InitializeClientLicense(string password, 
                                             string keysetName, 
                                             string keysetGuid, 
                                             string keyset)
        {
            _TimeProvider = null;
            _SuretyChecker = new ExpiryChecker(this);
            _IdentifierFinders = null;
            InitializeIdentifierFinders();
            // By default the match rule is built with a count of 3. Replace ClientIdentifierMatch
            // to change how strictly hardware must agree.
            _ClientIdentifierMatch = new MinCountClientIdentifierMatch(3);
            _EncryptLocalSurety = false;
            // The validator is created only to read the configured default URL and timeout. Later
            // property changes do not touch these settings.
            using (Validator validator = new Validator())
            {
                _ValidatorUrl = validator.Url;
                _Timeout = validator.Timeout;
            }
            _Surety = null;

            _KeysetName = keysetName;
            _KeysetGuid = keysetGuid;
            _Keyset = keyset;
            _Password = password;
            
            Common.Hasher hasher = new Common.Hasher(Common.EnumHashSize.SHA256);
            bool success;
            try
            {
                // The second half of the keyset GUID is a salted hash of the keyset name. For a
                // 64-character GUID, characters 32 to 63 are used. For odd lengths the split
                // floors: with 9 characters, the last 5 go here.
                success = hasher.IsHashWithSaltMatch(_KeysetName, _KeysetGuid.Substring(_KeysetGuid.Length / 2));
            }
            catch (System.SystemException ex)
            {
                throw new ArgumentException("The keyset appears to have been altered (compromised)", "keysetXml", ex);
            }

            if (!success)
                throw new ArgumentException("The keyset appears to have been altered (compromised)", "keysetXml");

            try
            {
                // The first half of the GUID is a salted hash of the password. With 9 characters,
                // the first 4 are used. The name is checked before the password, so an altered
                // keyset is reported even when the password is also wrong.
                success = hasher.IsHashWithSaltMatch(_Password, _KeysetGuid.Substring(0, _KeysetGuid.Length / 2));
            }
            catch (System.SystemException ex)
            {
                throw new ArgumentException("The password is incorrect", "password", ex);
            }

            if (!success)
                throw new ArgumentException("The password is incorrect", "password");

            try
            {
                // Decrypting once here makes a wrong password or altered keyset fail at
                // construction, not at first license use.
                string keysetFactorXml = GetKeysetFactorXml();
            }
            catch (System.SystemException ex)
            {
                throw new ArgumentException("The keyset and/or password is incorrect", "keysetXml", ex);
            }


            _PropertyBag = new Dictionary<string, object>();

            _SuretyStorage = null;
        }
        
        /// <summary>
        /// Gets the value from an based xml document using the specified tag name to identify
        /// the value to retrieve.
        /// </summary>
        /// <param name="xml">The Keyset xml.</param>
        /// <param name="tagName">Name of the tag.</param>
        /// <returns></returns>
        private string GetXmlValue(string xml, string tagName)
        {
            string value = null;
            using (System.IO.MemoryStream stm1 = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                using (System.Xml.XmlTextReader x1 = new System.Xml.XmlTextReader(stm1))
                {                    
                    // With no resolver, external entities and DTD references in the keyset XML are
                    // not fetched.
                    x1.XmlResolver = null;
                    while (x1.Read())
                    {
                        // If the tag appears more than once, the last occurrence wins. If it is
                        // absent, null is returned.
                        if (x1.IsStartElement(tagName))
                        {
                            value = x1.ReadInnerXml();
                        }
                    }
                    x1.Close();
                }
                stm1.Close();
            }
            return value;
        }

        /// <summary>
        /// Gets the keyset factor as xml document (cleartext - therefore needs to be protected in memory as soon as possible)
        /// </summary>
        /// <value>The keyset factor XML.</value>
        private string GetKeysetFactorXml()
        {
            Common.Crypter cipher = new Common.Crypter(_Password, Common.KeysetFactor.KeysetVector);
            return cipher.Decrypt(_Keyset);
        }

        
        public bool DoesInstallKeyMatchKeyset(string installKey)
        {
            Common.KeysetFactor kf = new Common.KeysetFactor(this.GetKeysetFactorXml());
            try
            {
                kf.ConvertFromInstallKey(installKey);
            }
            catch (Common.InstallKeyFormatException)
            {
                return false;
            }   
            return true;
        }

        /// <summary>
        /// Obtains a surety indicating whether this client is validly licensed for specific features.
        /// </summary>
        /// <remarks>After obtaining a valid install key from your customer you will call this method
        /// to obtain a Surety from the validation web service to ensure the
        /// customer has purchased the desired features activated on this deployment.</remarks>
        /// <param name="installKey">Install key as provided by the end consumer.</param>
        public Common.EnumValidationStatus ValidateAgainstServer(string installKey)
        {
            string requestXml = CreateRequestXml(installKey);

            string suretyXml;
            using (Validator validator = new Validator())
            {
                if (!string.IsNullOrEmpty(ValidatorUrl))
                    validator.Url = ValidatorUrl;
                validator.Timeout = Timeout;
                suretyXml = validator.ValidateSurety(requestXml);
            }

            // Server or network exceptions propagate before anything is stored. A non-OK surety is
            // still persisted and cached, and IsLicensed then returns false.
            _Surety = Common.Surety.DeserializeSurety(suretyXml, _Password);
            // Serializing again with the local password means storage holds the same format that
            // GetSurety deserializes.
            PersistSurety(Common.Surety.SerializeSurety(_Surety, _Password));
            return _Surety.ValidationStatus;
        }

        /// <summary>
        /// Builds the same request that ValidateAgainstServer sends, for validation elsewhere. Pass
        /// the answer to ApplyValidatedSurety.
        /// </summary>
        public string GetUnvalidatedSurety(string installKey)
        {
            string requestXml = CreateRequestXml(installKey);
            return requestXml;
        }
        
        public Common.EnumValidationStatus ApplyValidatedSurety(string installKey, string suretyXml)
        {
            Common.Surety surety = Common.Surety.DeserializeSurety(suretyXml, _Password);
            // Checks run in order: keyset name, then install key, then hardware, then status. Only
            // a surety passing all four is cached and stored.
            if (_KeysetName != surety.Keyset)
                return Common.EnumValidationStatus.Failed;
            Common.KeysetFactor kf = new Common.KeysetFactor(GetKeysetFactorXml());
            // A malformed install key throws InstallKeyFormatException here and is not returned as
            // Failed.
            if (kf.ConvertFromInstallKey(installKey) != surety.InstallGuid)
                return Common.EnumValidationStatus.Failed;
            if (!IsSuretyMatchingThisClient(surety))
                return Common.EnumValidationStatus.Failed;
            if (surety.ValidationStatus != Common.EnumValidationStatus.OK)
                return surety.ValidationStatus;
            _Surety = surety;
            PersistSurety(Common.Surety.SerializeSurety(_Surety, _Password));
            return _Surety.ValidationStatus;
        }


        private string CreateRequestXml(string installKey)
        {
            Common.KeysetFactor kf = new ZenvoRix.InstallKey.Common.KeysetFactor(GetKeysetFactorXml());
            Common.Surety surety = new ZenvoRix.InstallKey.Common.Surety();
            // A malformed key throws here, before identifiers are collected or any request is
            // built.
            surety.InstallGuid = kf.ConvertFromInstallKey(installKey);
            surety.Keyset = _KeysetName;
            IIdentifierCollector cp = new IdentifierCollector(this.IdentifierFinders);
            cp.CollectIdentifiers();
            surety.InstallIdentifiers.AddRange(cp.IdentifierList());
            // If already licensed, this copies the surety's bag, not the local one.
            foreach (var entry in this.PropertyBag)
                surety.PropertyBag.Add(entry.Key, entry.Value);
            return Common.Surety.SerializeSurety(surety, _Password);
        }

        /// <summary>
        /// Initializes the identifier finders.  Multiple sources to attempt to locate unique identifiers for this client.
        /// </summary>
        private void InitializeIdentifierFinders()
        {
            if (_IdentifierFinders == null)
                _IdentifierFinders = new List<ZenvoRix.InstallKey.Common.IIdentifierFinder>();
            // Cleared first so that calling this again never duplicates finders.
            _IdentifierFinders.Clear();
            _IdentifierFinders.Add(new FirstIdentifierFinder());
            _IdentifierFinders.Add(new SecondIdentifierFinder());
            _IdentifierFinders.Add(new ThirdIdentifierFinder());
            _IdentifierFinders.Add(new FourthIdentifierFinder());
        }

        /// <summary>
        /// Determines whether the surety's trial date has expired.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is trial expired]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsTrialExpired()
        {
            if (!IsLicensed)
                throw new Common.NotLicensedException("Ensure license is still valid");
            // A non-trial license never expires, so the clock is not consulted.
            if (!IsTrial)
                return false; // its not even a valid trial
            // check the trial expires date
            return _SuretyChecker.IsTrialExpired(); // use the TimeProvider
        }


        
        private bool IsSuretyMatchingThisClient(Common.Surety surety)
        {
            IIdentifierCollector cp = new IdentifierCollector(IdentifierFinders);
            cp.CollectIdentifiers();
            bool success = this.ClientIdentifierMatch.IsMatch(surety.InstallIdentifiers, cp.IdentifierList());
            return success;
        }


        #region Surety storage/persistance: Get/Put
        private string GetSurety()
        {
            ISuretyStorage store;
            // Without configured storage, a new file store is used on each call, keyed by keyset
            // name.
            if (_SuretyStorage != null)
                store = _SuretyStorage;
            else
                store = new SuretyStorageFile();
            store.Initialize(KeysetName);
            string encryptedSurety = store.RestoreSurety();
            return DecryptSurety(encryptedSurety);
        }

        private void PersistSurety(string cleartextXml)
        {
            ISuretyStorage store;
            if (_SuretyStorage != null)
                store = _SuretyStorage;
            else
                store = new SuretyStorageFile();
            store.Initialize(_KeysetName);
            store.PersistSurety(EncryptSurety(cleartextXml));
        }

        private string EncryptSurety(string suretyXml)
        {
            // When encryption is off, the clear XML is stored unchanged.
            if (!_EncryptLocalSurety)
                return suretyXml;

            Common.Crypter rj = new Common.Crypter(_Password, Common.KeysetFactor.KeysetVector);
            System.IO.MemoryStream m = new System.IO.MemoryStream();
            using (m)
            {
                System.IO.StreamWriter s1 = new System.IO.StreamWriter(m, Encoding.UTF8);
                using (s1)
                {
                    System.Xml.XmlWriter x1 = System.Xml.XmlWriter.Create(s1);
                    using (x1)
                    {
                        x1.WriteStartDocument();
                        x1.WriteStartElement("InstallKeyEncryptedSurety");
                        x1.WriteString(rj.Encrypt(suretyXml));
                        x1.WriteEndElement();
                        x1.WriteEndDocument();
                        x1.Flush();
                        x1.Close();
                    }
                    s1.Flush();
                    s1.Close();
                }
                byte[] buf1 = m.ToArray();
                return Encoding.UTF8.GetString(buf1);
            }
        }

        private string DecryptSurety(string encryptedSuretyXml)
        {
            // No stored surety yields null, which IsLicensed treats as not yet activated.
            if (encryptedSuretyXml == null)
                return null;
            string clearSuretyXml = encryptedSuretyXml;
            System.IO.MemoryStream m = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(encryptedSuretyXml));
            using (m)
            {
                System.Xml.XmlReader x1 = System.Xml.XmlReader.Create(m);
                using (x1)
                {
                    System.Xml.XmlNodeType t = x1.MoveToContent();
                    // Only a document whose root is InstallKeyEncryptedSurety is decrypted.
                    // Anything else is returned as is, so toggling EncryptLocalSurety still reads
                    // sureties stored either way.
                    if (t == System.Xml.XmlNodeType.Element && x1.Name == "InstallKeyEncryptedSurety")
                    {
                        Common.Crypter rj = new Common.Crypter(_Password, Common.KeysetFactor.KeysetVector);
                        clearSuretyXml = rj.Decrypt(x1.ReadElementContentAsString());
                    }
                    x1.Close();
                }
                m.Close();
            }
            return clearSuretyXml;
        }

        #endregion
        #endregion
    }
}
