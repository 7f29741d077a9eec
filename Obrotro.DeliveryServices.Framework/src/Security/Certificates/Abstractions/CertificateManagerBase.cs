/*
 * Holds the certificate store and cryptographic settings it was built with, exposed through
 * properties that only the constructor sets.
 */
using Obrotro.DeliveryServices.Security.Certificates.Interfaces;
using Obrotro.DeliveryServices.Security.Cryptography.Configuration.Interfaces;

namespace Obrotro.DeliveryServices.Security.Certificates.Abstractions
{
    public class CertificateManagerBase : ICertificateManager
    {
        public CertificateManagerBase(ICertificateStore store, ICryptographicSettings cryptographicSettings)
        {
            // Both arguments are kept as given, without null checks.
            this.Store = store;
            this.CryptographicSettings = cryptographicSettings;
        }

        public ICertificateStore Store { get; private set; }

        public ICryptographicSettings CryptographicSettings { get; private set; }
    }
}
