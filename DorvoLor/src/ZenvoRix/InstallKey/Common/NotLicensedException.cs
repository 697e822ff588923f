using System;

namespace ZenvoRix.InstallKey.Common
{
  /// <summary>
  /// Raised when a license property is read while no valid surety is held.
  /// </summary>
  public class NotLicensedException : Exception
  {
    public NotLicensedException(string message)
      : base(message)
    {
    }
  }
}
