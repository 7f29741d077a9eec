using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Obrotro.GroupPolicy.Document
{
    /// <summary>
    /// A policy of a policy blob: its identity, place in the order, and settings.
    /// </summary>
    [XmlType("Policy")]
    public class PolicyFacade
    {
        public string PolicyName { get; set; }

        public string Description { get; set; }

        public bool IsEnabled { get; set; }

        public Guid PolicyGuid { get; set; }

        public int Priority { get; set; }

        public SettingFacade[] Settings { get; set; }
    }

    /// <summary>
    /// A setting of a policy: its name and value, or that it keeps its default.
    /// </summary>
    [XmlType("Setting")]
    public class SettingFacade
    {
        public string SettingName { get; set; }

        public string SettingValue { get; set; }

        public Guid PolicyGuid { get; set; }

        public bool UseDefault { get; set; }
    }

    /// <summary>
    /// Writes policies as a policy blob: the UTF-8 XML document of the policies in priority order.
    /// </summary>
    public static class BlobWriter
    {
        internal static readonly XmlSerializer Serializer = new XmlSerializer(typeof(List<PolicyFacade>), new XmlRootAttribute("Policies"));

        public static byte[] WritePolicies(List<PolicyFacade> policies)
        {
            policies.Sort((a, b) => a.Priority.CompareTo(b.Priority));
            using (var stream = new MemoryStream())
            {
                Serializer.Serialize(stream, policies);
                return stream.ToArray();
            }
        }
    }

    /// <summary>
    /// Reads the policies of a policy blob.
    /// </summary>
    public static class BlobReader
    {
        public static List<PolicyFacade> ReadCombined(byte[] blob)
        {
            if (blob == null || blob.Length == 0)
            {
                return new List<PolicyFacade>();
            }

            using (var stream = new MemoryStream(blob))
            {
                return (List<PolicyFacade>)BlobWriter.Serializer.Deserialize(stream);
            }
        }
    }
}
