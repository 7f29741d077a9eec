/*
 * Holds a collection of wrapped resources together with an EnumerationType value; both properties
 * are settable and start unset.
 */
using System.Collections.ObjectModel;
using Obrotro.DeliveryServices.ResourcesCommon.Models;

namespace Obrotro.DeliveryServices.ResourcesCommon.Wing
{
    public class ResourcesEnumerationResult
    {
        public Collection<ResourceWrapper> Resources { get; set; }

        public EnumerationType EnumerationType { get; set; }
    }
}
