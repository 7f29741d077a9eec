using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Obrotro.ConfigurationLogging.Sdk
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ServiceInstance", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class ServiceInstance
    {

        private string AddressField;

        private string BindingField;

        private string InterfaceTypeField;

        private Metadata[] MetadataField;

        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private string ServiceAccountField;

        private string ServiceAccountSidField;

        private string ServiceGroupNameField;

        private System.Guid ServiceGroupUidField;

        private System.Guid ServiceInstanceUidField;

        private string ServiceTypeField;

        private int VersionField;

        [DataMember]
        public string Address
        {
            get
            {
                return AddressField;
            }
            set
            {
                AddressField = value;
            }
        }

        [DataMember]
        public string Binding
        {
            get
            {
                return BindingField;
            }
            set
            {
                BindingField = value;
            }
        }

        [DataMember]
        public string InterfaceType
        {
            get
            {
                return InterfaceTypeField;
            }
            set
            {
                InterfaceTypeField = value;
            }
        }

        [DataMember]
        public Metadata[] Metadata
        {
            get
            {
                return MetadataField;
            }
            set
            {
                MetadataField = value;
            }
        }

        [DataMember]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap
        {
            get
            {
                return MetadataMapField;
            }
            set
            {
                MetadataMapField = value;
            }
        }

        [DataMember]
        public string ServiceAccount
        {
            get
            {
                return ServiceAccountField;
            }
            set
            {
                ServiceAccountField = value;
            }
        }

        [DataMember]
        public string ServiceAccountSid
        {
            get
            {
                return ServiceAccountSidField;
            }
            set
            {
                ServiceAccountSidField = value;
            }
        }

        [DataMember]
        public string ServiceGroupName
        {
            get
            {
                return ServiceGroupNameField;
            }
            set
            {
                ServiceGroupNameField = value;
            }
        }

        [DataMember]
        public System.Guid ServiceGroupUid
        {
            get
            {
                return ServiceGroupUidField;
            }
            set
            {
                ServiceGroupUidField = value;
            }
        }

        [DataMember]
        public System.Guid ServiceInstanceUid
        {
            get
            {
                return ServiceInstanceUidField;
            }
            set
            {
                ServiceInstanceUidField = value;
            }
        }

        [DataMember]
        public string ServiceType
        {
            get
            {
                return ServiceTypeField;
            }
            set
            {
                ServiceTypeField = value;
            }
        }

        [DataMember]
        public int Version
        {
            get
            {
                return VersionField;
            }
            set
            {
                VersionField = value;
            }
        }
    }
}
