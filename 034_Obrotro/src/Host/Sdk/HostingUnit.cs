/*
 * Data contract for a hosting unit exchanged with the service. It carries its connection,
 * networks, storage and metadata, and it shows its name when displayed.
 */
namespace Obrotro.Host.Sdk
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Obrotro.Host.Sdk.Cmdlets;
    using Obrotro.Host.Sdk.Cmdlets.Utility;

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel", Name = "HostingUnit")]
    public class HostingUnit
    {
        [DataMember]
        public string HostingUnitName { get; set; }

        [DataMember]
        public Guid HostingUnitUid { get; set; }

        [DataMember]
        public HypervisorConnection HypervisorConnection { get; set; }

        /// <summary>
        /// Metadata comes both as a Property/Value array and as a dictionary; nothing here keeps
        /// the two in step.
        /// </summary>
        [DataMember]
        public Metadata[] Metadata { get; set; }
        
        [DataMember]
        public Dictionary<string, string> MetadataMap { get; set; }

        [DataMember]
        public string NetworkId { get; set; }

        [DataMember]
        public string NetworkPath { get; set; }

        [DataMember]
        public Network[] PermittedNetworks { get; set; }

        [DataMember]
        public string RootId { get; set; }

        [DataMember]
        public string RootPath { get; set; }

        [DataMember]
        public Storage[] Storage { get; set; }
        
        [DataMember]
        public bool VMTaggingEnabled { get; set; }

        /// <summary>
        /// DataContractSerializer writes members without Order first, in alphabetical order, then
        /// ordered members by ascending Order. This member and PersonalvDiskStorage therefore come
        /// after all the others on the wire.
        /// </summary>
        [DataMember(Order = 12)]
        public bool UseLocalStorageCaching { get; set; }

        [DataMember(Order = 13)]
        public Storage[] PersonalvDiskStorage { get; set; }

        /// <summary>
        /// Returns null when HostingUnitName is unset.
        /// </summary>
        public override string ToString()
        {
            return this.HostingUnitName;
        }
    }
}
