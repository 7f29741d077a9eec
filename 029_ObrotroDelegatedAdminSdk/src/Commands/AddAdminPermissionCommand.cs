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
    /// PowerShell command to give administrators permission to a role.
    /// </summary>
    /// <seealso cref="Obrotro.DelegatedAdmin.Sdk.Cmdlets.LoggingCmdletBase" />
    [Cmdlet(VerbsCommon.Add, "AdminPermission")]
    public class AddAdminPermissionCommand : LoggingCmdletBase
    {
        /// <summary>
        /// The permissions to grant.
        /// </summary>
        private readonly List<string> permissionsToAdd = new List<string>();

        /// <summary>
        /// Gets or sets the role.
        /// </summary>
        /// <value>The role.</value>
        [Parameter(Mandatory = true)]
        public string Role { get; set; }

        /// <summary>
        /// Gets or sets the input objects.  These are the permissions to add.
        /// </summary>
        /// <value>The input objects for this command.</value>
        [Parameter(ParameterSetName = "ByInputObject", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public Permission[] InputObject { get; set; }

        /// <summary>
        /// Gets or sets the permissions to add.  These are the IDs of the permissions to add.
        /// </summary>
        /// <value>The permissions to grant via ID.</value>
        [Parameter(ParameterSetName = "ById", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        [Alias("Id")]
        public string[] Permission { get; set; }

        #region CmdletBase Members.
        /// <summary>
        /// Process the data.
        /// </summary>
        /// <returns><see cref="ReturnRecord"/> for the command execution.</returns>
        protected override ReturnRecord Process()
        {
            // Process runs once per pipeline record, so IDs from every record accumulate here and
            // are sent in one call from EndProcessing.
            if (this.InputObject != null)
            {
                this.permissionsToAdd.AddRange(this.InputObject.Select(p => p.Id));
            }

            if (this.Permission != null)
            {
                this.permissionsToAdd.AddRange(this.Permission);
            }

            return ReturnRecord.CreateRecord(ReturnCode.Success);
        }

        /// <summary>
        /// End processing stage of command
        /// </summary>
        protected override void EndProcessing()
        {
            try
            {
                string[] permissions = this.permissionsToAdd.ToArray();
                // All collected permissions go to the service in a single request; an empty list
                // is still sent when nothing arrived.
                var returnData = this.Proxy.AddPermission(permissions, this.Role, this.LoggingId);

                // A failure reported by the service becomes a terminating error, since per-record
                // return values are no longer available at this stage.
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
                this.ThrowTerminatingError(
                    SdkErrorRecord.CreateErrorRecord(communicationException, ReturnCode.CommunicationError));
            }
            catch (Exception ex)
            {
                // Any other exception is reported as a terminating error too, so
                // base.EndProcessing is reached only on success.
                this.ThrowTerminatingError(
                    SdkErrorRecord.CreateErrorRecord(ex, ReturnCode.ExceptionThrown));
            }

            base.EndProcessing();
        }
        #endregion
    }
}
