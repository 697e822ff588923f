using System;
using System.Text;

namespace ZenvoRix.InstallKey.Common
{
  /// <summary>
  /// Converts between an install GUID and the install key a customer types. The key is the GUID
  /// followed by check bytes taken from the keyset factor, written as hex in groups of six, so a
  /// key of another keyset is refused.
  /// </summary>
  public class KeysetFactor
  {
    /// <summary>
    /// The passphrase from which Crypter derives its initialisation vector. The secret value is
    /// absent from the tree, so it stays empty.
    /// </summary>
    public static readonly string KeysetVector = string.Empty;

    private const int GuidLength = 16;
    private const int CheckLength = 2;
    private const int GroupLength = 6;

    #region Data Members

    private readonly string _keysetFactorXml;

    #endregion

    public KeysetFactor(string keysetFactorXml)
    {
      this._keysetFactorXml = keysetFactorXml;
    }

    #region Conversion Methods

    public string ConvertToInstallKey(Guid installGuid)
    {
      byte[] bytes = new byte[GuidLength + CheckLength];
      installGuid.ToByteArray().CopyTo(bytes, 0);
      Array.Copy(ComputeCheck(installGuid), 0, bytes, GuidLength, CheckLength);
      string hex = BitConverter.ToString(bytes).Replace("-", string.Empty);
      StringBuilder key = new StringBuilder();
      for (int i = 0; i < hex.Length; i += GroupLength)
      {
        if (key.Length > 0)
          key.Append('-');
        key.Append(hex, i, GroupLength);
      }
      return key.ToString();
    }

    /// <summary>
    /// Reads the GUID back from an install key; case and dashes do not matter. A key of the wrong
    /// length, with other characters, or with check bytes of another keyset throws an
    /// InstallKeyFormatException.
    /// </summary>
    public Guid ConvertFromInstallKey(string installKey)
    {
      string hex = (installKey ?? string.Empty).Replace("-", string.Empty).Trim();
      if (hex.Length != 2 * (GuidLength + CheckLength))
        throw new InstallKeyFormatException("The install key has the wrong length");
      byte[] bytes = new byte[GuidLength + CheckLength];
      for (int i = 0; i < bytes.Length; i++)
      {
        if (!Uri.IsHexDigit(hex[2 * i]) || !Uri.IsHexDigit(hex[2 * i + 1]))
          throw new InstallKeyFormatException("The install key holds characters that are not hex digits");
        bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
      }
      byte[] guidBytes = new byte[GuidLength];
      Array.Copy(bytes, guidBytes, GuidLength);
      Guid installGuid = new Guid(guidBytes);
      byte[] check = ComputeCheck(installGuid);
      for (int i = 0; i < CheckLength; i++)
      {
        if (bytes[GuidLength + i] != check[i])
          throw new InstallKeyFormatException("The install key does not belong to this keyset");
      }
      return installGuid;
    }

    #endregion

    private byte[] ComputeCheck(Guid installGuid)
    {
      Hasher hasher = new Hasher(EnumHashSize.SHA256);
      return hasher.ComputeHashToBytes(_keysetFactorXml + installGuid.ToString("N"));
    }
  }
}
