/*
 * Keeps wallet entries in a static in-process dictionary keyed by the Base64 text of a random
 * 16-byte index. Store draws the index from a cryptographic random generator and records the
 * expiry as UtcNow plus the lifetime. The indexer returns null for unknown or expired keys, and
 * removes an expired entry when it reads one.
 */
using System;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using Obrotro.DeliveryServices.CredentialWallet.ClientProxy.Configuration;
using Obrotro.DeliveryServices.CredentialWallet.Contract;

namespace Obrotro.DeliveryServices.CredentialWallet.ClientProxy
{
    /// <summary>
    /// The credential wallet as the web application reaches it. The credential wallet Windows service it fronts
    /// cannot run here, so the entries are kept in this process's memory, under random 16-byte indexes, until they
    /// expire or are deleted (see the README).
    /// </summary>
    public class CredentialWalletServiceAdapter : ICredentialWallet, ICredentialWalletMonitoring
    {
        /// <summary>
        /// Static, so every adapter instance shares these entries. Keys are Base64 text because
        /// byte arrays compare by reference.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Tuple<Entry, DateTime>> Entries = new ConcurrentDictionary<string, Tuple<Entry, DateTime>>();

        public CredentialWalletServiceAdapter(CredentialWalletClientProxySettings settings)
        {
            this.Settings = settings;
        }

        public CredentialWalletClientProxySettings Settings { get; private set; }

        public Entry this[Index index]
        {
            get
            {
                Tuple<Entry, DateTime> stored;
                // 16 bytes always encode to 24 characters.
                string key = Convert.ToBase64String(index.InnerIndex);
                if (!Entries.TryGetValue(key, out stored))
                {
                    return null;
                }

                // An expiry equal to now already counts as expired.
                if (stored.Item2 <= DateTime.UtcNow)
                {
                    Entries.TryRemove(key, out stored);
                    return null;
                }

                return stored.Item1;
            }
        }

        public WalletRecord Store(byte[] encryptedPassword, TimeSpan suggestedLifetime)
        {
            var innerIndex = new byte[16];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(innerIndex);
            }

            // A 5-minute lifetime stored at 10:00 UTC expires at 10:05; a zero or negative
            // lifetime is expired at once.
            DateTime expires = DateTime.UtcNow + suggestedLifetime;
            Entries[Convert.ToBase64String(innerIndex)] = Tuple.Create(new Entry { EncryptedPassword = encryptedPassword }, expires);
            return new WalletRecord(new Index(innerIndex), expires);
        }

        public void Delete(Index index)
        {
            Tuple<Entry, DateTime> removed;
            // An unknown or already removed index is ignored.
            Entries.TryRemove(Convert.ToBase64String(index.InnerIndex), out removed);
        }
    }
}
