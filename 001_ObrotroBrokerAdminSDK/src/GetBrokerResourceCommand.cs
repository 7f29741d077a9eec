using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// GetBrokerResourceCommand.
    /// </summary>
    [Cmdlet("Get", "BrokerResource")]
    public class GetBrokerResourceCommand : WCFCmdletBase
    {
        #region Parameters
        /// <summary>
        /// User to check resources for.
        /// </summary>
        [Parameter(Mandatory = true, Position = 1)]
        public string User
        { get; set; }

        /// <summary>
        /// Groups the user is in.
        /// </summary>
        [Parameter(Mandatory = false)]
        public string[] Groups
        { get; set; }

        /// <summary>
        /// Tenant Id
        /// </summary>
        [Parameter(Mandatory = false)]
        [ValidateNotNull]
        public Guid? TenantId
        { get; set; }
        
        /// <summary>
        /// The name of the client device.
        /// </summary>
        [Parameter(Mandatory = false)]
        public string ClientName
        { get; set; }

         /// <summary>
        /// The IP address of the client device.
        /// </summary>
        [Parameter(Mandatory = false)]
        public string ClientIP
        { get; set; }

        /// <summary>
        /// A flag indicating whether the request is received via an Access Gateway appliance.
        /// </summary>
        [Parameter(Mandatory = false)]
        public bool? ViaAG
        { get; set; }
        
        /// <summary>
        /// Smart Access Tags associated with the request.
        /// </summary>
        [Parameter(Mandatory = false)]
        public string[] SmartAccessTags
        { get; set; }

        /// <summary>
        /// A flag indicating whether the request is from a client that supports VRE.
        /// </summary>
        [Parameter(Mandatory = false)]
        public bool? AppProtectionCapable
        { get; set; }
        #endregion

        #region Overriden Methods
        /// <summary>
        /// BeginProcessing override.
        /// </summary>
        protected override void BeginProcessing() 
        {
	        base.BeginProcessing();
	        // The single query runs in BeginProcessing because User, which is mandatory, cannot
	        // come from the pipeline; DoProcessRecord does nothing.
	        CallProxy();
        }

        /// <summary>
        /// CallProxyLogic override.
        /// </summary>
        protected override void CallProxyLogic(IBrokerAdminService proxy) 
        {
	        try 
            {
                Object[] resources;
                // Optional parameters that were not given are passed as null, leaving the service
                // to decide how to treat a missing filter.
                ReturnRecord results = proxy.GetChbResource(out resources, User, Groups, TenantId, ClientName, ClientIP, ViaAG, SmartAccessTags, AppProtectionCapable);
                if (results.IsSuccess)
                {
                    if (resources != null)
                    {
                        // Enumerating the array writes each resource as its own pipeline object; a
                        // null array with success writes nothing.
                        this.WriteObject(resources, true);
                    }
                }
                else
                {
                    // A failed return record becomes an error record, and nothing is written to
                    // the pipeline.
                    PerformErrorAction(ErrorRecordForReturnRecord(results));
                }
            } 
            catch (PipelineStoppedException) 
            {
	            // If a pipeline is stopped there is no point in doing any more work, just
                // throw this special exception which all cmdlets must rethrow.
                throw;
            } 
            catch (Exception e) 
            {
                // Report an unhandled exception.
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }

        /// <summary>
        /// DoProcessRecord override.
        /// </summary>
        protected override void DoProcessRecord()
        {
            // Not used, as pipeline cannot provide User, and that is the only param for query.
        }
        #endregion
    }
}
