/*
 * An empty ICryptographicSettings implementation carrying no settings or behaviour.
 */
using Obrotro.DeliveryServices.Security.Cryptography.Configuration.Interfaces;

namespace Obrotro.DeliveryServices.Security.Cryptography.Configuration
{
    public class CryptographicSettings : ICryptographicSettings
    {
    }
}
