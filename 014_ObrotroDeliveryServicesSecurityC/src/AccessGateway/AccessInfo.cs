/*
 * Holds settable string values for an access gateway session: session id, gateway name and
 * address, AGUsername and AGDomain, access mode, farm, client and SSL proxy host, plus an array of
 * access conditions. No validation or behaviour is attached.
 */
namespace Obrotro.DeliveryServices.Security.Claims.Specializations.AccessGateway
{
    public class AccessInfo
    {
        public string SessionId { get; set; }

        public string GatewayName { get; set; }

        public string GatewayAddress { get; set; }

        public string AGUsername { get; set; }

        public string AGDomain { get; set; }

        public string[] AccessConditions { get; set; }

        public string AccessMode { get; set; }

        public string FarmId { get; set; }

        public string FarmName { get; set; }

        public string ClientName { get; set; }

        public string ClientAddress { get; set; }

        public string SslProxyHost { get; set; }
    }
}
