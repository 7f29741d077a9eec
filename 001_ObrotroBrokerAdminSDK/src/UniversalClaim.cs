using System;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Windows;
using System.ServiceModel;
using System.Management.Automation;
using System.Linq;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// This is a structure used by the Studio to create a universal claim
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContractAttribute(Name = "UniversalClaim", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class UniversalClaim : IReferenceableSdkObject
    {
        
        /// <summary>
        /// Gets or sets the Value of universal claim
        /// </summary>
        [OptionalField()]
        private string ClaimField;
        
        /// <summary>
        /// Gets or sets the Directory context of universal claim
        /// </summary>
        [OptionalField()]
        private string DirectoryContextField;
        
        /// <summary>
        /// Gets or sets the Universal Claims Tenant Context of Universal Claim
        /// </summary>
        [OptionalField()]
        private string UniversalClaimsTenantContextField;
        
        /// <summary>
        /// Gets or sets the VirtualSid of universal claim
        /// </summary>
        [OptionalField()]
        private string VirtualSidField;
        
        /// <summary>
        /// Gets or sets the Value of universal claim
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string Claim
        {
            get
            {
                return this.ClaimField;
            }
            set
            {
                this.ClaimField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Directory context of universal claim
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string DirectoryContext
        {
            get
            {
                return this.DirectoryContextField;
            }
            set
            {
                this.DirectoryContextField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Universal Claims Tenant Context of Universal Claim
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string UniversalClaimsTenantContext
        {
            get
            {
                return this.UniversalClaimsTenantContextField;
            }
            set
            {
                this.UniversalClaimsTenantContextField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the VirtualSid of universal claim
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string VirtualSid
        {
            get
            {
                return this.VirtualSidField;
            }
            set
            {
                this.VirtualSidField = value;
            }
        }

        public UniversalClaim(string val)
        {
            this.Claim = val;
        }

        public UniversalClaim(PSObject obj)
        {
            foreach (var member in from p in obj.Properties where p.Name.Equals("Claim") select p)
            {
                if (member.TypeNameOfValue == typeof(string).FullName)
                {
                    var val = member.Value;
                    if (val is PSObject) val = ((PSObject)member.Value).BaseObject;
                    this.Claim = (String)val;
                    return;
                }
                else
                {
                    throw new ArgumentException(ErrorMessages.InvalidArgument, "UniversalClaim");
                }
            }
            throw new ArgumentException(ErrorMessages.InvalidArgument, "UniversalClaim");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            return new SdkObjectReference { TypeName = "UniversalClaim", PropertyName = "Claim", IsUniqueId = true, PropertyValue = this.Claim };
        }
    }
}
