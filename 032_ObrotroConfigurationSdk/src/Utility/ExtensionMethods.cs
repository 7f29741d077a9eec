/*
 * Renders a service instance as a text block of CRLF-separated "Label : value" lines, with labels
 * padded so the colons line up.
 */
using System;
using System.Linq;
using Obrotro.Configuration.Sdk.Utility;

namespace Obrotro.Configuration.Sdk.Utility
{
    public static class ExtensionMethods
    {
      public static string AsString(this Obrotro.Configuration.Sdk.ServiceInstance serviceInstance)
      {
          // Metadata is printed as "{ {value, property}, ... }" and MetadataMap as "{ {key,
          // value}, ... }", so one map entry A→1 gives "{ {A, 1} }". A null collection leaves its
          // line empty after the colon, and other null properties concatenate as empty text.
          return "Address            : " + serviceInstance.Address +
                 "\r\nBinding            : " + serviceInstance.Binding +
                 "\r\nInterfaceType      : " + serviceInstance.InterfaceType +
                 "\r\nMetadata           : " + (serviceInstance.Metadata != null? "{ " + string.Join(", ", serviceInstance.Metadata.Select(m => "{" + m.Value + ", " + m.Property + "}").ToArray()) + " }" : string.Empty) +
                 "\r\nMetadataMap        : " + (serviceInstance.MetadataMap != null ? "{ " + string.Join(", ", serviceInstance.MetadataMap.Select(kv => "{" + kv.Key + ", " + kv.Value + "}").ToArray()) + " }" : string.Empty) +
                 "\r\nServiceAccount     : " + serviceInstance.ServiceAccount +
                 "\r\nServiceGroupName   : " + serviceInstance.ServiceGroupName +
                 "\r\nServiceGroupUid    : " + serviceInstance.ServiceGroupUid +
                 "\r\nServiceInstanceUid : " + serviceInstance.ServiceInstanceUid +
                 "\r\nServiceType        : " + serviceInstance.ServiceType +
                 "\r\nVersion            : " + serviceInstance.Version;
      }
    }
}
