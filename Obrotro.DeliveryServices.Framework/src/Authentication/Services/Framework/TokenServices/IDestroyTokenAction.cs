using Obrotro.DeliveryServices.Security.Tokens.Interfaces;

namespace Obrotro.DeliveryServices.Authentication.Services.Framework.TokenServices
{
    /// <summary>
    /// Work to do when a token is destroyed (for example, wiping what its claims keep elsewhere).
    /// </summary>
    public interface IDestroyTokenAction
    {
        /// <returns>True when it changed the token.</returns>
        bool DestroyToken(IToken token);
    }
}
