using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;
using Xunit;
using ZenvoRix.InstallKey.ClientSide;
using ZenvoRix.InstallKey.Common;

namespace DorvoLor.Tests
{
    /// <summary>
    /// The rules the licence check rests on (surety storage and signing, hashes, keys, identifier
    /// matches) and the licence's refusals. The keyset and password here are the tests' own, not the
    /// program's, and no test makes them pass a licence check.
    /// </summary>
    public class LicenceRulesTests : IDisposable
    {
        private const string Password = "test-password";
        private const string KeysetName = "TestKeyset";
        private readonly string dir = Path.Combine(Path.GetTempPath(), "LicenceRulesTests-" + Guid.NewGuid().ToString("N"));

        public LicenceRulesTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SuretyStorageFileKeepsTheSignedSuretyAndATamperedSuretyIsRefused()
        {
            Surety surety = NewTrialSurety(new DateTime(2030, 1, 1));
            surety.PropertyBag.Add("Edition", "Pro");
            string xml = Surety.SerializeSurety(surety, Password);
            var storage = new SuretyStorageFile(Path.Combine(dir, "kept.surety"));
            storage.Initialize(KeysetName);
            Assert.Null(storage.RestoreSurety());

            storage.PersistSurety(xml);
            string restored = storage.RestoreSurety();
            Assert.Equal(xml, restored);
            Surety read = Surety.DeserializeSurety(restored, Password);
            Assert.Equal(surety.InstallGuid, read.InstallGuid);
            Assert.Equal("Pro", read.PropertyBag["Edition"]);

            Assert.Throws<TransferObjectException>(() => Surety.DeserializeSurety(restored, "other-password"));
            Assert.Throws<TransferObjectException>(() => Surety.DeserializeSurety(restored.Replace("<MaxInstalls>1<", "<MaxInstalls>9<"), Password));
            Assert.Throws<TransferObjectException>(() => Surety.DeserializeSurety("not a surety", Password));
        }

        [Fact]
        public void ValidationSignerAndValidatedXmlSerializerRefuseATamperedDocument()
        {
            var note = new SignedNote { Text = "kept" };
            new ValidationSigner(Password).Sign(note);
            Assert.True(new ValidationSigner(Password).Verify(note));
            Assert.False(new ValidationSigner("other-password").Verify(note));
            note.Text = "changed";
            Assert.False(new ValidationSigner(Password).Verify(note));

            string xml = DateTimeTransferObject.Serialize(new DateTimeTransferObject { Keyset = KeysetName, Value = new DateTime(2020, 1, 2) }, Password);
            Assert.Throws<TransferObjectException>(() => DateTimeTransferObject.Deserialize(xml.Replace("2020-01-02", "2099-01-02"), Password));
            Assert.Throws<TransferObjectException>(() => DateTimeTransferObject.Deserialize("not a document", Password));
        }

        [Fact]
        public void HasherSaltedHashMatchesItsOwnTextOnly()
        {
            var hasher = new Hasher(EnumHashSize.SHA256);
            string first = hasher.ComputeHashWithSalt("first");
            string again = hasher.ComputeHashWithSalt("first");

            Assert.NotEqual(first, again);
            Assert.True(hasher.IsHashWithSaltMatch("first", first));
            Assert.True(hasher.IsHashWithSaltMatch("first", again));
            Assert.False(hasher.IsHashWithSaltMatch("second", first));
            Assert.False(hasher.IsHashWithSaltMatch("first", hasher.ComputeHashWithSalt("second")));
        }

        [Fact]
        public void CrypterRoundTripsWithItsOwnPasswordOnly()
        {
            const string text = "<KeysetFactor>text</KeysetFactor>";
            string cipher = new Crypter(Password, KeysetFactor.KeysetVector).Encrypt(text);

            Assert.NotEqual(text, cipher);
            Assert.Equal(text, new Crypter(Password, KeysetFactor.KeysetVector).Decrypt(cipher));
            string other;
            try
            {
                other = new Crypter("other-password", KeysetFactor.KeysetVector).Decrypt(cipher);
            }
            catch (CryptographicException)
            {
                other = null;
            }
            Assert.NotEqual(text, other);
        }

