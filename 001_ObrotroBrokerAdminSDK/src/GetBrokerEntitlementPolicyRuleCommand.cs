using System;
using System.CodeDom.Compiler;
using System.Management.Automation;
using Obrotro.Fma.Sdk.Filtering;

namespace Obrotro.Broker.Admin.SDK {
[OutputType(typeof(Obrotro.Broker.Admin.SDK.EntitlementPolicyRule))]
[GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
[Cmdlet(VerbsCommon.Get, "BrokerEntitlementPolicyRule", DefaultParameterSetName="Filter")]
public class GetBrokerEntitlementPolicyRuleCommand : AdvancedGetCmdletBase
{
    protected override string RemoteOperationName => "GetEntitlementPolicyRule";

    [Parameter(Position=1, Mandatory=true, ParameterSetName="UniqueId")]
    [FilterParameter]
    public Int32 Uid { get; set; }

    [Parameter(Position=1, Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public String Name { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public String BrowserName { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public Nullable<ColorDepth> ColorDepth { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public String Description { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public Int32 DesktopGroupUid { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public Boolean Enabled { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public Obrotro.Broker.Admin.SDK.User ExcludedUser { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public Boolean ExcludedUserFilterEnabled { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public Nullable<Int32> IconUid { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public Obrotro.Broker.Admin.SDK.User IncludedUser { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public Boolean IncludedUserFilterEnabled { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public Obrotro.Broker.Admin.SDK.LeasingBehavior LeasingBehavior { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public Int32 MaxPerEntitlementInstances { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public String Metadata { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public String PublishedName { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public String RestrictToTag { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public Nullable<Boolean> SecureIcaRequired { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public Obrotro.Broker.Admin.SDK.SessionReconnection SessionReconnection { get; set; }

    [Parameter(Mandatory=false, ParameterSetName="Filter")]
    [FilterParameter]
    public System.Guid UUID { get; set; }
}

}
