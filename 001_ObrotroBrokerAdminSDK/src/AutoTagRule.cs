namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Management.Automation;
    using System.Runtime.Serialization;

    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AutoTagRule", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class AutoTagRule : IReferenceableSdkObject
    {
        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private Dictionary<string, string> MetadataMapField;

        [OptionalField]
        private string NameField;

        [OptionalField]
        private string ObjectTypeField;

        [OptionalField]
        private string RuleTextField;

        [OptionalField]
        private int TagUidField;

        [OptionalField]
        private int UidField;

        // Added constructed by name indicator 
        private bool constructedByName;

        [DataMember(EmitDefaultValue = false)]
        public string Description
        {
            get { return this.DescriptionField; }
            set { this.DescriptionField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public Dictionary<string, string> MetadataMap
        {
            get { return this.MetadataMapField; }
            set { this.MetadataMapField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Name
        {
            get { return this.NameField; }
            set { this.NameField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string ObjectType
        {
            get { return this.ObjectTypeField; }
            set { this.ObjectTypeField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string RuleText
        {
            get { return this.RuleTextField; }
            set { this.RuleTextField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int TagUid
        {
            get { return this.TagUidField; }
            set { this.TagUidField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int Uid
        {
            get { return this.UidField; }
            set { this.UidField = value; }
        }

        // Added contructor for simple type arguments 
        public AutoTagRule(string val)
        {
            this.Name = val;
            this.constructedByName = true;
        }

        // Added contructor for simple type arguments 
        public AutoTagRule(int val)
        {
            this.Uid = val;
        }

        public AutoTagRule(PSObject obj)
        {
            // Populate key only
            var pKeyOnly = obj.Properties.Where(p => p.Name.Equals("Uid"));
            if (pKeyOnly.Any())
            {
                var p = pKeyOnly.First();
                if (p.TypeNameOfValue == typeof(int).ToString())
                {
                    var pValue = p.Value;
                    if (pValue is PSObject)
                    {
                        pValue = ((PSObject)p.Value).BaseObject;
                    }
                    this.Uid = (int)pValue;
                }
                else
                {
                    throw new System.ArgumentException(global::Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "AutoTagRule");
                }
            }
            else
            {
                throw new System.ArgumentException(global::Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "AutoTagRule");
            }
            return;
        }
        
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            // When constructedByName is true, returning Name property;
            // otherwise UID is returned as current behaviour 
            SdkObjectReference reference;
            if (this.constructedByName)
            {
                reference = new SdkObjectReference {TypeName = "AutoTagRule", PropertyName = "Name", IsUniqueId = false, PropertyValue = this.Name};
            }
            else
            {
                reference = new SdkObjectReference {TypeName = "AutoTagRule", PropertyName = "Uid", IsUniqueId = true, PropertyValue = this.Uid};
            }
            return reference;
        }
    }
}
