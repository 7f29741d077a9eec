namespace Obrotro.DeliveryServices.Authentication.GallaVik.ProtocolChoices
{
    using System;
    using System.ComponentModel;
    using System.Web;
    using Obrotro.DeliveryServices.Authentication.GallaVik.Configuration.Abstractions;
    using Obrotro.DeliveryServices.Authentication.GallaVik.Exceptions;
    using Obrotro.DeliveryServices.Authentication.Services.Framework.ProtocolChoices.Interfaces;

    /// <summary>
    /// This method adds a protocol choice based on whether or not a Obrotro AG Basic service is applicable.
    /// </summary>
    public class GallaVikRequestFilter : IChoiceRequestFilter
    {
        private readonly IGatewayMapper GatewayMapper;
        private readonly bool MapGateway;

        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <param name="settings">The service settings.</param>
        /// <param name="gatewayMapper">The request gateway mapper.</param>
        /// <param name="passwordRequired">Whether or not a password is required.</param>
        /// <exception cref="ArgumentNullException">Thrown when 'settings' or 'gatewayMapper' isn't set.</exception>
        public GallaVikRequestFilter(GallaVikSettings settings, IGatewayMapper gatewayMapper, bool passwordRequired)
        {
            if (settings == null)
                throw new ArgumentNullException("settings");

            if (gatewayMapper == null)
                throw new ArgumentNullException("gatewayMapper");

            GatewayMapper = gatewayMapper;
            // This is fixed at construction. The choice can be offered only if a password is
            // required or the settings allow password-less SSO. The settings are read only here,
            // so later changes do not reach this instance.
            MapGateway = passwordRequired || settings.AllowsPasswordlessSso;
        }

        /// <summary>
        /// Determine if a Obrotro AG Basic protocol choice should be added for the request.
        /// </summary>
        /// <param name="request">The <see cref="HttpRequestBase"/>.</param>
        /// <returns>True if Obrotro AG Basic authentication should be added, false otherwise.</returns>
        [Localizable(false)]
        public bool AddChoiceForRequest(HttpRequestBase request)
        {
            // Returning here skips reading any header and skips the gateway lookup.
            if (!MapGateway)
            {
                TraceHelper.Tracer.WriteVerbose(
                    "GallaVikRequestFilter: Not allowed to map the gateway.");
                return false;
            }

            // The guard avoids reading headers and server variables when verbose tracing is off.
            // Absent headers come back null.
            if (TraceHelper.Tracer.TraceVerbose)
            {
                TraceHelper.Tracer.WriteVerbose(
                    "GallaVikRequestFilter: Search for Gateway;");
                TraceHelper.Tracer.WriteVerbose(
                    "\tAG Header: {0}",
                    request.Headers["X-Obrotro-Via"]);
                TraceHelper.Tracer.WriteVerbose(
                    "\tX-Forwarded-For: {0}",
                    request.Headers["X-Forwarded-For"]);
                TraceHelper.Tracer.WriteVerbose(
                    "\tREMOTE_ADDR: {0}",
                    request.ServerVariables["REMOTE_ADDR"]);
                TraceHelper.Tracer.WriteVerbose(
                    "\tX-Obrotro-TrustCertRef: {0}",
                    request.Headers["X-Obrotro-TrustCertRef"]);
            }

            try
            {
                // The choice is offered only when a configured gateway matches, the same condition
                // under which GallaVikProvider returns a client.
                return (GatewayMapper.FindGateway(request) != null);
            }
            catch (GatewayNotTrustedException)
            {
                // An untrusted gateway suppresses the choice instead of failing the request. Other
                // exceptions from FindGateway propagate.
                return false;
            }
        }
    }
}
