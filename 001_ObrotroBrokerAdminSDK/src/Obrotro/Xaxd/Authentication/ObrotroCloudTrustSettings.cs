using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Obrotro.Fma.Sdk.InterServiceManager;

namespace Obrotro.Xaxd.Authentication.Profiles
{
    public enum ObrotroCloudProfileType
    {
        /// <summary>Service credentials stored in the session (XDStoredCredentials).</summary>
        FromStoredCredentials,

        /// <summary>A bearer token handed over by the session (XDAuthToken).</summary>
        FromTrust,

        /// <summary>The service credentials of this machine's cloud trust settings.</summary>
        FromTrustSettings
    }

    /// <summary>
    /// Who a cloud-authenticated call is made as.
    /// </summary>
    public class ObrotroCloudAuthenticationProfile
    {
        public ObrotroCloudProfileType ProfileType { get; set; }

        public string CustomerId { get; set; }

        public string ServiceName { get; set; }

        public string ServiceKey { get; set; }

        public string InstanceId { get; set; }

        public string ProfileName { get; set; }

        public bool InMemoryOnly { get; set; }
    }

    /// <summary>
    /// The cloud trust of this machine: the service name, key and instance its calls are signed with.
    /// Read from the machine settings "CloudTrust" (ServiceName, ServiceKey, InstanceId, CustomerId).
    /// </summary>
    public class ObrotroCloudTrustSettings
    {
        public ObrotroCloudAuthenticationProfile Profile { get; private set; }

        public static ObrotroCloudTrustSettings Get(string customerId)
        {
            string serviceKey = MachineSettings.Read("CloudTrust", "ServiceKey");
            if (serviceKey == null)
            {
                throw new InvalidOperationException("The cloud trust settings of this machine hold no service key (CloudTrust ServiceKey).");
            }

            return new ObrotroCloudTrustSettings
            {
                Profile = new ObrotroCloudAuthenticationProfile
                {
                    ProfileType = ObrotroCloudProfileType.FromTrustSettings,
                    CustomerId = customerId ?? MachineSettings.Read("CloudTrust", "CustomerId"),
                    ServiceName = MachineSettings.Read("CloudTrust", "ServiceName"),
                    ServiceKey = serviceKey,
                    InstanceId = MachineSettings.Read("CloudTrust", "InstanceId"),
                    InMemoryOnly = true
                }
            };
        }
    }

    /// <summary>
    /// Trust bearer tokens: signed (HMAC-SHA256) with a profile's service key, and shortened for traces.
    /// </summary>
    public static class BearerTokenHelper
    {
        private static readonly TimeSpan Lifetime = TimeSpan.FromMinutes(30);

        public static string SelfSign(ObrotroCloudAuthenticationProfile profile)
        {
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            string header = Encode(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
            string payload = Encode(Encoding.UTF8.GetBytes(string.Format(CultureInfo.InvariantCulture,
                "{{\"iss\":\"{0}\",\"sub\":\"{1}\",\"aud\":\"{2}\",\"iat\":{3},\"exp\":{4}}}",
                profile.ServiceName, profile.InstanceId, profile.CustomerId, now, now + (long)Lifetime.TotalSeconds)));
            return header + "." + payload + "." + Sign(header + "." + payload, profile.ServiceKey);
        }

        public static string Sign(string content, string serviceKey)
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(serviceKey)))
            {
                return Encode(hmac.ComputeHash(Encoding.UTF8.GetBytes(content)));
            }
        }

        /// <summary>
        /// The token with its signature left out (or only its first characters), safe to write to a trace.
        /// </summary>
        public static string TraceSafeToken(string token, bool keepHeader)
        {
            if (string.IsNullOrEmpty(token))
            {
                return token;
            }

            int signatureStart = token.LastIndexOf('.');
            return keepHeader && signatureStart > 0 ? token.Substring(0, signatureStart) + ".***" : token.Substring(0, Math.Min(8, token.Length)) + "***";
        }

        private static string Encode(byte[] data)
        {
            return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
