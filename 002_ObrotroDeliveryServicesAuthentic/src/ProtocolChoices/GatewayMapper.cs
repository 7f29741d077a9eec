namespace Obrotro.DeliveryServices.Authentication.GallaVik.ProtocolChoices
{
    using System;
    using System.Linq;
    using System.Web;
    using Obrotro.DeliveryServices.Authentication.GallaVik.Configuration.Abstractions;
    using Obrotro.DeliveryServices.Authentication.GallaVik.Configuration.Interfaces;
    using Obrotro.DeliveryServices.Authentication.GallaVik.Exceptions;

    /// <summary>
    /// Finds the gateway a request came through.
    /// </summary>
    public interface IGatewayMapper
    {
        /// <summary>The gateway, or null when the request names none.</summary>
        /// <exception cref="GatewayNotTrustedException">The request names a gateway that is not configured, or comes from elsewhere.</exception>
        AccessGateway FindGateway(HttpRequestBase request);
    }

    /// <summary>
    /// A request comes through a gateway when it names one in X-Obrotro-Via. That gateway must be configured, and when
    /// addresses are configured for it the request must come from one of them: its remote address, or the last
    /// address in X-Forwarded-For (the hop before a load balancer).
    /// </summary>
    public class GatewayMapper : IGatewayMapper
    {
        public const string GatewayHeaderName = "X-Obrotro-Via";
        public const string GatewayVipHeaderName = "X-Obrotro-Via-VIP";
        public const string ForwardedForHeaderName = "X-Forwarded-For";
        public const string TrustCertRefHeaderName = "X-Obrotro-TrustCertRef";

        private readonly GallaVikSettings settings;

        public GatewayMapper(GallaVikSettings settings)
        {
            if (settings == null) throw new ArgumentNullException("settings");
            this.settings = settings;
        }

        public AccessGateway FindGateway(HttpRequestBase request)
        {
            var evidence = new GatewayEvidence
            {
                GatewayHeader = request.Headers[GatewayHeaderName],
                GatewayVipHeader = request.Headers[GatewayVipHeaderName],
                XforwardedForHeader = request.Headers[ForwardedForHeaderName],
                RemoteServer = request.ServerVariables["REMOTE_ADDR"],
                GatewayTrustCertRefHeader = request.Headers[TrustCertRefHeaderName]
            };

            if (string.IsNullOrEmpty(evidence.GatewayHeader))
            {
                return null;
            }

            var gateway = this.settings.Gateways.FirstOrDefault(g => string.Equals(g.Name, evidence.GatewayHeader.Trim(), StringComparison.OrdinalIgnoreCase));
            if (gateway == null)
            {
                LogHelper.UntrustedGateway(evidence.GatewayHeader);
                throw new GatewayNotTrustedException(evidence.GatewayHeader);
            }

            if (gateway.Addresses.Count > 0)
            {
                string lastForwarder = (evidence.XforwardedForHeader ?? string.Empty).Split(',').Select(a => a.Trim()).LastOrDefault(a => a.Length > 0);
                if (!gateway.Addresses.Any(a => string.Equals(a, evidence.RemoteServer, StringComparison.OrdinalIgnoreCase)
                                                || string.Equals(a, lastForwarder, StringComparison.OrdinalIgnoreCase)))
                {
                    LogHelper.LogGatewayNotFoundByAddress(evidence.GatewayHeader, evidence.XforwardedForHeader, evidence.RemoteServer);
                    throw new GatewayNotTrustedException(evidence.GatewayHeader);
                }
            }

            return gateway.WithEvidence(evidence);
        }
    }
}
