namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System;
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Cmdlets;

    /// <summary>
    /// Cmdlet for removing admin rights to an existing administrator.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "AdminRight")]
    public class RemoveAdminRightCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the scope for which to remove rights.
        /// </summary>
        /// <value>The scope.</value>
        [Parameter(Mandatory = true, ParameterSetName = "Single")]
        public string Scope { get; set; }
        /// <summary>
        /// Gets or sets the role.
        /// </summary>
        /// <value>The role.</value>
        [Parameter(
            Mandatory = true, 
            ParameterSetName = "All")]
        [Parameter(
            Mandatory = true, 
            ParameterSetName = "Single")]
        public string Role { get; set; }

        /// <summary>
        /// Gets or sets the rights to remove from the administrator.
        /// </summary>
        /// <value>The rights.</value>
        [Parameter(
            Mandatory = true, 
            ParameterSetName = "Multiple", 
            Position = 1, 
            ValueFromPipeline = true)]
        public Right[] InputObject { get; set; }
        /// <summary>
        /// Gets or sets the administrator for which the right should be removed.
        /// </summary>
        /// <value>The administrator for which to remove the right.</value>
        [Parameter(Mandatory = true)]
        public string Administrator { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether everything should be removed.
        /// </summary>
        /// <value><c>true</c> if everything should be removed; otherwise, <c>false</c>.</value>
        [Parameter(Mandatory = false, ParameterSetName = "All")]
        public SwitchParameter All { get; set; }

        protected override ReturnRecord Process()
        {
            // Single builds one right from Scope and Role; Multiple removes the piped rights as
            // given.
            if (this.ParameterSetName.Equals("Single"))
            {
                this.InputObject = new [] { new Right(this.Scope, this.Role) };
            }

            // With the All set but no switch, InputObject stays null and that is what is sent to
            // the service.
            if (this.ParameterSetName.Equals("All") && this.All)
            {
                // zero guid removes ALL scopes
                this.InputObject = new Right[] { new Right(System.Guid.Empty.ToString(), this.Role) };
            }

            // Rights are parsed by Right, so a GUID-shaped scope or role is matched by ID and
            // anything else by name.
            return this.Proxy.RemoveRight(this.InputObject, this.Administrator, this.LoggingId);
        }
    }
}
