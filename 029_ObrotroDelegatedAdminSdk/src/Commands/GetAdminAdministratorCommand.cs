namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Cmdlets;

    /// <summary>
    /// The Get-AdminAdministrator command.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "AdminAdministrator", DefaultParameterSetName = "Filter")]
    [OutputType(typeof(Administrator))]
    public class GetAdminAdministratorCommand : PropertyFilteringGetCmdletBase
    {
        /// <summary>
        /// Gets or sets the sid.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [FilterParameter]
        public string Sid { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [Parameter(Mandatory = false, Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [FilterParameter]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="GetAdminAdministratorCommand"/> is enabled.
        /// </summary>
        [Parameter(Mandatory = false)]
        [FilterParameter]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the metadata.
        /// </summary>
        /// <value>
        /// The metadata.
        /// </value>
        [Parameter(Mandatory = false)]
        [FilterParameter]
        public string Metadata { get; set; }
    }
}
