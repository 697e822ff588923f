/*
 * Encrypts and decrypts strings with Rijndael, using a key and initialization vector derived once
 * in the constructor from the pass key and init vector strings. Encrypt turns UTF-16 text into
 * Base64 ciphertext and Decrypt reverses it. A string therefore decrypts only with a Crypter built
 * from the same two strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;


namespace ZenvoRix.InstallKey.Common
{
  /// <summary>
  /// Wraps basic cryptography operations needed by the InstallKey tools.
  /// Uses Rijndael to encrypt srings.
  /// </summary>
  public class Crypter
  {
    #region Data Members

    private readonly List<byte> _initVectorBytes;
    private readonly List<byte> _keyBytes;

    #endregion

    /// <summary>
    /// Constructs a cryptography component value store for the supplied
    /// pass key and initialization vector.
    /// </summary>
    /// <param name="passkey"></param>
    /// <param name="initVector"></param>
    public Crypter(string passkey, string initVector)
    {
      int offset = 0;
      Hasher hasher = new Hasher(EnumHashSize.SHA256);

      List<byte> hashedInitVector = new List<byte>(hasher.ComputeHashToBytes(initVector));

      this._keyBytes = new List<byte>(hasher.ComputeHashToBytes(passkey));

      // The key bytes are summed to choose where the 16-byte IV window starts in the hashed init
      // vector. For example, a byte sum of 1000 gives 1000 % 16 = 8, so the IV is hashed bytes 8
      // through 23. The start stays within 0..15, which fits inside a 32-byte SHA-256 digest.
      foreach (byte b in this._keyBytes) { offset += b; }

      this._initVectorBytes = new List<byte>(hashedInitVector.GetRange(offset % 16, 16));
    }

    #region Properties

    private byte[] Key
    {
      // Returns a new array on each read, so the stored byte lists cannot be changed through it.
      get { return _keyBytes.ToArray(); }
    }

    private byte[] InitVector
    {
      get { return _initVectorBytes.ToArray(); }
    }

    #endregion

    #region Cryptography Methods

    /// <summary>
    /// Encrypts a string and returns the encrypted string.
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public string Encrypt(string str)
    {
      ICryptoTransform ct = null;
      MemoryStream ms = null;
      CryptoStream cs = null;
      byte[] byt = UnicodeEncoding.Unicode.GetBytes(str);

      RijndaelManaged algo = new RijndaelManaged();
      byte[] result;
      
      using (algo)
      {
        try
        {
          ct = algo.CreateEncryptor(this.Key, this.InitVector);
          ms = new MemoryStream();
          cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
          cs.Write(byt, 0, byt.Length);
          // FlushFinalBlock writes the last padded block; reading ms before it would return
          // incomplete ciphertext.
          cs.FlushFinalBlock();
          result = ms.ToArray();
          cs.Close();
          ms.Close();
        }
        finally
        {
          if(cs != null) 
            cs.Dispose();
          if(ms != null) 
            ms.Dispose();
          if(ct != null) 
            ct.Dispose();
            algo.Clear();
        }
      }

      return System.Convert.ToBase64String(result);
    }

    /// <summary>
    /// Decrypts a string encrypted with this utility.
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public string Decrypt(string str)
    {
      ICryptoTransform ct = null;
      MemoryStream ms = null;
      CryptoStream cs = null;
      byte[] byt = Convert.FromBase64String(str);

      RijndaelManaged rijn = new RijndaelManaged();
      byte[] temp;
      Int32 actualLength;

      using (rijn)
      {
        try
        {
          ct = rijn.CreateDecryptor(this.Key, this.InitVector);
          ms = new MemoryStream(byt);
          cs = new CryptoStream(ms, ct, CryptoStreamMode.Read);
          // Under the default padding the ciphertext length bounds the plaintext length, so this
          // buffer is large enough; actualLength records how much of it was filled.
          temp = new Byte[byt.Length];
          actualLength = cs.Read(temp, 0, byt.Length);
          cs.Close();
          ms.Close();
        }
        finally
        {
          if (cs != null)
            cs.Dispose();
          if (ms != null)
            ms.Dispose();
          if (ct != null)
            ct.Dispose();
            rijn.Clear();
        }
      }
      List<byte> reduced = new List<byte>(temp);
      // Only the bytes actually read are decoded, which drops the unused tail of the buffer.
      return UnicodeEncoding.Unicode.GetString(reduced.GetRange(0, actualLength).ToArray());
    }
    #endregion
  }
}