        [Fact]
        public void KeysetFactorConvertsAGuidToAnInstallKeyAndBackAndRefusesOtherKeys()
        {
            var factor = new KeysetFactor("<KeysetFactor>one</KeysetFactor>");
            Guid guid = Guid.NewGuid();
            string key = factor.ConvertToInstallKey(guid);

            Assert.Equal(guid, factor.ConvertFromInstallKey(key));
            Assert.Equal(guid, factor.ConvertFromInstallKey(key.ToLowerInvariant()));
            Assert.Throws<InstallKeyFormatException>(() => factor.ConvertFromInstallKey("ABC-123"));
            Assert.Throws<InstallKeyFormatException>(() => factor.ConvertFromInstallKey(new string('Z', key.Replace("-", "").Length)));
            Assert.Throws<InstallKeyFormatException>(() => new KeysetFactor("<KeysetFactor>two</KeysetFactor>").ConvertFromInstallKey(key));
        }

        [Fact]
        public void IdentifierMatchesCompareHashedIdentifierSets()
        {
            List<InstallIdentifier> stored = Identifiers("a", "b", "c");

            Assert.True(new ExactClientIdentifierMatch().IsMatch(stored, Identifiers("c", "b", "a")));
            Assert.False(new ExactClientIdentifierMatch().IsMatch(stored, Identifiers("a", "b", "x")));
            Assert.False(new ExactClientIdentifierMatch().IsMatch(stored, Identifiers("a", "b")));
            Assert.True(new MinCountClientIdentifierMatch(2).IsMatch(stored, Identifiers("a", "x", "c")));
            Assert.False(new MinCountClientIdentifierMatch(2).IsMatch(stored, Identifiers("a", "x", "y")));
        }

        [Fact]
        public void ClientLicenseRefusesASuretyFromAnotherMachineATamperedSuretyAndAKeyOfAnotherKeyset()
        {
            // The default rule wants three matching hardware identifiers; this machine reports none.
            ClientLicense otherMachine = LicenseWithStoredTrial("default.surety", null);
            Assert.False(otherMachine.IsLicensed);
            Assert.Throws<NotLicensedException>(() => otherMachine.IsTrialExpired());
            Assert.False(otherMachine.DoesInstallKeyMatchKeyset("ABC-123"));

            LicenseWithStoredTrial("tampered.surety", new ExactClientIdentifierMatch());
            File.WriteAllText(Path.Combine(dir, "tampered.surety"), File.ReadAllText(Path.Combine(dir, "tampered.surety")).Replace("<IsTrial>true<", "<IsTrial>false<"));
            Assert.False(NewClientLicense("tampered.surety", new ExactClientIdentifierMatch()).IsLicensed);
        }

        private ClientLicense LicenseWithStoredTrial(string file, IClientIdentifierMatch match)
        {
            ClientLicense license = NewClientLicense(file, match);
            Surety surety = NewTrialSurety(new DateTime(2030, 1, 1));
            var collector = new IdentifierAggregator(license.IdentifierFinders);
            collector.CollectIdentifiers();
            surety.InstallIdentifiers.AddRange(collector.IdentifierList());
            license.SuretyStorage.Initialize(KeysetName);
            license.SuretyStorage.PersistSurety(Surety.SerializeSurety(surety, Password));
            return license;
        }

        private ClientLicense NewClientLicense(string file, IClientIdentifierMatch match)
        {
            var hasher = new Hasher(EnumHashSize.SHA256);
            string keysetGuid = hasher.ComputeHashWithSalt(Password) + hasher.ComputeHashWithSalt(KeysetName);
            string keyset = new Crypter(Password, KeysetFactor.KeysetVector).Encrypt("<KeysetFactor>test</KeysetFactor>");
            var license = new ClientLicense(Password, KeysetName, keysetGuid, keyset);
            license.SuretyStorage = new SuretyStorageFile(Path.Combine(dir, file));
            if (match != null)
                license.ClientIdentifierMatch = match;
            return license;
        }

        private static Surety NewTrialSurety(DateTime trialExpires)
        {
            return new Surety
            {
                ValidationStatus = EnumValidationStatus.OK,
                IsTrial = true,
                TrialExpires = trialExpires,
                InstallGuid = Guid.NewGuid(),
                InstallCount = 1,
                MaxInstalls = 1,
                CustomerName = "Test Customer",
                Keyset = KeysetName
            };
        }

        private static List<InstallIdentifier> Identifiers(params string[] values)
        {
            return values.Select(v => new InstallIdentifier("Disk", v)).ToList();
        }

        public class SignedNote : IValidationCodeProvider
        {
            public string Text { get; set; }

            [XmlIgnore]
            public string ValidationCode { get; set; }
        }
    }
}
