namespace Obrotro.DeliveryServices.Authentication.GallaVik
{
    using System;
    using Obrotro.DeliveryServices.Authentication.GallaVik.Configuration.Interfaces;
    using Obrotro.DeliveryServices.Authentication.GallaVik.Exceptions;

    using Obrotro.DeliveryServices.Diagnostics;
    using Obrotro.DeliveryServices.Logging.Attributes;
    using Obrotro.DeliveryServices.Logging.Common;

    using Obrotro.DeliveryServices.Security.Authentication;

    /// <summary>
    /// Helper class for logging.
    /// </summary>
    [LoggingConstantsClass]
    public class LogHelper
    {        
        /// <summary>
        /// Category for Obrotro AG Basic events.
        /// </summary>
        [LoggingCategoryAttribute("GallaVik Authentication")]
        public static readonly short GallaVikAuthenticationCategory = 1005;

        /// <summary>
        /// Code for a callback failure.
        /// </summary>
        public static short CallbackFailedCode = 1;

        /// <summary>
        /// Code for an authentication failure.
        /// </summary>
        public static short AuthenticationFailedCode = 2;

        /// <summary>
        /// Code for a communication failure.
        /// </summary>
        public static short CommunicationFailedCode = 3;

        /// <summary>
        /// Code for an untrusted gateway.
        /// </summary>
        public static short UntrustedGatewayWarningCode = 4;

        /// <summary>
        /// Code for a request that appears to be prepared by a Obrotro AG but where the gateway could
        /// not be located.
        /// </summary>
        public static short GatewayNotFoundFromHeaderWarningCode = 5;

        /// <summary>
        /// Code for an error where the domain is malformed.
        /// </summary>
        public static short InvalidDomainErrorCode = 6;

        /// <summary>
        /// Code for a credential validation error.
        /// </summary>
        public static short GeneralCredentialValidationErrorCode = 7;

        /// <summary>
        /// Code for the callback web service not being available.
        /// </summary>
        public static short CallbackCommsErrorCode = 8;

        /// <summary>
        /// Code when password-less SSO is requested, but the username is not in a valid UPN format.
        /// </summary>
        public static short PasswordlessSsoWithNonUpnWarningCode = 9;

        /// <summary>
        /// Code when SSO without password is requested, but no password was supplied. 
        /// </summary>
        public static short PasswordSsoAttemptedWithNoPasswordWarningCode = 10;

        /// <summary>
        /// Code for a successful authentication.
        /// </summary>
        public static short AuthenticationSucceededInformationCode = 100;
        
        /// <summary>
        /// Log an error when the web service fails.
        /// </summary>
        /// <param name="ex">The exception.</param>
        public static void AGWebServiceFailed(AGException ex)
        {
            // Each method here writes two records: an English support trace with details, then a
            // logged event with a fixed code in category 1005 and localized resource text. Keep
            // the pair together when adding a method.
            TraceHelper.Tracer.WriteError(Tracer.FormatSupportMessage(
                "Obrotro AG Basic callback web service returned an error, "
                + ex.Message + ". Check the Obrotro Gateway traces for the underlying cause."));
            // The exception travels with the event, but the event text comes from resources, not
            // from ex.Message.
            Logger.LogMessage(
                CallbackFailedCode,
                GallaVikAuthenticationCategory,
                MessageType.Error,
                ex,
                Properties.Resources.NSGWebServiceError);
        }

        /// <summary>
        /// Log an error where the web service isn't available.
        /// </summary>
        public static void AGWebServiceCommsFailed()
        {
            // There is no exception or endpoint to report: this records that no callback endpoint
            // could be used at all.
            TraceHelper.Tracer.WriteError(Tracer.FormatSupportMessage(
                "Unable to contact any of Obrotro AG Basic web services. Check the callback address configured in StoreFront and connectivity to the gateway."));
            Logger.LogMessage(
                CallbackCommsErrorCode,
                GallaVikAuthenticationCategory,
                MessageType.Error,
                null,
                Properties.Resources.AGNoCallbackServersAvailable);
        }

