namespace Obrotro.DeliveryServices.Authentication.GallaVik
{
    using System;
    using System.Web;
    using Obrotro.DeliveryServices.Authentication.GallaVik.Client;
    using Obrotro.DeliveryServices.Authentication.GallaVik.Exceptions;
    using Obrotro.DeliveryServices.Authentication.GallaVik.ProtocolChoices;
    
    /// <summary>
    /// Provide instances of the Obrotro AG Basic web service for a given request. 
    /// </summary>
    public class GallaVikProvider : IGallaVikProvider
    {
        private readonly IGatewayMapper GatewayMapper;

        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <param name="gatewayMapper">The request gateway mapper.</param>
        /// <exception cref="ArgumentNullException">Thrown when 'gatewayMapper' isn't set.</exception>
        public GallaVikProvider(IGatewayMapper gatewayMapper)
        {
            // Failing here means CreateInstance never meets a null mapper while handling a
            // request.
            if (gatewayMapper == null)
                throw new ArgumentNullException("gatewayMapper");

            GatewayMapper = gatewayMapper;
        }

        /// <summary>
        /// Create an instance of a Obrotro AG Basic web service, based on the HTTP request.
        /// </summary>
        /// <param name="request">The HTTP request.</param>
        /// <returns>The web service instance.</returns>
        public IGallaVikWebService CreateInstance(HttpRequestBase request)
        {
            try
            {
                // A null result means no configured gateway forwarded this request, so callers get
                // null instead of a client.
                var gateway = GatewayMapper.FindGateway(request);
                return (gateway == null) ? null : new GallaVikWebService(gateway);
            }
            catch (GatewayNotTrustedException)
            {
                // An untrusted gateway is handled like no gateway, and the caller gets null. Any
                // other exception from FindGateway still propagates.
                return null;
            }
        }
    }
}
