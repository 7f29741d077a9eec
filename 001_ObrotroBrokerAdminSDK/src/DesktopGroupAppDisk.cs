namespace Obrotro.Broker.Admin.SDK {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DesktopGroupAppDisk", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.SerializableAttribute()]
    public class DesktopGroupAppDisk {

        [System.Runtime.Serialization.OptionalField()]
        private System.Guid AppDiskUidField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<AppDnaCompatibility> AppDnaCompatibilityField;

        [System.Runtime.Serialization.OptionalField()]
        private string DesktopGroupNameField;

        [System.Runtime.Serialization.OptionalField()]
        private int DesktopGroupUidField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid AppDiskUid {
            get {
                return this.AppDiskUidField;
            }
            set {
                this.AppDiskUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<AppDnaCompatibility> AppDnaCompatibility {
            get {
                return this.AppDnaCompatibilityField;
            }
            set {
                this.AppDnaCompatibilityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DesktopGroupName {
            get {
                return this.DesktopGroupNameField;
            }
            set {
                this.DesktopGroupNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }

        public DesktopGroupAppDisk() {
        }
    }
}
