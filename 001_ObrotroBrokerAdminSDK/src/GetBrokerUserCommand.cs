/*
 * Defines the Get-BrokerUser cmdlet, which queries broker users through the advanced-get base
 * class with the GetUser operation. A caller targets one user by the mandatory SID in the UniqueId
 * set. Otherwise the caller filters in the default Filter set, either by user attributes such as
 * names, home zone and claims, or by the int uids of related application groups, applications,
 * desktop groups, machines and private desktops. Each property carries FilterParameter alongside
 * its PowerShell Parameter attribute.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using Obrotro.Broker.Admin.SDK;
    using Obrotro.Fma.Sdk.Filtering;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(new System.Type[] {
                typeof(User)})]
    [Cmdlet("Get", "BrokerUser", DefaultParameterSetName="Filter")]
    public class GetBrokerUserCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName
        {
            get
            {
                return "GetUser";
            }
        }
        
        // Mandatory in UniqueId and not positional, so -SID must be named. Supplying it chooses
        // that set over Filter.
        [Parameter(Mandatory=true, ParameterSetName="UniqueId")]
        [FilterParameter()]
        public string SID { get; set; }
        
        // Name is the only Filter-set parameter with a position, so the first unnamed argument
        // binds here.
        [Parameter(Mandatory=false, ParameterSetName="Filter", Position=1)]
        [FilterParameter()]
        public string Name { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string DirectoryContext { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string FullName { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string HomeZoneName { get; set; }
        
        // A nullable Guid, so a home zone uid that was not given is null rather than Guid.Empty.
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public Nullable<System.Guid> HomeZoneUid { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string IdentityClaims { get; set; }
        
        // Int parameters such as this one are not nullable, so when unbound they hold 0.
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int NameLookupFailureCount { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string PrimaryClaim { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string SAMName { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public string UPN { get; set; }
        
        // This and the following uid filters are also plain ints and hold 0 when not bound.
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int ApplicationGroupUid { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int ApplicationUid { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int SessionLingerDesktopGroupUid { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int SessionPreLaunchDesktopGroupUid { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int MachineUid { get; set; }
        
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter()]
        public int PrivateDesktopUid { get; set; }
    }
}
