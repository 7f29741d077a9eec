namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Cmdlets;

    /// <summary>
    /// Cmdlet for adding admin rights to an existing administrator.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "AdminRight")]
    public class AddAdminRightCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the scope.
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
        /// Gets or sets the rights to add to the administrator.
        /// </summary>
        /// <value>The rights.</value>
        [Parameter(
            Mandatory = true, 
            ParameterSetName = "Multiple", 
            Position = 1, 
            ValueFromPipeline = true)]
        public Right[] InputObject { get; set; }
        /// <summary>
        /// Gets or sets the administrator for which the right should be
        /// created.
        /// </summary>
        /// <value>The administrator for which to create the right.</value>
        [Parameter(Mandatory = true)]
        public string Administrator { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the right covers all scopes.
        /// </summary>
        /// <value><c>true</c> if the right covers all scopes; otherwise, <c>false</c>.</value>
        [Parameter(Mandatory = false, ParameterSetName = "All")]
        public SwitchParameter All { get; set; }

        protected override ReturnRecord Process()
        {
            // Single builds one right from Scope and Role; Multiple uses the piped rights as
            // given.
            if (this.ParameterSetName.Equals("Single"))
            {
                this.InputObject = new [] { new Right(this.Scope, this.Role) };
            }

            // With the All set but the switch not given, InputObject stays null and that is what
            // is sent to the service.
            if (this.ParameterSetName.Equals("All") && this.All)
            {
                // zero guid stands for ALL scopes
                this.InputObject = new Right[] { new Right(System.Guid.Empty.ToString(), this.Role) };
            }

            // Each right is parsed by Right, which stores a GUID-shaped scope or role as an ID and
            // anything else as a name.
            return this.Proxy.AddRight(this.InputObject, this.Administrator, this.LoggingId);
        }
    }
}
