using System;
using ZenvoRix.InstallKey.ClientSide.InstallKeyValidator;

namespace ZenvoRix.InstallKey.ClientSide
{
    /// <summary>
    /// Interface for time providers. You can implement this interface to provide your own time references.
    /// </summary>
    public interface ITimeProvider
    {
        /// <summary>
        /// Return the UTC
        /// </summary>
        /// <returns></returns>
        DateTime GetUtcNow();
    }

}
