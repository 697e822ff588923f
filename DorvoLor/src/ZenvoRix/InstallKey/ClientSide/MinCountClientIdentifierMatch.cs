using System;
using System.Collections.Generic;
using System.Linq;
using ZenvoRix.InstallKey.Common;

namespace ZenvoRix.InstallKey.ClientSide
{
  /// <summary>
  /// Implements a client identifier match that requires a minimum number of matching identifiers.
  /// </summary>
  public class MinCountClientIdentifierMatch : IClientIdentifierMatch
  {
    #region Data Members

    /// <summary>
    /// The minimum number of identifiers that must match
    /// between the surety match set and the current match
    /// set.
    /// </summary>
    private int _minimumMatches = 2;

    #endregion

    public MinCountClientIdentifierMatch(int minimumMatches)
    {
      _minimumMatches = minimumMatches;
    }

    #region Properties

    /// <summary>
    /// Minimum number of identifiers that must match between
    /// the surety match set and the currently computed match set.
    /// </summary>
    public int MinMatches
    {
      set { _minimumMatches = value; }
      get { return this._minimumMatches; }
    }
    #endregion

    #region IClientIdentifierMatch Members

    /// <summary>
    /// Determines if two hardware identifier sets (surety and current) are considered to match
    /// based on a minimum hardware identifier count.
    /// </summary>
    /// <param name="suretyIdentifierSet"></param>
    /// <param name="currentIdentifierSet"></param>
    /// <returns></returns>
    public bool IsMatch(IList<InstallIdentifier> suretyIdentifierSet,
                        IList<InstallIdentifier> currentIdentifierSet)
    {
      // Hashes are copied into a plain list so each current identifier is compared by its
      // HashedValue string, not by object identity.
      List<string> suretyIdentifierList = new List<string>();
      foreach (InstallIdentifier id in suretyIdentifierSet)
      {
        suretyIdentifierList.Add(id.HashedValue);
      }

      Int32 matchCount = 0;

      // Stops at the first point the count reaches MinMatches. For example, with MinMatches 2,
      // surety {A,B,C} and current {A,X,B}, it returns true on B. A duplicate in the current set
      // is counted each time it appears.
      foreach (InstallIdentifier currentIdentifier in currentIdentifierSet)
      {
        if (suretyIdentifierList.Contains(currentIdentifier.HashedValue))
        {
          ++matchCount;
          if (matchCount >= this.MinMatches)
            return true;
        }
      }

      // An empty current set always lands here, even when MinMatches is zero or less.
      return false;
    }

    #endregion

  }
}
