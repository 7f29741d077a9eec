using Obrotro.DeliveryServices.Logging.Attributes;
using Obrotro.DeliveryServices.Logging.Common;

namespace Obrotro.DeliveryServices.DazzleResources.Web
{
    [LoggingConstantsClass]
    public static class DazzleResourcesLogger
    {
        [LoggingCategory("Dazzle Resources")]
        public static readonly short DazzleResourcesCategory = 1;

        /// <summary>
        /// Message id for LogDataStoreFailure, which always logs it under DazzleResourcesCategory
        /// as an error with fixed text.
        /// </summary>
        public static readonly short DataStoreFailureId = 1;

        internal static void LogDataStoreFailure()
        {
            Logger.LogMessage(DataStoreFailureId, DazzleResourcesCategory, MessageType.Error, null, "The data store did not answer the request.");
        }
    }
}
