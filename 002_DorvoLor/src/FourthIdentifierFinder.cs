/// <summary>
/// The fourth of the four finders ClientLicense queries. Its WMI query is absent from the tree (the
/// first two are WmiIdentifierFinder and WmiFallbackIdentifierFinder), so it finds no identifier.
/// </summary>
internal sealed class FourthIdentifierFinder : IdentifierFinderBase {
  public override void CollectIdentifiers() {
    IdentifierList().Clear();
  }
}
