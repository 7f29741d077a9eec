namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    using System;
    using System.Management.Automation;

    using Obrotro.Configuration.Sdk.Utility;

    /// <summary>
    /// All work is done by the base class; these properties are picked up as filter arguments
    /// through their FilterParameter attributes.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "ConfigServiceGroup")]
    [OutputTypeAttribute(typeof(ServiceGroup))]
    public class GetConfigServiceGroupCommand : CommonGetCmdletBase
    {
        /// <summary>
        /// Gets or sets the ServiceGroupUid.
        /// </summary>
        [Parameter]
        [FilterParameter]
        public Guid ServiceGroupUid { get; set; }

        /// <summary>
        ///  Gets or sets the ServiceGroupName.
        /// </summary>
        [Parameter]
        [FilterParameter]
        public string ServiceGroupName { get; set; }

        /// <summary>
        /// Gets or sets the ServiceType.
        /// </summary>
        [Parameter]
        [FilterParameter]
        public string ServiceType { get; set; }
    }
}
