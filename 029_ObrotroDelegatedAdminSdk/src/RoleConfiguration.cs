namespace Obrotro.DelegatedAdmin.Sdk
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.DelegatedAdmin.DataModel", Name = "RoleConfiguration")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class RoleConfiguration : IReferenceableSdkObject
    {
        private bool constructedByName = false;
        public RoleConfiguration(Guid id)
        {
            this.Id = id;
        }

        public RoleConfiguration(string name)
        {
            this.Name = name;
            this.constructedByName = true;
        }

        [DataMember(EmitDefaultValue = false)]
        public Guid Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Locale { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Priority { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Version { get; set; }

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
