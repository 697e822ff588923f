/*
 * Supplies the current time from this machine's own UTC clock, with no server synchronization.
 */
using System;

namespace ZenvoRix.InstallKey.ClientSide
{
    public class LocalTimeProvider : ITimeProvider
    {
        #region ITimeProvider Members

        public DateTime GetUtcNow()
        {
            return DateTime.UtcNow;
        }

        #endregion
    }
}
