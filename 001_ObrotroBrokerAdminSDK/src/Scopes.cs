namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Management.Automation;
    /// <summary>
    /// The <c>Add-BrokerScope</c> cmdlet adds a scope to related delegated administrators.
    /// </summary>
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Add", "BrokerScope", DefaultParameterSetName="ByUid")]
    public class AddBrokerScopeCommand : LoggingCmdletBase
    {
                
        [Parameter(ParameterSetName="ByUid", Mandatory=true, ValueFromPipeline=true, Position=1)]
        public Scope[] InputObject
        {
            get; 
            set;
        }
                
                private ApplicationGroup valueApplicationGroup;
                
                private bool setApplicationGroup;

        [Parameter(Mandatory=false, ValueFromPipeline=true)]
        public ApplicationGroup ApplicationGroup
        {
            get
            {
                return this.valueApplicationGroup;
            }
            set
            {
                this.valueApplicationGroup = value;
                this.setApplicationGroup = true;
            }
        }
                
                private Catalog valueCatalog;
                
                private bool setCatalog;

        [Parameter(Mandatory=false, ValueFromPipeline=true)]
        public Catalog Catalog
        {
            get
            {
                return this.valueCatalog;
            }
            set
            {
                this.valueCatalog = value;
                this.setCatalog = true;
            }
        }
                
                private DesktopGroup valueDesktopGroup;
                
                private bool setDesktopGroup;

        [Parameter(Mandatory=false, ValueFromPipeline=true)]
        public DesktopGroup DesktopGroup
        {
            get
            {
                return this.valueDesktopGroup;
            }
            set
            {
                this.valueDesktopGroup = value;
                this.setDesktopGroup = true;
            }
        }
                
                private GpoPolicySet valuePolicySet;
                
                private bool setPolicySet;

        [Parameter(Mandatory=false, ValueFromPipeline=true)]
        public GpoPolicySet PolicySet
        {
            get
            {
                return this.valuePolicySet;
            }
            set
            {
                this.valuePolicySet = value;
                this.setPolicySet = true;
            }
        }
                
                private Tag valueTag;
                
                private bool setTag;

        [Parameter(Mandatory=false, ValueFromPipeline=true)]
        public Tag Tag
        {
            get
            {
                return this.valueTag;
            }
            set
            {
                this.valueTag = value;
                this.setTag = true;
            }
        }
        
        /// <summary>
        /// The main body of the command for each pipeline invocation.
        /// </summary>
        protected override void DoProcessRecord()
        {
            this.CallProxy();
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord result = ReturnRecord.Success;
                string scopeTypeInputName = null;
                SdkObjectReference scopeInputReference  = null;
        
                if (this.setApplicationGroup) 
                {
                    if (scopeTypeInputName != null)
                    {
                        this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidOperation, null, null));
                    }
                    scopeTypeInputName = "ApplicationGroupScope";
                    scopeInputReference = this.valueApplicationGroup == null? null : this.valueApplicationGroup.GenSdkObjectReference();
                }
                if (this.setCatalog) 
                {
                    if (scopeTypeInputName != null)
                    {
                        this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidOperation, null, null));
                    }
                    scopeTypeInputName = "CatalogScope";
                    scopeInputReference = this.valueCatalog == null? null : this.valueCatalog.GenSdkObjectReference();
                }
                if (this.setDesktopGroup) 
                {
                    if (scopeTypeInputName != null)
                    {
                        this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidOperation, null, null));
                    }
                    scopeTypeInputName = "DesktopGroupScope";
                    scopeInputReference = this.valueDesktopGroup == null? null : this.valueDesktopGroup.GenSdkObjectReference();
                }
                if (this.setPolicySet) 
                {
                    if (scopeTypeInputName != null)
                    {
                        this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidOperation, null, null));
                    }
                    scopeTypeInputName = "PolicySetScope";
                    scopeInputReference = this.valuePolicySet == null? null : this.valuePolicySet.GenSdkObjectReference();
                }
                if (this.setTag) 
                {
                    if (scopeTypeInputName != null)
                    {
                        this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidOperation, null, null));
                    }
                    scopeTypeInputName = "TagScope";
                    scopeInputReference = this.valueTag == null? null : this.valueTag.GenSdkObjectReference();
                }
                if (scopeTypeInputName == null)
                {
                    this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.NoRelationshipSpecified, ErrorCategory.InvalidOperation, null, null));
                }
        
                List<string> kvpNames = new List<string>();
                List<object> kvpValues = new List<object>();
                if (this.InputObject != null)
                {
                    string[] scopeNameOrIdInputObject = new string[this.InputObject.Length];
                    for(int i=0;i<this.InputObject.Length;i++)
                    {
                        scopeNameOrIdInputObject[i] = this.InputObject[i].ScopeNameOrId;
                    }
                    result = proxy.AddChbScopeByUniqueId(out var outPath,SnapIn.Version, scopeTypeInputName, scopeInputReference, scopeNameOrIdInputObject, kvpNames.ToArray(), kvpValues.ToArray(), this.LoggingId);
        
                }
                if (!result.IsSuccess)
                { 
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(result));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                this.PerformErrorAction(this.SdkErrorRecordForException(e));
            }
        }
    }
    /// <summary>
    /// The <c>Remove-BrokerScope</c> cmdlet removes a scope from one or more delegated administrators.
    /// </summary>
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Remove", "BrokerScope", DefaultParameterSetName="ByUid")]
    public class RemoveBrokerScopeCommand : LoggingCmdletBase
    {
                
        [Parameter(ParameterSetName="ByUid", Mandatory=true, ValueFromPipeline=true, Position=1)]
        public Scope[] InputObject
        {
            get; 
            set;
        }
                
                private ApplicationGroup valueApplicationGroup;
                
                private bool setApplicationGroup;

        [Parameter(Mandatory=false, ValueFromPipeline=true)]
        public ApplicationGroup ApplicationGroup
        {
            get
            {
                return this.valueApplicationGroup;
            }
            set
            {
                this.valueApplicationGroup = value;
                this.setApplicationGroup = true;
            }
        }
                
                private Catalog valueCatalog;
                
                private bool setCatalog;

        [Parameter(Mandatory=false, ValueFromPipeline=true)]
        public Catalog Catalog
        {
            get
            {
                return this.valueCatalog;
            }
            set
            {
                this.valueCatalog = value;
                this.setCatalog = true;
            }
        }
                
                private DesktopGroup valueDesktopGroup;
                
                private bool setDesktopGroup;

        [Parameter(Mandatory=false, ValueFromPipeline=true)]
        public DesktopGroup DesktopGroup
        {
            get
            {
                return this.valueDesktopGroup;
            }
            set
            {
                this.valueDesktopGroup = value;
                this.setDesktopGroup = true;
            }
        }
                
                private GpoPolicySet valuePolicySet;
                
                private bool setPolicySet;

        [Parameter(Mandatory=false, ValueFromPipeline=true)]
        public GpoPolicySet PolicySet
        {
            get
            {
                return this.valuePolicySet;
            }
            set
            {
                this.valuePolicySet = value;
                this.setPolicySet = true;
            }
        }
                
                private Tag valueTag;
                
                private bool setTag;

        [Parameter(Mandatory=false, ValueFromPipeline=true)]
        public Tag Tag
        {
            get
            {
                return this.valueTag;
            }
            set
            {
                this.valueTag = value;
                this.setTag = true;
            }
        }
        
        /// <summary>
        /// The main body of the command for each pipeline invocation.
        /// </summary>
        protected override void DoProcessRecord()
        {
            this.CallProxy();
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord result = ReturnRecord.Success;
                string scopeTypeInputName = null;
                SdkObjectReference scopeInputReference  = null;
        
                if (this.setApplicationGroup) 
                {
                    if (scopeTypeInputName != null)
                    {
                        this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidOperation, null, null));
                    }
                    scopeTypeInputName = "ApplicationGroupScope";
                    scopeInputReference = this.valueApplicationGroup == null? null : this.valueApplicationGroup.GenSdkObjectReference();
                }
                if (this.setCatalog) 
                {
                    if (scopeTypeInputName != null)
                    {
                        this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidOperation, null, null));
                    }
                    scopeTypeInputName = "CatalogScope";
                    scopeInputReference = this.valueCatalog == null? null : this.valueCatalog.GenSdkObjectReference();
                }
                if (this.setDesktopGroup) 
                {
                    if (scopeTypeInputName != null)
                    {
                        this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidOperation, null, null));
                    }
                    scopeTypeInputName = "DesktopGroupScope";
                    scopeInputReference = this.valueDesktopGroup == null? null : this.valueDesktopGroup.GenSdkObjectReference();
                }
                if (this.setPolicySet) 
                {
                    if (scopeTypeInputName != null)
                    {
                        this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidOperation, null, null));
                    }
                    scopeTypeInputName = "PolicySetScope";
                    scopeInputReference = this.valuePolicySet == null? null : this.valuePolicySet.GenSdkObjectReference();
                }
                if (this.setTag) 
                {
                    if (scopeTypeInputName != null)
                    {
                        this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidOperation, null, null));
                    }
                    scopeTypeInputName = "TagScope";
                    scopeInputReference = this.valueTag == null? null : this.valueTag.GenSdkObjectReference();
                }
                if (scopeTypeInputName == null)
                {
                    this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.NoRelationshipSpecified, ErrorCategory.InvalidOperation, null, null));
                }
        
                List<string> kvpNames = new List<string>();
                List<object> kvpValues = new List<object>();
                if (this.InputObject != null)
                {
                    string[] scopeNameOrIdInputObject = new string[this.InputObject.Length];
                    for(int i=0;i<this.InputObject.Length;i++)
                    {
                        scopeNameOrIdInputObject[i] = this.InputObject[i].ScopeNameOrId;
                    }
                    result = proxy.RemoveChbScopeByUniqueId(out var outPath,SnapIn.Version, scopeTypeInputName, scopeInputReference, scopeNameOrIdInputObject, kvpNames.ToArray(), kvpValues.ToArray(), this.LoggingId);
                }
                if (!result.IsSuccess)
                { 
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(result));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                this.PerformErrorAction(this.SdkErrorRecordForException(e));
            }
        }
    }
    /// <summary>
    /// The <c>Get-BrokerScopedObject</c> cmdlet retrieves the scope memberships of one or more objects. The result can be limited by scope, scoped
    /// object name, or type.
    /// </summary>
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Get", "BrokerScopedObject", DefaultParameterSetName="Filter")]
    [OutputType(new System.Type[] { typeof(ScopedObject) })]
    public class GetBrokerScopedObjectCommand : AdvancedGetCmdletBase
    {

        protected override string RemoteOperationName
        {
            get
            {
                return "GetScopedObject";
            }
        }
        [Parameter(Mandatory=true, ParameterSetName="UniqueId")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public System.Nullable<Guid> ScopeId
        {
            get; 
            set;
        }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public string Description
        {
            get; 
            set;
        }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public string ObjectId
        {
            get; 
            set;
        }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public string ObjectName
        {
            get; 
            set;
        }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public ScopedObjectType ObjectType
        {
            get; 
            set;
        }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public string ScopeName
        {
            get; 
            set;
        }
    }
    /// <summary>
    /// The <c>Get-BrokerServiceConfigurationData</c> cmdlet retrieves a Broker service configuration setting.
    /// </summary>
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Get", "BrokerServiceConfigurationData", DefaultParameterSetName="Filter")]
    [OutputType(new System.Type[] { typeof(ServiceConfigurationData) })]
    public class GetBrokerServiceConfigurationDataCommand : AdvancedGetCmdletBase
    {

        protected override string RemoteOperationName
        {
            get
            {
                return "GetServiceConfigurationData";
            }
        }
        [Parameter(Mandatory=true, ParameterSetName="UniqueId")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public string SettingName
        {
            get; 
            set;
        }
    }
    /// <summary>
    /// The <c>Set-BrokerServiceConfigurationData</c> cmdlet modifies a Broker service configuration setting.
    /// </summary>
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Set", "BrokerServiceConfigurationData", DefaultParameterSetName="ByUid")]
    [OutputType(new System.Type[] { typeof(ServiceConfigurationData) })]
    public class SetBrokerServiceConfigurationDataCommand : LoggingCmdletBase
    {
                
        [Parameter(ParameterSetName="ByUid", Mandatory=true, ValueFromPipeline=true, Position=1)]
        public ServiceConfigurationData[] InputObject
        {
            get; 
            set;
        }
                
                private string valueSettingValue;
                
                private bool setSettingValue;

        [Parameter(Mandatory=false)]
        public string SettingValue
        {
            get
            {
                return this.valueSettingValue;
            }
            set
            {
                this.valueSettingValue = value;
                this.setSettingValue = true;
            }
        }
        
        private bool valSilent = true;
        
        [Parameter(Mandatory=false)]
        public SwitchParameter PassThru
        {
            get
            {
                return (SwitchParameter)(!valSilent);
            }
            set
            {
                valSilent = !value;
            }
        }

        /// <summary>
        /// The main body of the command for each pipeline invocation.
        /// </summary>
        protected override void DoProcessRecord()
        {
            this.CallProxy();
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord result = ReturnRecord.Success;
                ServiceConfigurationData[] OutputObject = null;
                if (this.InputObject != null)
                {
                    string[] settingNameInputObject = new string[this.InputObject.Length];
                    for(int i=0;i<this.InputObject.Length;i++)
                    {
                        settingNameInputObject[i] = this.InputObject[i].SettingName;
                    }
                    result = proxy.SetChbServiceConfigurationDataByUniqueId(out var outPath, out OutputObject,SnapIn.Version, setSettingValue, this.valueSettingValue, settingNameInputObject, this.valSilent, this.LoggingId);
                }
                if (result.IsSuccess)
                {
                    if (OutputObject != null)
                    {
                        this.WriteObject(OutputObject, true);
                    }
                }
                else
                { 
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(result));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                this.PerformErrorAction(this.SdkErrorRecordForException(e));
            }
        }
    }
}
