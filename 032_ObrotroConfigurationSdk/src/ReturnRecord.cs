namespace Obrotro.Configuration.Sdk {

    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ReturnRecord", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public partial class ReturnRecord {
        private string[] FormatItemsField;
        
        private System.Collections.Generic.Dictionary<string, string> OtherDataField;
        private string ReturnTypeField;
        private string ReturnValueField;

        /// <summary>
        /// Gets if the result of the call was successful.
        /// </summary>
        public bool IsSuccess
        {
            get { return Matches(ReturnCode.Success); }
        }

        /// <summary>
        /// Generates a record that matches a specific enumeration constant.
        /// </summary>
        public static ReturnRecord CreateRecord(System.Enum code)
        {
            return new ReturnRecord() { ReturnType = code.GetType().ToString(), ReturnValue = code.ToString() };
        }

        /// <summary>
        /// Determines if this record contains the given return code.
        /// </summary>
        public bool Matches(System.Enum code)
        {
            var suffix = "." + code.GetType().Name;
            return this.ReturnValue == code.ToString() && (this.ReturnType.EndsWith(suffix, System.StringComparison.Ordinal) || this.ReturnValue == ReturnCode.Success.ToString());
        }
        
        [DataMemberAttribute()]
        public string[] FormatItems {
            get {
                return this.FormatItemsField;
            }
            set {
                this.FormatItemsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> OtherData {
            get {
                return this.OtherDataField;
            }
            set {
                this.OtherDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ReturnType {
            get {
                return this.ReturnTypeField;
            }
            set {
                this.ReturnTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ReturnValue {
            get {
                return this.ReturnValueField;
            }
            set {
                this.ReturnValueField = value;
            }
        }
    }
}
