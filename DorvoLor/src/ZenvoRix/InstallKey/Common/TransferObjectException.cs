using System;

namespace ZenvoRix.InstallKey.Common
{
  /// <summary>
  /// Raised when a signed transfer object cannot be read or its validation code does not match.
  /// </summary>
  public class TransferObjectException : Exception
  {
    public TransferObjectException(string message)
      : base(message)
    {
    }

    public TransferObjectException(string message, Exception innerException)
      : base(message, innerException)
    {
    }
  }
}
