/*
 * An empty ITokenManagerSettings implementation with no settings or behaviour.
 */
using Obrotro.DeliveryServices.Security.Tokens.Configuration.Interfaces;

namespace Obrotro.DeliveryServices.Security.Tokens.Configuration
{
    public class TokenManagerSettings : ITokenManagerSettings
    {
    }
}
