using System;

namespace ZenvoRix.InstallKey.Common
{
  /// <summary>
  /// Raised when an install key is malformed or does not belong to the keyset.
  /// </summary>
  public class InstallKeyFormatException : Exception
  {
    public InstallKeyFormatException(string message)
      : base(message)
    {
    }
  }
}
