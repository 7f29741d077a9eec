using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Obrotro.ConfigurationLogging.Sdk
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Service", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    [DebuggerStepThrough]
    public class Service
    {

        private string[] ActiveSiteServicesField;

        private ServiceState CurrentStateField;

        private string DNSNameField;

        private string DatabaseUserNameField;

        private System.DateTime LastActivityTimeField;

        private System.DateTime LastStartTimeField;

        private string MachineNameField;

        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private string OSTypeField;

        private string OSVersionField;

        private string SIDField;

        private System.Guid ServiceHostIdField;

        private string ServiceVersionField;

        private int UidField;

        [DataMember]
        public string[] ActiveSiteServices
        {
            get
            {
                return ActiveSiteServicesField;
            }
            set
            {
                ActiveSiteServicesField = value;
            }
        }

        [DataMember]
        public ServiceState CurrentState
        {
            get
            {
                return CurrentStateField;
            }
            set
            {
                CurrentStateField = value;
            }
        }

        [DataMember]
        public string DNSName
        {
            get
            {
                return DNSNameField;
            }
            set
            {
                DNSNameField = value;
            }
        }

        [DataMember]
        public string DatabaseUserName
        {
            get
            {
                return DatabaseUserNameField;
            }
            set
            {
                DatabaseUserNameField = value;
            }
        }

        [DataMember]
        public System.DateTime LastActivityTime
        {
            get
            {
                return LastActivityTimeField;
            }
            set
            {
                LastActivityTimeField = value;
            }
        }

        [DataMember]
        public System.DateTime LastStartTime
        {
            get
            {
                return LastStartTimeField;
            }
            set
            {
                LastStartTimeField = value;
            }
        }

        [DataMember]
        public string MachineName
        {
            get
            {
                return MachineNameField;
            }
            set
            {
                MachineNameField = value;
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
        public string OSType
        {
            get
            {
                return OSTypeField;
            }
            set
            {
                OSTypeField = value;
            }
        }

        [DataMember]
        public string OSVersion
        {
            get
            {
                return OSVersionField;
            }
            set
            {
                OSVersionField = value;
            }
        }

        [DataMember]
        public string SID
        {
            get
            {
                return SIDField;
            }
            set
            {
                SIDField = value;
            }
        }

        [DataMember]
        public System.Guid ServiceHostId
        {
            get
            {
                return ServiceHostIdField;
            }
            set
            {
                ServiceHostIdField = value;
            }
        }

        [DataMember]
        public string ServiceVersion
        {
            get
            {
                return ServiceVersionField;
            }
            set
            {
                ServiceVersionField = value;
            }
        }

        [DataMember]
        public int Uid
        {
            get
            {
                return UidField;
            }
            set
            {
                UidField = value;
            }
        }
    }
}
