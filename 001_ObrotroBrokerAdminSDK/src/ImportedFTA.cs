using System;
using System.Linq;
using Obrotro.DmaCommon.ObjectBasedApiInfra;
using System.Management.Automation;
namespace Obrotro.Broker.Admin.SDK
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportedFTA", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    /// <summary>
    /// An SDK object representing imported file extensions
    /// </summary>
    public class ImportedFTA : IReferenceableSdkObject
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContentTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DesktopGroupUidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditArgumentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditExecutableNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtensionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HandlerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OpenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OpenArgumentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OpenExecutableNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PerceivedTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrintField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrintToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UidField;

        private bool constructedByName;

        /// <summary>
        /// The ContentType property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ContentType
        {
            get
            {
                return this.ContentTypeField;
            }
            set
            {
                this.ContentTypeField = value;
            }
        }
        
        /// <summary>
        /// The Description property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        /// The DesktopGroupUid property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        /// <summary>
        /// The Edit property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Edit
        {
            get
            {
                return this.EditField;
            }
            set
            {
                this.EditField = value;
            }
        }
        
        /// <summary>
        /// The EditArguments property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string EditArguments
        {
            get
            {
                return this.EditArgumentsField;
            }
            set
            {
                this.EditArgumentsField = value;
            }
        }
        
        /// <summary>
        /// The EditExecutableName property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string EditExecutableName
        {
            get
            {
                return this.EditExecutableNameField;
            }
            set
            {
                this.EditExecutableNameField = value;
            }
        }
        
        /// <summary>
        /// The ExtensionName property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ExtensionName
        {
            get
            {
                return this.ExtensionNameField;
            }
            set
            {
                this.ExtensionNameField = value;
            }
        }
        
        /// <summary>
        /// The HandlerName property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HandlerName
        {
            get
            {
                return this.HandlerNameField;
            }
            set
            {
                this.HandlerNameField = value;
            }
        }
        
        /// <summary>
        /// The Open property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Open
        {
            get
            {
                return this.OpenField;
            }
            set
            {
                this.OpenField = value;
            }
        }
        
        /// <summary>
        /// The OpenArguments property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OpenArguments
        {
            get
            {
                return this.OpenArgumentsField;
            }
            set
            {
                this.OpenArgumentsField = value;
            }
        }
        
        /// <summary>
        /// The OpenExecutableName property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OpenExecutableName
        {
            get
            {
                return this.OpenExecutableNameField;
            }
            set
            {
                this.OpenExecutableNameField = value;
            }
        }
        
        /// <summary>
        /// The PerceivedType property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PerceivedType
        {
            get
            {
                return this.PerceivedTypeField;
            }
            set
            {
                this.PerceivedTypeField = value;
            }
        }
        
        /// <summary>
        /// The Print property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Print
        {
            get
            {
                return this.PrintField;
            }
            set
            {
                this.PrintField = value;
            }
        }
        
        /// <summary>
        /// The PrintTo property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PrintTo
        {
            get
            {
                return this.PrintToField;
            }
            set
            {
                this.PrintToField = value;
            }
        }
        
        /// <summary>
        /// The Uid property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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

        public ImportedFTA(string val)
        {
            ExtensionName = val;
            this.constructedByName = true;
        }

        public ImportedFTA(int val)
        {
            Uid = val;
        }

        public ImportedFTA(PSObject obj)
        {
            foreach (var p in obj.Properties.Where(p => p.Name.Equals("Uid")))
            {
                if (p.TypeNameOfValue == "System.Int32")
                {
                    object result = p.Value;
                    if (result is PSObject)
                    { result = ((PSObject)p.Value).BaseObject; }
                    this.Uid = (int)result;
                    return;
                }

                throw new ArgumentException(ErrorMessages.InvalidArgument, "ImportedFTA");
            }

            throw new ArgumentException(ErrorMessages.InvalidArgument, "ImportedFTA");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if (this.constructedByName)
            {
                return new SdkObjectReference
                {
                    TypeName = "ImportedFTA",
                    PropertyName = "ExtensionName",
                    IsUniqueId = false,
                    PropertyValue = this.ExtensionName,
                };
            }

            return new SdkObjectReference
            {
                TypeName = "ImportedFTA",
                PropertyName = "Uid",
                IsUniqueId = true,
                PropertyValue = this.Uid,
            };
        }
    }
}
