/*
 * Holds five gateway-related strings as a value object. Two instances are equal when all five
 * strings match, and the hash code is built from the same five fields. This keeps equal instances
 * hashing alike.
 */
namespace Obrotro.DeliveryServices.Security.Claims.Specializations.AccessGateway
{
    public class GatewayEvidence
    {

        public GatewayEvidence()
        {
            // Every field starts as string.Empty, so a new instance holds no nulls. Setters may
            // still assign null, and Equals and GetHashCode both handle that.
            GatewayVipHeader = GatewayHeader = GatewayTrustCertRefHeader = RemoteServer = XforwardedForHeader = string.Empty;
        }

        #region Properties
        public string XforwardedForHeader { get; set; }
        public string RemoteServer { get; set; }
        public string GatewayHeader { get; set; }
        public string GatewayVipHeader { get; set; }
        public string GatewayTrustCertRefHeader { get; set; }


        #endregion

        #region Overrides
        public override bool Equals(object other)
        {
            var evidence = other as GatewayEvidence;
            if (evidence == null)
            {
                return false;
            }

            // This is a reference check on object, since == is not overloaded here. A null or
            // non-GatewayEvidence argument has already returned false above.
            if (this == other)
            {
                return true;
            }

            return object.Equals(evidence.GatewayHeader, GatewayHeader)
                   && object.Equals(evidence.GatewayVipHeader, GatewayVipHeader)
                   && object.Equals(evidence.RemoteServer, RemoteServer)
                   && object.Equals(evidence.XforwardedForHeader, XforwardedForHeader)
                   && object.Equals(evidence.GatewayTrustCertRefHeader, GatewayTrustCertRefHeader);

        }

        public override int GetHashCode()
        {
            // The fields are folded in a fixed order, multiplying by 397 before each XOR, and a
            // null field counts as 0. The same string in different fields therefore gives
            // different hashes. Because every field is settable, changing one after the instance
            // is used as a key changes its hash.
            var hashCode = (GatewayHeader != null ? GatewayHeader.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (GatewayVipHeader != null ? GatewayVipHeader.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (RemoteServer != null ? RemoteServer.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (XforwardedForHeader != null ? XforwardedForHeader.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (GatewayTrustCertRefHeader != null ? GatewayTrustCertRefHeader.GetHashCode() : 0);
            return hashCode;
        }

        #endregion


    }
}
