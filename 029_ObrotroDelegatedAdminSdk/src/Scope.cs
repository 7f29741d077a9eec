namespace Obrotro.DelegatedAdmin.Sdk
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.DelegatedAdmin.DataModel", Name = "Scope")]
    public class Scope : IReferenceableSdkObject
    {
        private bool constructedByName = false;
        #region Constructors
        public Scope(Guid id)
        {
            this.Id = id;
        }

        public Scope(string name)
        {
            this.Name = name;
            this.constructedByName = true;
        }
        #endregion

        [DataMember(EmitDefaultValue = false)]
        public bool BuiltIn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Guid Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Dictionary<string, string> MetadataMap { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        #region IGenerateSdkObjectReference Members
        SdkObjectReference IReferenceableSdkObject.GenerateSdkObjectReference()
        {
            if (this.constructedByName)
            {
                return new SdkObjectReference
                {
                    Name = this.Name
                };
            }
            else
            {
                return new SdkObjectReference()
                {
                    UniqueId = this.Id
                };
            }
        }
        #endregion
    }
}
