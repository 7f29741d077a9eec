using System;
using System.Management.Automation;
using Obrotro.Broker.Admin.SDK;
using Obrotro.Fma.Sdk;
using Obrotro.Fma.Sdk.Filtering;

namespace Obrotro.Broker.Admin.SDK
{
    [System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(Application))]
    [Cmdlet(VerbsCommon.Get, "BrokerApplication", DefaultParameterSetName = "Filter")]
    public class GetBrokerApplicationCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName
        {
            get
            {
                return "GetApplication";
            }
        }

        protected override GetEntryPoint GetEntryPoint
        {
            get
            {
                return new GetEntryPoint(this.ChunkWrapper);
            }
        }

        private ReturnRecord ChunkWrapper(out System.Int32 totalAvailableResultCount, out object[] records, System.Version snapinVersion, System.String name, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, System.String[] propertyList, System.Int32 skip, System.Int32 maximumResultCount, System.Boolean returnTotalAvailableResultCount)
        {
            return base.PerformChunkedGet<Application, System.Int32?>(out totalAvailableResultCount, out records, snapinVersion, name, arguments, variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount, "Uid");

        }

        [Parameter(Mandatory = true, ParameterSetName = "UniqueId", Position = 1)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Int32 Uid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter", Position = 1)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String Name { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String AdminFolderName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Int32 AdminFolderUid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Int32 AllAssociatedDesktopGroupUid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Guid AllAssociatedDesktopGroupUUID { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String ApplicationName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public Obrotro.Broker.Admin.SDK.ApplicationType ApplicationType { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Int32 AssociatedApplicationGroupUid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Guid AssociatedApplicationGroupUUID { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Int32 AssociatedDesktopGroupPriority { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Int32 AssociatedDesktopGroupUid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Guid AssociatedDesktopGroupUUID { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String AssociatedUserFullName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String AssociatedUserName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String AssociatedUserSID { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String AssociatedUserUPN { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String BrowserName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String ClientFolder { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String CommandLineArguments { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String CommandLineExecutable { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public Obrotro.Broker.Admin.SDK.CpuPriorityLevel CpuPriorityLevel { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String Description { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Boolean DoNotEnumerate { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Boolean Enabled { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String HomeZoneName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Boolean HomeZoneOnly { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Nullable<System.Guid> HomeZoneUid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Boolean IconFromClient { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Nullable<System.Int32> IconUid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Boolean IgnoreUserHomeZone { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Boolean LocalLaunchDisabled { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Int32 MaxPerMachineInstances { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Int32 MaxPerUserInstances { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Int32 MaxTotalInstances { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String MetadataKey { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String Metadata { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String PackagedApplicationId { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [ValidateSet(new string[] {
            "NotApplicable",
            "AppVSingleAdmin",
            "AppVDualAdmin",
            "Msix",
            "AppAttach",
            "FlexApp"})]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String PackagedApplicationType { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String PublishedName { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Boolean SecureCmdLineArgumentsEnabled { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Boolean ShortcutAddedToDesktop { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Boolean ShortcutAddedToStartMenu { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String StartMenuFolder { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String Tag { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Boolean UserFilterEnabled { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Guid UUID { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Boolean Visible { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Boolean WaitForPrinterCreation { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String WorkingDirectory { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Int32 DesktopUid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Int32 ApplicationGroupUid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Int64 SessionUid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.String UserSID { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Int32 DesktopGroupUid { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter]
        public System.Int32 MachineConfigurationUid { get; set; }
    }
}
