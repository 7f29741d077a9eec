/*
 * Describes a lease as a data contract in which every member sets EmitDefaultValue to false, so
 * the data contract serializer leaves out any member still at its type's default, such as a null
 * string or dictionary, a zero Uid or a default DateTime.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// A connection lease held for a user: the properties Get-BrokerLease filters on, and its metadata.
    /// </summary>
    [DataContract(Name = "Lease", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [Serializable]
    public class Lease
    {
        [DataMember(EmitDefaultValue = false)]
        public DateTime Expiration { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Key { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime LastModified { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public BrokerLeaseType LeaseType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Dictionary<string, string> MetadataMap { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string OwnerSAMName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string OwnerSID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string OwnerUPN { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public long Uid { get; set; }

        /// <summary>
        /// Being nullable, ZoneUid is left out only when null; Guid.Empty is not the default of
        /// Guid? and is still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? ZoneUid { get; set; }
    }
}
