/*
 * Maps one framework property to XML name and value elements for XmlSerializer, rejecting a
 * missing or empty name.
 */
using System;
using System.Xml.Serialization;

namespace Obrotro.DeliveryServices.Framework.FileBased.DataObjects
{
    /// <summary>
    /// The serialization/deserialization target class for Framework props section.
    /// </summary>
    [Serializable]
    public class FrameworkPropertyDTO
    {
        public const string NameElement = "name";
        public const string ValueElement = "value";

        [XmlElement(ElementName = NameElement, IsNullable = false)]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                // Empty text is rejected as well as null, so an empty name element throws
                // ArgumentNullException.
                if(string.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException();
                }

                this.name = value;
            }
        }

        [XmlElement(ElementName = ValueElement, IsNullable = true)]
        public string Value { get; set; }

        /// <summary>
        /// Starts empty so that Name never returns null before it is set.
        /// </summary>
        private string name = string.Empty;
    }
}
