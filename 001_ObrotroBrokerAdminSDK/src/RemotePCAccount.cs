using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.Management.Automation;
namespace Obrotro.Broker.Admin.SDK
{
    [Serializable]
    [DataContract(Name = "RemotePCAccount", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    public class RemotePCAccount : IReferenceableSdkObject {
        
        [OptionalField()]
        private bool AllowSubfolderMatchesField;
        
        [OptionalField()]
        private int CatalogUidField;
        
        [OptionalField()]
        private string[] MachinesExcludedField;
        
        [OptionalField()]
        private string[] MachinesIncludedField;
        
        [OptionalField()]
        private string OUField;
        
        [OptionalField()]
        private int UidField;

        [DataMember(EmitDefaultValue=false)]
        public bool AllowSubfolderMatches {
            get {
                return this.AllowSubfolderMatchesField;
            }
            set {
                this.AllowSubfolderMatchesField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int CatalogUid {
            get {
                return this.CatalogUidField;
            }
            set {
                this.CatalogUidField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string[] MachinesExcluded {
            get {
                return this.MachinesExcludedField;
            }
            set {
                this.MachinesExcludedField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string[] MachinesIncluded {
            get {
                return this.MachinesIncludedField;
            }
            set {
                this.MachinesIncludedField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string OU {
            get {
                return this.OUField;
            }
            set {
                this.OUField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }

        public RemotePCAccount(int val) {
            Uid = val;
        }

        public RemotePCAccount(System.Management.Automation.PSObject obj) {
            var uidProperty = (from p in obj.Properties where p.Name.Equals("Uid") select p).FirstOrDefault();
            if (uidProperty != null && uidProperty.TypeNameOfValue == "System.Int32") {
                Object uidValue = uidProperty.Value;
                if (uidValue is System.Management.Automation.PSObject) {
                    uidValue = (uidValue as System.Management.Automation.PSObject).BaseObject;
                }
                Uid = (int)uidValue;
            } else {
                throw new System.ArgumentException(ErrorMessages.InvalidArgument, "RemotePCAccount");
            }
        }
        
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference() {
            return new SdkObjectReference() {
                    TypeName = "RemotePCAccount",
                    PropertyName = "Uid",
                    IsUniqueId = true,
                    PropertyValue = Uid
                };
        }
    }
}
