/*
 * Signs token responses with HMAC-SHA256 over their XML serialization. Sign clears the Signature,
 * hashes the bytes Canonical returns and stores the result as Base64. Canonical serializes the
 * response while its Signature is temporarily null. It writes UTF-8 without a byte-order mark or
 * declaration and uses RequestToken.Namespace as the default namespace. As a result, a signed
 * response yields the same bytes as it did before signing.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Obrotro.DeliveryServices.Security.Claims.Abstractions;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Messages;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;

namespace Obrotro.DeliveryServices.Security.Tokens
{
    /// <summary>
    /// Issues the tokens of the authentication services under its id, signed with HMAC-SHA256 and its key: the
    /// signature covers the response serialized (UTF-8, no declaration, no signature element) as it is sent.
    /// </summary>
    public class TokenService : ITokenService
    {
        private readonly byte[] signingKey;

        public TokenService(string id, byte[] signingKey, TimeSpan tokenLifetime)
        {
            if (string.IsNullOrEmpty(id)) throw new ArgumentNullException("id");
            // A zero-length key is refused just as a null one is.
            if (signingKey == null || signingKey.Length == 0) throw new ArgumentNullException("signingKey");
            this.Id = id;
            // The array is stored as given, not copied, so later changes the caller makes to it
            // change the signatures.
            this.signingKey = signingKey;
            this.TokenLifetime = tokenLifetime;
        }

        public string Id { get; private set; }

        public TimeSpan TokenLifetime { get; private set; }

        /// <summary>
        /// Each service creates its own ClaimsPrincipalFactoryBase along with itself.
        /// </summary>
        public IClaimsPrincipalFactory ClaimsPrincipalFactory { get; } = new ClaimsPrincipalFactoryBase();

        public void Sign(RequestTokenResponse response)
        {
            // Cleared first so the old value is not part of the serialized bytes. If hashing or
            // serialization throws, Signature is left null.
            response.Signature = null;
            using (var hmac = new HMACSHA256(this.signingKey))
            {
                response.Signature = Convert.ToBase64String(hmac.ComputeHash(Canonical(response)));
            }
        }

        /// <summary>The bytes the signature covers.</summary>
        public static byte[] Canonical(RequestTokenResponse response)
        {
            // The current value is saved and restored in finally, so the caller's object keeps its
            // Signature even when serialization throws.
            string signature = response.Signature;
            response.Signature = null;
            try
            {
                var namespaces = new XmlSerializerNamespaces();
                // Mapping the empty prefix to RequestToken.Namespace writes it as the default
                // namespace, without the xsi and xsd declarations XmlSerializer adds otherwise.
                namespaces.Add(string.Empty, RequestToken.Namespace);
                using (var stream = new MemoryStream())
                {
                    // UTF8Encoding(false) writes no byte-order mark. With the declaration omitted
                    // as well, the bytes begin at the root element.
                    using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), OmitXmlDeclaration = true }))
                    {
                        // Serializing by the runtime type includes the properties of any subclass
                        // of RequestTokenResponse.
                        new XmlSerializer(response.GetType()).Serialize(writer, response, namespaces);
                    }

                    // The writer was disposed above, which flushes it, so ToArray holds the
                    // complete document.
                    return stream.ToArray();
                }
            }
            finally
            {
                response.Signature = signature;
            }
        }
    }
}
