namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Cmdlets;

    /// <summary>
    /// The New-AdminAdministrator command.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "AdminAdministrator")]
    [OutputType(typeof(Administrator))]
	public class NewAdminAdministratorCommand : NewCmdletBase<Administrator>
    {
        #region Behavior

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="NewAdminAdministratorCommand"/> is enabled.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [FilterParameter]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the name of the new administrator.
        /// </summary>
        [FilterParameter]
        [Parameter(Mandatory = true, ParameterSetName = "ByName", Position = 1, ValueFromPipelineByPropertyName = true)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the sid of the new administrator.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "BySid", ValueFromPipelineByPropertyName = true)]
        [FilterParameter]
        public string Sid { get; set; }

        /// <summary>
        /// Register the proxy function
        /// </summary>
        protected override void RegisterWcfProxy()
        {
            // The proxy method is bound after the connection has opened; NewCmdletBase.Process
            // always calls through this delegate.
            this.ProxyCall = this.Proxy.NewAdminAdministrator;
        }
    }
    #endregion

}
