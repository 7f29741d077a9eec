/*
 * Returns a new, empty TokenManagerSettings as ITokenManagerSettings on each
 * CreateTokenManagerSettings call, without reading any configuration.
 */
using Obrotro.DeliveryServices.Security.Tokens.Configuration;
using Obrotro.DeliveryServices.Security.Tokens.Configuration.Interfaces;

namespace Obrotro.DeliveryServices.Security.Tokens.Configuration.Factories
{
    public class TokenManagerSettingsConfigurationParser
    {
        public ITokenManagerSettings CreateTokenManagerSettings()
        {
            return new TokenManagerSettings();
        }
    }
}
