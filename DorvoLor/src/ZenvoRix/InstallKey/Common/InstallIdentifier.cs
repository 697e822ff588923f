using System;

namespace ZenvoRix.InstallKey.Common
{
  /// <summary>
  /// One hardware identifier of a computer. Only the hash of its name and value is kept, so a
  /// surety carries no readable hardware data.
  /// </summary>
  public class InstallIdentifier
  {
    #region Data Members

    private string _hashedValue;

    #endregion

    #region Ctors

    /// <summary>
    /// Used by the XML serializer.
    /// </summary>
    public InstallIdentifier()
    {
      this._hashedValue = null;
    }

    public InstallIdentifier(string name, string value)
    {
      Hasher hasher = new Hasher(EnumHashSize.SHA256);
      this._hashedValue = Convert.ToBase64String(hasher.ComputeHashToBytes(name + value));
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the hash that identifier sets are compared by.
    /// </summary>
    public string HashedValue
    {
      get { return _hashedValue; }
      set { _hashedValue = value; }
    }

    #endregion
  }
}
