using System;

namespace ZenvoRix.InstallKey.ClientSide
{
    /// <summary>
    /// Interface for a custom storage implementation. It can be anything you need. You might decide to store the
    /// surety file on the users computer or cloud storage. It's up to you how you implement it.
    /// </summary>
    public interface ISuretyStorage
    {
        /// <summary>
        /// Initialize the storage provider with a unique name. This may be used to locate or store the
        /// surety or some other unique storage identifier.
        /// </summary>
        /// <param name="keysetName">The name of the keyset. This should be a unique string</param>
        void Initialize(String keysetName);

        /// <summary>
        /// Store the surety
        /// </summary>
        /// <param name="surety">The surety file contents. This file is encrypted, so its storage
        /// does not need to be secure.</param>
        void PersistSurety(String surety);

        /// <summary>
        /// Restores the surety back to its original encrypted state. If the surety cannot be located or has
        /// been erased, return null.
        /// </summary>
        /// <returns>The encrypted surety file contents</returns>
        String RestoreSurety();
    }
}
