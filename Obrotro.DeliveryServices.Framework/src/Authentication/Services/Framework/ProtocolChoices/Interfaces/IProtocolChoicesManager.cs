using System.Web;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;

namespace Obrotro.DeliveryServices.Authentication.Services.Framework.ProtocolChoices.Interfaces
{
    /// <summary>
    /// The authentication protocols this service offers, and the token service that issues their tokens.
    /// </summary>
    public interface IProtocolChoicesManager
    {
        ITokenService IssuingTokenService { get; }

        bool IsProtocolEnabled(string protocolName);
    }

    /// <summary>
    /// Decides whether a protocol is offered to a given request.
    /// </summary>
    public interface IChoiceRequestFilter
    {
        bool AddChoiceForRequest(HttpRequestBase request);
    }
}
