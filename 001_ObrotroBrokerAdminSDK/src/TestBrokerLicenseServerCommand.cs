using System.Management.Automation;
using System;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// TestBrokerLicenseServerCommand returns a string.
    /// </summary>
    [OutputType(typeof(string))]
    [Cmdlet("Test", "BrokerLicenseServer")]
    public class TestBrokerLicenseServerCommand : WCFCmdletBase
    {

        #region Parameters
        /// <summary>
        /// The computer name of the license server to test against
        /// </summary>
        [Parameter(Mandatory = true, Position = 1)]
        public string ComputerName
        { get; set; }

        /// <summary>
        /// The port of the license server to test against
        /// </summary>
        [Parameter(Mandatory = false, Position = 2)]
        public int Port
        { get; set; }

        #endregion

        #region Overriden Methods
        /// <summary>
        /// BeginProcessing override.
        /// </summary>
        protected override void BeginProcessing()
        {
            base.BeginProcessing();
            CallProxy();
        }

        /// <summary>
        /// CallProxyLogic override that handle the TestLicenseServer command
        /// using WCF service
        /// </summary>
        /// <param name="proxy">The WCF service object that handles requests</param>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                int? port = null;
                // Port is an int with default 0, so BoundParameters is checked to tell an omitted
                // port, sent as null, from an explicit 0.
                if (MyInvocation.BoundParameters.ContainsKey("Port"))
                {
                    port = Port;
                }
                string results;
                // The test is run once in BeginProcessing because all inputs are command-line
                // parameters.
                ReturnRecord rr = proxy.TestLicenseServer(out results, SnapIn.Version, ComputerName, port);
                if (rr.IsSuccess)
                {
                    WriteObject(results);
                    // Returning here keeps the failure path below from running after a success.
                    return;
                }
                PerformErrorAction(ErrorRecordForReturnRecord(rr));
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }

        /// <summary>
        /// DoProcessRecord override.
        /// </summary>
        protected override void DoProcessRecord()
        {
        }
        #endregion
    }
}
