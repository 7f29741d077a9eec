/*
 * Data contract for a hypervisor connection, exchanged with the service. It holds the connection
 * type, addresses, account name, state flags, metadata and scopes, and it shows its name when
 * displayed.
 */
namespace Obrotro.Host.Sdk
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Obrotro.Host.Sdk.Cmdlets;
    using Obrotro.Host.Sdk.Cmdlets.Utility;
    
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel", Name="HypervisorConnection")]
    public class HypervisorConnection
    {
        [DataMember]
        public ConnectionType ConnectionType { get; set; }

        /// <summary>
        /// An array, so one connection can list more than one address.
        /// </summary>
        [DataMember]
        public string[] HypervisorAddress { get; set; }

        [DataMember]
        public string HypervisorConnectionName { get; set; }

        [DataMember]
        public Guid HypervisorConnectionUid { get; set; }

        [DataMember]
        public bool MaintenanceMode { get; set; }

        [DataMember]
        public Metadata[] Metadata { get; set; }

        [DataMember]
        public Dictionary<string, string> MetadataMap { get; set; }

        [DataMember]
        public bool Persistent { get; set; }

        [DataMember]
        public string PluginId { get; set; }

        [DataMember]
        public Guid Revision { get; set; }

        [DataMember]
        public bool SupportsLocalStorageCaching { get; set; }

        [DataMember]
        public bool SupportsPvsVMs { get; set; }

        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// With EmitDefaultValue false, a null Scopes is left out of the serialized message instead
        /// of being written as an empty element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 13)]
        public ScopeReference[] Scopes { get; set; }

        /// <summary>
        /// Order 14 puts this member after Scopes (Order 13), which itself follows all unordered
        /// members.
        /// </summary>
        [DataMember(Order = 14)]
        public bool UsesCloudInfrastructure { get; set; }

        /// <summary>
        /// Returns null when HypervisorConnectionName is unset.
        /// </summary>
        public override string ToString()
        {
            return this.HypervisorConnectionName;
        }
    }
}
