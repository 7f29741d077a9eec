using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;

namespace Obrotro.DeliveryServices.Security.Claims
{
    /// <summary>
    /// A statement about a subject (its type and value), who issued it and who first did, with named properties.
    /// The specializations (gateway, password, security identifier, ...) derive from it.
    /// </summary>
    public class Claim
    {
        public Claim(IClaimsPrincipal subject, string claimType, string value, string valueType, string issuer, string originalIssuer, IDictionary<string, string> properties)
        {
            if (string.IsNullOrEmpty(claimType))
            {
                throw new ArgumentNullException("claimType");
            }

            this.Subject = subject;
            this.ClaimType = claimType;
            this.Value = value;
            this.ValueType = valueType;
            this.Issuer = issuer;
            this.OriginalIssuer = originalIssuer;
            this.Properties = properties ?? new Dictionary<string, string>();
        }

        public IClaimsPrincipal Subject { get; internal set; }

        public string ClaimType { get; private set; }

        public string Value { get; private set; }

        public string ValueType { get; private set; }

        public string Issuer { get; private set; }

        public string OriginalIssuer { get; private set; }

        public IDictionary<string, string> Properties { get; private set; }

        /// <summary>The claims of the given type (ordinal match), in their order; empty when claims is null.</summary>
        public static List<Claim> FindClaims(IEnumerable<Claim> claims, string claimType)
        {
            return claims == null
                ? new List<Claim>()
                : claims.Where(c => c != null && string.Equals(c.ClaimType, claimType, StringComparison.Ordinal)).ToList();
        }
    }
}