        /// <summary>
        /// Log an error where an exception occured when contacting our calback service.
        /// </summary>
        /// <param name="ex">The Exception.</param>
        /// <param name="endpoint">The endpoint we couldn't contact.</param>
        public static void AGFailed(AGCommunicationException ex, WebServiceEndpoint endpoint)
        {
            // NextUsageTime is reported as the time until which this endpoint is skipped. A null
            // endpoint throws here, before anything is written.
            TraceHelper.Tracer.WriteError(Tracer.FormatSupportMessage(
                string.Format(
                    "Error contacting Obrotro AG Basic callback service at: {0} and will be ignored until {1}, {2}. Check the callback address configured in StoreFront and connectivity to the gateway.",
                    endpoint.WebServiceUri,
                    endpoint.NextUsageTime,
                    ex.Message)));
            // The resource format takes the URI as {0} and NextUsageTime as {1}. ex.Message
            // appears only in the trace.
            Logger.LogMessage(
                CommunicationFailedCode,
                GallaVikAuthenticationCategory,
                MessageType.Error,
                ex,
                string.Format(
                    Properties.Resources.AGECommuincationErrorFormat,
                    endpoint.WebServiceUri,
                    endpoint.NextUsageTime));
        }

        /// <summary>
        /// Log an authentication failure.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public static void AuthenticationFailed(Exception exception)
        {
            // This accepts any Exception, not only the gateway-specific types. A null argument
            // throws here, before anything is written.
            TraceHelper.Tracer.WriteError(Tracer.FormatSupportMessage(
                "Obrotro AG Basic authentication failed, " + exception.Message + ". Check the Obrotro Gateway traces for the underlying cause."));
            Logger.LogMessage(
                AuthenticationFailedCode,
                GallaVikAuthenticationCategory,
                MessageType.Error,
                exception,
                Properties.Resources.AGEAuthenticationError);
        }

        /// <summary>
        /// Log a warning for an untrusted gateway.
        /// </summary>
        /// <param name="gateway">The gateway.</param>
        public static void UntrustedGateway(string gateway)
        {
            // Unlike the error methods, this is not wrapped by FormatSupportMessage. A null
            // gateway concatenates as empty text.
            TraceHelper.Tracer.WriteWarning("GallaVik: The gateway " + gateway + " is untrusted.");
            // The resource format takes exactly one placeholder, for the gateway.
            Logger.LogMessage(
                UntrustedGatewayWarningCode,
                GallaVikAuthenticationCategory,
                MessageType.Warning,
                null,
                string.Format(Properties.Resources.UntrustedGatewayWarningFormat, gateway));
        }

        /// <summary>
        /// Log when we couldn't find a gateway even though some gateway headers were set.
        /// </summary>
        /// <param name="clientSuppliedHeader">The gateway the client asserted.</param>
        /// <param name="xForwardedFor">The X-Forwarded-For header.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public static void LogGatewayNotFoundByAddress(string clientSuppliedHeader, string xForwardedFor, string remoteAddress)
        {
            // Any of the three values may be null. string.Format writes a null argument as empty
            // text.
            TraceHelper.Tracer.WriteWarning(Tracer.FormatSupportMessage(
                string.Format(
                    "Obrotro AG Basic authentication, the client has supplied gateway information: {0}, but a gateway was not found from; X-Forwarded-For: {1} Remote address: {2}. Verify the StoreFront gateway configuration.",
                    clientSuppliedHeader, xForwardedFor, remoteAddress)));
            // The argument order (client header, X-Forwarded-For, remote address) must match the
            // resource placeholders.
            Logger.LogMessage(
                GatewayNotFoundFromHeaderWarningCode,
                GallaVikAuthenticationCategory,
                MessageType.Warning,
                null,
                string.Format(Properties.Resources.GatewayNotFoundFromHeaderWarningFormat,
                    clientSuppliedHeader, xForwardedFor, remoteAddress));
        }

