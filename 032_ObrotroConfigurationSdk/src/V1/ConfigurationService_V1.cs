using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Security;

namespace Obrotro.Configuration.Sdk.V1
{
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceInstance", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public partial class ServiceInstance : object {
        
        private string AddressField;
        
        private string BindingField;
        
        private string InterfaceTypeField;
        
        private Metadata[] MetadataField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        private string ServiceAccountField;
        
        private string ServiceAccountSidField;
        
        private string ServiceGroupNameField;
        
        private System.Guid ServiceGroupUidField;
        
        private System.Guid ServiceInstanceUidField;
        
        private string ServiceTypeField;
        
        private int VersionField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Binding {
            get {
                return this.BindingField;
            }
            set {
                this.BindingField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InterfaceType {
            get {
                return this.InterfaceTypeField;
            }
            set {
                this.InterfaceTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Metadata[] Metadata {
            get {
                return this.MetadataField;
            }
            set {
                this.MetadataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceAccount {
            get {
                return this.ServiceAccountField;
            }
            set {
                this.ServiceAccountField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceAccountSid {
            get {
                return this.ServiceAccountSidField;
            }
            set {
                this.ServiceAccountSidField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceGroupName {
            get {
                return this.ServiceGroupNameField;
            }
            set {
                this.ServiceGroupNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceGroupUid {
            get {
                return this.ServiceGroupUidField;
            }
            set {
                this.ServiceGroupUidField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceInstanceUid {
            get {
                return this.ServiceInstanceUidField;
            }
            set {
                this.ServiceInstanceUidField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceType {
            get {
                return this.ServiceTypeField;
            }
            set {
                this.ServiceTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Metadata", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public partial class Metadata : object {
        
        private string PropertyField;
        
        private string ValueField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Property {
            get {
                return this.PropertyField;
            }
            set {
                this.PropertyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReturnRecord", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public partial class ReturnRecord : object {
        
        private string[] FormatItemsField;
        
        private System.Collections.Generic.Dictionary<string, string> OtherDataField;
        
        private string ReturnTypeField;
        
        private string ReturnValueField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string[] FormatItems {
            get {
                return this.FormatItemsField;
            }
            set {
                this.FormatItemsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> OtherData {
            get {
                return this.OtherDataField;
            }
            set {
                this.OtherDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ReturnType {
            get {
                return this.ReturnTypeField;
            }
            set {
                this.ReturnTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ReturnValue {
            get {
                return this.ReturnValueField;
            }
            set {
                this.ReturnValueField = value;
            }
        }

        public bool IsSuccess {
            get { return this.Matches(ReturnCode.Success); }
        }

        public static ReturnRecord CreateRecord(System.Enum code) {
            return new ReturnRecord { ReturnType = code.GetType().ToString(), ReturnValue = code.ToString()};
        }

        public static Obrotro.Configuration.Sdk.ReturnRecord ConvertToV2(ReturnRecord returnRecord)
        {
            return new Obrotro.Configuration.Sdk.ReturnRecord
            {
                ReturnType = returnRecord.ReturnType.Replace("Obrotro.XDInterServiceTypes.", "Obrotro.Fma.Sdk.ServiceCore."),
                ReturnValue = returnRecord.ReturnValue,
                FormatItems = returnRecord.FormatItems,
                OtherData = returnRecord.OtherData
            };
        }

        public bool Matches(System.Enum code)
        {
            string expectedClass = "." + code.GetType().Name;
            return ReturnValue == code.ToString() && (ReturnType.EndsWith(expectedClass, StringComparison.Ordinal) || ReturnValue == ReturnCode.Success.ToString());
        }
    }
}

namespace Obrotro.Configuration.Sdk.V1
{
    using System.Diagnostics;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ConfigurationServiceClient : IConfigurationService
    {
        private Utility.AdminConnection<IConfigurationService> conn;

        public ConfigurationServiceClient(string adminAddress, Utility.SdkBinding? adminBinding)
        {
            conn = Utility.AdminConnection<IConfigurationService>.GetAdminConnection(adminAddress, @"Obrotro/ConfigurationService", adminBinding);
        }

        private TResult CallAndRetry<TResult>(Func<TResult> operation)
        {
            try
            {
                return conn.CallAndRetry(operation);
            }
            catch
            {
                conn = Utility.AdminConnection<IConfigurationService>.RefreshWcf(conn);
                return operation();
            }
        }

        public System.Version GetContractVersion(System.Guid serviceIdentifier)
        {
            return this.CallAndRetry(delegate { return conn.Proxy.GetContractVersion(serviceIdentifier); });
        }

        public ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, int skip, int maximumResultCount, bool returnTotalAvailableResultCount)
        {
            int totalAvailableResultCountTemp = 0;
            object[] recordsTemp = null;
            ReturnRecord result = this.CallAndRetry(delegate { return conn.Proxy.CommonGet(out totalAvailableResultCountTemp, out recordsTemp, operationName, arguments, variables, skip, maximumResultCount, returnTotalAvailableResultCount); });
            totalAvailableResultCount = totalAvailableResultCountTemp;
            records = recordsTemp;
            return result;
        }

        public ReturnRecord ConfigureDBConnection(out Obrotro.Configuration.Sdk.V1.ServiceStatus status, string databaseConnectionDetails)
        {
            Obrotro.Configuration.Sdk.V1.ServiceStatus statusTemp = Obrotro.Configuration.Sdk.V1.ServiceStatus.Stopped;
            ReturnRecord result = this.CallAndRetry(delegate { return conn.Proxy.ConfigureDBConnection(out statusTemp, databaseConnectionDetails); });
            status = statusTemp;
            return result;
        }
    }
}
