using System;
using System.Security.Cryptography;
using System.Text;

namespace ZenvoRix.InstallKey.Common
{
  /// <summary>
  /// Computes plain and salted hashes. A salted hash is the base64 of the hash of text and salt,
  /// followed by the salt, which is as long as the hash.
  /// </summary>
  public class Hasher
  {
    #region Data Members

    private readonly EnumHashSize _hashSize;

    #endregion

    public Hasher(EnumHashSize hashSize)
    {
      this._hashSize = hashSize;
    }

    #region Hash Methods

    /// <summary>
    /// Hashes the UTF-8 bytes of a string.
    /// </summary>
    public byte[] ComputeHashToBytes(string str)
    {
      return ComputeHash(Encoding.UTF8.GetBytes(str), new byte[0]);
    }

    /// <summary>
    /// Hashes a string with a new random salt; each call gives another result.
    /// </summary>
    public string ComputeHashWithSalt(string str)
    {
      byte[] salt = new byte[HashLength()];
      using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
      {
        rng.GetBytes(salt);
      }
      byte[] hash = ComputeHash(Encoding.UTF8.GetBytes(str), salt);
      byte[] result = new byte[hash.Length + salt.Length];
      hash.CopyTo(result, 0);
      salt.CopyTo(result, hash.Length);
      return Convert.ToBase64String(result);
    }

    /// <summary>
    /// Tells whether a salted hash was made from the string. Text that is not base64 throws a
    /// FormatException; a value of the wrong length does not match.
    /// </summary>
    public bool IsHashWithSaltMatch(string str, string saltedHash)
    {
      byte[] stored = Convert.FromBase64String(saltedHash);
      int length = HashLength();
      if (stored.Length <= length)
        return false;
      byte[] salt = new byte[stored.Length - length];
      Array.Copy(stored, length, salt, 0, salt.Length);
      byte[] hash = ComputeHash(Encoding.UTF8.GetBytes(str), salt);
      for (int i = 0; i < length; i++)
      {
        if (hash[i] != stored[i])
          return false;
      }
      return true;
    }

    #endregion

    #region Private Methods

    private byte[] ComputeHash(byte[] data, byte[] salt)
    {
      byte[] input = new byte[data.Length + salt.Length];
      data.CopyTo(input, 0);
      salt.CopyTo(input, data.Length);
      using (HashAlgorithm algorithm = CreateAlgorithm())
      {
        return algorithm.ComputeHash(input);
      }
    }

    private int HashLength()
    {
      using (HashAlgorithm algorithm = CreateAlgorithm())
      {
        return algorithm.HashSize / 8;
      }
    }

    private HashAlgorithm CreateAlgorithm()
    {
      switch (this._hashSize)
      {
        case EnumHashSize.SHA1:
          return SHA1.Create();
        case EnumHashSize.SHA256:
          return SHA256.Create();
        case EnumHashSize.SHA384:
          return SHA384.Create();
        case EnumHashSize.SHA512:
          return SHA512.Create();
        default:
          throw new NotSupportedException("Hash size " + this._hashSize + " is not supported");
      }
    }

    #endregion
  }
}
