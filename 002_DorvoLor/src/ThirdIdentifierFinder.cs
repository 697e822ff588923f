/// <summary>
/// The third of the four finders ClientLicense queries. Its WMI query is absent from the tree (the
/// first two are WmiIdentifierFinder and WmiFallbackIdentifierFinder), so it finds no identifier.
/// </summary>
internal sealed class ThirdIdentifierFinder : IdentifierFinderBase {
  public override void CollectIdentifiers() {
    IdentifierList().Clear();
  }
}
