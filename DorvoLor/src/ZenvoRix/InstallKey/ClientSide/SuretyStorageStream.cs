using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace ZenvoRix.InstallKey.ClientSide
{
  /// <summary>
  /// Base for surety stores that read and write the surety as text over a stream. Initialize must
  /// run before persisting or restoring with the default file name.
  /// </summary>
  public abstract class SuretyStorageStream : ISuretyStorage
  {
    #region Ctors
    public SuretyStorageStream()
    {
      _keysetName = null;
    }
    #endregion

    #region Data Members

    /// <summary>
    /// The keyset for which the surety is to be written.
    /// </summary>
    private string _keysetName;

    #endregion

    #region Protected Properties

    /// <summary>
    /// The keyset for which the ISuretyStorage implementation is
    /// built to serve.
    /// </summary>
    protected string KeysetName
    {
      get { return _keysetName; }
    }

    #endregion

    #region ISuretyStorage Members

    /// <summary>
    /// The keyset name is stored before OnInitialize runs, so derived classes can already read
    /// KeysetName there.
    /// </summary>
    public void Initialize(string keysetName)
    {
      _keysetName = keysetName;
      OnInitialize(keysetName);
    }

    public void PersistSurety(string surety)
    {
      OnPersistSurety(surety);
    }

    public string RestoreSurety()
    {
      return OnRestoreSurety();
    }

    #endregion

    #region Event Handlers

    protected abstract void OnPersistSurety(string surety);
    protected abstract string OnRestoreSurety();

    #endregion

    #region Protected Virtual Methods
    /// <summary>
    /// Allows a derived class to be notified when the Initiailze method
    /// has been called.
    /// </summary>
    /// <param name="keysetName"></param>
    protected virtual void OnInitialize(string keysetName)
    {
      
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// Writes a surety to the supplied stream.
    /// </summary>
    /// <param name="stream"></param>
    /// <param name="surety"></param>
    protected void WriteSurety(Stream stream, string surety)
    {
      // Disposing the writer also closes the underlying stream, so the caller cannot reuse it
      // afterwards.
      StreamWriter streamWriter = new StreamWriter(stream);

      using (streamWriter)
      {
        streamWriter.Write(surety);
        streamWriter.Flush();
        streamWriter.Close();
      }
    }

    /// <summary>
    /// Reads a surety from the supplied stream.
    /// </summary>
    /// <param name="stream"></param>
    /// <returns></returns>
    protected string ReadSurety(Stream stream)
    {
      // Disposing the reader closes the supplied stream as well. The whole stream is read as one
      // string.
      TextReader reader = new StreamReader(stream);
      using (reader)
      {
        string surety = reader.ReadToEnd();
        reader.Close();
        return surety;
      }
    }

    /// <summary>
    /// Computes a default surety file name from the keyset name,
    /// leaving out characters that are invalid in file names.
    /// </summary>
    /// <returns></returns>
    protected string GetSuretyFilename()
    {
      List<char> validFileNameChars = new List<char>(Path.GetInvalidFileNameChars());
      StringBuilder sb = new StringBuilder("SuretyData");
      // Throws if Initialize was never called, because KeysetName is then null.
      foreach (char c in this.KeysetName)
      {
        // The list holds the invalid characters, so only the other characters are kept. For
        // example, keyset "a/b" gives "SuretyDataab.surety".
        if (false == validFileNameChars.Contains(c))
        {
          sb.Append(c);
        }
      }
      sb.Append(".surety");

      return sb.ToString();
    }

    #endregion
    }
}
