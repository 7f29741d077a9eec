using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// The types of PAs
    /// </summary>
    [Obrotro.Fma.Sdk.SDKTools.Sdk.AutoGeneration.SdkPreserveValues]
    [Obrotro.Fma.Sdk.Dal.SqlDefine("PAT")]
    public enum PackagedApplicationType
    {
        /// <summary>
        /// Not a packaged application.
        /// </summary>
        NotApplicable = 0,

        /// <summary>
        /// App-V Single Admin PA.
        /// </summary>
        AppVSingleAdmin = 1,
            
        /// <summary>
        /// App-V Dual Admin PA.
        /// </summary>
        AppVDualAdmin = 2,

        /// <summary>
        /// msix
        /// </summary>
        Msix = 3,

        /// <summary>
        /// app attach
        /// </summary>
        AppAttach = 4,

        /// <summary>
        /// Flexapp
        /// </summary>
       FlexApp = 5,
    }
}
