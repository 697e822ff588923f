namespace ZenvoRix.InstallKey.Common
{
  /// <summary>
  /// Base of the objects a validation service signs and hands to the client. Each derived object
  /// carries its own ValidationCode, so the signer reads the derived property.
  /// </summary>
  public abstract class TransferObject
  {
  }
}
