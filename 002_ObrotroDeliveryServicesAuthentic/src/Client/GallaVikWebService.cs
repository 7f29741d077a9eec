using System;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Services.Protocols;
using Obrotro.DeliveryServices.Authentication.Fas;
using Obrotro.DeliveryServices.Authentication.GallaVik.AGAuthService;
using Obrotro.DeliveryServices.Authentication.GallaVik.Configuration.Interfaces;
using Obrotro.DeliveryServices.Authentication.GallaVik.Exceptions;
using Obrotro.DeliveryServices.Security.Claims.Specializations.AccessGateway;

namespace Obrotro.DeliveryServices.Authentication.GallaVik.Client
{
    /// <summary>
    /// The gateway's access information for a session, with the logon evidence it vouches for the user with.
    /// </summary>
    public class AccessInfoEx : AccessInfo
    {
        public LogonEvidence LogonEvidence { get; set; }
    }

    /// <summary>
    /// The callback web service of the gateway a request came through.
    /// </summary>
    public interface IGallaVikWebService
    {
        AccessGateway Gateway { get; }

        /// <summary>The access information of the session, or null when no callback web service could be reached.</summary>
        /// <exception cref="AGException">The web service answered with a failure.</exception>
        AccessInfoEx GetAccessInfo(string sessionId, string username, string domain);
    }

    /// <summary>
    /// Hands out the callback web service for the gateway a request came through (null when it came through none that
    /// is trusted).
    /// </summary>
    public interface IGallaVikProvider
    {
        IGallaVikWebService CreateInstance(HttpRequestBase request);
    }

    /// <summary>
    /// Calls the gateway's callback web services (AuthenticationServiceSoap) in turn: one that cannot be reached is
    /// skipped for RetryDelay and the next one is tried.
    /// </summary>
    public class GallaVikWebService : IGallaVikWebService
    {
        /// <summary>How long an endpoint that could not be reached is left out.</summary>
        public static readonly TimeSpan RetryDelay = TimeSpan.FromMinutes(1);

        /// <summary>The gateway's status code for success.</summary>
        public const int StatusOk = 0;

        public GallaVikWebService(AccessGateway gateway)
        {
            if (gateway == null) throw new ArgumentNullException("gateway");
            this.Gateway = gateway;
        }

        public AccessGateway Gateway { get; private set; }

        public AccessInfoEx GetAccessInfo(string sessionId, string username, string domain)
        {
            foreach (var endpoint in this.Gateway.WebServiceEndpoints.Where(e => e.NextUsageTime <= DateTime.UtcNow))
            {
                GetAccessInformationResult result;
                try
                {
                    using (var service = new AuthenticationServiceSoap { Url = endpoint.WebServiceUri.ToString(), Timeout = 30000 })
                    {
                        result = service.GetAccessInformation(sessionId, username, domain);
                    }
                }
                catch (SoapException ex)
                {
                    throw new AGException(ex.Message, ex);
                }
                catch (Exception ex) when (ex is WebException || ex is InvalidOperationException)
                {
                    endpoint.NextUsageTime = DateTime.UtcNow + RetryDelay;
                    LogHelper.AGFailed(new AGCommunicationException(ex.Message, ex), endpoint);
                    continue;
                }

                if (result == null || result.StatusCode != StatusOk)
                {
                    throw new AGException(result == null ? "No result" : string.Format("Status {0}: {1}", result.StatusCode, result.StatusString));
                }

                return new AccessInfoEx
                {
                    SessionId = sessionId,
                    GatewayName = this.Gateway.Name,
                    GatewayAddress = endpoint.WebServiceUri.Host,
                    AGUsername = username,
                    AGDomain = domain,
                    AccessConditions = result.SmartAccessConditions,
                    AccessMode = result.MpsAccessMode,
                    FarmId = result.FarmId,
                    FarmName = result.FarmName,
                    ClientName = result.MpsClientName,
                    ClientAddress = result.ClientAddress,
                    SslProxyHost = result.SSLProxyHost,
                    LogonEvidence = new LogonEvidence(result.LogonEvidence)
                };
            }

            return null;
        }
    }
}
