/*
 * Remove-LogOperation deletes logged operations in a date range directly from the logging
 * database. DeleteOperationLogger first records and authorizes the request and hands back the
 * connection string. The delete then runs while impersonating the supplied credentials.
 * StopLogging closes the record in every case, with a flag saying whether the delete finished.
 * Credentials come from one of three parameter sets: a PSCredential, a user name with a
 * SecureString, or a user name with a plain-text password.
 */
using System;
using System.Data.SqlClient;
using System.Management.Automation;
using System.Security;
using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Logging;
using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities;
using Obrotro.ConfigurationLogging.Sdk.Diagnostics;
using Obrotro.ConfigurationLogging.Sdk.Utility;
using Obrotro.ConfigurationLogging.Shared;
namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "LogOperation", DefaultParameterSetName = CredentialsObjectParamterSet)]
    public class RemoveLogOperationCommand : LoggingCmdletBase
    {
        private const string CredentialsObjectParamterSet = "CredentialsObject";
        private const string ManualCredentialsSecureParameterSet = "ManualCredentialsSecure";
        private const string ManualCredentialsParameterSet = "ManualCredentials";

        [Parameter(ParameterSetName = CredentialsObjectParamterSet, Mandatory = true)]
        public PSCredential DatabaseCredentials { get; set; }

        [Parameter(ParameterSetName = ManualCredentialsSecureParameterSet, Mandatory = true)]
        [Parameter(ParameterSetName = ManualCredentialsParameterSet, Mandatory = true)]
        public string UserName { get; set; }

        [Parameter(ParameterSetName = ManualCredentialsSecureParameterSet, Mandatory = true)]
        public SecureString SecurePassword { get; set; }

        [Parameter(ParameterSetName = ManualCredentialsParameterSet)]
        public string Password { get; set; }

        [Parameter]
        public DateTime? StartDateRange { get; set; }

        [Parameter]
        public DateTime? EndDateRange { get; set; }

        [Parameter]
        public SwitchParameter IncludeIncomplete { get; set; }

        protected override ReturnRecord Process()
        {
            Logger.TraceMsg("Starting Remove-LogOperation...");
            ReturnRecord result;

            // This stays false unless the delete returns. StopLogging in the finally block
            // receives it, including on the early return after a failed authorization.
            bool databaseWritingComplete = false;
            var logOperation = new DeleteOperationLogger(this.Proxy, this.LoggingId);
            try
            {
                // The end of the range defaults to now in UTC, while a missing start stays null.
                // The converted values are written back to the properties, so the logger and the
                // delete see the same range.
                this.EndDateRange = this.EndDateRange ?? DateTime.UtcNow;
                this.StartDateRange = DateTimeHelper.EnsureUtcIfSpecified(this.StartDateRange);
                this.EndDateRange = DateTimeHelper.EnsureUtcIfSpecified(this.EndDateRange);

                var username = this.GetUsername();
                var password = this.GetPassword();

                string domain = null;
                if (username.Contains("\\"))
                {
                    var splitted = username.Split(new[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                    if (splitted.Length == 2)
                    {
                        domain = splitted[0];
                        username = splitted[1];
                    }
                }

                Logger.TraceMsg("UserName: {0}", username ?? "<NULL>");
                Logger.TraceMsg("Domain: {0}", domain ?? "<NULL>");

                string connection;
                // Authorization receives the name as originally supplied, domain prefix included,
                // not the split parts used for impersonation below.
                result = logOperation.StartLoggingAndAuthorize(this.StartDateRange, this.EndDateRange, this.IncludeIncomplete.ToBool(), this.GetUsername(), out connection);
                if (!result.IsSuccess)
                {
                    return result;
                }

                ImpersonationContext.PerformImpersonatedOperation(
                    domain,
                    username,
                    password,
                    () =>
                    {
                        // The delete gets the logger's HighLevelOperationGuid along with the range
                        // and the IncludeIncomplete flag.
                        LocalDatabaseOperations.DeleteOperations(connection, this.StartDateRange, this.EndDateRange, this.IncludeIncomplete.IsPresent, logOperation.HighLevelOperationGuid);
                    });

                databaseWritingComplete = true;
                result = ReturnRecord.CreateRecord(ReturnCode.Success);
            }
            catch (SqlException ex)
            {
                Logger.TraceMsg("Database error '{0}' occurred deleting the config logging data", ex.Number);
                // Error number 18456 is mapped to UserLoginFailed; every other SQL error number
                // becomes UnexpectedDatabaseError.
                if (ex.Number == 18456)
                {
                    result = ReturnRecord.CreateRecord(ConfigurationLoggingStatus.UserLoginFailed);
                }
                else
                {
                    result = ReturnRecord.CreateRecord(ConfigurationLoggingStatus.UnexpectedDatabaseError);
                }
            }
            catch (Exception ex)
            {
                // Any other exception in the try block is reported as UserImpersonationFailed,
                // including ones from reading credentials, splitting names or impersonation.
                Logger.TraceMsg("An error occurred deleting the config logging data");
                Logger.TraceMsg(ex.ToString());
                result = ReturnRecord.CreateRecord(ConfigurationLoggingStatus.UserImpersonationFailed);
            }
            finally
            {
                logOperation.StopLogging(databaseWritingComplete);
            }

            return result;
        }

        private string GetUsername()
        {
            // Both manual parameter sets take the name from UserName.
            if (this.ParameterSetName.Equals(CredentialsObjectParamterSet))
            {
                return this.DatabaseCredentials.UserName;
            }
            else
            {
                return this.UserName;
            }
        }

        private SecureString GetPassword()
        {
            switch (this.ParameterSetName)
            {
                case CredentialsObjectParamterSet:
                    return this.DatabaseCredentials.Password;
                case ManualCredentialsParameterSet:
                    return this.WrapInsecurePassword();
                case ManualCredentialsSecureParameterSet:
                    return this.SecurePassword;
                // Any other set name throws, and Process reports that as UserImpersonationFailed.
                default:
                    throw new InvalidOperationException("The password was not specified");
            }
        }

        /// <summary>
        /// Copies the plain-text Password one character at a time into a new SecureString. Password
        /// is optional in its set; a null value throws here, which Process reports as
        /// UserImpersonationFailed.
        /// </summary>
        private SecureString WrapInsecurePassword()
        {
            var result = new SecureString();
            foreach (var c in this.Password)
            {
                result.AppendChar(c);
            }

            return result;
        }
    }
}
