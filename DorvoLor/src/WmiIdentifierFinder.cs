/*
 * Collects identifiers from a single WMI query and tags each distinct value with one decoded
 * label. The list is cleared first, so every GetIdentifiers call reflects only the latest query.
 */
using System.Collections.Generic;
using ZenvoRix.InstallKey.Common;

internal sealed class WmiIdentifierFinder : IdentifierFinderBase {
  private string query = EncryptedStrings.DecodeString(1336657357);

  public WmiIdentifierFinder() {
  }

  public override void CollectIdentifiers() {
    List<string> values = RunWmiQuery(query);
    IdentifierList().Clear();
    foreach (string value in values) {
      InstallIdentifier identifier = new InstallIdentifier(EncryptedStrings.DecodeString(1336657290), value);
      IdentifierList().Add(identifier);
    }
  }
}
