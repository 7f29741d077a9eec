using System;

namespace Obrotro.DeliveryServices.CredentialWallet.Contract
{
    /// <summary>
    /// The credential wallet: keeps encrypted data for a limited time under an index it hands out.
    /// </summary>
    public interface ICredentialWallet
    {
        /// <summary>The entry stored under the index, or null when there is none (or it has expired).</summary>
        Entry this[Index index] { get; }

        WalletRecord Store(byte[] encryptedPassword, TimeSpan suggestedLifetime);

        void Delete(Index index);
    }

    /// <summary>
    /// The monitoring side of the wallet. No part in the build calls a member of it yet.
    /// </summary>
    public interface ICredentialWalletMonitoring
    {
    }
}
