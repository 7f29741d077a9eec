using System;

namespace Obrotro.DeliveryServices.CredentialWallet.Contract
{
    /// <summary>
    /// The reference of a wallet entry.
    /// </summary>
    public class Index
    {
        public Index(byte[] innerIndex)
        {
            this.InnerIndex = innerIndex;
        }

        public byte[] InnerIndex { get; private set; }
    }

    /// <summary>
    /// What the wallet returns for stored data: its index and when it expires.
    /// </summary>
    public class WalletRecord
    {
        public WalletRecord(Index index, DateTime expires)
        {
            this.Index = index;
            this.Expires = expires;
        }

        public Index Index { get; private set; }

        public DateTime Expires { get; private set; }
    }
}