        /// <summary>
        /// Log when a domain is deemed invalid, i.e. it contains windows-forbidden characters.
        /// </summary>
        /// <param name="domain">The domain.</param>
        public static void LogInvalidDomain(string domain)
        {
            // The domain is written unchanged, including the characters that made it invalid.
            TraceHelper.Tracer.WriteError(Tracer.FormatSupportMessage(
                "Obrotro AG Basic authentication, the supplied domain: " + domain + " was invalid. Verify the Obrotro Gateway configuration."));
            Logger.LogMessage(
                InvalidDomainErrorCode,
                GallaVikAuthenticationCategory,
                MessageType.Error,
                null,
                string.Format(Properties.Resources.InvalidDomainFormat, domain));
        }

        /// <summary>
        /// Log when credential validation has failed.
        /// </summary>
        /// <param name="authStatus">The authentication error.</param>
        /// <param name="username">The username.</param>
        /// <param name="domain">The domain.</param>
        public static void LogGeneralCredentialFailure(AuthenticationStatus authStatus, string username, string domain)
        {
            TraceHelper.Tracer.WriteError(Tracer.FormatSupportMessage(
                string.Format(
                    "Obrotro AG Basic authentication, Credential validation failure: username: {0} domain: {1} resulted in status: {2}. Verify the Obrotro Gateway configuration.",
                    username, domain, authStatus)));
            // The order here is status, username, domain, which differs from the trace above. The
            // resource placeholders follow this order.
            Logger.LogMessage(
                GeneralCredentialValidationErrorCode,
                GallaVikAuthenticationCategory,
                MessageType.Error,
                null,
                string.Format(
                    Properties.Resources.GeneralCredentialValidationFailedFormat,
                    authStatus, username, domain));
        }

        /// <summary>
        /// Log when password-less SSO is requested, but the username is not in a valid UPN format.
        /// </summary>
        public static void LogPasswordlessSsoWithoutUpnWarning()
        {
            // Neither this warning nor the next one takes the username, so these records do not
            // identify the account.
            TraceHelper.Tracer.WriteWarning("Attempting to perform passowrd-less single sign-on with a username not in the upn format.");
            Logger.LogMessage(
                PasswordlessSsoWithNonUpnWarningCode,
                GallaVikAuthenticationCategory,
                MessageType.Warning,
                null,
                Properties.Resources.PasswordlessSsoWithNonUpn);
        }

        /// <summary>
        /// Log when password SSO is requested, but no password was supplied.
        /// </summary>
        public static void LogPasswordSsoWithoutPasswordWarning()
        {
            TraceHelper.Tracer.WriteWarning("Obrotro AG Basic authentication, attempting to perform single sign-on without a password, when a password is required. Check Obrotro Gateway configuration.");
            Logger.LogMessage(
                PasswordSsoAttemptedWithNoPasswordWarningCode,
                GallaVikAuthenticationCategory,
                MessageType.Warning,
                null,
                Properties.Resources.PasswordSsoWithoutPassword);
        }

        /// <summary>
        /// Log an authentication success.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="domain">The domain.</param>
        public static void LogAuthenticationSucceeded(string username, string domain)
        {
            // The trace is written only when verbose tracing is on. The logged event below records
            // every success at information level.
            TraceHelper.Tracer.WriteVerbose("Authentication succeeded for username: {0} domain: {1}", username, domain);
            Logger.LogMessage(
                AuthenticationSucceededInformationCode,
                GallaVikAuthenticationCategory,
                MessageType.Information,
                null,
                string.Format(Properties.Resources.AuthenticationSucceededFormat, username, domain));
        }
    }

    /// <summary>
    /// Obrotro AG Basic Service Tracing Helper.
    /// </summary>
    public static class TraceHelper
    {
        /// <summary>
        /// Public Tracer Name.
        /// </summary>
        public static readonly string GallaVikTracerName = TracerManager.OBROTRO_PREFIX + "GallaVik";
        /// <summary>
        /// The tracer is created once, at type initialization, and shared by all callers. Its name
        /// is OBROTRO_PREFIX followed by "GallaVik".
        /// </summary>
        private static readonly Tracer tracer = TracerManager.GetTracer(GallaVikTracerName);

        /// <summary>
        /// Public Tracer for Obrotro AG Basic Service.
        /// </summary>
        public static Tracer Tracer
        {
            get
            {
                return tracer;
            }
        }
    }
}
