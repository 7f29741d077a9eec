/*
 * Sends the web receiver's log events to two places: a TraceSource supplied by the caller and the
 * shared static Logger. WebReceiverLogger holds the event and category IDs and one method per
 * event. Each of those methods builds a message from a resource string, picks a severity and calls
 * CommonLogger.LogMessage with its event ID and the single category ID. CommonLogger turns the
 * severity into a TraceEventType and shapes what the TraceSource receives, so that support-level
 * output carries less exception detail than verbose output. It then hands the unshaped message and
 * the exception to Logger.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Logging.Attributes;
using Obrotro.DeliveryServices.Logging.Common;
using Obrotro.Web.DeliveryServicesProxy.Logging.Properties;
using Logger = Obrotro.DeliveryServices.Logging.Common.Logger;

namespace Obrotro.Web.DeliveryServicesProxy.Logging
{
    /// <summary>
    /// Used to log common errors using the appropriate logger
    /// </summary>
    public class CommonLogger
    {
        /// <summary>
        /// Provides mapping of Logger MessageType to TraceSource's TraceEventType.
        /// </summary>
        private static readonly IDictionary<MessageType, TraceEventType> TraceMessageType = new Dictionary<MessageType, TraceEventType>()
        {
            {MessageType.Failure, TraceEventType.Error},
            {MessageType.Message, TraceEventType.Information},
            {MessageType.Success, TraceEventType.Information},
            {MessageType.Warning, TraceEventType.Warning},
            {MessageType.Trace, TraceEventType.Verbose}
        };

        /// <summary>
        /// Common TraceEventTypes that should be logged to Support level
        /// </summary>
        private static readonly List<TraceEventType> SupportLevelMessageTypes = new List<TraceEventType>()
        {
            TraceEventType.Error,
            TraceEventType.Warning,
            TraceEventType.Information
        };

        /// <summary>
        /// The only per-instance state, used by every LogMessage call; a null passed to the
        /// constructor is stored as is and fails on the first call to LogMessage.
        /// </summary>
        private readonly TraceSource _traceSource;

        /// <summary>
        /// Creates a CommonLogger that can be used to log common error messages
        /// </summary>
        /// <param name="traceSource"></param>
        public CommonLogger(TraceSource traceSource)
        {
            _traceSource = traceSource;
        }

        /// <summary>
        /// Logs a message to the common Logger and TraceSource logger.
        /// </summary>
        /// <param name="eventId">Short ID of the logging event.</param>
        /// <param name="categoryId">Short ID of the logging category.</param>
        /// <param name="severity">Message type.</param>
        /// <param name="exception">Optional exception details.</param>
        /// <param name="message">Message body.</param>
        public void LogMessage(short eventId, short categoryId, MessageType severity, Exception exception, string message)
        {
            // A null exception selects the single-event path below, unless the severity is Trace.
            var logExceptionError = exception != null;

            // send to TraceSource
            if (severity.Equals(MessageType.Failure) && logExceptionError)
            {
                // Tech Support level should only log the exception message, verbose or above should log exception and stack trace
                _traceSource.TraceEvent(
                    TraceMessageType[severity],
                    eventId, 
                    Tracer.FormatSupportMessage(message + "\\n" + exception.Message));

                // The second event is Verbose and carries the exception's full ToString, including
                // its stack trace, so listeners filtered at support level see only the short Error
                // event above.
                _traceSource.TraceEvent(
                    TraceEventType.Verbose,
                    eventId,
                    message + "\\n" + exception);
            }
            else // just send the message
            {
                // The exception is appended only when one was given; an empty string is appended
                // otherwise.
                var messageToSend = message + (logExceptionError ? "\\n" + exception : "");
                // The dictionary indexer throws KeyNotFoundException for any severity that is not
                // one of the five mapped keys.
                var traceEventType = TraceMessageType[severity];

                // Only Verbose, which comes from MessageType.Trace, falls outside this list. A
                // Trace message with an exception is therefore the only case on this path whose
                // trace text includes the exception.
                if (SupportLevelMessageTypes.Contains(traceEventType))
                {
                    // The support format is built from the bare message, so this replaces the
                    // exception text appended above. For example, a Warning with an exception
                    // reaches the TraceSource as FormatSupportMessage(message) alone.
                    messageToSend = Tracer.FormatSupportMessage(message);
                }

                // One event is written on this path, against two on the Failure-with-exception
                // path.
                _traceSource.TraceEvent(traceEventType, eventId, messageToSend);
            }

            // Send to common Logger as well, which covers File logging and Event viewer logging.
            // TraceSource provides better ETW logging with more accurate categorizations.
            // Console Tracing that shows up in Tech Support is driven from the TraceListener configuration for each deliverable. 
            Logger.LogMessage(eventId, categoryId, severity, exception, message);
        }
    }

    /// <summary>
    /// Holds the category and event IDs for the web receiver; each ID below has a distinct value
    /// within the one category.
    /// </summary>
    [LoggingConstantsClass]
    public class WebReceiverLogger
    {
        /// <summary>
        /// The category shared by every event that this class logs.
        /// </summary>
        [LoggingCategory("WebReceiver Core Application")]
        public static readonly short WebReceiverExeCategoryId = 3002;

        #region Common Log Event IDs

        /// <summary>
        /// Event IDs passed to LogMessage as the TraceSource event ID and the Logger event ID; each
        /// public method below uses one fixed ID.
        /// </summary>
        public static readonly short ApplicationStartId = 1;
        public static readonly short HomeControllerConfigurationActionFailureId = 2;
        public static readonly short GenericConfigurationRequestErrorId = 3;
        public static readonly short MissingPluginId = 4;
        public static readonly short VersionDetectionFailureId = 5;
        public static readonly short MissingHTML5LaunchURLId = 6;
        public static readonly short SessionSettingsFailureId = 7;
        public static readonly short ConfigurationLoadFailureId = 8;
        public static readonly short UnhandledExceptionId = 10;
        public static readonly short MissingDiscoveryServiceUrlId = 11;
        public static readonly short MissingEndpointsServiceUrlId = 13;
        public static readonly short InitializeIconCacheFailureId = 14;
        public static readonly short MissingAuthEndpointsServiceUrlId = 15;
        public static readonly short RunDiscoveryFailureId = 17;
        public static readonly short DataStoreServiceFailureId = 18;

        #endregion

        /// <summary>
        /// Each WebReceiverLogger owns its own CommonLogger, built over the TraceSource passed in.
        /// </summary>
        private readonly CommonLogger _logger;

        public WebReceiverLogger(TraceSource traceSource)
        {
            _logger = new CommonLogger(traceSource);
        }

        /// <summary>
        /// The only event here logged as MessageType.Message, which maps to Information and so is
        /// support-formatted.
        /// </summary>
        public void LogApplicationStartInfo()
        {
            var message = Resources.ApplicationStartInfoMessage;
            _logger.LogMessage(ApplicationStartId, WebReceiverExeCategoryId, MessageType.Message, null, message);
        }

        /// <summary>
        /// The exception's Message is placed in the formatted text and the exception is also passed
        /// on, so a null exception throws before anything is logged.
        /// </summary>
        public void LogGenericConfigurationRequestError(Exception ex)
        {
            var message = string.Format(Resources.GenericConfigurationRequestErrorMessage, ex.Message);
            _logger.LogMessage(GenericConfigurationRequestErrorId, WebReceiverExeCategoryId, MessageType.Failure, ex, message);
        }

        /// <summary>
        /// Logs missing plugin errors
        /// </summary>
        /// <param name="pluginPath">The application plugin path</param>
        /// <param name="pluginName">The name of the plugin</param>
        public void LogMissingPlugin(string pluginPath, string pluginName)
        {
            // The Win32 text is the default: any plugin name other than macOS gets it.
            var contentPath = Resources.MissingWin32PluginMessage;
            // The ordinal, case-insensitive comparison matches "macOS", "MACOS" and "macos" alike;
            // a null pluginName throws NullReferenceException here.
            if (pluginName.Equals("macOS", StringComparison.OrdinalIgnoreCase))
            {
                contentPath = Resources.MissingMacOSPluginMessage;
            }

            // Only the path is formatted into the chosen text; the plugin name only selects the
            // text and does not appear in it.
            var message = string.Format(contentPath, pluginPath);
            _logger.LogMessage(MissingPluginId, WebReceiverExeCategoryId, MessageType.Warning, null, message);
        }

        /// <summary>
        /// Logged as a Warning with no exception, so the TraceSource receives one support-formatted
        /// event.
        /// </summary>
        public void LogVersionDetectionFailure(string pluginPath)
        {
            var message = string.Format(Resources.VersionDetectionFailureMessage, pluginPath);
            _logger.LogMessage(VersionDetectionFailureId, WebReceiverExeCategoryId, MessageType.Warning, null, message);
        }

        public void LogMissingHTML5LaunchURL(string pluginPath)
        {
            var message = string.Format(Resources.MissingHTML5LaunchURLMessage, pluginPath);
            _logger.LogMessage(MissingHTML5LaunchURLId, WebReceiverExeCategoryId, MessageType.Warning, null, message);
        }

        /// <summary>
        /// The timeout and languages strings fill the resource's format placeholders, and the
        /// exception goes to CommonLogger separately. A non-null exception therefore yields both
        /// the short Error event and the Verbose event with the stack trace.
        /// </summary>
        public void LogSessionSettingsFailure(Exception ex, string timeout, string languages)
        {
            var message = string.Format(Resources.SessionSettingsFailureMessage, timeout, languages);
            _logger.LogMessage(SessionSettingsFailureId, WebReceiverExeCategoryId, MessageType.Failure, ex, message);
        }

        /// <summary>
        /// The message is the fixed resource text; all detail about the failure comes from the
        /// exception passed alongside it.
        /// </summary>
        public void LogConfigurationLoadFailure(Exception ex)
        {
            var message = Resources.ConfigurationLoadFailureMessage;
            _logger.LogMessage(ConfigurationLoadFailureId, WebReceiverExeCategoryId, MessageType.Failure, ex, message);
        }

        /// <summary>
        /// Like the other Failure methods that take an exception, this one produces the Error and
        /// Verbose pair when ex is non-null; with a null ex only one Error event is written.
        /// </summary>
        public void LogUnhandledException(Exception ex)
        {
            var message = Resources.UnhandledExceptionMessage;
            _logger.LogMessage(UnhandledExceptionId, WebReceiverExeCategoryId, MessageType.Failure, ex, message);
        }

        /// <summary>
        /// No exception is available here, so this Failure follows the single-event path and is
        /// logged as a support-formatted Error.
        /// </summary>
        public void LogMissingDiscoveryServiceUrl()
        {
            var message = Resources.MissingDiscoveryServiceUrlMessage;
            _logger.LogMessage(MissingDiscoveryServiceUrlId, WebReceiverExeCategoryId, MessageType.Failure, null, message);
        }

        public void LogMissingEndpointsServiceUrl()
        {
            var message = Resources.MissingEndpointsServiceUrlMessage;
            _logger.LogMessage(MissingEndpointsServiceUrlId, WebReceiverExeCategoryId, MessageType.Failure, null, message);
        }

        /// <summary>
        /// The fixed resource message is paired with the exception; with a non-null exception the
        /// TraceSource sees its Message text at support level and its stack trace at Verbose.
        /// </summary>
        public void LogInitializeIconCacheFailure(Exception ex)
        {
            var message = Resources.InitializeIconCacheFailureMessage;
            _logger.LogMessage(InitializeIconCacheFailureId, WebReceiverExeCategoryId, MessageType.Failure, ex, message);
        }

        public void LogMissingAuthEndpointsServiceUrl()
        {
            var message = Resources.MissingAuthEndpointsServiceUrlMessage;
            _logger.LogMessage(MissingAuthEndpointsServiceUrlId, WebReceiverExeCategoryId, MessageType.Failure, null, message);
        }

        /// <summary>
        /// Same shape as the other exception-carrying Failure methods, differing only in the event
        /// ID and the resource text.
        /// </summary>
        public void LogRunDiscoveryFailure(Exception ex)
        {
            var message = Resources.RunDiscoveryFailureMessage;
            _logger.LogMessage(RunDiscoveryFailureId, WebReceiverExeCategoryId, MessageType.Failure, ex, message);
        }

        /// <summary>
        /// Uses DataStoreServiceFailureId although the method is named LogDataStoreFailure; the ID,
        /// not the method name, is what reaches both sinks.
        /// </summary>
        public void LogDataStoreFailure(Exception ex)
        {
            var message = Resources.DataStoreServiceFailureMessage;
            _logger.LogMessage(DataStoreServiceFailureId, WebReceiverExeCategoryId, MessageType.Failure, ex, message);
        }
    }
}
