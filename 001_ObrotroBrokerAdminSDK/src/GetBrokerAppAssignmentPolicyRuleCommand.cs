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
    [Cmdlet(VerbsCommon.Get, "BrokerAppAssignmentPolicyRule", DefaultParameterSetName="Filter")]
    [OutputType(typeof(AppAssignmentPolicyRule))]
    public class GetBrokerAppAssignmentPolicyRuleCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName { get { return "GetAppAssignmentPolicyRule"; } }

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
        public System.String Description
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Int32 DesktopGroupUid
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Boolean Enabled
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public Obrotro.Broker.Admin.SDK.User ExcludedUser
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Boolean ExcludedUserFilterEnabled
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public Obrotro.Broker.Admin.SDK.User IncludedUser
        {
            get;
            set;
        }
        [Parameter(ParameterSetName="Filter", Mandatory=false)]
        [FilterParameter]
        public System.Boolean IncludedUserFilterEnabled
        {
            get;
            set;
        }
    }
}
