/*
 * Passes each read straight to the resources client it was built with and adds nothing. The
 * challenge out parameter carries the service's request for another token back to the caller.
 */
using System.Collections.Generic;
using Obrotro.DeliveryServices.Web.ResourcesCommon;
using Obrotro.DeliveryServicesClients.Resources;
using Obrotro.DeliveryServicesClients.Utilities;

namespace Obrotro.DeliveryServices.Web.ResourceEnumeration
{
    /// <summary>Reads the user's resources, or one of them, through the resources client it is given.</summary>
    public class ResourceInfoEnumerator
    {
        private readonly ResourcesClient client;

        public ResourceInfoEnumerator(ResourcesClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// With detailed true, the client adds ?detailed=true before it appends the client name and
        /// device id.
        /// </summary>
        public ResourcesInfo GetResources(string url, string token, bool detailed, IDictionary<string, string> headers, string clientName, string deviceId, out ObrotroAuthChallenge challenge)
        {
            return this.client.GetResources(url, token, detailed, headers, clientName, deviceId, out challenge);
        }

        /// <summary>
        /// GetResource adds the client's name and device id to the query. The device id stands in
        /// for a missing name.
        /// </summary>
        public ResourceInfo GetResourceDetails(string url, string token, IDictionary<string, string> headers, string clientName, string deviceId, out ObrotroAuthChallenge challenge)
        {
            return this.client.GetResource(url, token, headers, clientName, deviceId, out challenge);
        }
    }
}
