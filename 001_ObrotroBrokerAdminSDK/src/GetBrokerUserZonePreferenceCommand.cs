using System;
using System.Management.Automation;
using Obrotro.Broker.Admin.SDK;
using Obrotro.Fma.Sdk.Filtering;
using Obrotro.Fma.Sdk.Dal;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet("Get", "BrokerUserZonePreference", DefaultParameterSetName = "Filter")]    
      
    [OutputType(typeof(UserZonePreference))]  
      [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class GetBrokerUserZonePreferenceCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName
        {
            get
            {
                return "GetUserZonePreference";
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
        public string Name
        {
            get;
            set;
        }
        [Parameter(
                    Mandatory = false,
                    ParameterSetName = "Filter"
                )]
        [FilterParameter]
        public string DirectoryContext
        {
            get;
            set;
        }
        [Parameter(
                    Mandatory = false,
                    ParameterSetName = "Filter"
                )]
        [FilterParameter]
        public string FullName
        {
            get;
            set;
        }
        [Parameter(
                    Mandatory = false,
                    ParameterSetName = "Filter"
                )]
        [FilterParameter]
        public string HomeZoneName
        {
            get;
            set;
        }
        [Parameter(
                    Mandatory = false,
                    ParameterSetName = "Filter"
                )]
        [FilterParameter]
        public Guid HomeZoneUid
        {
            get;
            set;
        }
        [Parameter(
                    Mandatory = false,
                    ParameterSetName = "Filter"
                )]
        [FilterParameter]
        public string IdentityClaims
        {
            get;
            set;
        }
        [Parameter(
                    Mandatory = false,
                    ParameterSetName = "Filter"
                )]
        [FilterParameter]
        public string PrimaryClaim
        {
            get;
            set;
        }
        [Parameter(
                    Mandatory = false,
                    ParameterSetName = "Filter"
                )]
        [FilterParameter]
        public string SAMName
        {
            get;
            set;
        }
        [Parameter(
                    Mandatory = false,
                    ParameterSetName = "Filter"
                )]
        [FilterParameter]
        public string UPN
        {
            get;
            set;
        }
    }
}
