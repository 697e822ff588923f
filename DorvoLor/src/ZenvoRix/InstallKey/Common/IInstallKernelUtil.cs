/*
 * Declares types shared by install-key checks: status values from server validation, hash size
 * choices, finders that return a named list of install identifiers, and matchers that compare a
 * surety's identifiers with the current ones.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace ZenvoRix.InstallKey.Common
{
    // Status values from server validation
    public enum EnumValidationStatus 
    { 
        None, 
        OK,
        Violation,
        InvalidKey,
        Revoked,
        Failed
    };

    public enum EnumHashSize
    {
        SHA1 = 0,
        SHA256 = 1,
        /// <summary>
        /// Values continue from SHA256, so SHA384 is 2, SHA512 3, FOLD32 4 and FOLD16 5.
        /// </summary>
        SHA384,
        SHA512,
        FOLD32,
        FOLD16
    }

    public interface IIdentifierFinder
    {
        string Name { get;}
        IList<InstallIdentifier> GetIdentifiers();
    }

    public interface IClientIdentifierMatch
    {
        bool IsMatch(IList<InstallIdentifier> suretyIdentifierSet, IList<InstallIdentifier> currentIdentifierSet);
    }

}
