/*
 * Two logging paths for the authentication controllers. AOLogEventSource is an EventSource with
 * one shared instance, Tracer, that writes verbose entry and exit events and critical error
 * events, each tagged with keyword flags for filtering. AuthManagerLogger wraps a CommonLogger
 * built over a caller-supplied TraceSource and has one method per failure kind. Each method reads
 * a resource string and logs it as an error under category 3001 with its own message ID from 1 to
 * 18, attaching the exception when one is given. AuthBaseController keeps one static
 * AuthManagerLogger over its authentication trace source and calls it from
 * EnumerateProtocolChoices before rethrowing.
 */
using System;
using System.Net;
using System.Diagnostics;
using System.Diagnostics.Tracing;

using Obrotro.DeliveryServices.Logging.Attributes;
using Obrotro.DeliveryServices.Logging.Common;
using Obrotro.DeliveryServicesClients.Authentication.Exceptions;
using Obrotro.Web.DeliveryServicesProxy.Logging;
using Obrotro.Web.AuthControllers.Properties;


namespace Obrotro.Web.AuthControllers.Logging
{
    #region MANAGED CODE EVENT LOGGING
    /// <summary>
    /// This class contains all managed code event log information
    /// </summary>
    [EventSourceAttribute(
          Name = "Obrotro-StoreFront-AuthManagerControllers-AOLog",
          Guid = "E270DF86-DB06-4172-842B-E0CF6AB1C0EE")]
    public class AOLogEventSource : EventSource
    {
        //Severity enumeration for logging 
        private class SeverityLevel
        {
            /// <summary>
            /// Maps local severity names onto EventLevel values: Important is written at Warning
            /// and Debug at Verbose, so only Critical keeps its own name.
            /// </summary>
            public const EventLevel Critical = EventLevel.Critical;
            public const EventLevel Important = EventLevel.Warning;
            public const EventLevel Debug = EventLevel.Verbose;
        }

        //Event writer
        public static readonly AOLogEventSource Tracer = new AOLogEventSource();

        /// <summary>
        /// Event keywords as filter field
        /// </summary>
        public class Keywords
        {
            /// <summary>
            /// Keywords are bit flags, so a listener can enable several at once by OR-ing them; for
            /// example Error | StartEnd gives 0x0101.
            /// </summary>
            public const EventKeywords Error = (EventKeywords)0x0001;
            public const EventKeywords Information = (EventKeywords)0x0002;
            public const EventKeywords Warning = (EventKeywords)0x0040;
            public const EventKeywords StartEnd = (EventKeywords)0x0100;
        }

        //Write entry event log 
        [EventAttribute(1, Message = "{0} Entry", Level = EventLevel.Verbose, Keywords = Keywords.StartEnd)]
        public void EntryTrace(string methodName)
        {
            // The ID passed to WriteEvent must equal this method's EventAttribute ID, 1 here,
            // because EventSource matches events to their metadata by that number.
            WriteEvent(1, methodName);
        }

        //Write exit event log 
        [EventAttribute(2, Message = "{0} Exit", Level = EventLevel.Verbose, Keywords = Keywords.StartEnd)]
        public void ExitTrace(string methodName)
        {
            // The same pairing rule holds with ID 2; entry and exit share the StartEnd keyword, so
            // enabling that one flag turns both on together.
            WriteEvent(2, methodName);
        }

        //Write error log
        [EventAttribute(3, Message = "Error: {0}", Level = EventLevel.Critical, Keywords = Keywords.Error)]
        public void TraceErrorMsg(string message)
        {
            // ID 3 is written at Critical level under the Error keyword, so a listener filtering
            // above Verbose still receives it when that keyword is enabled.
            WriteEvent(3, message);
        }
    }
    #endregion

    [LoggingConstantsClassAttribute]
    public class AuthManagerLogger
    {
        /// <summary>
        /// Every log method below forwards to this single CommonLogger, created once per
        /// AuthManagerLogger and bound to the TraceSource given to the constructor.
        /// </summary>
        private readonly CommonLogger _logger;

        /// <summary>
        /// The trace source decides where messages go; AuthBaseController passes its authentication
        /// source and holds the result in a static field, so all its controller instances share one
        /// logger.
        /// </summary>
        public AuthManagerLogger(TraceSource traceSource)
        {
            _logger = new CommonLogger(traceSource);
        }

        #region LOGGING CATEGORIES

        /// <summary>
        /// Category for all authentication related issues
        /// </summary>
        [LoggingCategoryAttribute("WebReceiver Authentication Controller")]
        internal static readonly short AuthManagerCategoryId = 3001;

        #endregion

        #region MESSAGE IDENTIFIERS

        /// <summary>
        /// Network failure during authentication exception (inner exception is starting point)
        /// </summary>
        public static readonly short NetworkFailureDuringAuthenticationId = 1;

        /// <summary>
        /// Unexpected response during authentication
        /// </summary>
        public static readonly short UnexpectedResponseDuringAuthenticationId = 2;

