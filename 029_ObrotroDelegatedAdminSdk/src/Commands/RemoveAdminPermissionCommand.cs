namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using System.ServiceModel;
    using Obrotro.DelegatedAdmin.Sdk.Cmdlets;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    /// <summary>
    /// Provides a command to remove one or more permissions from 
    /// a role.
    /// </summary>
    /// <seealso cref="Obrotro.DelegatedAdmin.Sdk.Cmdlets.LoggingCmdletBase" />
    [Cmdlet(VerbsCommon.Remove, "AdminPermission")]
    public class RemoveAdminPermissionCommand : LoggingCmdletBase
    {
        /// <summary>
        /// List of permissions for which to be removed.
        /// </summary>
        private readonly List<string> permissionsToRemove = new List<string>();

        /// <summary>
        /// Gets or sets the role.
        /// 
        /// Required.
        /// </summary>
        /// <value>The role name or guid.</value>
        [Parameter(Mandatory = true)]
        public string Role { get; set; }

        /// <summary>
        /// Gets or sets the permissions which are to be removed.
        /// </summary>
        /// <value>The input to process.</value>
        [Parameter(
            ParameterSetName = "ByInputObject", 
            Mandatory = true, 
            Position = 1, 
            ValueFromPipeline = true)]
        public Permission[] InputObject { get; set; }

        /// <summary>
        /// Gets or sets the permissions which are to be removed.
        /// 
        /// Values should be names or guids of the permissions.
        /// </summary>
        /// <value>The permissions to be removed.</value>
        [Parameter(
            ParameterSetName = "ById", 
            Mandatory = true, 
            Position = 1, 
            ValueFromPipelineByPropertyName = true)]
        [Alias("Id")]
        public string[] Permission { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether all permissions assigned to the role should be removed.
        /// </summary>
        [Parameter(ParameterSetName = "AllPerms", Mandatory = true)]
        public SwitchParameter All { get; set; }

        #region CmdletBase Members.
        /// <summary>
        /// Process the command.
        /// </summary>
        /// <returns><see cref="ReturnRecord"/> of the given command.</returns>
        protected override ReturnRecord Process()
        {
            // collect all of the permission IDs for each inputObject
            if (this.InputObject != null)
            {
                // Identifiers gathered over all pipeline records are removed together in
                // EndProcessing.
                this.permissionsToRemove.AddRange(this.InputObject.Select(p => p.Id));
            }

            if (this.Permission != null)
            {
                this.permissionsToRemove.AddRange(this.Permission);
            }

            // don't do anything here.
            return ReturnRecord.CreateRecord(ReturnCode.Success);
        }

        /// <summary>
        /// Process the command.
        /// </summary>
        protected override void EndProcessing()
        {
            try
            {
                // With All, null is sent instead of a list so the service removes every permission
                // on the role; an empty list is sent otherwise when nothing was collected.
                string[] permissions = this.All ? null : this.permissionsToRemove.ToArray();

                var returnData = this.Proxy.RemovePermission(
                    permissions,
                    this.Role,
                    this.LoggingId);

                // A failure reported by the service becomes a terminating error because there is
                // no per-record return at this stage.
                if (!returnData.IsSuccess)
                {
                    // Terminating error: the request was processed, but processing error was reported
                    // in return data.
                    this.ThrowTerminatingError(CreateErrorRecordForReturnRecord(returnData));
                }
            }
            catch (CommunicationException communicationException)
            {
                // Terminating error: no communication to the service
                this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(communicationException, ReturnCode.CommunicationError));
            }
            catch (Exception ex)
            {
                // Any other exception is also terminating, so base.EndProcessing runs only on
                // success.
                this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(ex, ReturnCode.ExceptionThrown));
            }

            base.EndProcessing();
        }
#endregion
    }
}
