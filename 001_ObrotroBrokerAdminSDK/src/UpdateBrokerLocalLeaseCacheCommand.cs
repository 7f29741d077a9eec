/*
 * Asks the broker to refresh its local lease cache for a chosen set of object kinds. Each switch
 * adds one BrokerCacheObjects flag to a mask, and giving no switch at all means every kind. The
 * service call is made once, from EndProcessing, after all pipeline input has been handled. The
 * cmdlet name is sent along with the version, the mask and the logging id.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsData.Update, "BrokerLocalLeaseCache")]
    public class UpdateBrokerLocalLeaseCacheCommand : LoggingCmdletBase
    {
        /// <summary>
        /// This combines all five flags and is used when no switch selected anything.
        /// </summary>
        private const BrokerCacheObjects AllObjects =
            BrokerCacheObjects.Applications | BrokerCacheObjects.Desktops | BrokerCacheObjects.Icons |
            BrokerCacheObjects.Workers | BrokerCacheObjects.Leases;

        [Parameter]
        public SwitchParameter Workers { get; set; }
        [Parameter]
        public SwitchParameter Applications { get; set; }
        [Parameter]
        public SwitchParameter Icons { get; set; }
        [Parameter]
        public SwitchParameter Desktops { get; set; }
        [Parameter]
        public SwitchParameter Leases { get; set; }

        /// <exclude/>
        protected override void DoProcessRecord() { }

        /// <exclude/>
        protected override void EndProcessing()
        {
            // Calling the proxy here rather than in BeginProcessing makes the single service call
            // happen after all input has been processed.
            CallProxy();
        }

        /// <exclude/>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                BrokerCacheObjects cacheObjects = BrokerCacheObjects.None;

                if (Workers)
                {
                    cacheObjects |= BrokerCacheObjects.Workers;
                }
                if (Applications)
                {
                    cacheObjects |= BrokerCacheObjects.Applications;
                }
                if (Icons)
                {
                    cacheObjects |= BrokerCacheObjects.Icons;
                }
                if (Desktops)
                {
                    cacheObjects |= BrokerCacheObjects.Desktops;
                }
                if (Leases)
                {
                    cacheObjects |= BrokerCacheObjects.Leases;
                }

                // For example, -Icons -Leases gives Icons | Leases. Passing no switches, or only
                // switches set to false such as -Workers:$false, leaves None here, which is
                // widened to AllObjects.
                if (cacheObjects == BrokerCacheObjects.None)
                {
                    cacheObjects = AllObjects;
                }

                // The service receives the literal cmdlet name alongside the version, the mask and
                // the logging id.
                ReturnRecord result = proxy.UpdateBrokerLocalLeaseCache(SnapIn.Version, cacheObjects, LoggingId, "Update-BrokerLocalLeaseCache");

                if (!result.IsSuccess)
                {
                    this.PerformErrorAction(ErrorRecordForReturnRecord(result));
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
                this.PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
