using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Management.Automation;
using Obrotro.Fma.Sdk.Filtering;

namespace Obrotro.Broker.Admin.SDK
{
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Remove", "BrokerMachineConfiguration", DefaultParameterSetName = "ByUid")]
    public class RemoveBrokerMachineConfigurationCommand : LoggingCmdletBase
    {
        #region Parameters
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public MachineConfiguration[] InputObject { get; set; }

        [Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        public string Name { get; set; }

        private Application valueApplication;
        private bool setApplication;

        [Parameter(Mandatory = false, ValueFromPipeline = true)]
        public Application Application
        {
            get { return valueApplication; }
            set
            {
                valueApplication = value;
                setApplication = true;
            }
        }

        private DesktopGroup valueDesktopGroup;
        private bool setDesktopGroup;

        [Parameter(Mandatory = false, ValueFromPipeline = true)]
        public DesktopGroup DesktopGroup
        {
            get { return valueDesktopGroup; }
            set
            {
                valueDesktopGroup = value;
                setDesktopGroup = true;
            }
        }

        #endregion Parameters

        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                var retVal = ReturnRecord.Success;

                // Relationships
                string relationship = null;
                SdkObjectReference parentReference = null;

                if (setApplication)
                {
                    if (relationship != null)
                    {
                        this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }

                    relationship = "MachineConfigurationsForApplication";
                    parentReference = valueApplication == null ? null : ((IReferenceableSdkObject)valueApplication).GenSdkObjectReference();
                }

                if (setDesktopGroup)
                {
                    if (relationship != null)
                    {
                        this.ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }

                    relationship = "MachineConfigurationsInDesktopGroup";
                    parentReference = valueDesktopGroup == null ? null : ((IReferenceableSdkObject)valueDesktopGroup).GenSdkObjectReference();
                }

                int suppressedExceptionCount;
                var suppressedExceptions = new List<string>();
                var suppressedConstraints = new List<object>();

                if (InputObject != null)
                {
                    var uniqueIds = new int[InputObject.Length];

                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        uniqueIds[i] = InputObject[i].Uid;
                    }

                    retVal = proxy.RemoveChbMachineConfigurationByUniqueId(out suppressedExceptionCount, SnapIn.Version, relationship, parentReference, uniqueIds, suppressedExceptions.ToArray(), suppressedConstraints.ToArray(), LoggingId);
                }
                else
                {
                    retVal = proxy.RemoveChbMachineConfigurationByName(out suppressedExceptionCount, SnapIn.Version, relationship, parentReference, Name, suppressedExceptions.ToArray(), suppressedConstraints.ToArray(), LoggingId);
                }

