/*
 * Holds the two response content types that the discovery controller chooses between.
 */
namespace Obrotro.DeliveryServices.StoreServiceRecord.Web
{
    public static class MimeTypes
    {
        public static readonly string DiscoveryDocument = "application/vnd.obrotro.discovery+xml";
        public static readonly string ProvisioningFile  = "application/vnd.obrotro.receiver.configure";
    }
}
