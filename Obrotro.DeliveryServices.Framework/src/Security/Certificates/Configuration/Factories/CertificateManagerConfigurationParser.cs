/*
 * Keeps a certificate store and cryptographic settings from its constructor and passes them to a
 * new CertificateManagerBase on each CreateCertificateManager call; no configuration is parsed.
 */
using Obrotro.DeliveryServices.Security.Certificates.Abstractions;
using Obrotro.DeliveryServices.Security.Certificates.Interfaces;
using Obrotro.DeliveryServices.Security.Cryptography.Configuration.Interfaces;

namespace Obrotro.DeliveryServices.Security.Certificates.Configuration.Factories
{
    public class CertificateManagerConfigurationParser
    {
        private readonly ICertificateStore store;
        private readonly ICryptographicSettings cryptographicSettings;

        public CertificateManagerConfigurationParser(ICertificateStore store, ICryptographicSettings cryptographicSettings)
        {
            this.store = store;
            this.cryptographicSettings = cryptographicSettings;
        }

        public CertificateManagerBase CreateCertificateManager()
        {
            // Managers from one parser are distinct objects that share the same store and settings
            // instances.
            return new CertificateManagerBase(this.store, this.cryptographicSettings);
        }
    }
}
