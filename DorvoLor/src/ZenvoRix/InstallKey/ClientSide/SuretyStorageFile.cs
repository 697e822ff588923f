using System.IO;

namespace ZenvoRix.InstallKey.ClientSide
{
  /// <summary>
  /// Implements a file backing store surety storage facility using a default file name
  /// when no file path is specified.
  /// </summary>
  public class SuretyStorageFile : SuretyStorageStream
  {
    private string _filePath;
    
    #region Ctors

    public SuretyStorageFile()
    {
      this._filePath = null;
    }

    public SuretyStorageFile(string filePath)
    {
      this._filePath = filePath;
    }

    #endregion

    /// <summary>
    /// Gets or sets the file path of where the surety will be persisted.
    /// </summary>
    public string FilePath
    {
      get { return _filePath; }
      set { _filePath = value; }
    }

    /// <summary>
    /// A null FilePath falls back to the keyset-based name, resolved against the current directory.
    /// An empty string is not treated as null.
    /// </summary>
    protected override void OnPersistSurety(string surety)
    {
      // use non-default path if one was specified
      string path = this.FilePath;
      if( path == null )
      {
        path = this.GetSuretyFilename();
      }
      
      // FileMode.Create truncates any existing surety, so each persist replaces the whole file.
      FileStream fileStream = new FileStream( path, FileMode.Create, FileAccess.Write );
      using (fileStream)
      {
        base.WriteSurety(fileStream, surety);
        fileStream.Close();
      }
    }

    protected override string OnRestoreSurety()
    {
      
      // use non-default path if one was specified
      string path = this.FilePath;
      if (path == null)
      {
        path = this.GetSuretyFilename();
      }

      // A missing file yields null rather than an exception, so callers must handle a null surety.
      if (File.Exists(path) == false)
      {
        return null; 
      }

      FileStream fileStream = new FileStream( path, FileMode.Open, FileAccess.Read);
      string surety;
      using (fileStream)
      {
        surety = base.ReadSurety(fileStream);
        fileStream.Close();
      }
      return surety;
    }
  }
}