        /// <summary>
        /// General failure during authentication
        /// </summary>
        public static readonly short GeneralFailureDuringAuthenticationId = 3;

        /// <summary>
        /// Explicit protocol expected on service yet it was not available
        /// </summary>
        public static readonly short ExplicitProtocolNotAvailableId = 4;

        /// <summary>
        /// Failure to initialize explicit client
        /// </summary>
        public static readonly short FailureToInitializeExplicitClientId = 5;

        /// <summary>
        /// Failure to get list of authenticaiton protocols from web service
        /// </summary>
        public static readonly short FailureToEnumerateAuthenticationProtocolsId = 6;

        /// <summary>
        /// Null challenge occurred during protocol enumeration
        /// </summary>
        public static readonly short NullChallengeDuringProtocolEnumerationId = 7;

        /// <summary>
        /// Explicit protocol available but AG basic client not available
        /// </summary>
        public static readonly short AGBasicClientNotAvailableId = 8;

        /// <summary>
        /// Protocol not available exception during AG basic authentication attempt
        /// </summary>
        public static readonly short AGBasicProtocolNotAvailableId = 9;

        /// <summary>
        /// AG Basic login failure 
        /// </summary>
        public static readonly short AGBasicLoginFailureId = 10;

        /// <summary>
        /// IDs 11 to 18 continue the sequence from 1; each ID is used by exactly one log method
        /// below, so a logged ID points back to the method that wrote it.
        /// </summary>
        public static readonly short LogoffFailureId = 11;

        public static readonly short ResourceTokenRequestFailureId = 12;

        public static readonly short UserNameLookupFailedId = 13;

        public static readonly short InvalidPrimaryTokenId = 14;

        public static readonly short CredentialUpdateLookupFailedId = 15;
        
        public static readonly short FederatedProtocolNotAvailableId = 16;

        public static readonly short NoSessionForAuthenticationFailureId = 17;

        public static readonly short HttpBasicNotAvailableId = 18;

        #endregion

        #region LOGGING FUNCTIONALITY

        /// <summary>
        /// Called by AuthBaseController.EnumerateProtocolChoices for any exception other than a
        /// null challenge, after which the exception is rethrown to the caller.
        /// </summary>
        public void LogFailureToEnumerateAuthenticationProtocols(Exception ex)
        {
            // String.Format receives only the resource text and no arguments, so the logged
            // message is that text with nothing substituted.
            string logMessage = String.Format(Resources.FailureToEnumerateAuthenticationProtocolsMessage);
            // Like every method here, this logs as MessageType.Error under AuthManagerCategoryId,
            // pairing its own message ID with the supplied exception.
            _logger.LogMessage(FailureToEnumerateAuthenticationProtocolsId, AuthManagerCategoryId, MessageType.Error, ex, logMessage);
        }

        public void LogAGBasicLoginFailure(Exception ex)
        {
            string logMessage = Resources.AGBasicLoginFailureMessage;
            _logger.LogMessage(AGBasicLoginFailureId, AuthManagerCategoryId, MessageType.Error, ex, logMessage);
        }

        /// <summary>
        /// Takes no exception; null is passed instead, so the entry carries only the message, ID 8
        /// and the category.
        /// </summary>
        public void LogAGBasicClientNotAvailable()
        {
            string logMessage = Resources.AGBasicClientNotAvailableMessage;
            _logger.LogMessage(AGBasicClientNotAvailableId, AuthManagerCategoryId, MessageType.Error, null, logMessage);
        }

        /// <summary>
        /// Accepts only ProtocolNotAvailableException, so callers must catch that specific type to
        /// use it.
        /// </summary>
        public void LogAGBasicProtocolNotAvailable(ProtocolNotAvailableException exception)
        {
            string logMessage = Resources.AGBasicProtcolNotAvailableMessage;
            _logger.LogMessage(AGBasicProtocolNotAvailableId, AuthManagerCategoryId, MessageType.Error, exception, logMessage);
        }

        public void LogNetworkFailureDuringAuthentication(WebException webException)
        {
            // The {0} placeholder in the resource receives webException.Status, a
            // WebExceptionStatus value such as ConnectFailure or Timeout, so the log names the
            // kind of network failure.
            string logMessage = String.Format(Resources.WebExceptionDuringAuthenticationMessage, webException.Status);
            _logger.LogMessage(NetworkFailureDuringAuthenticationId, AuthManagerCategoryId, MessageType.Error, webException, logMessage);
        }

        /// <summary>
        /// Uses ID 2 for a response that arrived but was not what authentication expected, unlike
        /// the network failure case under ID 1.
        /// </summary>
        public void LogUnexpectedResponseDuringAuthentication(Exception ex)
        {
            string logMessage = Resources.UnexpectedAuthenticationResponseMessage;
            _logger.LogMessage(UnexpectedResponseDuringAuthenticationId, AuthManagerCategoryId, MessageType.Error, ex, logMessage);

        }

