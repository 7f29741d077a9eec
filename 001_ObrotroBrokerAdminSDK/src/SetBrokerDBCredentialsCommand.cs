/*
 * Sends a database login and password to the broker admin service, taken either from a
 * PSCredential or from separate Login and Password parameters.
 * SqlAuthentication.PasswordToNetworkForm turns the password into a byte array and may allocate a
 * GCHandle. The bytes are zeroed right after the service call, and the handle is freed at the end.
 * Nothing is written to the pipeline on success.
 */
using System;
using System.Management.Automation;
using System.Runtime.InteropServices;
using Obrotro.Broker.Admin.SDK.SupportClasses;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.Set, "BrokerDBCredentials", DefaultParameterSetName = "Credentials")]
    public class SetBrokerDBCredentialsCommand : LoggingCmdletBase
    {
        [Parameter(Mandatory = true, Position = 1, ParameterSetName = "Credentials")]
        [AllowNull]
        public PSCredential Credentials { get; set; }

        [Parameter(Mandatory = true, Position = 1, ParameterSetName = "LoginAndPassword")]
        public string Login { get; set; }

        [Parameter(Mandatory = true, Position = 2, ParameterSetName = "LoginAndPassword")]
        public System.Security.SecureString Password { get; set; }

        /// <exclude/>
        protected override void BeginProcessing()
        {
            base.BeginProcessing();

            CallProxy();
        }

        /// <exclude/>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            // A PSCredential takes priority by copying its user name and password into Login and
            // Password, so the rest of the method reads only those two. A null Credentials leaves
            // both of them null.
            if (Credentials != null)
            {
                Login = Credentials.UserName;
                Password = Credentials.Password;
            }

            // The handle starts unallocated, so the finally block frees it only if
            // PasswordToNetworkForm allocated one.
            GCHandle handle = default(GCHandle);
            try
            {
                byte[] passwordBytes = SqlAuthentication.PasswordToNetworkForm(Password, ref handle);
                ReturnRecord result;
                try
                {
                    result = proxy.SetDBCredentials(Login, passwordBytes, LoggingId);
                }
                finally
                {
                    // The zeroing sits in a finally block so the plain password bytes are wiped
                    // even when SetDBCredentials throws.
                    if (passwordBytes != null)
                    {
                        Array.Clear(passwordBytes, 0, passwordBytes.Length);
                    }
                }

                if (!result.IsSuccess)
                {
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(result));
                }
            }
            catch (Exception e) when (!(e is PipelineStoppedException))
            {
                // The exception filter lets a pipeline stop pass through untouched, while every
                // other failure, including one from the conversion, is reported here.
                this.PerformErrorAction(this.SdkErrorRecordForException(e));
            }
            finally
            {
                if (handle.IsAllocated)
                {
                    // We would like to release all the memory we can, but this isn't fully deterministic, do not rely on it.
                    handle.Free();
                    GC.Collect();
                }
            }
        }

        /// <exclude/>
        protected override void DoProcessRecord() { }
    }
}
