namespace Obrotro.Host.Sdk
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="ReturnRecord", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class ReturnRecord
    {
        
        private string[] FormatItemsField;
        
        private System.Collections.Generic.Dictionary<string, string> OtherDataField;
        
        private string ReturnTypeField;
        
        private string ReturnValueField;
        
        [DataMemberAttribute()]
        public string[] FormatItems
        {
            get
            {
                return this.FormatItemsField;
            }
            set
            {
                this.FormatItemsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> OtherData
        {
            get
            {
                return this.OtherDataField;
            }
            set
            {
                this.OtherDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ReturnType
        {
            get
            {
                return this.ReturnTypeField;
            }
            set
            {
                this.ReturnTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ReturnValue
        {
            get
            {
                return this.ReturnValueField;
            }
            set
            {
                this.ReturnValueField = value;
            }
        }

        public bool IsSuccess
        {
            get { return Matches(ReturnCode.Success); }
        }

        public static ReturnRecord CreateRecord(Enum code)
        {
            return new ReturnRecord
            {
                ReturnType = code.GetType().ToString(),
                ReturnValue = code.ToString()
            };
        }

        public bool Matches(Enum code)
        {
            string suffix = "." + code.GetType().Name;
            return ReturnValue == code.ToString() && (ReturnType.EndsWith(suffix, StringComparison.Ordinal)
                || ReturnValue == ReturnCode.Success.ToString());
        }
    }
}
