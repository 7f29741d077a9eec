/*
 * Writes the web application's lifecycle and startup-failure events to the shared Logger. Each
 * event goes under the Web Application category with its own short event ID and a localized
 * message from the project resources. The two information helpers pass a null exception, while the
 * two error helpers pass the caught exception through so its details reach the log.
 */
using Obrotro.DeliveryServices.Logging;
using Obrotro.DeliveryServices.Logging.Attributes;
using Obrotro.DeliveryServices.Logging.Common;
namespace Obrotro.DeliveryServices.WebApplication
{
    using System;

    using Obrotro.DeliveryServices.WebApplication.Properties;

    [LoggingConstantsClass]
    public static class WebApplicationLogger
    {
        [LoggingCategory("Web Application")]
        public static readonly short WebApplicationCategory = 1;

        /// <summary>
        /// Event IDs 1 to 4 share category 1, and each helper pairs one ID with one resource
        /// message. Renumbering a field changes the ID recorded for that event.
        /// </summary>
        public static readonly short ApplicationStartingId = 1;

        public static readonly short ApplicationStoppingId = 2;

        public static readonly short FailedToParseRoutesId = 3;
        public static readonly short StartupInitializationErrorId = 4;

        internal static void ApplicationStarted()
        {
            Logger.LogMessage(ApplicationStartingId, WebApplicationCategory, MessageType.Information, null, Resources.WebApplicationStarting);
        }

        internal static void ApplicationStopping()
        {
            Logger.LogMessage(ApplicationStoppingId, WebApplicationCategory, MessageType.Information, null, Resources.WebApplicationStopping);
        }

        internal static void FailedToParseRoutes(Exception ex)
        {
            Logger.LogMessage(FailedToParseRoutesId, WebApplicationCategory, MessageType.Error, ex, Resources.FailedToParseRoutes);
        }

        internal static void StartupInitializationError(Exception ex)
        {
            Logger.LogMessage(StartupInitializationErrorId, WebApplicationCategory, MessageType.Error, ex, Resources.StartupInitializationError);
        }
    }
}
