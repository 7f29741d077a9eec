namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using System.Runtime.Serialization;

    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ApplicationInstance", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class ApplicationInstance : IReferenceableSdkObject
    {
        [OptionalField]
        private string ApplicationNameField;

        [OptionalField]
        private Guid ApplicationUUIDField;

        [OptionalField]
        private int ApplicationUidField;

        [OptionalField]
        private int InstancesField;

        [OptionalField]
        private string MachineNameField;

        [OptionalField]
        private int MachineUidField;

        [OptionalField]
        private Dictionary<string, string> MetadataMapField;

        [OptionalField]
        private Guid SessionKeyField;

        [OptionalField]
        private long SessionUidField;

        [OptionalField]
        private long UidField;

        [OptionalField]
        private string UserNameField;

        [DataMember(EmitDefaultValue = false)]
        public string ApplicationName
        {
            get { return this.ApplicationNameField; }
            set { this.ApplicationNameField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public Guid ApplicationUUID
        {
            get { return this.ApplicationUUIDField; }
            set { this.ApplicationUUIDField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int ApplicationUid
        {
            get { return this.ApplicationUidField; }
            set { this.ApplicationUidField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int Instances
        {
            get { return this.InstancesField; }
            set { this.InstancesField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string MachineName
        {
            get { return this.MachineNameField; }
            set { this.MachineNameField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public int MachineUid
        {
            get { return this.MachineUidField; }
            set { this.MachineUidField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public Dictionary<string, string> MetadataMap
        {
            get { return this.MetadataMapField; }
            set { this.MetadataMapField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public Guid SessionKey
        {
            get { return this.SessionKeyField; }
            set { this.SessionKeyField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public long SessionUid
        {
            get { return this.SessionUidField; }
            set { this.SessionUidField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public long Uid
        {
            get { return this.UidField; }
            set { this.UidField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string UserName
        {
            get { return this.UserNameField; }
            set { this.UserNameField = value; }
        }

        // Added contructor for simple type arguments 
        public ApplicationInstance(long val)
        {
            this.Uid = val;
        }

        // Added contructor for simple type arguments 
        public ApplicationInstance(int val) : this((long)val)
        {
        }

        public ApplicationInstance(PSObject obj)
        {
            // Populate key only
            var pKeyOnly = obj.Properties.Where(p => p.Name.Equals("Uid"));
            if (pKeyOnly.Any())
            {
                var p = pKeyOnly.First();
                if (p.TypeNameOfValue == typeof(long).ToString())
                {
                    var pValue = p.Value;
                    if (pValue is PSObject)
                    {
                        pValue = ((PSObject)p.Value).BaseObject;
                    }
                    this.Uid = (long)pValue;
                }
                else
                {
                    throw new System.ArgumentException(global::Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "ApplicationInstance");
                }
            }
            else
            {
                throw new System.ArgumentException(global::Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidArgument, "ApplicationInstance");
            }
            return;
        }
        
        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            var reference = new SdkObjectReference {TypeName = "ApplicationInstance", PropertyName = "Uid", IsUniqueId = true, PropertyValue = this.Uid};
            return reference;
        }
    }
}
