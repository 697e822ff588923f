/*
 * Combines several identifier finders into one: the constructor copies the given finders, and
 * CollectIdentifiers appends each finder's identifiers, in order, to the base class's list.
 */
using System.Collections.Generic;
using ZenvoRix.InstallKey.Common;

internal sealed class IdentifierAggregator : IdentifierFinderBase
{
    private readonly IList<IIdentifierFinder> mKeyFinders;
    
    public IdentifierAggregator(IList<IIdentifierFinder> theKeyFinders)
    {
        // Copying means later changes to the caller's list don't change which finders get queried.
        var list = new List<IIdentifierFinder>();
        list.AddRange(theKeyFinders);
        mKeyFinders = list;        
    }
    
    public override void CollectIdentifiers()
    {
        foreach (IIdentifierFinder finder in mKeyFinders)
        {
            IList<InstallIdentifier> identifiers = finder.GetIdentifiers();
            // A finder that returns null is skipped.
            if (identifiers == null) continue;
            IdentifierList().AddRange(identifiers);    
        }        
    }
}
