using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Obrotro.Configuration.Sdk
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Site", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Configuration.DataModel")]
    public class Site
    {
        private System.Nullable<System.Guid> ConfigurationLoggingServiceGroupUidField;

        private System.Nullable<System.Guid> ConfigurationServiceGroupUidField;

        private System.Nullable<System.Guid> DelegatedAdministrationServiceGroupUidField;

        private string LicenseServerNameField;

        private int LicenseServerPortField;

        private System.Nullable<System.DateTime> LicensingBurnInDateField;

        private string LicensingModelField;

        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private string ProductCodeField;

        private string ProductEditionField;

        private string ProductVersionField;

        private System.Guid SiteGuidField;

        private string SiteNameField;

        [DataMember]
        public System.Nullable<System.Guid> ConfigurationLoggingServiceGroupUid
        {
            get
            {
                return ConfigurationLoggingServiceGroupUidField;
            }
            set
            {
                ConfigurationLoggingServiceGroupUidField = value;
            }
        }

        [DataMember]
        public System.Nullable<System.Guid> ConfigurationServiceGroupUid
        {
            get
            {
                return ConfigurationServiceGroupUidField;
            }
            set
            {
                ConfigurationServiceGroupUidField = value;
            }
        }

        [DataMember]
        public System.Nullable<System.Guid> DelegatedAdministrationServiceGroupUid
        {
            get
            {
                return DelegatedAdministrationServiceGroupUidField;
            }
            set
            {
                DelegatedAdministrationServiceGroupUidField = value;
            }
        }

        [DataMember]
        public string LicenseServerName
        {
            get
            {
                return LicenseServerNameField;
            }
            set
            {
                LicenseServerNameField = value;
            }
        }

        [DataMember]
        public int LicenseServerPort
        {
            get
            {
                return LicenseServerPortField;
            }
            set
            {
                LicenseServerPortField = value;
            }
        }

        [DataMember]
        public System.Nullable<System.DateTime> LicensingBurnInDate
        {
            get
            {
                return LicensingBurnInDateField;
            }
            set
            {
                LicensingBurnInDateField = value;
            }
        }

        [DataMember]
        public string LicensingModel
        {
            get
            {
                return LicensingModelField;
            }
            set
            {
                LicensingModelField = value;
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
        public string ProductCode
        {
            get
            {
                return ProductCodeField;
            }
            set
            {
                ProductCodeField = value;
            }
        }

        [DataMember]
        public string ProductEdition
        {
            get
            {
                return ProductEditionField;
            }
            set
            {
                ProductEditionField = value;
            }
        }

        [DataMember]
        public string ProductVersion
        {
            get
            {
                return ProductVersionField;
            }
            set
            {
                ProductVersionField = value;
            }
        }

        [DataMember]
        public System.Guid SiteGuid
        {
            get
            {
                return SiteGuidField;
            }
            set
            {
                SiteGuidField = value;
            }
        }

        [DataMember]
        public string SiteName
        {
            get
            {
                return SiteNameField;
            }
            set
            {
                SiteNameField = value;
            }
        }
    }
}
