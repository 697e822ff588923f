/*
 * Gets the current UTC time from the remote validator service instead of the local clock. It then
 * unwraps the service's signed XML reply with the shared password.
 */
using System;
using ZenvoRix.InstallKey.Common;

namespace ZenvoRix.InstallKey.ClientSide
{
  public class ServerTimeProvider : ITimeProvider
  {
    private readonly ClientLicense _license;
    private readonly string _password;

    public ServerTimeProvider(ClientLicense clientLicense, string password)
    {
      this._license = clientLicense;
      this._password = password;
    }

    public DateTime GetUtcNow()
    {
      string xml;
      using (InstallKeyValidator.Validator v = new ZenvoRix.InstallKey.ClientSide.InstallKeyValidator.Validator())
      {
        // A null or empty license URL leaves the proxy's configured default endpoint in place.
        if (false == String.IsNullOrEmpty(this._license.ValidatorUrl))
        {
          v.Url = this._license.ValidatorUrl;
        }

        v.Timeout = this._license.Timeout;

        xml = v.GetUtcDateTime(_license.KeysetName);
      }

      DateTimeTransferObject tdto = DateTimeTransferObject.Deserialize(xml, this._password);
      return tdto.Value;
    }
  }
}
