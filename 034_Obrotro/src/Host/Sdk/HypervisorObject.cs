/*
 * Data contract for one node returned from a hypervisor: its names, paths, id, type, flags for
 * container, machine, snapshot and symlink support, and a dictionary of extra data.
 */
namespace Obrotro.Host.Sdk
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Obrotro.Host.Sdk.Cmdlets;

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel", Name="HypervisorObject")]
    public class HypervisorObject
    {
        [DataMember]
        public Dictionary<string, string> AdditionalData { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string FullPath { get; set; }

        [DataMember]
        public string Id { get; set; }
        
        [DataMember]
        public bool IsContainer { get; set; }

        [DataMember]
        public bool IsMachine { get; set; }

        [DataMember]
        public bool IsSnapshotable { get; set; }
        
        [DataMember]
        public bool IsSymLink { get; set; }

        [DataMember]
        public string Name { get; set; }
        
        [DataMember]
        public string ObjectPath { get; set; }
        
        [DataMember]
        public NodeType ObjectType { get; set; }

        /// <summary>
        /// Displays FullName rather than Name, so objects with the same short name in different
        /// places can be told apart.
        /// </summary>
        public override string ToString()
        {
            return this.FullName;
        }
    }

}
