using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Security.Messages;

namespace Obrotro.DeliveryServicesClients.Utilities
{
    /// <summary>
    /// A token as the site keeps and sends it: Base64 of the signed token response (RequestTokenResponse, serialized
    /// as the token service signs it, with its signature), sent as
    /// <code>Authorization: ObrotroAuth token="…"</code>
    /// </summary>
    public static class ObrotroAuthToken
    {
        private static readonly Regex Parameter = new Regex("([A-Za-z_-]+)\\s*=\\s*\"([^\"]*)\"");

        public static string ToTokenString(RequestTokenResponse response)
        {
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, RequestToken.Namespace);
            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), OmitXmlDeclaration = true }))
                {
                    new XmlSerializer(response.GetType()).Serialize(writer, response, namespaces);
                }

                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>The token response of a token string (with the credential updates it may carry).</summary>
        public static RequestTokenResponseWithCredentialUpdate FromTokenString(string token)
        {
            return ParseResponse(Encoding.UTF8.GetString(Convert.FromBase64String(token)));
        }

        /// <summary>
        /// A token response from its XML, with the credential updates it may carry. A response without them reads as
        /// having none (not an empty list), so that it serializes, and so is signed, as it was issued.
        /// </summary>
        public static RequestTokenResponseWithCredentialUpdate ParseResponse(string xml)
        {
            var response = XmlParser<RequestTokenResponseWithCredentialUpdate>.Parse(xml);
            if (response.CredentialUpdateList != null && response.CredentialUpdateList.Count == 0)
            {
                response.CredentialUpdateList = null;
            }

            return response;
        }

        public static string ToAuthorizationHeader(string token)
        {
            return ObrotroAuthChallenge.Scheme + " token=\"" + token + "\"";
        }

        /// <summary>The token of an Authorization header, or null when it carries none.</summary>
        public static string FromAuthorizationHeader(string header)
        {
            IDictionary<string, string> parameters = ParseParameters(ObrotroAuthChallenge.Scheme, header);
            string token;
            return parameters != null && parameters.TryGetValue("token", out token) ? token : null;
        }

        /// <summary>The name="value" pairs of a header of the scheme, or null when the header is of another.</summary>
        public static IDictionary<string, string> ParseParameters(string scheme, string header)
        {
            if (header == null || !header.StartsWith(scheme + " ", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            var parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match match in Parameter.Matches(header.Substring(scheme.Length)))
            {
                parameters[match.Groups[1].Value] = match.Groups[2].Value;
            }

            return parameters;
        }
    }
}
