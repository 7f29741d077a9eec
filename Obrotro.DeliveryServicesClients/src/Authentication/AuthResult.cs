using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServicesClients.Utilities;

namespace Obrotro.DeliveryServicesClients.Authentication
{
    /// <summary>
    /// How a sign-in through a protocol ended. The federation authenticator answers SUCCESS or FAIL, the HttpBasic and
    /// gateway ones AuthenticationSuccess or ChallengeReceived; the two spellings of success are one value.
    /// </summary>
    public enum AuthResultState
    {
        SUCCESS,
        FAIL,
        ChallengeReceived,
        AuthenticationSuccess = SUCCESS
    }

    /// <summary>The end of a sign-in: the primary token on success, the service's challenge on a refusal.</summary>
    public class AuthResult
    {
        public AuthResultState State { get; set; }

        public RequestTokenResponse RequestTokenResponse { get; set; }

        public ObrotroAuthChallenge Challenge { get; set; }
    }
}
