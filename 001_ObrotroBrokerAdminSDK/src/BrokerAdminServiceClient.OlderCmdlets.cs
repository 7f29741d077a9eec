/*
 * Adds four operations to the partial BrokerAdminServiceClient, each forwarding its arguments and
 * out parameters unchanged to the base class's Channel and returning the service's ReturnRecord.
 * Each matches the IBrokerAdminService operation of the same name and signature.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;

    /// <summary>
    /// The operations that only the cmdlets of older generator versions call.
    /// </summary>
    public partial class BrokerAdminServiceClient
    {
        public ReturnRecord NewChbGpoBlob(out GpoBlob sdkObject, Version snapinVersion, bool isSiteBlob, string description, Guid? loggingId, string cmdletName) {
            return base.Channel.NewChbGpoBlob(out sdkObject, snapinVersion, isSiteBlob, description, loggingId, cmdletName);
        }

        /// <summary>
        /// The error id is a Guid here because GPO blobs are identified by Guid, as uniqueIDs
        /// shows.
        /// </summary>
        public ReturnRecord RemoveChbGpoBlobByUniqueId(out Guid errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, Guid[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId) {
            return base.Channel.RemoveChbGpoBlobByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord ResetDbInstance(Version snapinVersion) {
            return base.Channel.ResetDbInstance(snapinVersion);
        }

        public ReturnRecord StartBrokerCatalogAnalysis(Version snapinVersion, SdkObjectReference[] objRefs, Guid? loggingId) {
            return base.Channel.StartBrokerCatalogAnalysis(snapinVersion, objRefs, loggingId);
        }
    }
}
