using System;
using System.Collections.Generic;
using System.Linq;

namespace Obrotro.DeliveryServicesClients.Utilities
{
    /// <summary>
    /// A store service's request for a token: 401 with
    /// <code>WWW-Authenticate: ObrotroAuth realm="…", reason="…", locations="…"</code>
    /// The realm is the service the token must be for (its URL: a token for a realm serves every URL under it), the
    /// reason why the token sent was refused (absent when none was sent), and the locations the token issuing
    /// services that issue one (space separated). The stand-in stubs/StoreServices writes it with ToString.
    /// </summary>
    public class ObrotroAuthChallenge
    {
        public const string Scheme = "ObrotroAuth";

        public ObrotroAuthChallenge()
        {
            this.Locations = new List<string>();
        }

        public string Realm { get; set; }

        public string Reason { get; set; }

        public List<string> Locations { get; set; }

        /// <summary>The challenge of a WWW-Authenticate header, or null when the header is not an ObrotroAuth one.</summary>
        public static ObrotroAuthChallenge Parse(string header)
        {
            IDictionary<string, string> parameters = ObrotroAuthToken.ParseParameters(Scheme, header);
            if (parameters == null)
            {
                return null;
            }

            string realm, reason, locations;
            parameters.TryGetValue("realm", out realm);
            parameters.TryGetValue("reason", out reason);
            parameters.TryGetValue("locations", out locations);
            return new ObrotroAuthChallenge
            {
                Realm = realm,
                Reason = reason,
                Locations = (locations ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList()
            };
        }

        public override string ToString()
        {
            var parameters = new List<string>();
            if (this.Realm != null)
            {
                parameters.Add("realm=\"" + this.Realm + "\"");
            }

            if (this.Reason != null)
            {
                parameters.Add("reason=\"" + this.Reason + "\"");
            }

            parameters.Add("locations=\"" + string.Join(" ", this.Locations) + "\"");
            return Scheme + " " + string.Join(", ", parameters);
        }
    }
}
