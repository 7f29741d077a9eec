/*
 * Asks the broker admin service to test a database connection string, optionally with SQL login
 * details, and writes the returned message and error map as a ServiceStatusInfo. Three parameter
 * sets exist: WindowsAuth with only DBConnection, SqlCredentials taking a PSCredential, and
 * SqlLoginAndPassword taking Login and a SecureString. A PSCredential is unpacked into Login and
 * Password first, so both SQL sets take the same path. The password is turned into network-form
 * bytes, which are cleared right after the call.
 */
using System;
using System.Management.Automation;
using Obrotro.Broker.Admin.SDK.SupportClasses;
using Obrotro.Fma.Sdk.Utilities.Service;
using System.Runtime.InteropServices;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Validates the Broker database connection information.
    /// </summary>
    [OutputType(typeof(ServiceStatusInfo))]
    [Cmdlet(VerbsDiagnostic.Test, CmdletNouns.BrokerDBConnection, 
        DefaultParameterSetName="WindowsAuth")]
    public class TestBrokerDBConnectionCommand : WCFCmdletBase
    {
        /// <summary>
        /// The database connection of which to test.
        /// </summary>
        [ValidateNotNullOrEmpty]
        [Parameter(ParameterSetName="WindowsAuth", Position=0, Mandatory=true)]
        [Parameter(ParameterSetName="SqlCredentials", Position=0, Mandatory=true)]
        [Parameter(ParameterSetName="SqlLoginAndPassword", Position=0, Mandatory=true)]
        public String DBConnection { get; set; }

        /// <summary>
        /// The credentials for the Sql database.
        /// </summary>
        [ParameterAttribute(Mandatory = true, Position = 1, ParameterSetName = "SqlCredentials")]
        [ValidateNotNull]
        public PSCredential Credentials { get; set; }

        /// <summary>
        /// The login of the Sql database.
        /// </summary>
        [ParameterAttribute(Mandatory = true, Position = 1, ParameterSetName = "SqlLoginAndPassword")]
        [ValidateNotNullOrEmpty]
        public String Login { get; set; }

        /// <summary>
        /// The password for the Sql database.
        /// </summary>
        [ParameterAttribute(Mandatory = true, Position = 2, ParameterSetName = "SqlLoginAndPassword")]
        [ValidateNotNull]
        public System.Security.SecureString Password { get; set; }

        protected override void BeginProcessing()
        {
            base.BeginProcessing();

            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            // Only the SqlCredentials set supplies Credentials; its user name and password
            // overwrite Login and Password before anything else reads them.
            if (this.Credentials != null)
            {
                this.Login = this.Credentials.UserName;
                this.Password = this.Credentials.Password;
            }

            // Starts as an unallocated handle; PasswordToNetworkForm receives it by ref, and the
            // outer finally frees it only if it became allocated.
            GCHandle decryptedDbPasswordHandle = new GCHandle();
            try
            {
                ReturnRecord result;
                string message;
                System.Collections.Generic.Dictionary<string, string> error;
                // The converted bytes are kept in a local array so they can be zeroed as soon as
                // the service call finishes.
                byte[] passwordBytes = SqlAuthentication.PasswordToNetworkForm(this.Password, ref decryptedDbPasswordHandle);

                try
                {
                    result = proxy.TestDBConnection(out message, out error, SnapIn.Version,
                        this.DBConnection, this.Login, passwordBytes);
                }
                finally
                {
                    // This inner finally zeroes the password bytes whether the call returns or
                    // throws, before the outer catch blocks handle any exception.
                    if (passwordBytes != null)
                    {
                        Array.Clear(passwordBytes, 0, passwordBytes.Length);
                    }
                }

                if (result.IsSuccess)
                {
                    // On success both out values, the message and the error dictionary, are
                    // wrapped together into one output object.
                    this.WriteObject(new ServiceStatusInfo(message, error));
                }
                else
                {
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(result));
                }
            }
            catch (PipelineStoppedException)
            {
                throw; // Don't interfere with PowerShell pipeline termination (causes hang)
            }
            catch (Exception exception)
            {
                this.PerformErrorAction(this.SdkErrorRecordForException(exception));
            }
            finally
            {
                // Frees the handle filled in by PasswordToNetworkForm on every exit path, then
                // forces a garbage collection at once.
                if (decryptedDbPasswordHandle.IsAllocated)
                {
                    decryptedDbPasswordHandle.Free();
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// All work happens in BeginProcessing, so nothing runs per pipeline record.
        /// </summary>
        protected override void DoProcessRecord() { }
    }
}