        /// <summary>
        /// General counterpart to the more specific methods, logged under ID 3 with any exception
        /// type.
        /// </summary>
        public void LogGeneralFailureDuringAuthentication(Exception ex)
        {
            string logMessage = Resources.GeneralExceptionDuringAuthentication;
            _logger.LogMessage(GeneralFailureDuringAuthenticationId, AuthManagerCategoryId, MessageType.Error, ex, logMessage);
        }

        /// <summary>
        /// The explicit and HTTP Basic variants both take a ProtocolNotAvailableException but log
        /// under different IDs, 4 and 18, with separate resource texts.
        /// </summary>
        public void LogExplicitProtocolNotAvailable(ProtocolNotAvailableException protocolNotAvailableException)
        {
            string logMessage = Resources.ExplicitProtocolNotAvailableMessage;
            _logger.LogMessage(ExplicitProtocolNotAvailableId, AuthManagerCategoryId, MessageType.Error, protocolNotAvailableException, logMessage);
        }

        /// <summary>
        /// Unlike the explicit and HTTP Basic variants, this one accepts any Exception and logs it
        /// under ID 16.
        /// </summary>
        public void LogFederatedProtocolNotAvailable(Exception ex)
        {
            string logMessage = Resources.FederatedProtocolNotAvailableMessage;
            _logger.LogMessage(FederatedProtocolNotAvailableId, AuthManagerCategoryId, MessageType.Error, ex, logMessage);
        }

        public void LogHttpBasicProtocolNotAvailable(ProtocolNotAvailableException protocolNotAvailableException)
        {
            string logMessage = Resources.HttpBasicNotAvailableMessage;
            _logger.LogMessage(HttpBasicNotAvailableId, AuthManagerCategoryId, MessageType.Error, protocolNotAvailableException, logMessage);
        }

        /// <summary>
        /// Logged under ID 5; any exception type is accepted and attached to the entry.
        /// </summary>
        public void LogFailureToInitializeExplicitClient(Exception ex)
        {
            string logMessage = Resources.LogFailureToInitializeExplicitClientMessage;
            _logger.LogMessage(FailureToInitializeExplicitClientId, AuthManagerCategoryId, MessageType.Error, ex, logMessage);
        }

        /// <summary>
        /// Called from EnumerateProtocolChoices when it catches NullChallengeException, which it
        /// throws when no challenge was supplied and none could be obtained from the token
        /// validation service; the exception is rethrown afterwards.
        /// </summary>
        public void LogNullChallengeDuringProtocolEnumeration(Exception ex)
        {
            string logMessage = Resources.NullChallengeDuringProtocolEnumerationMessage;
            _logger.LogMessage(NullChallengeDuringProtocolEnumerationId, AuthManagerCategoryId, MessageType.Error, ex, logMessage);
        }

        /// <summary>
        /// Logged under ID 12 with the exception attached for its stack and message.
        /// </summary>
        public void LogResourceTokenRequestFailure(Exception ex)
        {
            string logMessage = Resources.ResourceTokenRequestFailureMessage;
            _logger.LogMessage(ResourceTokenRequestFailureId, AuthManagerCategoryId, MessageType.Error, ex, logMessage);
        }

        /// <summary>
        /// Logged under ID 11; the exception is passed through unchanged to the CommonLogger.
        /// </summary>
        public void LogLogoffFailure(Exception ex)
        {
            string logMessage = Resources.LogoffFailureMessage;
            _logger.LogMessage(LogoffFailureId, AuthManagerCategoryId, MessageType.Error, ex, logMessage);
        }

        /// <summary>
        /// Logged under ID 13, which the ID list names UserNameLookupFailedId.
        /// </summary>
        public void LogUserNameFailure(Exception ex)
        {
            string logMessage = Resources.UserNameLookupFailedMessage;
            _logger.LogMessage(UserNameLookupFailedId, AuthManagerCategoryId, MessageType.Error, ex, logMessage);
        }

        /// <summary>
        /// Logged under ID 17, NoSessionForAuthenticationFailureId, with the exception attached.
        /// </summary>
        public void LogNoSessionForAuthenticationFailure(Exception ex)
        {
            string logMessage = Resources.NoSessionForAuthenticationFailureMessage;
            _logger.LogMessage(NoSessionForAuthenticationFailureId, AuthManagerCategoryId, MessageType.Error, ex, logMessage);
        }

        /// <summary>
        /// Takes no exception, so the entry carries only ID 15 and the resource text, with null
        /// passed in the exception slot.
        /// </summary>
        public void LogCredentialUpdateLookupFailure()
        {
            string logMessage = Resources.CredentialUpdateLookupFailedMessage;
            _logger.LogMessage(CredentialUpdateLookupFailedId, AuthManagerCategoryId, MessageType.Error, null, logMessage);
        }

        /// <summary>
        /// Internal, unlike the other log methods, so only code in this assembly can record ID 14.
        /// </summary>
        internal void LogInvalidPrimaryToken(Exception ex)
        {
            string logMessage = Resources.InvalidPrimaryTokenMessage;
            _logger.LogMessage(InvalidPrimaryTokenId, AuthManagerCategoryId, MessageType.Error, ex, logMessage);
        }

        #endregion
    }
}
