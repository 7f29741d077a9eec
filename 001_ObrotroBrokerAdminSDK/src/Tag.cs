using System;
using System.Collections.Generic;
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
    ///  This is a definition of Tag.  Tags are used to differentiate resources, for example to restrict delivery groups from accepting user sessions or to identify Desktop Groups and App Groups.
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContractAttribute(Name = "Tag", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class Tag : IReferenceableSdkObject
    {
        /// <summary>
        /// Gets or sets the description of this tag.
        /// </summary>
        [OptionalField()]
        private string DescriptionField;
        
        /// <summary>
        /// Gets or sets whether this tag is used by a Group Policy (i.e. a User Policy GPO that applies in this Site uses this tag).
        /// </summary>
        [OptionalField()]
        private System.Nullable<bool> IsUsedByGpoField;
        
        /// <summary>
        /// Gets or sets a collection of key value pairs for storing metadata
        /// </summary>
        [OptionalField()]
        private Dictionary<string, string> MetadataMapField;
        
        /// <summary>
        /// Gets or sets the name of this tag.
        /// </summary>
        [OptionalField()]
        private string NameField;
        
        /// <summary>
        /// Gets or sets the scopes in which this object resides.
        /// </summary>
        [OptionalField()]
        private ScopeReference[] ScopesField;
        
        /// <summary>
        /// Gets or sets the UUID for the tag. This is not the primary key in the database.
        /// </summary>
        [OptionalField()]
        private System.Guid UUIDField;
        
        /// <summary>
        /// Gets or sets the unique identifier.
        /// </summary>
        [OptionalField()]
        private int UidField;
        private bool constructedByName;
        
        /// <summary>
        /// Gets or sets the description of this tag.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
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
        /// Gets or sets whether this tag is used by a Group Policy (i.e. a User Policy GPO that applies in this Site uses this tag).
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<bool> IsUsedByGpo
        {
            get
            {
                return this.IsUsedByGpoField;
            }
            set
            {
                this.IsUsedByGpoField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a collection of key value pairs for storing metadata
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public Dictionary<string, string> MetadataMap
        {
            get
            {
                return this.MetadataMapField;
            }
            set
            {
                this.MetadataMapField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the name of this tag.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the scopes in which this object resides.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public ScopeReference[] Scopes
        {
            get
            {
                return this.ScopesField;
            }
            set
            {
                this.ScopesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the UUID for the tag. This is not the primary key in the database.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Guid UUID
        {
            get
            {
                return this.UUIDField;
            }
            set
            {
                this.UUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the unique identifier.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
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

        public Tag(string val)
        {
            this.Name = val;
            this.constructedByName = true;
        }
        public Tag(int val)
        {
            this.Uid = val;
        }
        public Tag(PSObject obj)
        {
            foreach (var member in from p in obj.Properties where p.Name.Equals("Uid") select p)
            {
                if (member.TypeNameOfValue == typeof(int).FullName)
                {
                    var val = member.Value;
                    if (val is PSObject) val = ((PSObject)member.Value).BaseObject;
                    this.Uid = (Int32)val;
                    return;
                }
                else
                {
                    throw new ArgumentException(ErrorMessages.InvalidArgument, "Tag");
                }
            }
            throw new ArgumentException(ErrorMessages.InvalidArgument, "Tag");
        }
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if (constructedByName) { return new SdkObjectReference { TypeName = "Tag", PropertyName = "Name", IsUniqueId = false, PropertyValue = this.Name }; }
            return new SdkObjectReference { TypeName = "Tag", PropertyName = "Uid", IsUniqueId = true, PropertyValue = this.Uid };
        }
    }
}
