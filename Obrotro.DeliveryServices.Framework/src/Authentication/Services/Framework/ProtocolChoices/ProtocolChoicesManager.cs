/*
 * Builds the protocol-choice manager from configuration. The parser reads the protocolChoices
 * section's XML, makes a TokenService from its tokenService element and collects the names of
 * enabled protocol elements. It hands both to ProtocolChoicesManager, which answers name lookups
 * ignoring case. CreateProtocolChoicesManager gets the section through ConfigurationUtil, while
 * Create can be called directly with an element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;
using Obrotro.DeliveryServices.Authentication.Services.Framework.ProtocolChoices.Interfaces;
using Obrotro.DeliveryServices.Configuration.Helpers;
using Obrotro.DeliveryServices.Security.Tokens;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;

namespace Obrotro.DeliveryServices.Authentication.Services.Framework.ProtocolChoices
{
    /// <summary>
    /// The protocols named enabled in the configuration, and the token service it names.
    /// </summary>
    public class ProtocolChoicesManager : IProtocolChoicesManager
    {
        /// <summary>
        /// Case-insensitive, so "gallavik" matches a protocol configured as "GallaVik".
        /// </summary>
        private readonly HashSet<string> enabledProtocols;

        public ProtocolChoicesManager(ITokenService issuingTokenService, IEnumerable<string> enabledProtocols)
        {
            this.IssuingTokenService = issuingTokenService;
            this.enabledProtocols = new HashSet<string>(enabledProtocols, StringComparer.OrdinalIgnoreCase);
        }

        public ITokenService IssuingTokenService { get; private set; }

        public bool IsProtocolEnabled(string protocolName)
        {
            // A null name is rejected before the lookup, so a protocol element with no name
            // attribute never enables anything.
            return protocolName != null && this.enabledProtocols.Contains(protocolName);
        }
    }

    /// <summary>
    /// Reads obrotro.deliveryservices/protocolChoices:
    /// <code>
    /// &lt;protocolChoices&gt;
    ///   &lt;tokenService id="issuer id" signingKey="base64 (optional)" tokenLifetime="08:00:00" /&gt;
    ///   &lt;protocol name="GallaVik" enabled="true" /&gt;
    /// &lt;/protocolChoices&gt;
    /// </code>
    /// Without a signing key a random one is made at start, so only this process can check its tokens.
    /// </summary>
    public class ProtocolChoicesConfigurationParser
    {
        public const string SectionPath = "obrotro.deliveryservices/protocolChoices";

        public IProtocolChoicesManager CreateProtocolChoicesManager()
        {
            var section = ConfigurationUtil.GetSection(SectionPath) as ProtocolChoicesSection;
            if (section == null || section.Element == null)
            {
                throw new System.Configuration.ConfigurationErrorsException("The section " + SectionPath + " is missing.");
            }

            return Create(section.Element);
        }

        public static IProtocolChoicesManager Create(XElement element)
        {
            // Child elements are looked up in the section element's own namespace, so a section
            // with a default xmlns still finds tokenService and protocol.
            XNamespace ns = element.Name.Namespace;
            XElement service = element.Element(ns + "tokenService");
            if (service == null || string.IsNullOrEmpty((string)service.Attribute("id")))
            {
                throw new System.Configuration.ConfigurationErrorsException("protocolChoices needs a tokenService with an id.");
            }

            string key = (string)service.Attribute("signingKey");
            // An empty or absent key gets a fresh 32-byte random key. A key that is present must
            // be valid base64, or FormatException is thrown.
            byte[] keyBytes = string.IsNullOrEmpty(key) ? NewKey() : Convert.FromBase64String(key);
            // Without tokenLifetime, tokens last eight hours. Otherwise TimeSpan.Parse reads the
            // value, so 08:00:00 is eight hours and 1.00:00:00 is one day.
            string lifetime = (string)service.Attribute("tokenLifetime");
            var tokenService = new TokenService((string)service.Attribute("id"), keyBytes,
                string.IsNullOrEmpty(lifetime) ? TimeSpan.FromHours(8) : TimeSpan.Parse(lifetime));

            // A protocol without an enabled attribute counts as enabled, and enabled="false" drops
            // it. The query is deferred and runs once, when the HashSet is built.
            var enabled = element.Elements(ns + "protocol")
                .Where(p => (bool?)p.Attribute("enabled") ?? true)
                .Select(p => (string)p.Attribute("name"));
            return new ProtocolChoicesManager(tokenService, enabled);
        }

        private static byte[] NewKey()
        {
            var key = new byte[32];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(key);
            }

            return key;
        }
    }

    /// <summary>The section obrotro.deliveryservices/protocolChoices.</summary>
    public class ProtocolChoicesSection : XmlConfigurationSection
    {
    }
}
