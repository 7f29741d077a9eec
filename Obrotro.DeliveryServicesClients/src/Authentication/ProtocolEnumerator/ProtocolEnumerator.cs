using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServicesClients.Authentication.Exceptions;
using Obrotro.DeliveryServicesClients.Utilities;

namespace Obrotro.DeliveryServicesClients.Authentication.ProtocolEnumerator
{
    /// <summary>
    /// The ways to sign in that the token issuing service offers. Given a service's challenge, it posts a request token
    /// for the challenge's realm, without a token, to the issuing service the challenge names; the service answers
    /// with its own challenge (the realm primary tokens are for) and the protocol choices (RequestTokenChoices), whose
    /// locations are made absolute.
    /// </summary>
    public class ProtocolEnumerator
    {
        private ObrotroAuthChallenge challenge;
        private TimeSpan primaryTokenLifetime;
        private IDictionary<string, string> headers;

        public RequestTokenChoices ProtocolChoices { get; private set; } = new RequestTokenChoices();

        public ObrotroAuthChallenge TokenIssuingServiceChallenge { get; private set; }

        public void Initialize(ObrotroAuthChallenge challenge, TimeSpan primaryTokenLifetime, TimeSpan serviceTokenLifetime, IDictionary<string, string> headers)
        {
            this.challenge = challenge;
            this.primaryTokenLifetime = primaryTokenLifetime;
            this.headers = headers;
        }

        public void GetProtocolListForService()
        {
            var issuingServiceUrl = new Uri(this.challenge.Locations[0]);
            XmlServiceResponse response = TokenRequest.Post(issuingServiceUrl.ToString(), this.challenge.Realm, this.primaryTokenLifetime, this.headers);
            ObrotroAuthChallenge issuingChallenge = ObrotroAuthChallenge.Parse(response.Headers["WWW-Authenticate"]);
            if (issuingChallenge == null)
            {
                throw new NullChallengeException();
            }

            RequestTokenChoices choices = XmlParser<RequestTokenChoices>.Parse(response.Text);
            foreach (RequestTokenChoice choice in choices.Choices)
            {
                choice.Location = new Uri(issuingServiceUrl, choice.Location).ToString();
            }

            this.TokenIssuingServiceChallenge = issuingChallenge;
            this.ProtocolChoices = choices;
        }

        /// <summary>The choice of the protocol, or null when it is not offered (or nothing was enumerated yet).</summary>
        public RequestTokenChoice FindProtocol(string protocol)
        {
            return this.ProtocolChoices.Choices.FirstOrDefault(c => c.Protocol == protocol);
        }
    }
}
