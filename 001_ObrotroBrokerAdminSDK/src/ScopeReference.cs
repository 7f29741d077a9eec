using System;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Contains information for referring to a ScopeReference entity.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ScopeReference", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class ScopeReference
    {
        [OptionalField]
        private Guid scopeIdField;

        [OptionalField]
        private string scopeNameField;

        /// <summary>
        /// Gets or Sets Scope Id
        /// </summary>
        [DataMember]
        public Guid ScopeId
        {
            get { return scopeIdField; }
            set { scopeIdField = value; }
        }

        /// <summary>
        /// Gets or Sets Scope Name
        /// </summary>
        [DataMember]
        public string ScopeName
        {
            get { return scopeNameField; }
            set { scopeNameField = value; }
        }

        /// <summary>
        /// Returns human readable text to display the scope name when a list of
        /// scope is output to the screen, e.g. when the root scope is printed.
        /// </summary>
        /// <returns>A string containing the name of the scope.</returns>
        public override string ToString()
        {
            return ScopeName;
        }
    }
}
