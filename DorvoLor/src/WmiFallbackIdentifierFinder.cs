/*
 * Collects identifiers from one WMI query and, only when that yields nothing, from a second query.
 * Values from each query are tagged with a different decoded label, so results from the two never
 * mix.
 */
using System.Collections.Generic;
using ZenvoRix.InstallKey.Common;

internal sealed class WmiFallbackIdentifierFinder : IdentifierFinderBase {
  private string primaryQuery = EncryptedStrings.DecodeString(1336657054);
  private string fallbackQuery = EncryptedStrings.DecodeString(1336656992);

  public WmiFallbackIdentifierFinder() {
  }

  public override void CollectIdentifiers() {
    List<string> values = RunWmiQuery(primaryQuery);
    // Clearing before adding keeps repeated GetIdentifiers calls from piling up duplicates.
    IdentifierList().Clear();
    InstallIdentifier identifier;
    foreach (string value in values) {
      identifier = new InstallIdentifier(EncryptedStrings.DecodeString(1336657868), value);
      IdentifierList().Add(identifier);
    }
    // Example: if the first query returns two values, the fallback query is never run.
    if (IdentifierList().Count == 0) {
      values = RunWmiQuery(fallbackQuery);
      foreach (string value in values) {
        identifier = new InstallIdentifier(EncryptedStrings.DecodeString(1336657875), value);
        IdentifierList().Add(identifier);
      }
    }
  }
}
