using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Obrotro.DeliveryServices.CoreUtilities
{
    /// <summary>
    /// Reads an object of type T from its XML text with the XmlSerializer.
    /// </summary>
    public static class XmlParser<T>
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(T));

        public static T Parse(string xml)
        {
            using (var reader = XmlReader.Create(new StringReader(xml), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
            {
                return (T)Serializer.Deserialize(reader);
            }
        }
    }
}
