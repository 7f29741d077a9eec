using System;
using System.Management.Automation;
using System.Security.Authentication;
using System.Security.Authentication.ExtendedProtection;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Obrotro.Fma.Sdk.Filtering;

namespace Obrotro.Broker.Admin.SDK
{
    [System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet(VerbsCommon.Get, "BrokerAdminFolder", DefaultParameterSetName="Filter")]
    [OutputType(typeof(AdminFolder))]
    public class GetBrokerAdminFolderCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName { get { return "GetAdminFolder"; } }

        [Parameter(ParameterSetName="UniqueId", Mandatory=true, Position=1)]
        [FilterParameter]
        public System.Int32 Uid
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false, Position=1)]
        [FilterParameter]
        public System.String Name
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Int32 DirectChildAdminFolders
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Int32 DirectChildApplicationGroups
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Int32 DirectChildApplications
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Int32 DirectChildCatalogs
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Int32 DirectChildDesktopGroups
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.String FolderName
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Guid LastChangeId
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.String Metadata
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Int32 ParentAdminFolderUid
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Int32 TotalChildApplicationGroups
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Int32 TotalChildApplications
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Int32 TotalChildCatalogs
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Int32 TotalChildDesktopGroups
        {
            get;
            set;
        }
    }
}
