namespace Obrotro.ConfigurationLogging.Sdk
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Contains return code information
    /// </summary>
    [DataContract(Name = "ReturnRecord", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    public class ReturnRecord
    {
        private string[] FormatItemsField;
        private Dictionary<string, string> OtherDataField;
        private string ReturnTypeField;
        private string ReturnValueField;

        /// <summary>
        /// Gets a value indicating whether the return record contains a success return code
        /// </summary>
        public bool IsSuccess
        {
            get { return this.Matches(ReturnCode.Success); }
        }

        /// <summary>
        /// Creates a ReturnRecord based on an enum value, which must be one of the FMA enum types
        /// </summary>
        /// <param name="code">The return code enum</param>
        /// <returns>ReturnRecord with correct return code info</returns>
        public static ReturnRecord CreateRecord(Enum code)
        {
            return new ReturnRecord { ReturnType = code.GetType().ToString(), ReturnValue = code.ToString() };
        }

        /// <summary>
        /// Tests a return record against an enum value, which must be one of the FMA enum types
        /// </summary>
        /// <param name="code">The return code enum to test</param>
        /// <returns>true if the return code is equivalent</returns>
        public bool Matches(Enum code)
        {
            string returnCodeName = "." + code.GetType().Name;
            return (this.ReturnValue == code.ToString()) && (this.ReturnType.EndsWith(returnCodeName, StringComparison.Ordinal) || (this.ReturnValue == ReturnCode.Success.ToString()));
        }

        [DataMember]
        public string[] FormatItems
        {
            get { return this.FormatItemsField; }
            set { this.FormatItemsField = value; }
        }

        [DataMember]
        public Dictionary<string, string> OtherData
        {
            get { return this.OtherDataField; }
            set { this.OtherDataField = value; }
        }

        [DataMember]
        public string ReturnType
        {
            get { return this.ReturnTypeField; }
            set { this.ReturnTypeField = value; }
        }

        [DataMember]
        public string ReturnValue
        {
            get { return this.ReturnValueField; }
            set { this.ReturnValueField = value; }
        }
    }
}