                if (!retVal.IsSuccess)
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(retVal));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(MachineConfiguration))]
    [Cmdlet("Set", "BrokerMachineConfigurationMetadata", DefaultParameterSetName = "ByUid")]
    public class SetBrokerMachineConfigurationMetadataCommand : LoggingCmdletBase
    {
        #region Parameters
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        [Parameter(ParameterSetName = "ByUidProperty", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByUidMap", Mandatory = true, Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public int MachineConfigurationId { get; set; }

        [Parameter(ParameterSetName = "ByInputObject", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        [Parameter(ParameterSetName = "ByInputObjectMap", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public MachineConfiguration[] InputObject { get; set; }

        [Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByNameMap", Mandatory = true, Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public string MachineConfigurationName { get; set; }

        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru { get; set; }

        [Parameter(ParameterSetName = "ByName", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByUidProperty", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByInputObject", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'`")]
        [ValidateLength(0, 64)]
        public string Name { get; set; }

        [Parameter(ParameterSetName = "ByName", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByUidProperty", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "ByInputObject", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateLength(0, 1000)]
        public string Value { get; set; }

        [Parameter(ParameterSetName = "ByNameMap", Mandatory = true, ValueFromPipeline = true)]
        [Parameter(ParameterSetName = "ByUidMap", Mandatory = true, ValueFromPipeline = true)]
        [Parameter(ParameterSetName = "ByInputObjectMap", Mandatory = true, ValueFromPipeline = true)]
        public PSObject Map { get; set; }
        #endregion Parameters

        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                // Remote operation invocation
                var retVal = ReturnRecord.Success;
                MachineConfiguration[] machineConfigurations;
                int suppressedExceptionCount;

                // Configure the metadata dictionary
                Dictionary<string, string> targetMetadata;
                if (Map == null)
                {
                    targetMetadata = new Dictionary<string, string>();
                    targetMetadata.Add(Name, Value);
                }
                else
                {
                    targetMetadata = PSObjectToStringDictionaryConverter.Convert(Map);
                }

                int[] uniqueIds = null;

                if (InputObject != null)
                {
                    uniqueIds = new int[InputObject.Length];

                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        uniqueIds[i] = InputObject[i].Uid;
                    }
                }
                else if (MachineConfigurationId != 0)
                {
                    uniqueIds = new int[] { MachineConfigurationId };
                }

                if (uniqueIds == null)
                {
                    retVal = proxy.SetChbMachineConfigurationMetadataByName(out suppressedExceptionCount, out machineConfigurations, SnapIn.Version, targetMetadata, MachineConfigurationName, !(bool)PassThru, LoggingId);
                }
                else
                {
                    retVal = proxy.SetChbMachineConfigurationMetadataByUniqueId(out suppressedExceptionCount, out machineConfigurations, SnapIn.Version, targetMetadata, uniqueIds, !(bool)PassThru, LoggingId);
                }

                if (retVal.IsSuccess)
                {
                    if (machineConfigurations != null)
                    {
                        WriteObject(machineConfigurations, true);
                    }
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(retVal));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet("Remove", "BrokerMachineConfigurationMetadata", DefaultParameterSetName = "ByUid")]
    public class RemoveBrokerMachineConfigurationMetadataCommand : LoggingCmdletBase
    {
        #region Parameters
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public MachineConfiguration[] InputObject { get; set; }

        private string valueMetadataName;

        [Parameter(Mandatory = true)]
        public string Name
        {
            get { return valueMetadataName; }
            set
            {
                valueMetadataName = value;
            }
        }
        #endregion Parameters

        protected override void DoProcessRecord()
        {
            // We don't want to make a ungrouped (non batched) server call per machine in the case when the InputObject has been bound
            // Thus we'll make the call within CallProxyLogic() function for both Name and Uid (batched) version of the machine.
            CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                // Remote operation invocation
                var retVal = ReturnRecord.Success;
                int suppressedExceptionCount;

                // Iterate through all the MachCfg from input
                // Segregate the unique ids versus Machine Cfg Name for separating the batched and non-batched server calls
                List<int> mcUniqueIds = new List<int>();
                List<string> mcNames = new List<string>();

                if (InputObject != null)
                {
                    foreach (MachineConfiguration machCfg in InputObject)
                    {
                        if (machCfg.Uid != 0)
                        {
                            mcUniqueIds.Add(machCfg.Uid);
                        }
                        else
                        {
                            mcNames.Add(machCfg.Name);
                        }
                    }
                }

                // Making the ungrouped (non batched) server call only if the relative machine cfgs has been found
                foreach (string mcName in mcNames)
                {
                    retVal = proxy.RemoveChbMachineConfigurationMetadataByName(out suppressedExceptionCount, SnapIn.Version, valueMetadataName, mcName, LoggingId);
                    if (!retVal.IsSuccess)
                    {
                        break;
                    }
                }

                // Making the batched server call only if the relative unique ids has been found
                // and the ungrouped (non batched) calls have succeeded.
                if (retVal.IsSuccess && mcUniqueIds.Count > 0)
                {
                    retVal = proxy.RemoveChbMachineConfigurationMetadataByUniqueId(out suppressedExceptionCount, SnapIn.Version, valueMetadataName, mcUniqueIds.ToArray(), LoggingId);
                }

                // Handle the return value
                if (!retVal.IsSuccess)
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(retVal));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(MachineStatus))]
    [Cmdlet("Get", "BrokerMachineStatus", DefaultParameterSetName = "Filter")]
    public class GetBrokerMachineStatusCommand : AdvancedGetCmdletBase
    {
        #region Parameters
        [Parameter(Mandatory = true, ParameterSetName = "UniqueId", Position = 1)]
        [FilterParameter]
        public int Uid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter", Position = 1)]
        [FilterParameter]
        public string MachineName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int CatalogUid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int? DesktopGroupUid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [ValidateSet("Ignore", "CanStartup", "CanShutdownAvailable", "CanShutdownUnregistered", "CanDrainAvailable", "CanShutdownUsed")]
        [FilterParameter]
        public string IdlePoolStatus { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [ValidateSet("Never", "Later", "Soon", "Draining", "Now", "NotApplicable")]
        [FilterParameter]
        public string LaunchReadiness { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string Sid { get; set; }
        #endregion Parameters

        protected override string RemoteOperationName
        {
            get { return "GetMachineStatus"; }
        }
    }
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(PowerTimeScheme))]
    [Cmdlet("Get", "BrokerPowerTimeScheme", DefaultParameterSetName = "Filter")]
    public class GetBrokerPowerTimeSchemeCommand : AdvancedGetCmdletBase
    {
        #region Parameters
        [Parameter(Mandatory = true, ParameterSetName = "UniqueId", Position = 1)]
        [FilterParameter]
        public int Uid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter", Position = 1)]
        [FilterParameter]
        public string Name { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public int DesktopGroupUid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string Metadata { get; set; }
        #endregion Parameters

        protected override string RemoteOperationName
        {
            get { return "GetPowerTimeScheme"; }
        }
    }
}
