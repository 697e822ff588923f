using System;
using System.Collections.Generic;
using System.Text;
using ZenvoRix.InstallKey.Common;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Identifies this computer to the trial service by a hash of the hardware identifiers that
    /// the WMI identifier finders report.
    /// </summary>
    internal static class FingerPrint
    {
        public static string Value()
        {
            IdentifierAggregator aggregator = new IdentifierAggregator(new List<IIdentifierFinder>
                {
                    new WmiIdentifierFinder(), new WmiFallbackIdentifierFinder()
                });
            aggregator.CollectIdentifiers();

            StringBuilder identifiers = new StringBuilder();
            foreach (InstallIdentifier identifier in aggregator.IdentifierList())
            {
                identifiers.Append(identifier.HashedValue);
            }

            byte[] hash = new Hasher(EnumHashSize.SHA256).ComputeHashToBytes(identifiers.ToString());
            return BitConverter.ToString(hash).Replace("-", String.Empty);
        }
    }
}
