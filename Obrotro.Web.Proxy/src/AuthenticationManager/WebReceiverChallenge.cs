using Obrotro.DeliveryServicesClients.Utilities;

namespace Obrotro.Web.AuthenticationManager
{
    /// <summary>
    /// Tells the browser to sign in: 401 with a challenge in the store's form (ObrotroAuthChallenge) that gives the
    /// reason (the refusal's, when there was one) and the site's sign-in location.
    /// <code>WWW-Authenticate: ObrotroAuth reason="expired", locations="Authentication/GetAuthMethods"</code>
    /// </summary>
    public class WebReceiverChallenge : ChallengeActionResult
    {
        public WebReceiverChallenge(string reason, string location)
            : base(new ObrotroAuthChallenge { Reason = reason, Locations = { location } }.ToString())
        {
            this.Reason = reason;
        }

        public string Reason { get; private set; }
    }

    /// <summary>A controller that is handed the session's AuthManager (AuthManagerConsumerAttribute).</summary>
    public interface IAuthManagerConsumer
    {
        AuthManager AuthManager { get; set; }
    }
}
