/*
 * Persists and restores the surety text in isolated storage, handing the reading and writing to
 * the base class stream helpers. Each call first resolves a store: the one assigned to
 * StorageFile, or a machine-scoped domain store opened on demand. It also resolves a file name:
 * FilePath, or the name derived from the keyset. The try/finally releases a store opened on demand
 * even when the stream fails.
 */
using System.IO.IsolatedStorage;
using System.IO;

namespace ZenvoRix.InstallKey.ClientSide
{
  public class SuretyStorageIsolated : SuretyStorageStream
  {
    public SuretyStorageIsolated()
    {
      this._storageFile = null;
      this._filePath = null;
    }

    #region Property Members

    public IsolatedStorageFile StorageFile
    {
      get { return _storageFile; }
      set { _storageFile = value; }
    }

    public string FilePath
    {
      get { return _filePath; }
      set { _filePath = value; }
    }

    /// <summary>
    /// A null FilePath falls back to the keyset-derived name, so Initialize must have set the
    /// keyset before any persist or restore call.
    /// </summary>
    private string GetFilePath()
    {
      if (this.FilePath != null) 
      {
        return FilePath; 
      }

      return this.GetSuretyFilename();
    }

    #endregion

    protected override void OnPersistSurety(string surety)
    {
      IsolatedStorageFile storageFile = GetOrCreateStorageFile();
      try
      {
        using (IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream(GetFilePath(), FileMode.Create, FileAccess.Write, storageFile))
        {
          base.WriteSurety(fileStream, surety);
          fileStream.Close();
        }
      }
      finally
      {
        CloseOrDisposeStorageFile(storageFile);
      }
    }

    protected override string OnRestoreSurety()
    {
      IsolatedStorageFile storageFile = GetOrCreateStorageFile();
      try
      {
        string filePath = this.GetFilePath();
        string surety = null;
        if (this.IsFileExists(storageFile, filePath))
        {
          using (IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream(
            filePath, FileMode.Open, FileAccess.Read, storageFile))
          {
            surety = base.ReadSurety(fileStream);
            fileStream.Close();
          }
        }
        // Stays null when the file is absent, so callers get null rather than an exception.
        return surety;
      }
      finally
      {
        CloseOrDisposeStorageFile(storageFile);
      }
    }

    /// <summary>
    /// Uses a bit of a hacky approach to determine if a file exists in isolated
    /// storage.
    /// </summary>
    /// <param name="storageFile"></param>
    /// <param name="filePath"></param>
    /// <returns></returns>
    private bool IsFileExists(IsolatedStorageFile storageFile, string filePath)
    {
      // The path is passed as a search pattern, so exactly one matching name counts as existing;
      // zero or several matches are treated as absent.
      string[] fileNames = storageFile.GetFileNames( filePath );
      if (fileNames.Length == 1)
        return true;

      return false;
    }

    private IsolatedStorageFile _storageFile;
    private string _filePath;


    /// <summary>
    /// Gets the assigned isolated storage file, or the machine-scoped store for the domain.
    /// </summary>
    /// <returns></returns>
    private IsolatedStorageFile GetOrCreateStorageFile()
    {
      if (this.StorageFile != null)
      {
        return this.StorageFile; 
      }
      return IsolatedStorageFile.GetMachineStoreForDomain();
    }

    /// <summary>
    /// A store assigned through StorageFile belongs to the caller and is left open; only a store
    /// obtained on demand by GetOrCreateStorageFile is closed and disposed here.
    /// </summary>
    private void CloseOrDisposeStorageFile(IsolatedStorageFile storageFile)
    {
      if (this.StorageFile != null) 
      {
        return; 
      }
      storageFile.Close();
      storageFile.Dispose();
    }

    }
}
