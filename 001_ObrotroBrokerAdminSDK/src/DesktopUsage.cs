using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="DesktopUsage", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class DesktopUsage
    {
        
        [OptionalFieldAttribute()]
        private int DesktopGroupUidField;
        
        [OptionalFieldAttribute()]
        private int InUseField;
        
        [OptionalFieldAttribute()]
        private System.DateTime TimestampField;
        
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
        public int InUse
        {
            get
            {
                return this.InUseField;
            }
            set
            {
                this.InUseField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime Timestamp
        {
            get
            {
                return this.TimestampField;
            }
            set
            {
                this.TimestampField = value;
            }
        }
    }
}
