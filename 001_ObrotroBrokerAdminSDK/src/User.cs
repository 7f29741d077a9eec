/*
 * Holds a user or group account as a data contract and turns itself into an SDK object reference.
 * The string constructor puts its text into SID or Name, and that choice later decides which
 * property the reference is keyed on.
 */
using System;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// A user or group account, with the properties Get-BrokerUser filters on; given on the command line
    /// by name ("DOMAIN\user") or SID.
    /// </summary>
    [DataContract(Name = "User", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [Serializable]
    public class User : IReferenceableSdkObject
    {
        public User()
        {
        }

        public User(string nameOrSid)
        {
            if (nameOrSid != null && nameOrSid.StartsWith("S-1-", StringComparison.OrdinalIgnoreCase))
            {
                this.SID = nameOrSid;
            }
            else
            {
                this.Name = nameOrSid;
            }
        }

        /// <summary>
        /// With EmitDefaultValue false, null strings, a null Guid and a zero NameLookupFailureCount
        /// are left out of the serialized form.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string DirectoryContext { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string FullName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string HomeZoneName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Guid? HomeZoneUid { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string IdentityClaims { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int NameLookupFailureCount { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string PrimaryClaim { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SAMName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string UPN { get; set; }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            // Without a SID the reference uses Name and is marked not unique; with neither set,
            // PropertyValue is null.
            if (this.SID == null) { return new SdkObjectReference { TypeName = "User", PropertyName = "Name", IsUniqueId = false, PropertyValue = this.Name }; }
            return new SdkObjectReference { TypeName = "User", PropertyName = "SID", IsUniqueId = true, PropertyValue = this.SID };
        }
    }
}
