using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="DesktopGroupWebhook", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class DesktopGroupWebhook : object, IReferenceableSdkObject
    {
        
        [OptionalFieldAttribute()]
        private string AddressField;
        
        [OptionalFieldAttribute()]
        private string DesktopGroupNameField;
        
        [OptionalFieldAttribute()]
        private int DesktopGroupUidField;
        
        [OptionalFieldAttribute()]
        private WebhookTrigger OnEventField;
        
        [OptionalFieldAttribute()]
        private int UidField;
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string Address
        {
            get
            {
                return this.AddressField;
            }
            set
            {
                this.AddressField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string DesktopGroupName
        {
            get
            {
                return this.DesktopGroupNameField;
            }
            set
            {
                this.DesktopGroupNameField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopGroupUid
        {
            get
            {
                return this.DesktopGroupUidField;
            }
            set
            {
                this.DesktopGroupUidField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public WebhookTrigger OnEvent
        {
            get
            {
                return this.OnEventField;
            }
            set
            {
                this.OnEventField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public int Uid
        {
            get
            {
                return this.UidField;
            }
            set
            {
                this.UidField = value;
            }
        }
        
        public DesktopGroupWebhook(int val)
        {
            this.Uid = val;
        }

        public DesktopGroupWebhook(PSObject obj)
        {
            foreach(PSPropertyInfo uid in obj.Properties.Where(p => p.Name.Equals("Uid")))
            {
                if (uid.TypeNameOfValue == typeof(int).ToString()){
                                        
                    object value = uid.Value;
                    if (value is PSObject){
                        value = ((PSObject)uid.Value).BaseObject;
                    }

                    this.Uid = (int)value;

                    return;
                }

                throw new ArgumentException(ErrorMessages.InvalidArgument, "DesktopGroupWebhook");
            }

            throw new ArgumentException(ErrorMessages.InvalidArgument, "DesktopGroupWebhook");
        }
        
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            return new SdkObjectReference{
                                              TypeName = "DesktopGroupWebhook", 
                                              PropertyName = "Uid",
                                              IsUniqueId = true, 
                                              PropertyValue = this.Uid}; 
        } 
    }
}
