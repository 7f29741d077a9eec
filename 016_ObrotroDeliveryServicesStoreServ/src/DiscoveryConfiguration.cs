using Obrotro.DeliveryServices.ServiceRecords.Configuration.DTO.Discovery;

namespace Obrotro.DeliveryServices.StoreServiceRecord.Web
{
    /// <summary>
    /// Wraps the discovery document information.
    /// </summary>
    public class DiscoveryConfiguration
    {
        /// <summary>
        /// The roaming discovery document.
        /// </summary>
        public Discovery Discovery { get; set; }
    }
}
