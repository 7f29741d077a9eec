using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Xml.Serialization;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Messages;

namespace Obrotro.DeliveryServices.Security.Claims.Xml
{
    /// <summary>
    /// The user a token stands for, as a token validation service answers it (application/vnd.obrotro.principal+xml):
    /// the name, how the user signed in, and the token's claims.
    /// <code>
    /// &lt;principal xmlns="http://obrotro.com/delivery-services/1-0/auth"&gt;
    ///   &lt;name&gt;CORP\alice&lt;/name&gt;&lt;authentication-type&gt;HttpBasic&lt;/authentication-type&gt;
    ///   &lt;claims&gt;&lt;claim type="…" value="…" /&gt;&lt;/claims&gt;
    /// &lt;/principal&gt;
    /// </code>
    /// </summary>
    [XmlRoot("principal", Namespace = RequestToken.Namespace)]
    public class Principal : IPrincipal
    {
        public const string ContentType = "application/vnd.obrotro.principal+xml";

        /// <summary>The claim of the name to show for the user.</summary>
        public const string DisplayNameClaimType = "uri:obrotro.deliveryservices.claim.displayName";

        public Principal()
        {
            this.Claims = new List<TokenClaim>();
        }

        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("authentication-type")]
        public string AuthenticationType { get; set; }

        [XmlArray("claims")]
        [XmlArrayItem("claim")]
        public List<TokenClaim> Claims { get; set; }

        [XmlIgnore]
        public IIdentity Identity
        {
            get { return new IdentityBase(this.Name, this.AuthenticationType, true); }
        }

        public bool IsInRole(string role)
        {
            return false;
        }

        /// <summary>The value of the display name claim, or null when the token has none.</summary>
        public string GetDisplayName()
        {
            return this.Claims.Where(c => c.Type == DisplayNameClaimType).Select(c => c.Value).FirstOrDefault();
        }

        public IClaimsPrincipal ToClaimsPrincipal()
        {
            return new ClaimsPrincipal(this.Identity, this.Claims.Select(c => new Claim(null, c.Type, c.Value, c.ValueType, c.Issuer, c.OriginalIssuer,
                (c.Properties ?? new List<TokenClaimProperty>()).ToDictionary(p => p.Name, p => p.Value))));
        }
    }
}
