/*
 * Logs the store proxy's failures and warnings through one CommonLogger, under one shared category
 * id and a fixed event id for each method. The message text is looked up by name in the assembly's
 * embedded resources. Every public method except LogApplicationNotInResourcesCache goes through
 * Log with its own id, severity and text name. That one method formats its text with the missing
 * id and passes no exception. Ids 1 to 15 each belong to exactly one public method.
 */
using System;
using System.Diagnostics;
using System.Resources;
using Obrotro.DeliveryServices.Logging.Attributes;
using Obrotro.DeliveryServices.Logging.Common;
using Obrotro.Web.DeliveryServicesProxy.Logging;

namespace Obrotro.Web.StoreProxy.Logging
{
    /// <summary>
    /// The store proxy's failures (resources and sessions controllers), logged through a CommonLogger on the
    /// controller's trace source; the texts are in StoreProxyLogger.resx.
    /// </summary>
    [LoggingConstantsClass]
    public class StoreProxyLogger
    {
        /// <summary>
        /// Every message below is logged under this category id.
        /// </summary>
        [LoggingCategory("WebReceiver Store Proxy")]
        public static readonly short StoreProxyCategoryId = 3003;

        /// <summary>
        /// Event ids within the category. A new message needs its own id, a method that passes it,
        /// and a text of the matching name in the resources. ResourceManager.GetString returns null
        /// for a name it does not hold.
        /// </summary>
        public static readonly short ListFailureId = 1;
        public static readonly short IconFailureId = 2;
        public static readonly short IconPersistenceExceptionId = 3;
        public static readonly short LaunchStatusFailureId = 4;
        public static readonly short LaunchIcaFailureId = 5;
        public static readonly short PreLaunchFailureId = 6;
        public static readonly short PowerOffFailureId = 7;
        public static readonly short AssignDesktopFailureId = 8;
        public static readonly short SubscriptionFailureId = 9;
        public static readonly short AppShortcutLaunchValidationFailureId = 10;
        public static readonly short ApplicationNotInResourcesCacheId = 11;
        public static readonly short ListAvailableSessionsFailureId = 12;
        public static readonly short LaunchSessionsFailureId = 13;
        public static readonly short DisconnectSessionsFailureId = 14;
        public static readonly short LogoffSessionsFailureId = 15;

        /// <summary>
        /// The base name must match the namespace and file name of the embedded StoreProxyLogger
        /// resources. Texts are looked up for the current UI culture on each call.
        /// </summary>
        private static readonly ResourceManager Texts = new ResourceManager("Obrotro.Web.StoreProxy.Logging.StoreProxyLogger", typeof(StoreProxyLogger).Assembly);

        private readonly CommonLogger _logger;

        public StoreProxyLogger(TraceSource traceSource)
        {
            // Messages go to the trace source the caller passes in.
            _logger = new CommonLogger(traceSource);
        }

        public void LogListFailure(Exception ex)
        {
            this.Log(ListFailureId, MessageType.Failure, ex, "ListFailureMessage");
        }

        public void LogIconFailure(Exception ex)
        {
            this.Log(IconFailureId, MessageType.Failure, ex, "IconFailureMessage");
        }

        public void LogIconPersistenceException(Exception ex)
        {
            // Logged as a warning, unlike the other methods that take an exception.
            this.Log(IconPersistenceExceptionId, MessageType.Warning, ex, "IconPersistenceExceptionMessage");
        }

        public void LogLaunchStatusFailure(Exception ex)
        {
            this.Log(LaunchStatusFailureId, MessageType.Failure, ex, "LaunchStatusFailureMessage");
        }

        public void LogLaunchIcaFailure(Exception ex)
        {
            this.Log(LaunchIcaFailureId, MessageType.Failure, ex, "LaunchIcaFailureMessage");
        }

        public void LogPreLaunchFailure(Exception ex)
        {
            this.Log(PreLaunchFailureId, MessageType.Failure, ex, "PreLaunchFailureMessage");
        }

        public void LogPowerOffFailure(Exception ex)
        {
            this.Log(PowerOffFailureId, MessageType.Failure, ex, "PowerOffFailureMessage");
        }

        public void LogAssignDesktopFailure(Exception ex)
        {
            this.Log(AssignDesktopFailureId, MessageType.Failure, ex, "AssignDesktopFailureMessage");
        }

        public void LogSubscriptionFailure(Exception ex)
        {
            this.Log(SubscriptionFailureId, MessageType.Failure, ex, "SubscriptionFailureMessage");
        }

        public void LogAppShortcutLaunchValidationFailure(Exception ex)
        {
            this.Log(AppShortcutLaunchValidationFailureId, MessageType.Failure, ex, "AppShortcutLaunchValidationFailureMessage");
        }

        public void LogApplicationNotInResourcesCache(string id)
        {
            // The resource text is formatted with the id as its first argument, and no exception
            // is passed. If the text is missing, GetString gives null and string.Format throws
            // ArgumentNullException.
            _logger.LogMessage(ApplicationNotInResourcesCacheId, StoreProxyCategoryId, MessageType.Warning, null, string.Format(Texts.GetString("ApplicationNotInResourcesCacheMessage"), id));
        }

        public void LogListAvailableSessionsFailure(Exception ex)
        {
            this.Log(ListAvailableSessionsFailureId, MessageType.Failure, ex, "ListAvailableSessionsFailureMessage");
        }

        public void LogLaunchSessionsFailure(Exception ex)
        {
            this.Log(LaunchSessionsFailureId, MessageType.Failure, ex, "LaunchSessionsFailureMessage");
        }

        public void LogDisconnectSessionsFailure(Exception ex)
        {
            this.Log(DisconnectSessionsFailureId, MessageType.Failure, ex, "DisconnectSessionsFailureMessage");
        }

        public void LogLogoffSessionsFailure(Exception ex)
        {
            this.Log(LogoffSessionsFailureId, MessageType.Failure, ex, "LogoffSessionsFailureMessage");
        }

        private void Log(short eventId, MessageType severity, Exception ex, string textName)
        {
            // Looks the text up by name on each call and logs it with the exception, under the
            // given id and severity.
            _logger.LogMessage(eventId, StoreProxyCategoryId, severity, ex, Texts.GetString(textName));
        }
    }
}
