/*
 * Declares two tagged enums whose members take implicit values numbered from zero in declaration
 * order.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using Obrotro.Fma.Sdk.Dal;
    using Obrotro.Fma.Sdk.SDKTools.Sdk.AutoGeneration;

    [SqlDefine("GPOFT"), SdkPreserveValues]
    public enum GpoFilterType
    {
        AccessControl,
        BranchRepeater,
        ClientIP,
        ClientName,
        DesktopGroup,
        DesktopKind,
        DesktopTag,
        /// <summary>
        /// Position sets the value, so OU is 7 and User 8.
        /// </summary>
        OU,
        User,
    }

    [SqlDefine("GPOPST"), SdkPreserveValues]
    public enum GpoPolicySetType
    {
        SitePolicies,
        DeliveryGroupPolicies,
        SiteTemplates,
        CustomTemplates,
    }
}
