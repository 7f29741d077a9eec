using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;

namespace Obrotro.Fma.Sdk.DelegatedAdminInterfaces
{
    /// <summary>
    ///     Represents a scope
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class ScopeReference : IEquatable<ScopeReference>
    {
        public ScopeReference(Guid scopeId, string scopeName)
        {
            ScopeId = scopeId;
            ScopeName = scopeName;
        }

        /// <summary>
        ///     Gets or sets the scope identifier.
        /// </summary>
        /// <value>The scope identifier.</value>
        [DataMember]
        public Guid ScopeId { get; set; }

        /// <summary>
        ///     Gets or sets the name of the scope.
        /// </summary>
        /// <value>The name of the scope.</value>
        [DataMember]
        public string ScopeName { get; set; }

        /// <summary>
        ///     Returns an array of scopes parsed from xml string
        /// </summary>
        /// <param name="input">The input.</param>
        public static ScopeReference[] FromXml(string input)
        {
            // A null input gives null, not an empty array.
            if (input == null)
                return null;
            var list = new List<ScopeReference>();
            var context = new XmlParserContext(null, null, null, XmlSpace.None);

            // The input is parsed as a complete XML document.
            using (var xmltext = new XmlTextReader(input, XmlNodeType.Document, context))
            {
                // With no resolver, the reader does not fetch external resources named in the
                // input.
                xmltext.XmlResolver = null;
                xmltext.ReadToDescendant("I");
                while (xmltext.NodeType == XmlNodeType.Element && xmltext.Name == "I")
                {
                    // The attribute is read first because reading the content moves the reader
                    // past this element.
                    var attrValue = xmltext["Id"];
                    var name = xmltext.ReadElementContentAsString();
                    if (attrValue != null)
                        list.Add(new ScopeReference(new Guid(attrValue), name));
                    // Moves past whitespace so the loop condition sees the next element.
                    xmltext.MoveToContent();
                }
            }

            return list.ToArray();
        }


        public override bool Equals(object obj)
        {
            return Equals(obj as ScopeReference);
        }

        public bool Equals(ScopeReference other)
        {
            // Only the id is compared, and GetHashCode agrees with this.
            if (other != null)
                return ScopeId.Equals(other.ScopeId);
            return false;
        }

        public override int GetHashCode()
        {
            return ScopeId.GetHashCode();
        }

        public override string ToString()
        {
            return ScopeName;
        }
    }
}
