/*
 * Creates a broker user from either a security identifier or a user name and writes the returned
 * User description to the pipeline. The two parameters sit in separate mandatory parameter sets,
 * so each call binds exactly one of them. CallProxyLogic then makes the same NewUser call with
 * whichever one is set.
 */
using System;
using System.Management.Automation;
using System.Security.Principal;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.New, "BrokerUser")]
    [OutputType(typeof(User))]
    public class NewBrokerUserCommand : WCFCmdletBase
    {
        /// <summary>
        /// This parameter is bound only in the SecurityIdentifier set, and when it is present it is
        /// used instead of Name.
        /// </summary>
        [Parameter(Mandatory = true, Position = 1, ParameterSetName = "SecurityIdentifier")]
        public SecurityIdentifier SID { get; set; }

        [Parameter(Mandatory = true, Position = 1, ParameterSetName = "UserName")]
        public string Name { get; set; }

        /// <exclude/>
        protected override void BeginProcessing()
        {
            base.BeginProcessing();

            CallProxy();
        }

        /// <exclude/>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord result;
                User userDescription;
                // A SID is sent as the string SecurityIdentifier.ToString produces, so both
                // branches pass a string to the same NewUser call. When SID is null, Name is
                // passed exactly as given.
                if (SID != null)
                {
                    result = proxy.NewUser(out userDescription, SnapIn.Version, SID.ToString());
                }
                else
                {
                    result = proxy.NewUser(out userDescription, SnapIn.Version, Name);
                }
                if (result.IsSuccess)
                {
                    WriteObject(userDescription);
                }
                else
                {
                    this.PerformErrorAction(this.ErrorRecordForReturnRecord(result));
                }
            }
            catch (PipelineStoppedException)
            {
                // This should be rethrown such that the pipelne terminates as expected.
                // Otherwise, subsequent code will be executed, generating unpredicted results.
                throw;
            }
            catch (Exception e)
            {
                this.PerformErrorAction(this.SdkErrorRecordForException(e));
            }
        }

        /// <exclude/>
        protected override void DoProcessRecord() { }
    }
}
