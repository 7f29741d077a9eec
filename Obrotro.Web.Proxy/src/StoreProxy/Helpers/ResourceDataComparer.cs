/*
 * Orders JSON resources for display: two placed resources compare by OrderMarker, a placed one
 * comes before an unplaced one, and anything still tied compares by name, ignoring case.
 */
using System;
using System.Collections.Generic;
using Obrotro.DeliveryServices.ResourcesCommon.Contract;
using Obrotro.Web.JsonDataContract;

namespace Obrotro.Web.StoreProxy.Helpers
{
    /// <summary>The resources' display order: placed ones by their position, then the others, each by name.</summary>
    public class ResourceDataComparer : IComparer<JsonResourceDto>
    {
        public int Compare(JsonResourceDto x, JsonResourceDto y)
        {
            if (x.Position != null && y.Position != null)
            {
                int byPosition = new OrderMarker(x.Position).CompareTo(new OrderMarker(y.Position));
                if (byPosition != 0)
                {
                    return byPosition;
                }
            }
            else if (x.Position != null || y.Position != null)
            {
                // Only one of the two has a position: it returns -1 when x is placed and 1 when y
                // is placed.
                return x.Position != null ? -1 : 1;
            }

            // Reached when neither has a position or when both positions compare equal.
            return string.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase);
        }
    }
}
