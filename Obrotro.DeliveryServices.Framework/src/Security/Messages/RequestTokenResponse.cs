using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obrotro.DeliveryServices.Security.Messages
{
    /// <summary>
    /// The signed answer of an authentication service (application/vnd.obrotro.requesttokenresponse+xml): who
    /// issued it, for which service, the user and how they signed in, when it was issued and expires, the user's
    /// claims, any extensions of the derived response, and the issuer's signature over all of it (see
    /// Tokens.TokenService.Sign).
    /// </summary>
    [XmlRoot("requesttokenresponse", Namespace = RequestToken.Namespace)]
    public class RequestTokenResponse
    {
        public RequestTokenResponse()
        {
            this.Claims = new List<TokenClaim>();
        }

        [XmlElement("issuer")]
        public string Issuer { get; set; }

        [XmlElement("for-service")]
        public string ForService { get; set; }

        [XmlElement("authentication-type")]
        public string AuthenticationType { get; set; }

        [XmlElement("subject")]
        public string Subject { get; set; }

        [XmlElement("issued")]
        public DateTime IssueInstant { get; set; }

        [XmlElement("expires")]
        public DateTime Expires { get; set; }

        [XmlArray("claims")]
        [XmlArrayItem("claim")]
        public List<TokenClaim> Claims { get; set; }

        /// <summary>Base64 HMAC-SHA256 of the document as serialized without this element.</summary>
        [XmlElement("signature")]
        public string Signature { get; set; }
    }

    /// <summary>A claim as it travels in a token.</summary>
    public class TokenClaim
    {
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }

        [XmlAttribute("value-type")]
        public string ValueType { get; set; }

        [XmlAttribute("issuer")]
        public string Issuer { get; set; }

        [XmlAttribute("original-issuer")]
        public string OriginalIssuer { get; set; }

        [XmlElement("property")]
        public List<TokenClaimProperty> Properties { get; set; }
    }

    public class TokenClaimProperty
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// A token response that also tells the client where and how the user's credentials can be updated.
    /// </summary>
    [XmlRoot("requesttokenresponse", Namespace = RequestToken.Namespace)]
    public class RequestTokenResponseWithCredentialUpdate : RequestTokenResponse
    {
        [XmlArray("credential-updates")]
        [XmlArrayItem("credential-update")]
        public List<CredentialUpdateInfo> CredentialUpdateList { get; set; }
    }

    /// <summary>
    /// Where a credential (Id: the authentication method; Name: its domain or UPN suffix) can be changed, and
    /// when it expires.
    /// </summary>
    public class CredentialUpdateInfo
    {
        public CredentialUpdateInfo()
        {
            this.Id = string.Empty;
        }

        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlElement("update-service-url")]
        public string UpdateServiceUrl { get; set; }

        [XmlElement("expiration-time")]
        public DateTime? ExpirationTime { get; set; }
    }
}
