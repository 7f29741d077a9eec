/*
 * Returns a new, empty CryptographicSettings on every CreateCryptographicSettings call, so callers
 * never share an instance; no configuration is read.
 */
using Obrotro.DeliveryServices.Security.Cryptography.Configuration;
using Obrotro.DeliveryServices.Security.Cryptography.Configuration.Interfaces;

namespace Obrotro.DeliveryServices.Security.Cryptography.Configuration.Factories
{
    public class CryptographicSettingsConfigurationParser
    {
        public ICryptographicSettings CreateCryptographicSettings()
        {
            return new CryptographicSettings();
        }
    }
}
