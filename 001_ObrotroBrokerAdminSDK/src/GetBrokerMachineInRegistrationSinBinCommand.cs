using System;
using System.Management.Automation;
using Obrotro.Broker.Admin.SDK;
using Obrotro.Fma.Sdk.Filtering;
using Obrotro.Fma.Sdk.Dal;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet("Get", "BrokerMachineInRegistrationSinBin", DefaultParameterSetName = "Filter")]    
      
    [OutputType(typeof(MachineInRegistrationSinBin))]  
      [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class GetBrokerMachineInRegistrationSinBinCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName
        {
            get
            {
                return "GetMachineInRegistrationSinBin";
            }
        }
        [Parameter(
                    Mandatory = true,
                    ParameterSetName = "UniqueId"
                )]               
        [FilterParameter]
        public string SID
        {
            get;
            set;
        }
        [Parameter(
                    Mandatory = false,
                    Position = 1,
                    ParameterSetName = "Filter"
                )]
        [FilterParameter]
        public string MachineName
        {
            get;
            set;
        }
        [Parameter(
                    Mandatory = false,
                    ParameterSetName = "Filter"
                )]
        [FilterParameter]
        public int CatalogUid
        {
            get;
            set;
        }
        [Parameter(
                    Mandatory = false,
                    ParameterSetName = "Filter"
                )]
        [FilterParameter]
        public int? DesktopGroupUid
        {
            get;
            set;
        }
        [Parameter(
                    Mandatory = false,
                    ParameterSetName = "Filter"
                )]
        [FilterParameter]
        public string DNSName
        {
            get;
            set;
        }
        [ValidateSet(
                      "AgentShutdown"
					, "AgentSuspended"
					, "AgentRequested"
					, "IncompatibleVersion"
					, "AgentAddressResolutionFailed"
					, "AgentNotContactable"
					, "AgentWrongActiveDirectoryOU"
					, "EmptyRegistrationRequest"
					, "MissingRegistrationCapabilities"
					, "MissingAgentVersion"
					, "InconsistentRegistrationCapabilities"
					, "NotLicensedForFeature"
					, "UnsupportedCredentialSecurityVersion"
					, "InvalidRegistrationRequest"
					, "SingleMultiSessionMismatch"
					, "FunctionalLevelTooLowForCatalog"
					, "FunctionalLevelTooLowForDesktopGroup"
					, "OSNotCompatibleWithDdc"
					, "VMNotCompatibleWithDdc"
					, "PowerOff"
					, "DesktopRestart"
					, "DesktopRemoved"
					, "AgentRejectedSettingsUpdate"
					, "SendSettingsFailure"
					, "SessionAuditFailure"
					, "SessionPrepareFailure"
					, "ContactLost"
					, "SettingsCreationFailure"
					, "UnknownError"
					, "BrokerRegistrationLimitReached"
					, "RegistrationStateMismatch"
					, "MachineInRegistrationSinBin"
                   )]
        [Parameter(
                    Mandatory = false,
                    ParameterSetName = "Filter"
                )]
        [FilterParameter]
        public string LastDeregistrationReason
        {
            get;
            set;
        }
        [Parameter(
                    Mandatory = false,
                    ParameterSetName = "Filter"
                )]
        [FilterParameter]
        public DateTime? SinBinReleaseTime
        {
            get;
            set;
        }
    }
}
