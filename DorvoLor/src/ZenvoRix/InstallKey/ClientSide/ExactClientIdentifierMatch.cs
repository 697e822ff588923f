/*
 * Decides whether a stored surety's identifiers fit this machine: the two sets must have equal
 * counts, and every currently collected hashed value must appear among the surety's.
 */
namespace ZenvoRix.InstallKey.ClientSide
{
	public class ExactClientIdentifierMatch : ZenvoRix.InstallKey.Common.IClientIdentifierMatch
	{
		#region IClientIdentifierMatch Members

		public bool IsMatch(System.Collections.Generic.IList<ZenvoRix.InstallKey.Common.InstallIdentifier> suretyIdentifierSet, System.Collections.Generic.IList<ZenvoRix.InstallKey.Common.InstallIdentifier> currentIdentifierSet)
		{
			// For example, stored {A,B} and current {A,C} pass this count check but fail below on
			// C.
			if (suretyIdentifierSet.Count != currentIdentifierSet.Count)
				return false;
			System.Collections.Generic.List<string> matchIdentifiers = new System.Collections.Generic.List<string>();
			foreach (ZenvoRix.InstallKey.Common.InstallIdentifier identifier in suretyIdentifierSet)
				matchIdentifiers.Add(identifier.HashedValue);
			foreach (ZenvoRix.InstallKey.Common.InstallIdentifier identifier in currentIdentifierSet)
			{
				if (!matchIdentifiers.Contains(identifier.HashedValue))
					return false;
			}
			return true;
		}

		#endregion
	}
}
