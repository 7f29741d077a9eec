namespace Obrotro.Broker.Admin.SDK {
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Management.Automation;
    using System.ServiceModel;
    using Obrotro.Fma.Sdk;
    using Obrotro.Fma.Sdk.Filtering;
    using Obrotro.Fma.Sdk.Messaging;
    using Obrotro.Fma.Logging.Sdk;
    using Obrotro.Logging;
    using Obrotro.Fma.SDK.ServiceProxy;
    using Obrotro.Fma.Sdk.FilteringCmdlet.PowerShell;

    /// <summary>
    /// <para>
    /// <para>
    ///     <para type="description">Gets machine commands.</para>
    /// </para>
    /// <para>
    ///     <para type="synopsis">Get-BrokerMachineCommand [[-Uid] <long> ] [-Category] 
    ///     <string> ] [-CommandName] <string> ] [-CompletionTime] <DateTime> ] [-MachineName] <string> ] [-MachineUid] <int>
    /// ] [-Metadata] <string> ] [-RequestTime] <DateTime> ] [-SendDeadline] <TimeSpan> ] [-SendDeadlineTime] <DateTime> ]
    /// [-SendTrigger] <MachineCommandTrigger> ] [-SessionUid] <long> ] [-State] <MachineCommandState> ] [-User] <string>
    /// ] [-Skip] <int> ] [-Descending] [-MaxRecordCount] <int> ] [-Property] <string[]> ] [<CommonParameters>]</para>
    /// </para>
    /// </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BrokerMachineCommand", DefaultParameterSetName = "Filter")]
    [GeneratedCodeAttribute(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(MachineCommand))]
    public class GetBrokerMachineCommandCommand : AdvancedGetCmdletBase {
        protected override string RemoteOperationName {
            get {
                return "GetMachineCommand";
            }
        }
        [Parameter(Mandatory = true, ParameterSetName = "UniqueId")]
        [FilterParameter()]
        public long Uid {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string Category {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string CommandName {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public DateTime? CompletionTime {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string MachineName {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public int? MachineUid {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string Metadata {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public DateTime RequestTime {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public TimeSpan SendDeadline {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public DateTime? SendDeadlineTime {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public MachineCommandTrigger? SendTrigger {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public long? SessionUid {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public MachineCommandState State {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string User {
            get;
            set;
        }
    }

    /// <summary>
    /// <para>
    /// <para>
    ///     <para type="description">Remove existing machine commands.</para>
    /// </para>
    /// <para>
    ///     <para type="synopsis">Remove-BrokerMachineCommand
    ///     [-InputObject] <MachineCommand[]> ] [<CommonParameters>]</para>
    /// </para>
    /// </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BrokerMachineCommand", DefaultParameterSetName = "ByUid")]
    [GeneratedCodeAttribute(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
    public class RemoveBrokerMachineCommandCommand : LoggingCmdletBase {
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, ValueFromPipeline = true, Position = 1)]
        public MachineCommand[] InputObject {
            get;
            set;
        }
        protected override void DoProcessRecord() {
            CallProxy();
        }
        protected override void CallProxyLogic(IBrokerAdminService proxy) {
            try {
                ReturnRecord rr = ReturnRecord.Success;
                if (InputObject != null) {
                    long[] uniqueId = new long[InputObject.Length];
                    for (int index = 0; index < InputObject.Length; index++) {
                        uniqueId[index] = InputObject[index].Uid;
                    }
                    rr = proxy.RemoveChbMachineCommandByUniqueId(out Int64 sdkOperationId, SnapIn.Version, null, null, uniqueId, (new List<string>()).ToArray(), (new List<object>()).ToArray(), LoggingId);
                }
                if (!rr.IsSuccess) {
                    PerformErrorAction(ErrorRecordForReturnRecord(rr));
                }
            } catch (System.Management.Automation.PipelineStoppedException) {
                throw;
            } catch (Exception e) {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }

    /// <summary>
    /// <para>
    /// <para>
    ///     <para type="description">Sets or removes the metadata of a machine command.</para>
    /// </para>
    /// <para>
    ///     <para type="synopsis">Set-BrokerMachineCommandMetadata [-MachineCommandId] <long> 
    ///     [-InputObject] <MachineCommand[]> ] [-PassThru] [[-Value] <string> ] [<CommonParameters>]</para>
    /// </para>
    /// </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BrokerMachineCommandMetadata", DefaultParameterSetName = "ByUid")]
    [GeneratedCodeAttribute(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(MachineCommand))]
    public class SetBrokerMachineCommandMetadataCommand : LoggingCmdletBase {
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, ValueFromPipeline = true, Position = 1)]
        [Parameter(ParameterSetName = "ByUidProperty", Mandatory = true, ValueFromPipelineByPropertyName = true, Position = 1)]
        [Parameter(ParameterSetName = "ByUidMap", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, Position = 1)]
        public Int64 MachineCommandId {
            get;
            set;
        }
        [Parameter(ParameterSetName = "ByInputObject", Mandatory = true, ValueFromPipeline = true, Position = 1)]
        [Parameter(ParameterSetName = "ByInputObjectMap", Mandatory = true, ValueFromPipeline = true, Position = 1)]
        public MachineCommand[] InputObject {
            get;
            set;
        }
        [Parameter()]
        public SwitchParameter PassThru {
            get;
            set;
        }
        [ValidateCharacters(@"\/;:#.*?=<>|[]()""'`")]
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByUidProperty", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByInputObject", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateLength(0, 64)]
        public string Name {
            get;
            set;
        }
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByUidProperty", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByInputObject", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateLength(0, 1000)]
        public string Value {
            get;
            set;
        }
        [Parameter(ParameterSetName = "ByUidMap", Mandatory = true, ValueFromPipeline = true)]
        [Parameter(ParameterSetName = "ByInputObjectMap", Mandatory = true, ValueFromPipeline = true)]
        public PSObject Map {
            get;
            set;
        }
        protected override void DoProcessRecord() {
            CallProxy();
        }
        protected override void CallProxyLogic(IBrokerAdminService proxy) {
            try {
                ReturnRecord rr = ReturnRecord.Success;
                MachineCommand[] updatedObjects = null;
                Dictionary<string, string> metadata;
                if (Map == null) {
                    metadata = new Dictionary<string, string>();
                    metadata.Add(Name, Value);
                } else {
                    metadata = PSObjectToStringDictionaryConverter.Convert(Map);
                }
                Int64[] uniqueId = null;
                if (InputObject != null) {
                    uniqueId = new long[InputObject.Length];
                    for (int index = 0; index < InputObject.Length; index++) {
                        uniqueId[index] = InputObject[index].Uid;
                    }
                }
                else if (MachineCommandId != 0) {
                    uniqueId = new long[1];
                    uniqueId[0] = MachineCommandId;
                }
                rr = proxy.SetChbMachineCommandMetadataByUniqueId(out Int64 sdkOperationId, out updatedObjects, SnapIn.Version, metadata, uniqueId, !this.PassThru, LoggingId);
                if (rr.IsSuccess) {
                    if (updatedObjects != null) {
                        WriteObject(updatedObjects, true);
                    }
                } else {
                    PerformErrorAction(ErrorRecordForReturnRecord(rr));
                }
            } catch (System.Management.Automation.PipelineStoppedException) {
                throw;
            } catch (Exception e) {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }

    /// <summary>
    /// <para>
    /// <para>
    ///     <para type="description">Removes the listed metadata items from the machine commands.</para>
    /// </para>
    /// <para>
    ///     <para type="synopsis">Remove-BrokerMachineCommandMetadata [[-InputObject] <MachineCommand[]> ] [-Name] <string> 
    ///     [<CommonParameters>]</para>
    /// </para>
    /// </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BrokerMachineCommandMetadata", DefaultParameterSetName = "ByUid")]
    [GeneratedCodeAttribute(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
    public class RemoveBrokerMachineCommandMetadataCommand : LoggingCmdletBase {
        private string valueMetadataName;
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, ValueFromPipeline = true, Position = 1)]
        public MachineCommand[] InputObject {
            get;
            set;
        }
        [Parameter(Mandatory = true)]
        public string Name {
            get {
                return valueMetadataName;
            }
            set {
                valueMetadataName = value;
            }
        }
        protected override void DoProcessRecord() {
            CallProxy();
        }
        protected override void CallProxyLogic(IBrokerAdminService proxy) {
            try {
                ReturnRecord rr = ReturnRecord.Success;
                List<long> uniqueIds = new List<long>();
                if (InputObject != null) {
                    foreach (MachineCommand objX in InputObject) {
                        if (objX.Uid != 0) {
                             uniqueIds.Add(objX.Uid);
                        }
                    }
                }
                if (uniqueIds.Count > 0) {
                    rr = proxy.RemoveChbMachineCommandMetadataByUniqueId(out Int64 sdkOperationId, SnapIn.Version, this.valueMetadataName, uniqueIds.ToArray(), LoggingId);
                }
                if (!rr.IsSuccess) {
                    PerformErrorAction(ErrorRecordForReturnRecord(rr));
                }
            } catch (System.Management.Automation.PipelineStoppedException) {
                throw;
            } catch (Exception e) {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }

    /// <summary>
    /// <para>
    /// <para>
    ///     <para type="description">Gets machine configurations.</para>
    /// </para>
    /// <para>
    ///     <para type="synopsis">Get-BrokerMachineConfiguration [[-Uid] <int> ] [[-Name] <string> ] [-ConfigurationSlotUid] 
    ///     <int> ] [-LeafName] <string> ] [-Metadata] <string> ] [-ApplicationUid] <int> ] [-DesktopGroupUid] <int> ] [-Skip]
    /// <int> ] [-Descending] [-MaxRecordCount] <int> ] [-Property] <string[]> ] [<CommonParameters>]</para>
    /// </para>
    /// </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BrokerMachineConfiguration", DefaultParameterSetName = "Filter")]
    [GeneratedCodeAttribute(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(MachineConfiguration))]
    public class GetBrokerMachineConfigurationCommand : AdvancedGetCmdletBase {
        protected override string RemoteOperationName {
            get {
                return "GetMachineConfiguration";
            }
        }
        [Parameter(Mandatory = true, ParameterSetName = "UniqueId", Position = 1)]
        [FilterParameter()]
        public int Uid {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter", Position = 1)]
        [FilterParameter()]
        public string Name {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public int ConfigurationSlotUid {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string LeafName {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string Metadata {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public int ApplicationUid {
            get;
            set;
        }
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public int DesktopGroupUid {
            get;
            set;
        }
    }

    /// <summary>
    /// <para>
    /// <para>
    ///     <para type="description">Sets properties for a machine configuration.</para>
    /// </para>
    /// <para>
    ///     <para type="synopsis">Set-BrokerMachineConfiguration [-InputObject] <MachineConfiguration[]> ] [[-Name] 
    ///     <string> ] [-PassThru] [-Description] <string> ] [-Policy] <byte[]> ] [<CommonParameters>]</para>
    /// </para>
    /// </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BrokerMachineConfiguration", DefaultParameterSetName = "ByUid")]
    [GeneratedCodeAttribute(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(MachineConfiguration))]
    public class SetBrokerMachineConfigurationCommand : LoggingCmdletBase {
        private string valueDescription;
        private bool setDescription = false;
        private byte[] valuePolicy;
        private bool setPolicy = false;
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, ValueFromPipeline = true, Position = 1)]
        public MachineConfiguration[] InputObject {
            get;
            set;
        }
        [Parameter(ParameterSetName = "ByName", Mandatory = true, ValueFromPipelineByPropertyName = true, Position = 1)]
        public string Name {
            get;
            set;
        }
        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru {
            get {
                return valSilent ? false : true;
            }
            set {
                valSilent = value ? false : true;
            }
        }
        [Parameter(Mandatory = false)]
        public string Description {
            get {
                return valueDescription;
            }
            set {
                valueDescription = value;
                setDescription = true;
            }
        }
        [Parameter(Mandatory = false)]
        public byte[] Policy {
            get {
                return valuePolicy;
            }
            set {
                valuePolicy = value;
                setPolicy = true;
            }
        }
        protected override void DoProcessRecord() {
            CallProxy();
        }
        protected override void CallProxyLogic(IBrokerAdminService proxy) {
            try {
                ReturnRecord rr = ReturnRecord.Success;
                MachineConfiguration[] updatedObjects = null;
                if (InputObject != null) {
                    int[] uniqueId = new int[InputObject.Length];
                    for (int index = 0; index < InputObject.Length; index++) {
                        uniqueId[index] = InputObject[index].Uid;
                    }
                    rr = proxy.SetChbMachineConfigurationByUniqueId(out int sdkOperationId, out updatedObjects, SnapIn.Version, setDescription, valueDescription, false, null, setPolicy, valuePolicy, uniqueId, valSilent, LoggingId);
                } else {
                    rr = proxy.SetChbMachineConfigurationByName(out int sdkOperationId, out updatedObjects, SnapIn.Version, setDescription, valueDescription, false, null, setPolicy, valuePolicy, Name, valSilent, LoggingId);
                }
                if (rr.IsSuccess) {
                    if (updatedObjects != null) {
                        WriteObject(updatedObjects, true);
                    }
                } else {
                    PerformErrorAction(ErrorRecordForReturnRecord(rr));
                }
            } catch (System.Management.Automation.PipelineStoppedException) {
                throw;
            } catch (Exception e) {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
        private bool valSilent = true;
    }

    /// <summary>
    /// <para>
    /// <para>
    ///     <para type="description">Renames a machine configuration.</para>
    /// </para>
    /// <para>
    ///     <para type="synopsis">Rename-BrokerMachineConfiguration [-InputObject] <MachineConfiguration[]> ] [-Name] 
    ///     <string> ] [-PassThru] [-NewName] <string> ] [<CommonParameters>]</para>
    /// </para>
    /// </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Rename, "BrokerMachineConfiguration", DefaultParameterSetName = "ByUid")]
    [GeneratedCodeAttribute(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(MachineConfiguration))]
    public class RenameBrokerMachineConfigurationCommand : LoggingCmdletBase {
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, ValueFromPipeline = true, Position = 1)]
        public MachineConfiguration[] InputObject {
            get;
            set;
        }
        [Parameter(ParameterSetName = "ByName", Mandatory = true, ValueFromPipelineByPropertyName = true, Position = 1)]
        public string Name {
            get;
            set;
        }
        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru {
            get {
                return valSilent ? false : true;
            }
            set {
                valSilent = value ? false : true;
            }
        }
        [Parameter(ParameterSetName = "ByName", Position = 2, Mandatory = true)]
        [Parameter(ParameterSetName = "ByUid", Position = 2, Mandatory = true)]
        public string NewName {
            get;
            set;
        }
        protected override void DoProcessRecord() {
            CallProxy();
        }
        protected override void CallProxyLogic(IBrokerAdminService proxy) {
            try {
                ReturnRecord rr = ReturnRecord.Success;
                MachineConfiguration[] updatedObjects;
                if (InputObject != null) {
                    int[] uniqueId = new int[InputObject.Length];
                    for (int index = 0; index < InputObject.Length; index++) {
                        uniqueId[index] = InputObject[index].Uid;
                    }
                    rr = proxy.SetChbMachineConfigurationByUniqueId(out int sdkOperationId, out updatedObjects, SnapIn.Version, false, null, true, NewName, false, null, uniqueId, valSilent, LoggingId);
                } else {
                    rr = proxy.SetChbMachineConfigurationByName(out int sdkOperationId, out updatedObjects, SnapIn.Version, false, null, true, NewName, false, null, Name, valSilent, LoggingId);
                }
                if (rr.IsSuccess) {
                    if (updatedObjects != null) {
                        WriteObject(updatedObjects, true);
                    }
                } else {
                    PerformErrorAction(ErrorRecordForReturnRecord(rr));
                }
            } catch (System.Management.Automation.PipelineStoppedException) {
                throw;
            } catch (Exception e) {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
        private bool valSilent = true;
    }

    /// <summary>
    /// <para>
    /// <para>
    ///     <para type="description">Creates a machine configuration.</para>
    /// </para>
    /// <para>
    ///     <para type="synopsis">New-BrokerMachineConfiguration [-ConfigurationSlotUid] <int> ] [-Description] <string> 
    ///     ] [-LeafName] <string> ] [-Policy] <byte[]> ] [<CommonParameters>]</para>
    /// </para>
    /// </para>
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BrokerMachineConfiguration")]
    [GeneratedCodeAttribute(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(MachineConfiguration))]
    public class NewBrokerMachineConfigurationCommand : LoggingCmdletBase {
        private int valueConfigurationSlotUid;
        private bool setConfigurationSlotUid = false;
        private string valueDescription;
        private bool setDescription = false;
        private string valueLeafName;
        private bool setLeafName = false;
        private byte[] valuePolicy;
        private bool setPolicy = false;
        [Parameter(Mandatory = true, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true)]
        public int ConfigurationSlotUid {
            get {
                return valueConfigurationSlotUid;
            }
            set {
                valueConfigurationSlotUid = value;
                setConfigurationSlotUid = true;
            }
        }
        [Parameter(Mandatory = false, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true)]
        public string Description {
            get {
                return valueDescription;
            }
            set {
                valueDescription = value;
                setDescription = true;
            }
        }
        [Parameter(Mandatory = true, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true)]
        public string LeafName {
            get {
                return valueLeafName;
            }
            set {
                valueLeafName = value;
                setLeafName = true;
            }
        }
        [Parameter(Mandatory = true, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true)]
        public byte[] Policy {
            get {
                return valuePolicy;
            }
            set {
                valuePolicy = value;
                setPolicy = true;
            }
        }
        protected override void DoProcessRecord() {
            CallProxy();
        }
        private void TimeAdjustedWriteObject(MachineConfiguration[] objects)
        {
            foreach (MachineConfiguration obj in objects)
            {
                WriteObject(obj);
            }
        }
        protected override void CallProxyLogic(IBrokerAdminService proxy) {
            List<string> memberList = null;
            List<object> valueList = null;
            try {
                memberList = new List<string>();
                valueList = new List<object>();
                if (setConfigurationSlotUid)
                {
                    memberList.Add("ConfigurationSlotUid");
                    valueList.Add(valueConfigurationSlotUid);
                }
                if (setDescription)
                {
                    memberList.Add("Description");
                    valueList.Add(valueDescription);
                }
                if (setLeafName)
                {
                    memberList.Add("LeafName");
                    valueList.Add(valueLeafName);
                }
                if (setPolicy)
                {
                    memberList.Add("Policy");
                    valueList.Add(valuePolicy);
                }
                ReturnRecord rr = proxy.NewChbMachineConfiguration(out MachineConfiguration result, SnapIn.Version, memberList.ToArray(), valueList.ToArray(), LoggingId);
                if (rr.IsSuccess) {
                    TimeAdjustedWriteObject(new MachineConfiguration[]{result});
                } else {
                    PerformErrorAction(ErrorRecordForReturnRecord(rr));
                }
            } catch (System.Management.Automation.PipelineStoppedException) {
                throw;
            } catch (Exception e) {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }

    /// <summary>
    /// <para>
    /// <para>
    ///     <para type="description">Adds a machine configuration to an application or desktop group.</para>
    /// </para>
    /// <para>
    ///     <para type="synopsis">Add-BrokerMachineConfiguration [-InputObject] <MachineConfiguration[]> ] [[-Name] 
    ///     <string> ] [-Application <Application> ] [-DesktopGroup <DesktopGroup> ] [<CommonParameters>]</para>
    /// </para>
    /// </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BrokerMachineConfiguration", DefaultParameterSetName = "ByUid")]
    [GeneratedCodeAttribute(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
    public class AddBrokerMachineConfigurationCommand : LoggingCmdletBase {
        private Application valueApplication;
        private bool setApplication = false;
        private DesktopGroup valueDesktopGroup;
        private bool setDesktopGroup = false;
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, ValueFromPipeline = true, Position = 1)]
        public MachineConfiguration[] InputObject {
            get;
            set;
        }
        [Parameter(ParameterSetName = "ByName", Mandatory = true, ValueFromPipelineByPropertyName = true, Position = 1)]
        public string Name {
            get;
            set;
        }
        [Parameter(Mandatory = false, ValueFromPipeline = true)]
        public Application Application {
            get {
                return valueApplication;
            }
            set {
                valueApplication = value;
                setApplication = true;
            }
        }
        [Parameter(Mandatory = false, ValueFromPipeline = true)]
        public DesktopGroup DesktopGroup {
            get {
                return valueDesktopGroup;
            }
            set {
                valueDesktopGroup = value;
                setDesktopGroup = true;
            }
        }
        protected override void DoProcessRecord() {
            CallProxy();
        }
        protected override void CallProxyLogic(IBrokerAdminService proxy) {
            try {
                ReturnRecord rr = ReturnRecord.Success;
                string relationshipName = null;
                SdkObjectReference relationshipRef = null;
                if (setApplication) {
                    if (relationshipName != null) {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null));
                    }
                    relationshipName = "MachineConfigurationsForApplication";
                    relationshipRef = (valueApplication==null) ? null : ((IReferenceableSdkObject)valueApplication).GenSdkObjectReference();
                }
                if (setDesktopGroup) {
                    if (relationshipName != null) {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null));
                    }
                    relationshipName = "MachineConfigurationsInDesktopGroup";
                    relationshipRef = (valueDesktopGroup==null) ? null : ((IReferenceableSdkObject)valueDesktopGroup).GenSdkObjectReference();
                }
                if (relationshipName == null) {
                    ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.NoRelationshipSpecified, ErrorCategory.InvalidArgument, null));
                }
                if (InputObject != null) {
                    int[] uniqueId = new int[InputObject.Length];
                    for (int index = 0; index < InputObject.Length; index++) {
                        uniqueId[index] = InputObject[index].Uid;
                    }
                    rr = proxy.AddChbMachineConfigurationByUniqueId(out int sdkOperationId, SnapIn.Version, relationshipName, relationshipRef, uniqueId, (new List<string>()).ToArray(), (new List<object>()).ToArray(), LoggingId);
                } else {
                    rr = proxy.AddChbMachineConfigurationByName(out int sdkOperationId, SnapIn.Version, relationshipName, relationshipRef, Name, (new List<string>()).ToArray(), (new List<object>()).ToArray(), LoggingId);
                }
                if (!rr.IsSuccess) {
                    PerformErrorAction(ErrorRecordForReturnRecord(rr));
                }
            } catch (System.Management.Automation.PipelineStoppedException) {
                throw;
            } catch (Exception e) {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
