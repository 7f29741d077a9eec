using System.Configuration;
using System.Xml;
using System.Xml.Linq;

namespace Obrotro.DeliveryServices.Configuration.Helpers
{
    /// <summary>
    /// Base of the obrotro.deliveryservices configuration sections: keeps the section's XML element as it stands in
    /// the configuration file, so each section reads its attributes and child elements from it.
    /// </summary>
    public abstract class XmlConfigurationSection : ConfigurationSection
    {
        public XElement Element { get; private set; }

        protected override void DeserializeSection(XmlReader reader)
        {
            reader.MoveToContent();
            this.Element = XElement.Load(reader.ReadSubtree());
        }

        public string GetAttribute(string name)
        {
            var attribute = this.Element == null ? null : this.Element.Attribute(name);
            return attribute == null ? null : attribute.Value;
        }
    }
}
