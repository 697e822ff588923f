/*
 * Gathers identifier values from WMI on behalf of subclasses. A subclass's CollectIdentifiers
 * fills the shared list, and GetIdentifiers runs it and then returns a copy. RunWmiQuery turns a
 * query into distinct, trimmed, non-empty values of one property and swallows every error, so a
 * failed query yields an empty list.
 */
using System.Collections.Generic;
using System.Management;
using ZenvoRix.InstallKey.Common;

internal abstract class IdentifierFinderBase : IIdentifierFinder {
  private readonly List<InstallIdentifier> identifiers;

  public abstract void CollectIdentifiers();

  public IdentifierFinderBase() {
    identifiers = new List<InstallIdentifier>();
  }

  public List<InstallIdentifier> IdentifierList() {
    return identifiers;
  }

  public string Name {
    get {
      return GetType().Name;
    }
  }

  /// <summary>
  /// Re-collects on each call, then copies into a new list, so changes to the result don't reach
  /// the stored list.
  /// </summary>
  public IList<InstallIdentifier> GetIdentifiers() {
    List<InstallIdentifier> result = new List<InstallIdentifier>();
    CollectIdentifiers();
    result.AddRange(IdentifierList());
    return result;
  }

  protected internal List<string> RunWmiQuery(string query) {
    List<string> values = new List<string>();
    try {
      // The property name is the text from character seven of the query up to a decoded delimiter.
      // If the delimiter is missing, Substring throws and the outer catch returns an empty list.
      string propertyName = query.Substring(7, query.IndexOf(EncryptedStrings.DecodeString(1336657892), 7) - 7);
      using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query)) {
        using (ManagementObjectCollection results = searcher.Get()) {
          foreach (ManagementObject item in results) {
            try {
              // A missing or null property on one object skips only that object.
              string value = item[propertyName].ToString().Trim();
              if (value.Length > 0 && !values.Contains(value)) {
                values.Add(value);
              }
            } catch {
            }
          }
        }
      }
    } catch {
    }
    return values;
  }
}
