/// <summary>
/// The third and fourth of the four finders ClientLicense queries. Their WMI queries are absent from the
/// tree (the first two are WmiIdentifierFinder and WmiFallbackIdentifierFinder), so they find no identifier.
/// </summary>
internal sealed class ThirdIdentifierFinder : IdentifierFinderBase {
  public override void CollectIdentifiers() {
    IdentifierList().Clear();
  }
}
