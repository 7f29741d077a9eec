/*
 * Lists registered service instances through the property-filtering get path, picking one of two
 * service contracts at connect time. OpenConnection tries the base connection first and builds a
 * V1 client only when that fails. A non-null clientV1 then sends CommonGet to the V1 proxy instead
 * of the base implementation, and the V1 result is converted so callers get one ReturnRecord type
 * either way.
 */
using Obrotro.Configuration.Sdk.Utility;

using System;
using System.Management.Automation;

namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    /// <summary>
    /// Retrieves a list of service instances registered with the Configuration Service.
    /// </summary>
    [Cmdlet("Get", "ConfigRegisteredServiceInstance")]
    [OutputType(typeof (ServiceInstance))]
    public class GetConfigRegisteredServiceInstanceCommand : PropertyFilteringGetCmdletBase
    {
        /// <summary>
        /// All filter properties are declared the same way; the two Guid properties and Version are
        /// value types, so when unbound they hold Guid.Empty or 0 rather than null.
        /// </summary>
        [FilterParameter]
        [Parameter]
        public Guid ServiceInstanceUid { get; set; }

        [FilterParameter]
        [Parameter]
        public Guid ServiceGroupUid { get; set; }

        [FilterParameter]
        [Parameter]
        public string ServiceGroupName { get; set; }

        [FilterParameter]
        [Parameter]
        public string ServiceType { get; set; }

        [FilterParameter]
        [Parameter]
        public string Address { get; set; }

        [FilterParameter]
        [Parameter]
        public string Binding { get; set; }

        [FilterParameter]
        [Parameter]
        public int Version { get; set; }

        [FilterParameter]
        [Parameter]
        public string ServiceAccountSid { get; set; }

        [FilterParameter]
        [Parameter]
        public string InterfaceType { get; set; }

        [FilterParameter]
        [Parameter]
        public string Metadata { get; set; }

        private V1.ConfigurationServiceClient clientV1;

        protected V1.IConfigurationService ProxyV1
        {
            get { return clientV1; }
        }

        protected override bool OpenConnection(bool terminateOnFailure)
        {
            // Passing false stops the base attempt from terminating, so the V1 fallback can run; a
            // base success returns true at once and leaves clientV1 untouched. In the fallback, an
            // AdminConnectionException always terminates, a CommunicationException is reported
            // only when terminateOnFailure is set and is otherwise swallowed, and any other
            // exception goes to HandleConnectionException; the result is whether clientV1 got
            // built.
            if (!base.OpenConnection(false))
            {
                try
                {
                    clientV1 = new V1.ConfigurationServiceClient(AdminAddress, AdminBinding);
                }
                catch (AdminConnectionException ex)
                {
                    ThrowTerminatingError(ErrorRecordGenerator(ex));
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    if (terminateOnFailure)
                    {
                        HandleConnectionException(ex);
                    }
                }
                catch (System.Exception ex)
                {
                    HandleConnectionException(ex);
                }
            }
            else
            {
                return true;
            }
            return clientV1 != null;
        }

        protected override ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records,
            string operationName, System.Collections.Generic.Dictionary<string, object> arguments,
            System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip,
            int maximumResultCount, bool returnTotalAvailableResultCount)
        {
            // A null clientV1 means the base connection is in use, so the base query runs as
            // GetRegisteredServiceInstance; the V1 call uses another operation name, omits
            // propertyList, and has its ReturnType namespace prefix rewritten by ConvertToV2.
            if (clientV1 == null)
            {
                return base.CommonGet(out totalAvailableResultCount, out records, "GetRegisteredServiceInstance", arguments,
                    variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount);
            }

            return V1.ReturnRecord.ConvertToV2(ProxyV1.CommonGet(out totalAvailableResultCount, out records,
                "GetConfigRegisteredServiceInstance", arguments, variables, skip, maximumResultCount,
                returnTotalAvailableResultCount));
        }
    }

}
