using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Obrotro.Configuration.Sdk
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "ServiceGroup", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Configuration.DataModel")]
    public class ServiceGroup
    {

        private Metadata[] MetadataField;

        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private string ServiceGroupNameField;

        private System.Guid ServiceGroupUidField;

        private string ServiceTypeField;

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
    }
}
