/*
 * Exposes a data store through three POST actions: Create, Retrieve and Update. Each action binds
 * XML parameters into a DataStoreParametersDto, calls the forwarding data store client taken from
 * the service locator, converts the result to a DataStoreResultDto and returns it as XML. Create
 * goes through the static CreateDataStoreEntry, which attaches a postback URL to a successful
 * result. That URL is resolved once per process and cached in static fields. When the request came
 * through a gateway that has an STA client, the postback URL is pointed at the gateway's SSL proxy
 * and an STA ticket for the host base address is added.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Web.Mvc;
using System.Web.Routing;
using com.obrotro.authentication.tokens;
using com.obrotro.wing.core;
using com.obrotro.wing.types;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.DataStore.Contract;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Mvc.Controllers;
using Obrotro.DeliveryServices.Mvc.Controllers.ActionResults;
using Obrotro.DeliveryServices.Mvc.Controllers.Attributes;
using Obrotro.DeliveryServices.Mvc.ModelBinders;
using Obrotro.DeliveryServices.Mvc.Route;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.DataStore;
using Obrotro.DeliveryServices.ResourcesCommon.Web.ControllerAspects;
using Obrotro.DeliveryServices.ResourcesCommon.Web.Helpers;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.DeliveryServices.Web.Route;

namespace Obrotro.DeliveryServices.DazzleResources.Web.Controllers
{
    [OutputCache(CacheProfile = "NoCache")]
    public class DataStoreController : BaseMvcController, IGatewayStateHolder
    {
        private static readonly Tracer Tracer = TraceHelper.Tracer;

        /// <summary>
        /// The lock and flag guard the one-time resolution of the two postback URLs. initialized is
        /// read before and inside the lock, so requests after the first one skip locking entirely.
        /// </summary>
        private static readonly object initializeLock = new object();
        private static bool initialized;

        /// <summary>
        /// These absolute URLs are resolved from the first request's context and then shared by
        /// every later request, so their host comes from whichever request initialized them first.
        /// </summary>
        private static string postBackUrlForClientDetection;
        private static string postBackUrlForICA;

        /// <summary>
        /// Supplied through IGatewayStateHolder. When this is null or has no StaClient,
        /// CreateDataStoreEntry treats the request as direct and skips both the ticket and the
        /// authority rewrite.
        /// </summary>
        public GatewayState GatewayState { get; set; }

        /// <summary>
        /// hint must be exactly "ClientDetection" or "ICA". Any other value makes GetPostBackUrl
        /// throw ArgumentOutOfRangeException, and by then the store entry has already been created.
        /// </summary>
        public static DataStoreResultDto CreateDataStoreEntry(RequestContext requestContext, string data, string hint, GatewayState gatewayState)
        {
            var contextId = requestContext.HttpContext.GetOrInitializeTransactionId();

            AOLogEventSource.Tracer.EntryTrace(contextId, "DataStoreController.CreateDataStoreEntry");

            var result = GetClient().Create(data, hint);

            var resultDto = ConvertToResultDto(result);

            if (resultDto.Status != DataStoreResultStatus.Success)
            {
                // Logs the data length, or -1 when data is null, which is always the case from the
                // Create action. The returned DTO has no PostbackUrl or StaTicket, and no exit
                // trace is written on this path.
                AOLogEventSource.Tracer.CreateDataStoreFailure(contextId, data != null ? data.Length : -1, (int) resultDto.Status);
                return resultDto;
            }

            var postbackUrl = GetPostBackUrl(requestContext, hint);

            ServiceAddressTicket staTicket = null;

            if (gatewayState != null && gatewayState.StaClient != null)
            {
                var hostBaseUrlAuthority = GetHostBaseUrlAuthority();

                AOLogEventSource.Tracer.CreateDataStoreViaGateway(contextId, hostBaseUrlAuthority, gatewayState.Name);

                Tracer.WriteInformation(Tracer.FormatSupportMessage("Client request came via a gateway {0}, generating a DataStore remote access STA ticket."), gatewayState.Name);

                // Returns null when the host base URL could not be parsed or ticket creation
                // failed. The postback URL is still rewritten below in that case.
                staTicket = GetStaTicket(hostBaseUrlAuthority, gatewayState);

                Tracer.WriteVerbose("DataStore: STA ticket generated: {0}", staTicket != null);

                postbackUrl = ReplaceAuthority(postbackUrl, gatewayState.SSLProxyHost.ToHostAndPortString());

                Tracer.WriteVerbose("DataStore: Postback URL:{0}", postbackUrl);
            }

            resultDto.PostbackUrl = postbackUrl;
            // Holds the ticket's ICA-address form, or null when no ticket was obtained.
            resultDto.StaTicket = staTicket != null ? staTicket.toICAAddress() : null;

            AOLogEventSource.Tracer.ExitTrace(contextId, "DataStoreController.CreateDataStoreEntry");

            return resultDto;
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [EncodingFilter(Order = 1)]
        [AcceptRequestContentTypes(new[] {"application/vnd.obrotro.datastoreparams+xml"}, Order = 2)]
        [AcceptResponseContentTypes(new[] {"application/vnd.obrotro.datastoreresult+xml"}, Order = 3)]
        [GatewayFilter(IgnoreStrictModeCheck = true, AllowAccessViaUnknownGateway = true, Order = 4)]
        [ControllerExceptionHandler(Order = 5)]
        public ActionResult Create([ModelBinder(typeof (XmlPostedDataModelBinder))] DataStoreParametersDto parameters)
        {
            // Create uses neither key nor data from the request. The entry is always created with
            // null data, and supplied values only produce a trace.
            WarnIfUnusedParametersPassed("Create", "key", parameters.Key);

            WarnIfUnusedParametersPassed("Create", "data", parameters.Data);

            // NOTE ON NAMING: The hint parameter to the Create call MUST match URI part of 
            // href within POST response (or StoreWeb will fail with obscure errors in some
            // cases).  If this needs to be changed, either make the link parts configurable
            // or ensure there is some error checking/logging for this mismatch failure.
            var resultDto = CreateDataStoreEntry(ControllerContext.RequestContext, null, "ClientDetection", GatewayState);

            var actionResult = CreateDataStoreActionResult(resultDto);

            return actionResult;
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [EncodingFilter(Order = 1)]
        [AcceptRequestContentTypes(new[] {"application/vnd.obrotro.datastoreparams+xml"}, Order = 2)]
        [AcceptResponseContentTypes(new[] {"application/vnd.obrotro.datastoreresult+xml"}, Order = 3)]
        [ControllerExceptionHandler(Order = 4)]
        public ActionResult Retrieve([ModelBinder(typeof (XmlPostedDataModelBinder))] DataStoreParametersDto parameters)
        {
            // Only the key is required here. Update, by contrast, requires both key and data.
            if (string.IsNullOrEmpty(parameters.Key))
            {
                // Key is the one essential parameter for retrieving the data.

                Tracer.WriteError(Tracer.FormatSupportMessage("The DataStore ticket cannot be retrieved due to a BadRequest, it is missing the required key."));

                return BadRequest();
            }

            Tracer.WriteVerbose("DataStore: Retrieve request received.");

            // We're going to silently ignore any data passed in the Retrieve request.
            WarnIfUnusedParametersPassed("Retrieve", "data", parameters.Data);

            // The client may return null. ConvertToResultDto maps that to an OperationFailed
            // status instead of throwing.
            var result = GetClient().Retrieve(parameters.Key);

            var resultDto = ConvertToResultDto(result);
            var actionResult = CreateDataStoreActionResult(resultDto);

            return actionResult;
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [EncodingFilter(Order = 1)]
        [AcceptRequestContentTypes(new[] {"application/vnd.obrotro.datastoreparams+xml"}, Order = 2)]
        [AcceptResponseContentTypes(new[] {"application/vnd.obrotro.datastoreresult+xml"}, Order = 3)]
        [ControllerExceptionHandler(Order = 4)]
        public ActionResult Update([ModelBinder(typeof (XmlPostedDataModelBinder))] DataStoreParametersDto parameters)
        {
            var contextId = HttpContext.GetOrInitializeTransactionId();
            AOLogEventSource.Tracer.EntryTrace(contextId, "DataStoreController.Update");

            // An empty string fails this check just as null does, so an Update cannot store empty
            // data.
            if (string.IsNullOrEmpty(parameters.Key) || string.IsNullOrEmpty(parameters.Data))
            {
                AOLogEventSource.Tracer.TraceErrorMsg(contextId, "DataStoreController.Update missing required element: key or data");
                Tracer.WriteError("The DataStore ticket cannot be retrieved because due to a BadRequest, it is missing the required key or data");

                return BadRequest();
            }

            var result = GetClient().Update(parameters.Key, parameters.Data);

            var resultDto = ConvertToResultDto(result);
            var actionResult = CreateDataStoreActionResult(resultDto);

            return actionResult;
        }

        /// <summary>
        /// If ResolveRoute throws, initialized stays false and the next call retries the whole
        /// resolution.
        /// </summary>
        private static void EnsureInitialized(RequestContext requestContext)
        {
            if (initialized)
                return;

            lock (initializeLock)
            {
                if (initialized)
                    return;

                var aggregator = new MvcAbsoluteRouteResolver(requestContext);

                // Both URLs point at actions of the ClientAssistant controller. Create's
                // "ClientDetection" hint selects the first, and "ICA" selects the second.
                postBackUrlForClientDetection = aggregator.ResolveRoute(RouteValueUtilities.CreateActionRouteValues("ClientAssistant", "ReportDetectionStatus"), null);
                postBackUrlForICA = aggregator.ResolveRoute(RouteValueUtilities.CreateActionRouteValues("ClientAssistant", "GetIcaFile"), null);

                initialized = true;
            }
        }

        private static string GetPostBackUrl(RequestContext requestContext, string hint)
        {
            EnsureInitialized(requestContext);

            // The comparison is exact and case-sensitive, so "ica" falls through to the exception.
            if (hint == "ClientDetection")
            {
                return postBackUrlForClientDetection;
            }
            else if (hint == "ICA")
            {
                return postBackUrlForICA;
            }
            else
            {
                throw new ArgumentOutOfRangeException("hint");
            }
        }

        private static string GetHostBaseUrlAuthority()
        {
            // A null setting or a string that is not an absolute URI returns null, which
            // GetStaTicket then receives as its address.
            var hostBaseUrlString = RoutingHelper.GetHostBaseUrl();
            Uri hostBaseUrl;

            if (hostBaseUrlString == null || !Uri.TryCreate(hostBaseUrlString, UriKind.Absolute, out hostBaseUrl))
            {
                Tracer.WriteError("Failed to parse HostBaseUrl: {0}", hostBaseUrlString);
                return null;
            }

            return GetAuthorityWithExplicitPort(hostBaseUrl);
        }

        private static string GetAuthorityWithExplicitPort(Uri uri)
        {
            var authority = uri.Authority;

            string host;
            int? port;
            var couldParseHostAndPort = HostnameUtilities.TryParseHostAndPort(authority, out host, out port);

            if (!couldParseHostAndPort)
            {
                // This is an unexpected corner case. We don't want to disrupt the flow so we return
                // the original authority as all callers of this method will still continue to work, as well as we can.
                Tracer.WriteVerbose("Returning authority '{0}' (unable to determine if it contains a port) from URL: '{1}'", authority, uri);
                return authority;
            }

            if (port.HasValue)
            {
                // This branch is the normal case. The URL already had an explicit port value.
                Tracer.WriteVerbose("Returning authority '{0}' with existing port from URL: '{1}", authority, uri);
                return authority;
            }

            // This covers the corner case that the URL did not actually contain an explicit port number. We fall back
            // on the well-known port for the scheme being used. This should clearly not be needed in a normal scenario.
            // Because e.g. our Tomcat config always puts the port in the HostBaseUrl. However, because these scenarios
            // are possible we can account for them instead of just isssuing a log message and providing STA tickets
            // with an empty port, which would invariably fail later on.

            var portFallback = uri.Scheme == Uri.UriSchemeHttps ? 443 : 80;
            var authorityFallback = HostnameUtilities.FormatHostAndPortString(host, portFallback);

            Tracer.WriteVerbose("Returning authority '{0}' with added default port from URL: '{1}'", authorityFallback, uri);
            return authorityFallback;
        }

        private static string ReplaceAuthority(string originalUriString, string authority)
        {
            // Throws UriFormatException if the string is not an absolute URI. The authority is
            // inserted verbatim, and any user info or fragment in the original is dropped because
            // PathAndQuery excludes them.
            var originalUri = new Uri(originalUriString);

            var processedUriString = string.Format("{0}{1}{2}{3}", originalUri.Scheme, Uri.SchemeDelimiter, authority, originalUri.PathAndQuery);

            return processedUriString;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "ok")]
        private static ServiceAddressTicket GetStaTicket(string addressString, GatewayState gatewayState)
        {
            try
            {
                var serviceAddress = ServiceAddress.ParseFromString(addressString);
                // Also reached with a null addressString when GetHostBaseUrlAuthority could not
                // parse the host base URL.
                if (serviceAddress == null)
                {
                    Tracer.WriteVerbose("DataStore: Failed to create STA ticket, unrecognised address format: '{0}'", addressString);
                    return null;
                }

                Tracer.WriteInformation(Tracer.FormatSupportMessage("Creating Client Detection / ICA File Fetch remote DataStore access STA ticket for address: {0}."), addressString);

                // The ticket is requested with fixed placeholder credentials and a fixed
                // application name, not the caller's identity. Only the server address varies
                // between requests.
                var staTicketData = new STATicketData
                {
                    IcaServerAddress = serviceAddress,
                    Token = new UserDomainPasswordCredentials("<DUMMY>", "<DUMMY>"),
                    ApplicationName = "<DATA_STORE>"
                };

                var staTicket = gatewayState.StaClient.GetTicket(staTicketData);

                return staTicket;
            }
            catch (Exception e)
            {
                Tracer.WriteError(Tracer.FormatSupportMessage("Failed to get an STA ticket for the Client Detection / ICA File Fetch remote DataStore access: {0}."), e.Message);
                return null;
            }
        }

        private static IForwardingDataStore GetClient()
        {
            // Resolved again on every call rather than cached in a field.
            var client = ServiceLocation.GetInstance<IForwardingDataStore>();
            return client;
        }

        private static ActionResult CreateDataStoreActionResult(DataStoreResultDto resultDto)
        {
            // The content type matches the value each action declares in
            // AcceptResponseContentTypes.
            return new XmlResult {Data = resultDto, ContentType = "application/vnd.obrotro.datastoreresult+xml"};
        }

        private static DataStoreResultDto ConvertToResultDto(DataStoreResult result)
        {
            // A null result is logged as a store failure and becomes an OperationFailed DTO with
            // no key or data. Otherwise key, data and status are copied straight across.
            if (result == null)
            {
                DazzleResourcesLogger.LogDataStoreFailure();
                return new DataStoreResultDto
                {
                    Status = DataStoreResultStatus.OperationFailed
                };
            }

            return new DataStoreResultDto
            {
                Key = result.Key,
                Data = result.Data,
                Status = result.Status
            };
        }

        /// <summary>
        ///     We silently ignore any unused parameters passed to the API. We emit a trace message when we
        ///     encounter such a parameter, logging that we are discarding it. HTTP compliancy requires us to not fail
        ///     the request as defined by the protocol specification. See: https://tools.ietf.org/html/rfc2616#section-7.2.1
        /// </summary>
        private void WarnIfUnusedParametersPassed(string requestType, string name, string value)
        {
            // Null and empty both count as not supplied, so only a non-empty value is traced.
            if (!string.IsNullOrEmpty(value))
            {
                Tracer.WriteVerbose("Ignoring unused parameter {0} passed in {1} request.", name, requestType);
            }
        }
    }
}
