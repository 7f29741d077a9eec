/*
 * Proxies a browser client's session requests (list reconnectable sessions, launch or reconnect
 * one, disconnect, log off) to the Delivery Services sessions service and shapes the replies as
 * JSON, ICA files or HTTP status codes. ListAvailable must run first: it rebuilds the per-user
 * SessionsMap from session key to launch URL, and LaunchIca and GetLaunchStatus only accept ids
 * found there. Each service call sits in a loop that retries with a new token after an auth
 * challenge, or returns the proxy's own challenge to the client. A successful GetLaunchStatus
 * stores the ICA file in IcaFileCache, which LaunchIca uses once. Logon tickets gathered by
 * launches are later sent with Disconnect and Logoff.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Mvc;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.SessionParameters;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.SessionResult;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.SessionState;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.Helpers;
using Obrotro.DeliveryServicesClients.Sessions;
using Obrotro.DeliveryServicesClients.Utilities;
using Obrotro.Web.AuthenticationManager;
using Obrotro.Web.JsonDataContract;
using Obrotro.Web.Proxy.Filters;
using Obrotro.Web.Proxy.Utilities;
using Obrotro.Web.StoreProxy.Helpers;
using Obrotro.Web.StoreProxy.Logging;
using Obrotro.Web.StoreProxy.Binders;
using Obrotro.Web.StoreProxy.Models;

namespace Obrotro.Web.StoreProxy.Controllers
{
    /// <summary>
    /// Adds the sessions endpoints to the filters, settings and shared proxy state inherited from
    /// StoreBaseController.
    /// </summary>
    public class SessionsController : StoreBaseController
    {
        /// <summary>
        /// Static, so one trace source is shared by every controller instance and request.
        /// </summary>
        private static readonly TraceSource SessionsTraceSource = new TraceSource("Obrotro.Web.DeliveryServicesProxy.Sessions");

        /// <summary>
        /// Writes the failure logs for all endpoints through the same trace source as the trace
        /// calls.
        /// </summary>
        private static readonly StoreProxyLogger Logger = new StoreProxyLogger(SessionsTraceSource);

        /// <summary>
        /// Public and settable, so a resolver can be swapped in. Initialize replaces it on every
        /// request.
        /// </summary>
        public IApplicationRelativeRouteResolver ApplicationRelativeRouteResolver { get; set; }

        protected override void Initialize(System.Web.Routing.RequestContext requestContext)
        {
            // The resolver is built around this controller instance and is then used to produce
            // the relative LaunchIca and GetLaunchStatus URLs handed to the client.
            this.ApplicationRelativeRouteResolver = new ApplicationRelativeRouteResolver(this);

            base.Initialize(requestContext);
        }

        /// <summary>
        /// ListAvailable endpoint in sessions controller to list reconnectable sessions of the user.
        /// </summary>
        /// <param name="resourceTypes">A list of resource types to filter on.</param>
        /// <param name="excludeActive">
        ///   <para> If true, the proxy will exclude active sessions. </para>
        ///   <para> This parameter is useful when the endpoint is invoked from App Controller, which already provides the list of active sessions. </para>
        /// </param>
        /// <returns>Serialised list of reconnectable sessions</returns>
        [HttpPost]
        [SuppressMessage("Microsoft.Security", "CA5122:PInvokeDeclarationsShouldBePreventComputerStackWalk", Justification = "Already claimed in JsonContractResult.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Log all exceptions here and return 500")]
        public ActionResult ListAvailable(List<string> resourceTypes, bool excludeActive = false)
        {
            // Any exception in this endpoint is logged and turned into a 500, so the client never
            // sees a partial list.
            try
            {
                SessionsTraceSource.TraceInformation(AddSessionIdToSupportMessage("Enumerating active application and desktop sessions." + " Session " + this.SessionId + "."));

                var serviceUrl = this.ServerSettings.SessionsService.ListAvailableSessionsUrl;

                // With no list URL configured the service is not called and an empty JSON list is
                // returned. SessionsMap is left as it was.
                if (String.IsNullOrEmpty(serviceUrl))
                {
                    return new JsonContractResult(new List<JsonSessionDto>());
                }

                // Only a filter holding exactly the application type counts. For example,
                // ["Obrotro.MPS.Application"] gives true, while the same type plus a desktop type
                // gives false, and so does a null filter.
                var onlyApp = (resourceTypes != null) && resourceTypes.Contains("Obrotro.MPS.Application") && (resourceTypes.Count == 1);

                // The cookie-based device id is sent as both client name and device id.
                // excludeActive is inverted here, so the default false asks the service to include
                // active sessions.
                var sessionListAvailableParameters = new SessionParametersDto()
                {
                    ClientName = this.DeviceId,
                    DeviceId = this.DeviceId,
                    IncludeActiveSessions = !excludeActive,
                    AppSessionsOnly = onlyApp
                };

                // Make a call to DeliveryServices.
                var tokenString = this.AuthManager.GetTokenString(serviceUrl);

                // Assigned on each pass of the loop below, and only read after the loop ends
                // without a challenge.
                SessionStateDto availableSessions;

                ObrotroAuthChallenge authChallenge;
                // Repeats the call for as long as the service answers with an auth challenge, each
                // time using the token that ProcessAuthChallenge produced on the pass before.
                do
                {
                    // The forwarded headers and the client are built anew on every attempt.
                    Dictionary<string, string> headersToForward = HeadersHelper.GetHeadersToForwardToDS(this.Request);
                    var sessionsClient = new SessionsClient();
                    availableSessions = sessionsClient.ListAvailableSessions(serviceUrl, tokenString, sessionListAvailableParameters, headersToForward, out authChallenge);
                    if (authChallenge != null)
                    {
                        SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - " + "ListAvailable: The request was challenged.");
                        WebReceiverChallenge proxyChallenge;
                        // On return, tokenString holds the replacement token for the next pass. If
                        // the manager cannot get one itself, it returns a challenge in
                        // proxyChallenge.
                        this.AuthManager.ProcessAuthChallenge(this.HttpContext, authChallenge, this.LocationUrl, this.DefaultTokenLifetime, out tokenString, out proxyChallenge);

                        // A proxy challenge ends the request. The client must authenticate, and
                        // SessionsMap is not touched.
                        if (proxyChallenge != null)
                        {
                            SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - " + "ListAvailable: Returning Web Proxy challenge with reason " + proxyChallenge.Reason);
                            return proxyChallenge;
                        }
                    }
                }
                while (authChallenge != null);

                // Populate the app guid to resource path map (this.SessionsMap) and return the list of launchable sessions.
                var sessionsMap = new Hashtable();
                // Collects the JSON entries for the client while sessionsMap collects the
                // server-side launch URLs, one pair for each accepted session.
                var launchableSessionsList = new List<JsonSessionDto>();

                var proxyState = StoreProxyState.GetResourcesProxyState(this.HttpContext);

                // Sessions the service did not include never reach the client and never get a map
                // entry, so later launch calls for them return 404.
                foreach (var session in availableSessions.Sessions)
                {
                    // Sessions with no initial app skip the type filter. The others must match a
                    // cached resource of a requested type.
                    if (session.InitialApp == null || IsSessionInitialResourceOfType(session, resourceTypes, proxyState))
                    {
                        // Overwrite the launch path with an application relative path, the Store view will further prefix with the application path
                        var launchUrl = ApplicationRelativeRouteResolver.Action("LaunchIca", "Sessions", new { id = session.Id });
                        // The resolver gives a path with no extension, so ".ica" is added by hand.
                        // For example, "…/Sessions/LaunchIca/abc" becomes
                        // "…/Sessions/LaunchIca/abc.ica".
                        launchUrl += ".ica";

                        launchableSessionsList.Add(new JsonSessionDto
                        {
                            launchstatusurl = ApplicationRelativeRouteResolver.Action("GetLaunchStatus", "Sessions", new { id = session.Id }),
                            launchurl = launchUrl,
                            initialapp = session.InitialApp,
                            publishername = session.PublisherName
                        });

                        // The map key is the raw id from IdSanitiser when it is not empty, and
                        // otherwise the session id as given. This is the same key the launch
                        // endpoints look up after their model binder runs.
                        var sanitisedId = IdSanitiser.GetRawId(session.Id);
                        // Hashtable.Add throws on a duplicate key. The catch block then turns that
                        // into a 500, and the new map is not stored.
                        sessionsMap.Add(string.IsNullOrEmpty(sanitisedId) ? session.Id : sanitisedId, session.LaunchIca.Url);
                    }
                }

                // The whole map is replaced, so sessions from an earlier listing that are missing
                // now can no longer be launched.
                proxyState.SessionsMap = sessionsMap;

                SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, "ListAvailable: returning " + launchableSessionsList);
                return new JsonContractResult(launchableSessionsList);
            }
            catch (Exception ex)
            {
                Logger.LogListAvailableSessionsFailure(ex);

                return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Decides whether a session's initial app is one of the requested resource types by
        /// searching the user's cached resources.
        /// </summary>
        private bool IsSessionInitialResourceOfType(SessionDto session, List<string> resourceTypes, StoreProxyState proxyState)
        {
            // A null or empty filter accepts every session.
            if (resourceTypes == null || resourceTypes.Count == 0)
            {
                return true;
            }

            // A cached resource matches if its id ends with the session's InitialApp or equals
            // InitialAppResourceId, and its type is in the filter. For example, a resource id
            // "Farm.Notepad" with InitialApp "Notepad" matches on the suffix alone.
            var matchingResources = proxyState.ResourcesCache.Any((pair) =>
                        (pair.Value.Id.EndsWith(session.InitialApp) || pair.Value.Id.Equals(session.InitialAppResourceId))
            && resourceTypes.Contains(pair.Value.Type));

            return matchingResources;
        }

        /// <summary>
        /// Launch endpoint in sessions controller to pass on GetIcaFile requests to DS.
        /// </summary>
        /// <param name="id">GUID for the reconnectable application</param>
        /// <returns>ICA file of the reconnected session</returns>
        [ExcludeFilter(typeof(IsUsingHttpsAttribute))]
        [SuppressMessage("Microsoft.Security", "CA5122:PInvokeDeclarationsShouldBePreventComputerStackWalk", Justification = "Already claimed in JsonContractResult.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Log all exceptions here and return 500")]
        public ActionResult LaunchIca([ModelBinder(typeof(ResourceIdModelBinder))] string id)
        {
            // A 404 from the service is returned as 404 without being logged. Other exceptions are
            // logged and give 500.
            try
            {
                SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, "Launch: called.");

                var proxyState = StoreProxyState.GetResourcesProxyState(this.HttpContext);
                var sessionsMap = proxyState.SessionsMap;
                // An empty id cannot be in the map, so it is rejected before the lookup.
                if (string.IsNullOrEmpty(id))
                {
                    return new HttpStatusActionResult(HttpStatusCode.NotFound);
                }

                // Hashtable returns null for a missing key, so an id never returned by
                // ListAvailable gives 404 without calling the service.
                if (sessionsMap[id] == null)
                {
                    return new HttpStatusActionResult(HttpStatusCode.NotFound);
                }

                IcaFileCacheEntry cachedIcaFile;
                // A GetLaunchStatus poll that succeeded may already have stored the ICA file under
                // this same id.
                StoreProxyState.IcaFileCache.TryGetValue(id, out cachedIcaFile);
                
                if (cachedIcaFile != null)
                {
                    // The entry is removed before the age check, so a cached file is served once
                    // at most. Any later request goes back to the service.
                    StoreProxyState.IcaFileCache.Remove(id);
                    int icaFileCacheExpiry = this.ServerSettings.ResourcesService.IcaFileCacheExpiry;
                    // For example, an entry stored at 10:00:00 with a 30-second expiry is still
                    // served at 10:00:20, because 10:00:30 is later. At 10:00:31 it is stale and a
                    // fresh launch follows.
                    if (cachedIcaFile.CacheInsertionTime.AddSeconds(icaFileCacheExpiry) > DateTime.Now)
                    {
                        SessionsTraceSource.TraceInformation(AddSessionIdToSupportMessage("Returning ICA file from cache for resource " + id + "."));

                        return new FileContentResult(cachedIcaFile.IcaFileBytes, "application/x-ica; charset=utf-8");
                    }
                    else
                    {
                        SessionsTraceSource.TraceInformation(AddSessionIdToSupportMessage("Cached ICA file for resource " + id + " is out of date, requesting again from Delivery Services."));
                    }
                }

                // Test for successful call and return the file stream to the caller
                var launchAppUrl = sessionsMap[id].ToString();

                // Uses the same launch settings as GetLaunchStatus, except that no file fetch
                // ticket is requested.
                var launchParameters = new LaunchParametersDto()
                {
                    Display = DisplayTypeDto.Seamless,
                    ClientName = this.DeviceId,
                    DeviceId = this.DeviceId,
                    ShowDesktopViewer = this.ServerSettings.ResourcesService.ShowDesktopViewer,
                    Launcher = LAUNCHER
                };
                ObrotroAuthChallenge authChallenge;

                // Unlike ListAvailable, the headers are read once and reused for every retry after
                // a challenge.
                Dictionary<string, string> headersToForward = HeadersHelper.GetHeadersToForwardToDS(this.Request);
                var tokenString = this.AuthManager.GetTokenString(launchAppUrl);

                LaunchResultDto launchResult;
                // The same challenge and retry loop as in ListAvailable, applied to the launch URL
                // from the map.
                do
                {
                    var launchIcaClient = new SessionsClient();
                    launchResult = launchIcaClient.LaunchSession(launchAppUrl, tokenString, launchParameters, headersToForward, out authChallenge);
                    if (authChallenge != null)
                    {
                        SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - " + "Launch: The request was challenged.");
                        WebReceiverChallenge proxyChallenge;
                        this.AuthManager.ProcessAuthChallenge(this.HttpContext, authChallenge, this.LocationUrl, this.DefaultTokenLifetime, out tokenString, out proxyChallenge);
                        if (proxyChallenge != null)
                        {
                            SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, "Returning Web Proxy challenge with reason " + proxyChallenge.Reason);
                            return proxyChallenge;
                        }
                    }
                }
                while (authChallenge != null);

                // A null result with no challenge is treated as a failed reconnect and gives 500.
                if (launchResult == null)
                {
                    SessionsTraceSource.TraceInformation(AddSessionIdToSupportMessage("Failed to reconnect session for resource " + id));
                    return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
                }

                // When the service is not ready, the client gets JSON holding the poll timeout
                // instead of an ICA file, so it must be ready for either content type.
                if (launchResult.Status == LaunchResultDto.LaunchStatus.Retry)
                {
                    // Return the status object as JSON including the poll timeout
                    var jsonLaunchStatus = new JsonLaunchStatusDto
                    {
                        Status = StatusRetry,
                        PollTimeout = launchResult.ResultDetail.Retry.After
                    };

                    return new JsonContractResult(jsonLaunchStatus);
                }

                // Tickets from each launch are added up so that Disconnect and Logoff can later
                // send all of them.
                StoreProxyState.IcaLogonTickets.AddRange(launchResult.ResultDetail.LogonTickets);

                // UTF-8 encoding matches the charset in the content type below.
                var icaBytes = Encoding.UTF8.GetBytes(launchResult.ResultDetail.Ica);
                SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, "Launch: returning " + icaBytes);
                return new FileContentResult(icaBytes, "application/x-ica; charset=utf-8");
            }
            catch (Exception ex)
            {
                // Only a WebException carrying an HTTP 404 response maps to 404. Everything else
                // becomes 500 and is logged.
                var errorCode = GetStatusCodeForLaunchFailure(ex);
                if (errorCode != HttpStatusCode.NotFound)
                {
                    Logger.LogLaunchSessionsFailure(ex);
                }

                return new HttpStatusActionResult(errorCode);
            }
        }

        /// <summary>
        /// GetLaunchStatus endpoint in sessions controller to poll the launch status of the session and get the ICA file.
        /// </summary>
        /// <param name="id">GUID for the reconnectable application</param>
        /// <param name="createFileFetchTicket">If true flag is set, the ICA file will be fetched from the remote destination.</param>
        /// <returns>Serialised response of the original request to File Service</returns>
        [HttpPost]
        [SuppressMessage("Microsoft.Security", "CA5122:PInvokeDeclarationsShouldBePreventComputerStackWalk", Justification = "Already claimed in JsonContractResult.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Log all exceptions here")]
        public ActionResult GetLaunchStatus([ModelBinder(typeof(ResourceIdModelBinder))] string id, bool createFileFetchTicket = false)
        {
            // Polled by the client. Each call sends a full launch request to the service and
            // reports success, retry or failure as JSON.
            try
            {
                var traceMessage = "Getting launch status called for reconnecting to active session '" + id + "'." + " Session " + this.SessionId + ".";
                SessionsTraceSource.TraceInformation(AddSessionIdToSupportMessage(traceMessage));

                var proxyState = StoreProxyState.GetResourcesProxyState(HttpContext);
                var sessionsMap = proxyState.SessionsMap;

                // Rejects empty ids and ids missing from the latest ListAvailable map with 404.
                if (String.IsNullOrEmpty(id) || (sessionsMap[id] == null))
                {
                    return new HttpStatusActionResult(HttpStatusCode.NotFound);
                }

                // Test for successful call 
                var launchAppUrl = sessionsMap[id].ToString();

                // CreateFileFetchTicket asks the service for fetch tickets instead of leaving the
                // ICA content to be cached here.
                var launchParameters = new LaunchParametersDto()
                {
                    Display = DisplayTypeDto.Seamless,
                    ClientName = this.DeviceId,
                    DeviceId = this.DeviceId,
                    ShowDesktopViewer = this.ServerSettings.ResourcesService.ShowDesktopViewer,
                    Launcher = LAUNCHER,
                    CreateFileFetchTicket = createFileFetchTicket
                };

                var headersToForward = HeadersHelper.GetHeadersToForwardToDS(this.Request);
                var tokenString = this.AuthManager.GetTokenString(launchAppUrl);
                ObrotroAuthChallenge authChallenge;
                LaunchResultDto result;

                do
                {
                    var sessionsClient = new SessionsClient();

                    result = sessionsClient.LaunchSession(launchAppUrl, tokenString, launchParameters, headersToForward, out authChallenge);

                    if (authChallenge != null)
                    {
                        SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - " + "GetLaunchStatus: The request was challenged.");
                        WebReceiverChallenge proxyChallenge;
                        this.AuthManager.ProcessAuthChallenge(this.HttpContext, authChallenge, this.LocationUrl, this.DefaultTokenLifetime, out tokenString, out proxyChallenge);

                        if (proxyChallenge != null)
                        {
                            SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - " + "GetLaunchStatus: Returning Web Proxy challenge with reason " + proxyChallenge.Reason);
                            return proxyChallenge;
                        }
                    }
                } 
                while (authChallenge != null);

                // A null result gives 500, not a JSON failure status.
                if (result == null)
                {
                    SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, "Failed to reconnect session '{0}'", id);
                    return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
                }

                // Starts as failure, so any status other than Success or Retry reaches the client
                // as "failure".
                var jsonLaunchStatus = new JsonLaunchStatusDto
                {
                    Status = StatusFailure
                };

                if (result.Status == LaunchResultDto.LaunchStatus.Success)
                {
                    // Either fills in the fetch URL and tickets, or caches the ICA bytes under
                    // this id for the next LaunchIca call.
                    HandleLaunchStatusSuccess(id, createFileFetchTicket, jsonLaunchStatus, result);
                    SessionsTraceSource.TraceInformation(AddSessionIdToSupportMessage("Launch status was successful, launch ticket stored for ICA launch request"));
                }
                else if (result.Status == LaunchResultDto.LaunchStatus.Retry)
                {
                    // The client is expected to poll again after PollTimeout.
                    jsonLaunchStatus.Status = StatusRetry;
                    jsonLaunchStatus.PollTimeout = result.ResultDetail.Retry.After;
                    SessionsTraceSource.TraceInformation(AddSessionIdToSupportMessage(String.Format("Launch status was \"Retry\". Retry poll timeout set to {0}.", jsonLaunchStatus.PollTimeout)));
                }

                // When the status is "retry", Receiver may request again by creating another JSON request.
                return new JsonContractResult(jsonLaunchStatus);
            }
            catch (Exception ex)
            {
                var errorCode = GetStatusCodeForLaunchFailure(ex);
                if (errorCode != HttpStatusCode.NotFound)
                {
                    Logger.LogLaunchSessionsFailure(ex);
                }

                return new HttpStatusActionResult(errorCode);
                
            }
        }

        /// <summary>
        /// Disconnect endpoint in sessions controller to disconnect active applications and desktops.
        /// </summary>
        /// <returns>Serialised response of the original request to Session Service</returns>
        [SuppressMessage("Microsoft.Security", "CA5122:PInvokeDeclarationsShouldBePreventComputerStackWalk", Justification = "Already claimed in JsonContractResult.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Log all exceptions here")]
        public ActionResult Disconnect()
        {
            // Any exception is logged and gives 500.
            try
            {
                SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, "Disconnect: called.");

                var serviceUrl = this.ServerSettings.SessionsService.DisconnectSessionUrl;

                // With no disconnect URL configured, success is reported without calling the
                // service.
                if (String.IsNullOrEmpty(serviceUrl))
                {
                    var disconnectResultDto = new JsonSessionResultDto { status = SessionResultStatusDto.Success.ToString().ToLower() };
                    return new JsonContractResult(disconnectResultDto);
                }

                // Sends every logon ticket gathered by earlier launches in this proxy state.
                var sessionListActiveAppParameters = new SessionParametersDto()
                {
                    ClientName = this.DeviceId,
                    DeviceId = this.DeviceId,
                    IncludeActiveSessions = true,
                    Tickets = StoreProxyState.IcaLogonTickets
                };

                // Make a call to DeliveryServices.
                var tokenString = this.AuthManager.GetTokenString(serviceUrl);
                Dictionary<string, string> headersToForward = HeadersHelper.GetHeadersToForwardToDS(this.Request);

                SessionResultDto disconnectResult;
                ObrotroAuthChallenge authChallenge;
                do
                {
                    var sessionsClient = new SessionsClient();

                    disconnectResult = sessionsClient.Disconnect(serviceUrl, tokenString, sessionListActiveAppParameters, headersToForward, out authChallenge);
                    if (authChallenge != null)
                    {
                        SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - " + "Disconnect: The request was challenged.");
                        WebReceiverChallenge proxyChallenge;
                        this.AuthManager.ProcessAuthChallenge(this.HttpContext, authChallenge, this.LocationUrl, DefaultTokenLifetime, out tokenString, out proxyChallenge);
                        if (proxyChallenge != null)
                        {
                            SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, "Disconnect returning Web Proxy challenge with reason " + proxyChallenge.Reason);
                            return proxyChallenge;
                        }
                    }
                } 
                while (authChallenge != null);

                SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, "Disconnect: returning " + disconnectResult.Status);
                // The enum name is lowercased for the client. For example, Success becomes
                // "success", which matches StatusSuccess.
                return new JsonContractResult(new JsonSessionResultDto { status = disconnectResult.Status.ToString().ToLower() });
            }
            catch (Exception ex)
            {
                Logger.LogDisconnectSessionsFailure(ex);
                return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Logoff endpoint in sessions controller to logoff active applications and desktops.
        /// </summary>
        /// <returns>Serialised response of the original request to Session Service</returns>
        [HttpPost]
        [SuppressMessage("Microsoft.Security", "CA5122:PInvokeDeclarationsShouldBePreventComputerStackWalk", Justification = "Already claimed in JsonContractResult.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Log all exceptions here with session ID")]
        public ActionResult Logoff()
        {
            // Unlike Disconnect, this endpoint always answers with JSON. An exception becomes the
            // status "failure" instead of an HTTP 500.
            try
            {
                SessionsTraceSource.TraceInformation(AddSessionIdToSupportMessage("Logoff session called for logging of active sessions." + " Session " + this.SessionId + "."));

                var serviceUrl = this.ServerSettings.SessionsService.LogoffSessionUrl;

                // Same parameters as Disconnect, including the gathered logon tickets.
                var sessionListActiveAppParameters = new SessionParametersDto()
                {
                    ClientName = this.DeviceId,
                    DeviceId = this.DeviceId,
                    IncludeActiveSessions = true,
                    Tickets = StoreProxyState.IcaLogonTickets
                };

                // Make a call to DeliveryServices.
                var tokenString = this.AuthManager.GetTokenString(serviceUrl);
                
                Dictionary<string, string> headersToForward = HeadersHelper.GetHeadersToForwardToDS(this.Request);
                SessionResultDto result;
                ObrotroAuthChallenge authChallenge;
                do
                {
                    var sessionsClient = new SessionsClient();
                    result = sessionsClient.Logoff(serviceUrl, tokenString, sessionListActiveAppParameters, headersToForward, out authChallenge);
                    if (authChallenge != null)
                    {
                        SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - " + "Logoff: The request was challenged.");
                        WebReceiverChallenge proxyChallenge;
                        this.AuthManager.ProcessAuthChallenge(this.HttpContext, authChallenge, this.LocationUrl, this.DefaultTokenLifetime, out tokenString, out proxyChallenge);

                        if (proxyChallenge != null)
                        {
                            SessionsTraceSource.TraceEvent(TraceEventType.Verbose, 0, "Logoff returning Web Proxy challenge with reason " + proxyChallenge.Reason);
                            return proxyChallenge;
                        }
                    }
                }
                while (authChallenge != null);
                // Return the contents of the DS call to the client if successful
                return new JsonContractResult(new JsonSessionResultDto { status = result.Status.ToString().ToLower() } );
            }
            catch (Exception ex)
            {
                Logger.LogLogoffSessionsFailure(ex);
                // Logged with the exception, and the client still gets a JSON body it can parse.
                return new JsonContractResult(new JsonSessionResultDto { status = StatusFailure } );
            }
        }
    }
}
