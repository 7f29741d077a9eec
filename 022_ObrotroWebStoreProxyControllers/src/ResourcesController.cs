/*
 * Serves the store's resource endpoints by enumerating resources from the resources service and
 * turning each into client-facing JSON whose URLs point back at this controller's own actions. The
 * same enumeration rebuilds a server-side copy keyed by resource id in
 * StoreProxyState.ResourcesCache. Later actions (launch status, launch file, pre-launch, SaaS
 * redirect, power off, desktop assignment, subscription, shortcut validation) look the id up in
 * that cache and call the service URL stored for it. Every outbound call runs in a loop: the
 * authentication manager processes each challenge and the call repeats with the renewed token,
 * unless the challenge has to be returned to the client. Newly visible resources get an order
 * position, which is written back through the subscription update path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Obrotro.DeliveryServices.ConstantsAndEnums;
using Obrotro.DeliveryServices.ConstantsAndEnums.ResourceManagement;
using Obrotro.DeliveryServices.CoreUtilities.Extensions;
using Obrotro.DeliveryServices.DazzleResources.Contract;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Framework.FeatureToggle;
using Obrotro.DeliveryServices.ResourcesCommon.Contract;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.Helpers;
using Obrotro.DeliveryServices.Security;
using Obrotro.DeliveryServices.Security.Cryptography.Algorithm;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.DeliveryServices.Web.IconCache;
using Obrotro.DeliveryServices.Web.ResourceEnumeration;
using Obrotro.DeliveryServices.Web.ResourcesCommon;
using Obrotro.DeliveryServicesClients.Resources;
using Obrotro.DeliveryServicesClients.Utilities;
using Obrotro.DeliveryServicesClients.AppController;
using Obrotro.StoreFront.Configuration;
using Obrotro.Web.JsonDataContract;
using Obrotro.Web.AuthenticationManager;
using Obrotro.Web.DeliveryServicesProxy.Config;
using Obrotro.Web.DeliveryServicesProxy.Config.Server;
using Obrotro.Web.PerformanceCounters;
using Obrotro.Web.Proxy.Filters;
using Obrotro.Web.Proxy.Utilities;
using Obrotro.Web.StoreProxy.Binders;
using Obrotro.Web.StoreProxy.Helpers;
using Obrotro.Web.StoreProxy.Logging;

namespace Obrotro.Web.StoreProxy.Controllers
{
    /// <summary>
    /// Resources Controller
    /// </summary>
    public class ResourcesController : StoreBaseController
    {
        /// <summary>
        /// Feature toggle that turns Start Menu into workflow aware experience
        /// </summary>
        private static readonly bool workflowEnabled;

        /// <summary>
        /// Subscription property key holding a resource's order position. ConvertResourceData reads
        /// its first value into the JSON Position, and InitSubscriptionPosition writes a new value
        /// under it through a merge update.
        /// </summary>
        private const string POSITION_KEY = "dazzle:position";

        /// <summary>
        /// The supported icon sizes
        /// </summary>
        private static readonly List<int> supportedIconSizes = new List<int> { 16, 24, 32, 48, 64, 96, 128, 256, 512 };

        /// <summary>
        /// The trace source for resource operations.
        /// </summary>
        private static readonly TraceSource ResTraceSource = new TraceSource("Obrotro.Web.DeliveryServicesProxy.Resources");
        /// <summary>
        /// Failure logging from every action goes through this logger, which wraps the same trace
        /// source used for the informational trace calls.
        /// </summary>
        private static readonly StoreProxyLogger Logger = new StoreProxyLogger(ResTraceSource);

        /// <summary>
        /// These counters are static and shared by every request. Each action takes an operation
        /// timer in a using block, so the measured time covers every return path, including early
        /// returns and catch handlers.
        /// </summary>
        private static readonly IconPerformanceCounter IconPerformanceCounter = new IconPerformanceCounter();
        private static readonly LaunchIcaPerformanceCounter LaunchIcaPerformanceCounter = new LaunchIcaPerformanceCounter();
        private static readonly LaunchStatusPerformanceCounter LaunchStatusPerformanceCounter = new LaunchStatusPerformanceCounter();
        private static readonly ListResourcesPerformanceCounter ListResourcesPerformanceCounter = new ListResourcesPerformanceCounter();

        /// <summary>
        /// Key used to resolve the Hmac instance in Initialize. That one generator signs shortcut
        /// titles in GetAppShortcutUrl and is also handed to AppShortcutLaunchValidator, so signing
        /// and checking use the same instance.
        /// </summary>
        private const string AppShortcutsHmacName = "appShortcuts";

        //html code for redirecting nativetokens.
        private const string redirectTemplate = "\r\n<html>\r\n<head>\r\n    <meta http-equiv=\"Cache-Control\" content=\"no-cache, no-store, must-revalidate\">\r\n    <meta http-equiv=\"Pragma\" content=\"no-cache\">\r\n    <meta http-equiv=\"Expires\" content=\"0\">   \r\n    <script type = \"text/javascript\" >\r\n    <!--\r\n    function Redirect()\r\n    {\r\n        window.location = \"{launchurl}\";\r\n    }\r\n    Redirect();\r\n    //-->\r\n    </script>    \r\n</head>\r\n<body>\r\n</body>\r\n</html>";

        /// <summary>
        /// Remedy hint looked for among a launch error's hints. When any hint equals this value,
        /// the returned launch status gets SuggestRestart set and the trace message mentions
        /// restarting the desktop.
        /// </summary>
        private const string REMEDY_HINT_RESTART_DESKTOP = "restart-desktop";

        /// <summary>
        /// Static constructor
        /// </summary>
        static ResourcesController()
        {
            // If no feature-toggle service is registered, or IsEnabled returns false, the store
            // counts as not cloud-deployed, so the workflow flag defaults to enabled. The value is
            // read once, when the type is first used.
            var isCloudStore = ServiceLocation.GetInstanceOrDefault<IFeatureToggleState>()?.IsEnabled("StoreFrontCloudDeployment") ?? false;
            // workflowEnabled is consulted only by ResourceMightChangeOnSubscribe. When it is
            // false, subscribe and unsubscribe never trigger a refresh of the cached resource.
            workflowEnabled = !isCloudStore;
        }

        /// <summary>
        /// Gets or sets the icon size.
        /// </summary>
        /// <value>
        /// The icon size.
        /// </value>
        private int IconSize
        {
            // Set in Initialize from server settings and appended as the size query value of each
            // icon URL built in ConvertResourceData. The Icon action answers 400 to any size
            // outside supportedIconSizes.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the application relative route resolver.
        /// </summary>
        /// <value>
        /// The application relative route resolver.
        /// </value>
        public IApplicationRelativeRouteResolver ApplicationRelativeRouteResolver
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the HMAC generator.
        /// </summary>
        /// <value>
        /// The HMAC generator.
        /// </value>
        public Hmac HmacGenerator
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the override resources client.
        /// </summary>
        /// <value>
        /// The override resources client.
        /// </value>
        public ResourcesClient OverrideResourcesClient
        {
            // The getter is private, so outside code can only assign it. When set,
            // GetResourcesClient returns this instance for every call instead of constructing a
            // new ResourcesClient.
            private get;
            set;
        }

        /// <summary>
        /// Gets or sets the app shortcut launch validator.
        /// </summary>
        /// <value>
        /// The app shortcut launch validator.
        /// </value>
        public AppShortcutLaunchValidator AppShortcutLaunchValidator { get; set; }

        /// <summary>
        /// Initializes the specified request context.
        /// </summary>
        /// <param name="requestContext">The request context.</param>
        protected override void Initialize(RequestContext requestContext)
        {
            // Everything assigned in Initialize belongs to this controller instance, and all of it
            // is set before base.Initialize runs.
            this.ApplicationRelativeRouteResolver = new ApplicationRelativeRouteResolver(this);

            this.IconSize = ServerSettings.ResourcesService.IconSize;

            // The same generator instance is passed to the validator below, so shortcut signatures
            // produced by GetAppShortcutUrl are checked with the same HMAC object.
            this.HmacGenerator = ServiceLocation.GetInstance<Hmac>(AppShortcutsHmacName);

            var trustedUrls = ServerSettings.AppShortcuts.TrustedUrls.Urls.ToUriList();
            var gatewayUrls = ServerSettings.AppShortcuts.GatewayUrls.Urls.ToUriList();

            // Trusted and gateway URLs are combined into one list, trusted entries first, and
            // passed to the validator as a single allow list.
            var allAllowedUrls = new List<Uri>();
            allAllowedUrls.AddRange(trustedUrls);
            allAllowedUrls.AddRange(gatewayUrls);

            var promptForUntrustedShortcuts = ServerSettings.AppShortcuts.PromptForUntrustedShortcuts;

            // The validator gets the HMAC generator, the combined URL list and the prompt setting.
            // ValidateAppShortcutLaunch is its only caller here.
            this.AppShortcutLaunchValidator = new AppShortcutLaunchValidator(this.HmacGenerator, allAllowedUrls, promptForUntrustedShortcuts);

            base.Initialize(requestContext);
        }

        /// <summary>
        /// Lists the specified resources.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns>The list of resources json</returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult List(ResourcesRequestParamsDto parameters)
        {
            // The timer is disposed when the using block ends, so both the JSON result and the 500
            // from the catch are timed.
            using (ListResourcesPerformanceCounter.GetOperationTimer())
            {
                try
                {
                    ResTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - List: called");

                    // Runs only when the device-id cookie is missing. A generated client name is
                    // stored in a persistent cookie, and an existing cookie is never replaced.
                    if (this.Request.Cookies[DEVICEID_COOKIE] == null)
                    {
                        string clientName = ClientNameGenerator.CreateClientName();
                            
                        CookieHelper.CreatePersistentCookie(this.HttpContext, DEVICEID_COOKIE, clientName);

                        ResTraceSource.TraceInformation(
                            this.AddSessionIdToSupportMessage(
                                "Request has no CtxsDeviceId cookie, setting one for " + clientName));
                    }

                    // GetResources fills this dictionary, keyed by resource id, at the same time
                    // as it rebuilds the server-side cache. A duplicate id from the service keeps
                    // its last converted entry.
                    Dictionary<string, JsonResourceDto> resourcesData = new Dictionary<string,JsonResourceDto>();
                    // A non-null result is either a challenge the client must answer or an error
                    // status. It is returned as-is in place of the enumeration.
                    var res = this.GetResources(parameters.ResourceDetails, resourcesData);
                    if (res != null)
                    {
                        ResTraceSource.TraceInformation(
                            this.AddSessionIdToSupportMessage(
                                string.Format(CultureInfo.InvariantCulture, "Returning the following response: {0}", res)));
                        ResTraceSource.Flush();
                        return res;
                    }

                    // This is built only after GetResources, because that call has just refreshed
                    // StoreProxyState.IsSubscriptionEnabled from the service response.
                    // IsUnauthenticatedStore is true when no primary token is held.
                    JsonEnumerationDto jsonEnumeration = new JsonEnumerationDto
                    {
                        IsSubscriptionEnabled = StoreProxyState.IsSubscriptionEnabled,
                        IsUnauthenticatedStore = AuthManager.PrimaryToken == null,
                    };

                    // Bundles are attached only when configuration yields at least one. Otherwise
                    // the Bundles property keeps its default value.
                    var bundleInfo = this.GetBundleInfo();
                    if (bundleInfo != null && bundleInfo.Count > 0)
                    {
                        jsonEnumeration.Bundles = bundleInfo;
                    }

                    // Entries are copied out of the dictionary in its enumeration order. The sort
                    // below then fixes the order the client sees.
                    foreach (var resourceData in resourcesData)
                    {
                        jsonEnumeration.Resources.Add(resourceData.Value);
                    }

                    // Sorting after every resource has been added means the order returned to the
                    // client is whatever ResourceDataComparer defines, independent of dictionary
                    // order.
                    jsonEnumeration.Resources.Sort(new ResourceDataComparer());

                    ResTraceSource.TraceInformation(
                        this.AddSessionIdToSupportMessage(
                            string.Format(
                                CultureInfo.InvariantCulture,
                                "List complete for session {0}. Returning {1} resources.",
                                this.SessionId,
                                jsonEnumeration.Resources.Count)));
                    ResTraceSource.Flush();
                    return new JsonContractResult(jsonEnumeration);
                }
                catch (System.Exception ex)
                {
                    // Any exception here is logged and answered with a bare 500, with no body
                    // details. That includes failures from GetResources, position initialisation,
                    // bundle mapping and sorting.
                    Logger.LogListFailure(ex);
                    return new HttpStatusActionResult(System.Net.HttpStatusCode.InternalServerError);
                }
            }
        }

        /// <summary>
        /// Gets the resource icon.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="size">The size.</param>
        /// <returns>
        /// The action result for a request for an icon.
        /// </returns>
        [ExcludeFilter(typeof(IsUsingHttpsAttribute)),
        ExcludeFilter(typeof(CsrfTokenAttribute)),
        ExcludeFilter(typeof(EncodingFilterAttribute)),
        OutputCache(CacheProfile = "IconCache", Order = 6)]
        public ActionResult Icon(string id, int size)
        {
            using (IconPerformanceCounter.GetOperationTimer())
            {
                try
                {
                    // The icon cache is read from application state before any validation. It is
                    // one object shared by all requests.
                    var iconCache = GetIconCache();

                    // An empty id is rejected before IdSanitiser or the URL builder run.
                    if (string.IsNullOrEmpty(id))
                    {
                        return new HttpStatusActionResult(System.Net.HttpStatusCode.NotFound);
                    }

                    // Whatever GetRawId returns becomes the whole path of the URL. It replaces any
                    // path in the configured service URL while keeping that URL's scheme, host and
                    // port.
                    var rawId = IdSanitiser.GetRawId(id);
                    var uriBuilder = new UriBuilder(this.ServerSettings.ResourcesService.Url) { Path = rawId };
                    var url = uriBuilder.ToString();

                    // Only the sizes in supportedIconSizes are served. For example, 48 passes and
                    // 50 returns 400. This check comes before any token lookup or cache access.
                    if (!supportedIconSizes.Contains(size))
                    {
                        return new HttpStatusActionResult(System.Net.HttpStatusCode.BadRequest);
                    }

                    // Any If-Modified-Since header, whatever date it holds, is answered with 304
                    // and an empty body. The icon is neither compared nor fetched, so a client
                    // that has cached an icon keeps using it.
                    if (!string.IsNullOrEmpty(this.Request.Headers["If-Modified-Since"]))
                    {
                        // tell the client to use its cached copy
                        this.Response.StatusCode = (int)System.Net.HttpStatusCode.NotModified;
                        this.Response.StatusDescription = "Not Modified";
                        return new EmptyResult();
                    }

                    // A native token takes precedence. Otherwise a token is requested for the
                    // icon's service URL built above.
                    string token = this.AuthManager.NativeToken ?? this.AuthManager.GetTokenString(url);

                    Exception iconPersistenceException;
                    var headers = HeadersHelper.GetHeadersToForwardToDS(this.Request);
                    // The cache receives the token, the original id, the service URL, the size,
                    // the forwarded headers and the device id. A failure to persist the icon comes
                    // back through the out parameter instead of being thrown.
                    var icon = iconCache.GetIcon(token, id, url, size, headers, null, this.DeviceId, out iconPersistenceException);

                    // The persistence exception is only logged. If the cache still returned an
                    // icon, the icon is served normally.
                    if (iconPersistenceException != null)
                    {
                        Logger.LogIconPersistenceException(iconPersistenceException);
                    }

                    if (icon == null)
                    {
                        return new HttpStatusActionResult(System.Net.HttpStatusCode.NotFound);
                    }

                    // The bytes and the MIME type are taken directly from the icon returned by the
                    // cache.
                    return new FileContentResult(icon.PngBytes, icon.MimeType);
                }
                catch (Exception ex)
                {
                    // Every failure is logged and then reported as 404, not just a missing icon.
                    // For example, an exception from the cache or from token lookup also produces
                    // 404.
                    Logger.LogIconFailure(ex);
                    return new HttpStatusActionResult(System.Net.HttpStatusCode.NotFound);
                }
            }
        }

        /// <summary>
        /// Gets an App's launch status.
        /// </summary>
        /// <param name="id">The id of the app to launch.</param>
        /// <param name="displayNameDesktopTitle">Is the text which needs to be displayed on desktop viewer.</param>
        /// <param name="createFileFetchTicket">If a file fetch ticket should be created</param>
        /// <returns>
        /// The result of a launch status request, success or failure with a reason.
        /// </returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult GetLaunchStatus([ModelBinder(typeof(ResourceIdModelBinder))] string id, string displayNameDesktopTitle, bool createFileFetchTicket = false)
        {
            // The status starts as failure. Any path that never sets it reports failure in the
            // returned JSON: an app without a launch URL, a null launch result, an unhandled
            // status value, or an exception mapped to 404.
            var launchStatus = new JsonLaunchStatusDto { Status = this.StatusFailure };

            using (LaunchStatusPerformanceCounter.GetOperationTimer())
            {
                try
                {
                    // Resolves the id against the resources cache, enumerating first if there is
                    // no cache yet. A non-null result is a 404, an error or an auth challenge, and
                    // it is returned unchanged.
                    ActionResult notFoundResult = this.GetApplicationOrNotFoundResponse(id, out var app);
                    if (notFoundResult != null)
                    {
                        return notFoundResult;
                    }

                    ResourcesClient configClient = this.GetResourcesClient();

                    // An app with no launch URL skips the launch call and falls through to the
                    // failure status.
                    if (!string.IsNullOrEmpty(app.IcaLaunchUrl))
                    {
                        ObrotroAuthChallenge obrotroAuthChallenge;
                        var headers = HeadersHelper.GetHeadersToForwardToDS(this.Request);
                        // The token is always requested for the original launch URL, even when a
                        // stored retry URL is the one actually called.
                        string authToken = this.AuthManager.GetTokenString(app.IcaLaunchUrl);

                        //Support for launch status retries.
                        var launchUrl = app.IcaLaunchRetryUrl ?? app.IcaLaunchUrl;
                        // A retry URL stored by an earlier Retry response takes precedence over
                        // the original launch URL, so polling continues the pending launch.
                        LaunchResultDto launchresult;
                        // Each challenge goes to the authentication manager, which replaces
                        // authToken, and the launch is repeated. The loop ends when a call returns
                        // without a challenge, or when a challenge must go back to the client.
                        do
                        {
                            // The desktop-viewer flag comes from server settings. The desktop
                            // title and the file-fetch-ticket flag come from the request.
                            launchresult = configClient.Launch(launchUrl, authToken, null, this.DeviceId, this.ServerSettings.ResourcesService.ShowDesktopViewer, displayNameDesktopTitle, createFileFetchTicket, headers, null, LAUNCHER, out obrotroAuthChallenge);

                            if (obrotroAuthChallenge != null)
                            {
                                // AuthManager populated the extra challenge properties for us.
                                WebReceiverChallenge webReceiverChallenge;
                                this.AuthManager.ProcessAuthChallenge(this.HttpContext, obrotroAuthChallenge, this.LocationUrl, this.DefaultTokenLifetime, out authToken, out webReceiverChallenge);
                                // A non-null web challenge means the proxy could not satisfy the
                                // challenge by itself. It is returned as the action result and
                                // this launch attempt ends.
                                if (webReceiverChallenge != null)
                                { 
                                    ResTraceSource.TraceInformation(this.AddSessionIdToSupportMessage("Returning Web Proxy challenge with reason " + webReceiverChallenge.Reason));
                                    return webReceiverChallenge; // return the challenge to solve on the Xml API * XD7 compat*
                                }
                            }
                        }
                        while (obrotroAuthChallenge != null); // if there was a challenge, we want to repeat the request (the authentication manager would have handled it)

                        if (launchresult != null)
                        {
                            if (launchresult.Status == LaunchResultDto.LaunchStatus.Success)
                            {
                                // Success clears the stored retry URL, so the next launch of this
                                // app starts again from the original launch URL.
                                app.IcaLaunchRetryUrl = null;
                                this.HandleLaunchStatusSuccess(id, createFileFetchTicket, launchStatus, launchresult);
                                ResTraceSource.TraceInformation(this.AddSessionIdToSupportMessage("Launch status was successful."));
                            }
                            else if (launchresult.Status == LaunchResultDto.LaunchStatus.Retry)
                            {
                                // The response suggests that the client retries to LaunchStatus after some time and needs to be stored in App
                                app.IcaLaunchRetryUrl = launchresult.ResultDetail.Retry.Url;
                                // On Retry, the service's retry URL is stored on the cached app
                                // entry, and its delay is returned as PollTimeout. The client is
                                // expected to call this action again after that delay, which then
                                // uses the stored URL.
                                launchStatus.Status = this.StatusRetry;
                                launchStatus.PollTimeout = launchresult.ResultDetail.Retry.After;
                                ResTraceSource.TraceInformation(this.AddSessionIdToSupportMessage(string.Format(CultureInfo.InvariantCulture, "Launch status was \"Retry\". Poll timeout set to {0}", launchStatus.PollTimeout)));
                            }
                            else if (launchresult.Status == LaunchResultDto.LaunchStatus.Error)
                            {
                                // Error clears the retry URL and builds a trace message. For
                                // example, error id E plus the restart hint traces "Launch failed.
                                // Error was E. A possible remedy is to restart the desktop." Only
                                // ErrorId and SuggestRestart reach the client.
                                string errormsg = "Launch failed.";
                                app.IcaLaunchRetryUrl = null;
                                // Any() only asks whether the hint occurs at all, so repeated or
                                // extra hints change nothing.
                                bool suggestDesktopRestart = launchresult.ResultDetail.RemedyHints.Any(s => s == REMEDY_HINT_RESTART_DESKTOP);
                                // An empty error id leaves ErrorId unset on the status and out of
                                // the trace message.
                                if (!string.IsNullOrEmpty(launchresult.ResultDetail.Error.Id))
                                {
                                    launchStatus.ErrorId = launchresult.ResultDetail.Error.Id;
                                    errormsg += " Error was " + launchresult.ResultDetail.Error.Id + ".";
                                }

                                if (suggestDesktopRestart)
                                {
                                    launchStatus.SuggestRestart = true;
                                    errormsg += " A possible remedy is to restart the desktop.";
                                }

                                ResTraceSource.TraceInformation(this.AddSessionIdToSupportMessage(errormsg));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is mapped to an HTTP status by the inherited helper. When the
                    // mapping is NotFound, the exception is not logged and the failure JSON is
                    // returned. Any other code is logged and returned as that status.
                    var httpStatusCodeToReturn = GetStatusCodeForLaunchFailure(ex);
                    if (httpStatusCodeToReturn != HttpStatusCode.NotFound)
                    {
                        Logger.LogLaunchStatusFailure(ex);
                        return new HttpStatusActionResult(httpStatusCodeToReturn);
                    }
                }

                return new JsonContractResult(launchStatus);
            }
        }

        /// <summary>
        /// Launches the ica.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="displayNameDesktopTitle">Is the text which needs to be displayed on desktop viewer.     </param>
        /// <returns>
        /// The ICA file for the app in the request.
        /// </returns>
        [ExcludeFilter(typeof(IsUsingHttpsAttribute)),
        OutputCache(CacheProfile = "LaunchInfoCache", Order = 6)]
        public ActionResult LaunchIca([ModelBinder(typeof(ResourceIdModelBinder))] string id, string displayNameDesktopTitle)
        {
            // The status starts as failure. It is only returned when no launch file is produced:
            // Retry, Error, a missing launch URL, a null result, or an exception mapped to 404.
            var launchStatus = new JsonLaunchStatusDto { Status = this.StatusFailure };

            using (LaunchIcaPerformanceCounter.GetOperationTimer())
            {
                try
                {
                    ActionResult notFoundResult = this.GetApplicationOrNotFoundResponse(id, out var app);
                    if (notFoundResult != null)
                    {
                        return notFoundResult;
                    }

                    // Check the cache first before calling back for updated ICA file.
                    IcaFileCacheEntry cachedIcaFile;
                    // A cached launch file is single-use. Its entry is removed as soon as it is
                    // found, whether it is still fresh or expired.
                    StoreProxyState.IcaFileCache.TryGetValue(id, out cachedIcaFile);
                    if (cachedIcaFile != null)
                    {
                        StoreProxyState.IcaFileCache.Remove(id);
                        int cacheExpiry = ServerSettings.ResourcesService.IcaFileCacheExpiry;

                        // Expiry is counted in seconds from insertion, with a strict comparison
                        // against local time. For example, an entry inserted at 10:00:00 with an
                        // expiry of 30 is served until just before 10:00:30. After that, the
                        // service is called again.
                        if (cachedIcaFile.CacheInsertionTime.AddSeconds(cacheExpiry) > DateTime.Now)
                        {
                            ResTraceSource.TraceInformation(AddSessionIdToSupportMessage("Returning resource with id " + id + " from the cache."));
                            // A fresh cached file is returned with the launch-file content type.
                            // No service call is made and the retry URL is left unchanged.
                            return new FileContentResult(cachedIcaFile.IcaFileBytes, "application/x-ica; charset=utf-8");
                        }
                        ResTraceSource.TraceInformation(AddSessionIdToSupportMessage("Resource with id " + id + " was found in the cache, but has expired. Requesting again from Delivery Services."));
                    }
                    else
                    {
                        ResTraceSource.TraceInformation(AddSessionIdToSupportMessage("Resource with id " + id + " was not found in the cache. Requesting from Delivery Services."));
                    }

                    ResourcesClient configClient = this.GetResourcesClient();

                    // Without a launch URL, only a warning is traced and the client gets the
                    // failure status below.
                    if (!string.IsNullOrEmpty(app.IcaLaunchUrl))
                    {
                        var headers = HeadersHelper.GetHeadersToForwardToDS(this.Request);
                        // As in GetLaunchStatus, the token is requested for the original launch
                        // URL even when a retry URL is used.
                        string authToken = this.AuthManager.GetTokenString(app.IcaLaunchUrl);

                        //Support for launch status retries.
                        var launchUrl = app.IcaLaunchRetryUrl ?? app.IcaLaunchUrl;
                        LaunchResultDto launchresult;
                        ObrotroAuthChallenge obrotroAuthChallenge;
                        WebReceiverChallenge webReceiverChallenge;
                        do
                        {
                            // Unlike GetLaunchStatus, no file-fetch ticket is ever requested here;
                            // the flag is fixed to false.
                            launchresult = configClient.Launch(launchUrl, authToken, null, this.DeviceId, this.ServerSettings.ResourcesService.ShowDesktopViewer, displayNameDesktopTitle, false, headers, null, LAUNCHER, out obrotroAuthChallenge);

                            if (obrotroAuthChallenge != null)
                            {
                                // AuthManager populated the extra challenge properties for us.
                                this.AuthManager.ProcessAuthChallenge(this.HttpContext, obrotroAuthChallenge, this.LocationUrl, this.DefaultTokenLifetime, out authToken, out webReceiverChallenge);
                                if (webReceiverChallenge != null)
                                {
                                    ResTraceSource.TraceInformation(AddSessionIdToSupportMessage("Returning Web Proxy challenge with reason " + webReceiverChallenge.Reason));
                                    return webReceiverChallenge; // return the challenge to solve on the Xml API * XD7 compat*
                                }
                            }
                        }
                        while (obrotroAuthChallenge != null); // if there was a challenge, we want to repeat the request (the authentication manager would have handled it)

                        if (launchresult != null)
                        {
                            // Only Success returns a file. Retry and Error update the status
                            // object and fall through to the JSON result. Any other status value
                            // leaves the initial failure.
                            switch (launchresult.Status)
                            {
                                case LaunchResultDto.LaunchStatus.Success:
                                    app.IcaLaunchRetryUrl = null;
                                    // Each successful launch appends its logon tickets to
                                    // StoreProxyState.IcaLogonTickets, so that list grows with
                                    // every launch.
                                    StoreProxyState.IcaLogonTickets.AddRange(launchresult.ResultDetail.LogonTickets);
                                    ResTraceSource.TraceInformation(AddSessionIdToSupportMessage("Launch status was successful, storing the logon ticket to be invalidated on logoff and returning the ICA file"));

                                    // The launch file text is encoded as UTF-8 to match the
                                    // charset declared in the returned content type.
                                    var icaFileData = Encoding.UTF8.GetBytes(launchresult.ResultDetail.Ica);
                                    return new FileContentResult(icaFileData, "application/x-ica; charset=utf-8");
                                case LaunchResultDto.LaunchStatus.Retry:
                                    // The service's retry URL is kept on the cached app, so the
                                    // next LaunchIca or GetLaunchStatus for this id calls that URL
                                    // instead of the original.
                                    app.IcaLaunchRetryUrl = launchresult.ResultDetail.Retry.Url;
                                    ResTraceSource.TraceInformation(AddSessionIdToSupportMessage("Launch response was to retry, adding the retry URL to the application for subsequent attempts. ID: " + id));
                                    launchStatus.Status = this.StatusRetry;
                                    launchStatus.PollTimeout = launchresult.ResultDetail.Retry.After;
                                    break;
                                case LaunchResultDto.LaunchStatus.Error:
                                    app.IcaLaunchRetryUrl = null;
                                    // Error handling mirrors GetLaunchStatus: the retry URL is
                                    // cleared, and ErrorId and SuggestRestart are set from the
                                    // result's details.
                                    bool suggestDesktopRestart = launchresult.ResultDetail.RemedyHints.Any(s => s == REMEDY_HINT_RESTART_DESKTOP);
                                    var errormsg = "Launch failed.";
                                    if (!string.IsNullOrEmpty(launchresult.ResultDetail.Error.Id))
                                    {
                                        launchStatus.ErrorId = launchresult.ResultDetail.Error.Id;
                                        errormsg = errormsg + " The error reason provided was " + launchresult.ResultDetail.Error.Id + ".";
                                    }
                                    if (suggestDesktopRestart)
                                    {
                                        launchStatus.SuggestRestart = true;
                                        errormsg = errormsg + " A possible remedy is to restart the desktop.";
                                    }
                                    ResTraceSource.TraceInformation(AddSessionIdToSupportMessage(errormsg));
                                    break;
                            }
                        }
                    }
                    else
                    {
                        ResTraceSource.TraceEvent(
                            TraceEventType.Warning,
                            0,
                            "Resource with id " + id +
                            " did not have an ICA launch URL. Consult the Delivery Controller to confirm whether the app exists and has a launch URL.");
                    }
                }
                catch (Exception ex)
                {
                    var httpStatusCodeToReturn = GetStatusCodeForLaunchFailure(ex);
                    if (httpStatusCodeToReturn != HttpStatusCode.NotFound)
                    {
                        Logger.LogLaunchIcaFailure(ex);
                        return new HttpStatusActionResult(httpStatusCodeToReturn);
                    }
                }

                // Outcomes that produce no file return the status object with the content type
                // overridden to text/plain.
                return new JsonContractResult(launchStatus) { ContentType = "text/plain" };
            }
        }


        /// <summary>
        /// Prepares to launch an app with TicketedContentUrl
        /// Also stores the ticketed content url in the application for use in when the launch request occurs.
        /// </summary>
        /// <param name="id">The unique ID of the resource.</param>
        /// <returns>Returns a json object containing the launch url</returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult PreLaunch([ModelBinder(typeof(ResourceIdModelBinder))] string id)
        {
            CachedResourceInfo app;
            // Resolves the cached app, enumerating first if no cache exists yet. This call sits
            // outside the try, so an exception from it is not handled by this action.
            ActionResult notFoundResult = this.GetApplicationOrNotFoundResponse(id, out app);
            if (notFoundResult != null)
            {
                return notFoundResult;
            }

            // success and exception carry the outcome out of the try block. An empty ticketed URL
            // with no exception still counts as failure, and it is logged with a null exception.
            var success = false;
            Exception exception = null;

            string ticketContentUrl = null;
            try
            {
                // A new app controller client is constructed for each pre-launch call.
                AppControllerClient config = new AppControllerClient();

                //when pre-launching saas for rewrite, the url given is the shortcut which gets added into the content URL
                //it must be stripped down to launch.aspx to be launched depending on whether we require a rewrite for this configuration
                string url = Regex.Replace(app.PreLaunchUrl, @"\?.*", "");
                string token = this.AuthManager.GetTokenString(url);

                ObrotroAuthChallenge obrotroAuthChallenge;
                do
                {
                    // The call gets the full pre-launch URL, the current token and the app's
                    // content location, and returns the ticketed content URL.
                    ticketContentUrl = config.PreLaunch(app.PreLaunchUrl,
                        token,
                        app.ContentLocation,
                        out obrotroAuthChallenge);

                    if (obrotroAuthChallenge != null)
                    {
                        WebReceiverChallenge webReceiverChallenge;
                        // Unlike the other challenge loops, this one uses a fixed 20-minute token
                        // lifetime instead of DefaultTokenLifetime.
                        this.AuthManager.ProcessAuthChallenge(this.HttpContext, obrotroAuthChallenge, this.LocationUrl, TimeSpan.FromMinutes(20), out token, out webReceiverChallenge);
                        if (webReceiverChallenge != null)
                        {
                            ResTraceSource.TraceInformation(AddSessionIdToSupportMessage("Returning Web Proxy challenge with reason " + webReceiverChallenge.Reason + " for pre-launch"));
                            return webReceiverChallenge; // return the challenge to solve on the Xml API
                        }
                    }
                }
                while (obrotroAuthChallenge != null);

                // Only a non-empty ticketed URL counts as success.
                success = !string.IsNullOrEmpty(ticketContentUrl);
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            var jsonLaunchStatus = new JsonPrelaunchStatusDto { Status = this.StatusFailure };

            if (success)
            {
                // The ticketed URL is stored on the cached app entry, which is where LaunchSaas
                // reads it. PreLaunch must therefore succeed for an id before LaunchSaas can serve
                // it, and LaunchSaas returns 404 otherwise.
                app.TicketedContentUrl = ticketContentUrl;
                jsonLaunchStatus.Status = this.StatusSuccess;
                // The client receives the LaunchSaas action URL for the sanitised, canonicalised
                // id. The ticketed URL itself is not part of this response.
                string sanitizedId = StringCanonicalizer.Canonicalize(IdSanitiser.GetSanitisedId(id));
                jsonLaunchStatus.Url = ApplicationRelativeRouteResolver.CachedAction("LaunchSaas", "Resources", sanitizedId);
                ResTraceSource.TraceInformation(AddSessionIdToSupportMessage("Pre-launch call was successful for app " + id + ". Storing the content URL and returning the LaunchSaas URL to the client."));
            }
            else
            {
                // Failure logs the captured exception and returns the initial failure status with
                // no URL.
                Logger.LogPreLaunchFailure(exception);
            }

            return new JsonContractResult(jsonLaunchStatus);
        }

        /// <summary>
        /// Launches an app with TicketedContentUrl
        /// </summary>
        /// <param name="id">The unique ID of the resource.</param>
        /// <returns>Returns Html for redirecting the the receiver.</returns>
        [AcceptVerbs(HttpVerbs.Get)]
        public ActionResult LaunchSaas([ModelBinder(typeof(ResourceIdModelBinder))] string id)
        {
            CachedResourceInfo app;
            ActionResult notFoundResult = this.GetApplicationOrNotFoundResponse(id, out app);
            if (notFoundResult != null)
            {
                return notFoundResult;
            }

            // The URL comes from the cache entry set by PreLaunch. An empty value means no
            // successful pre-launch for this id in the current cache, and it is answered with 404.
            var launchurl = app.TicketedContentUrl;
            if (string.IsNullOrEmpty(launchurl))
            {
                return new HttpStatusActionResult(HttpStatusCode.NotFound);
            }

            // The {launchurl} placeholder in the template is replaced with the ticketed URL. The
            // resulting page disables caching and, in a script, assigns that URL to
            // window.location.
            var templatedContent = new MvcHtmlString(redirectTemplate.Replace("{launchurl}", launchurl));
            return Content(templatedContent.ToHtmlString());
        }

        /// <summary>
        /// Powers off the machine for the given app
        /// </summary>
        /// <param name="id">The unique ID of the resource.</param>
        /// <returns>
        /// The result of a machine power off.
        /// </returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult PowerOff([ModelBinder(typeof(ResourceIdModelBinder))] string id)
        {
            try
            {
                ActionResult notFoundResult = this.GetApplicationOrNotFoundResponse(id, out var app);
                if (notFoundResult != null)
                {
                    return notFoundResult;
                }

                // Only desktops that carry a power-off URL can be powered off. Anything else gets
                // 404, the same answer as an unknown id.
                if (!app.IsDesktop || string.IsNullOrEmpty(app.MachinePowerOffUrl))
                {
                    return new HttpStatusActionResult(HttpStatusCode.NotFound);
                }

                ResourcesClient configClient = this.GetResourcesClient();

                // The token is requested for the power-off URL itself and is replaced if the
                // challenge loop renews it.
                string accessToken = this.AuthManager.GetTokenString(app.MachinePowerOffUrl);

                var headers = HeadersHelper.GetHeadersToForwardToDS(this.Request);
                // The retry URL is cleared before powering off, so a later launch starts from the
                // original launch URL instead of resuming a pending one.
                app.IcaLaunchRetryUrl = null;

                MachinePowerOffResultDto machinePowerOffResult;
                ObrotroAuthChallenge obrotroAuthChallenge;
                do
                {
                    // The challenge loop works like the launch loops: retry with the renewed
                    // token, or return the web challenge to the client.
                    machinePowerOffResult = configClient.PowerOff(app.MachinePowerOffUrl, accessToken, null, this.DeviceId, headers, out obrotroAuthChallenge);

                    if (obrotroAuthChallenge != null)
                    {
                        // AuthManager populated the extra challenge properties for us.
                        WebReceiverChallenge webReceiverChallenge;
                        this.AuthManager.ProcessAuthChallenge(this.HttpContext, obrotroAuthChallenge, this.LocationUrl, this.DefaultTokenLifetime, out accessToken, out webReceiverChallenge);
                        if (webReceiverChallenge != null)
                        {
                            ResTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - PowerOff: Returning Web Proxy challenge with reason " + webReceiverChallenge.Reason);
                            return webReceiverChallenge; // return the challenge to solve on the Xml API * XD7 compat*
                        }
                    }
                }
                while (obrotroAuthChallenge != null); // if there was a challenge, we want to repeat the request (the authentication manager would have handled it)

                var powerOffStatus = new JsonPowerOffStatusDto { Status = this.StatusFailure };

                if (machinePowerOffResult != null)
                {
                    // A null result keeps the failure status. Any result status other than Success
                    // also maps to failure.
                    powerOffStatus.Status = machinePowerOffResult.Status == MachinePowerOffResultDto.MachinePowerOffStatus.Success ? this.StatusSuccess : this.StatusFailure;

                    // ErrorId is copied only when the result marks it as specified.
                    if (machinePowerOffResult.ErrorIdSpecified)
                    {
                        powerOffStatus.ErrorId = machinePowerOffResult.ErrorId;
                    }
                }

                return new JsonContractResult(powerOffStatus);
            }
            catch (Exception ex)
            {
                // Any exception, including one from the cache lookup, is logged and answered with
                // 500.
                Logger.LogPowerOffFailure(ex);
                return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Assigns the desktop for the given app
        /// </summary>
        /// <param name="id">The unique ID of the resource.</param>
        /// <returns>
        /// The result of a machine desktop assignment.
        /// </returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult AssignDesktop([ModelBinder(typeof(ResourceIdModelBinder))] string id)
        {
            try
            {
                ActionResult notFoundResult = this.GetApplicationOrNotFoundResponse(id, out var app);
                if (notFoundResult != null)
                {
                    return notFoundResult;
                }

                // Only desktops that carry an assign-desktop URL are accepted. Anything else gets
                // 404.
                if (!app.IsDesktop || string.IsNullOrEmpty(app.AssignDesktopUrl))
                {
                    return new HttpStatusActionResult(HttpStatusCode.NotFound);
                }

                ResourcesClient configClient = this.GetResourcesClient();

                bool success = false;
                string errorId = null;
                string accessToken = this.AuthManager.GetTokenString(app.AssignDesktopUrl);

                var headers = HeadersHelper.GetHeadersToForwardToDS(this.Request);

                WebReceiverChallenge webReceiverChallenge;
                AssignDesktopResultDto assignDesktopResult;
                ObrotroAuthChallenge obrotroAuthChallenge;
                do
                {
                    // The assignment call forwards the request headers and the device id, and
                    // repeats after each challenge the authentication manager can handle.
                    assignDesktopResult = configClient.AssignDesktop(app.AssignDesktopUrl, accessToken, null, this.DeviceId, headers, out obrotroAuthChallenge);

                    if (obrotroAuthChallenge != null)
                    {
                        // AuthManager populated the extra challenge properties for us.
                        this.AuthManager.ProcessAuthChallenge(this.HttpContext, obrotroAuthChallenge, this.LocationUrl, this.DefaultTokenLifetime, out accessToken, out webReceiverChallenge);
                        if (webReceiverChallenge != null)
                        {
                            ResTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - AssignDesktop: Returning Web Proxy challenge with reason " + webReceiverChallenge.Reason);
                            return webReceiverChallenge; // return the challenge to solve on the Xml API * XD7 compat*
                        }
                    }
                }
                while (obrotroAuthChallenge != null); // if there was a challenge, we want to repeat the request (the authentication manager would have handled it)

                if (assignDesktopResult != null)
                {
                    // Success and error id are recorded independently. A result can report success
                    // and still carry an error id.
                    if (assignDesktopResult.Status == Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.AssignDesktopResultDto.AssignDesktopStatus.Success)
                    {
                        success = true;
                    }
                    if (assignDesktopResult.ErrorIdSpecified)
                    {
                        errorId = assignDesktopResult.ErrorId;
                    }
                }

                // Whatever the assignment outcome, the single resource is re-read from its
                // ResourceUrl with the possibly renewed token, and its cache entry is replaced.
                // This refresh can itself produce a challenge that must go to the client.
                this.UpdateResource(id, accessToken, out webReceiverChallenge, headers);
                if (webReceiverChallenge != null)
                {
                    // UpdateResource will return a challenge if necessary
                    return webReceiverChallenge;
                }

                var assignDesktopStatus = new JsonAssignDesktopStatusDto { Status = success ? this.StatusSuccess : this.StatusFailure };
                // The branch depends only on errorId, not on success. A non-success result with no
                // error id still returns the hostname, assignment type and assignment URL from the
                // refreshed entry.
                if (string.IsNullOrEmpty(errorId))
                {
                    // These details are read from the cache entry that UpdateResource has just
                    // replaced, not from the app resolved at the start.
                    var appModified = StoreProxyState.ResourcesCache[id];
                    assignDesktopStatus.HostName = appModified.DesktopHostname;
                    assignDesktopStatus.AssignmentType = appModified.DesktopAssignmentType;
                    assignDesktopStatus.AssignmentUrl = appModified.AssignDesktopUrl;
                }
                else
                {
                     // With an error id, only ErrorId is returned, and the desktop details are
                     // left unset.
                     assignDesktopStatus.ErrorId = errorId;
                }

                return new JsonContractResult(assignDesktopStatus);
            }
            catch (Exception ex)
            {
                Logger.LogAssignDesktopFailure(ex);
                return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Subscribe or unsubscribe to the resource.
        /// </summary>
        /// <param name="id">The resource identifier.</param>
        /// <param name="operation">The operation.</param>
        /// <param name="updateMode">The update mode when operation is update.</param>
        /// <returns>
        /// The result of a manage subscribe on resource.
        /// </returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Subscription([ModelBinder(typeof(ResourceIdModelBinder))] string id, string operation, string updateMode)
        {
            try
            {
                // Every posted form field except id, operation and updateMode becomes a
                // subscription property. For example, a form with id, operation=update and foo=bar
                // yields one property, foo, with value bar.
                var subscriptionParams = this.GetFormParams();
                subscriptionParams.Remove("id");
                subscriptionParams.Remove("operation");
                subscriptionParams.Remove("updateMode");
                return this.SubscriptionInternal(id, operation, updateMode, subscriptionParams);
            }
            catch (Exception ex)
            {
                // Failures are logged, then mapped: a WebException whose HTTP response is 503
                // becomes 503, and everything else becomes 500.
                Logger.LogSubscriptionFailure(ex);
                return new HttpStatusActionResult(
                    this.GetStatusCodeForSubscriptionFailure(ex));
            }
        }

        /// <summary>
        /// Called by the Subscription action and by InitSubscriptionPosition. It validates the
        /// operation and mode, turns the parameters into a subscription update, sends it with
        /// challenge handling, may refresh the cached resource, and returns the status JSON.
        /// InitSubscriptionPosition discards the returned result.
        /// </summary>
        private ActionResult SubscriptionInternal(
            string id, string operation, string updateMode, Dictionary<string, List<string>> subscriptionParams)
        {
            // A missing updateMode defaults to merge. The comparisons are case-sensitive, so
            // "Merge" or "Subscribe" is answered with 400.
            updateMode = updateMode ?? "merge";
            if ((operation != "subscribe" && operation != "unsubscribe" && operation != "update")
                ||
                (updateMode != "merge" && updateMode != "replace"))
            {
                return new HttpStatusActionResult(HttpStatusCode.BadRequest);
            }

            // The app lookup comes after parameter validation, so a bad operation is answered with
            // 400 even for an unknown id.
            ActionResult notFoundResult = this.GetApplicationOrNotFoundResponse(id, out var app);
            if (notFoundResult != null)
            {
                return notFoundResult;
            }

            // A cached resource with no subscription URL is answered with 503, not 404.
            if (app.SubscriptionUrl == null)
            {
                ResTraceSource.TraceEvent(TraceEventType.Error, 0, this.SessionId + " - Subscription operation with id " + id + " failed due to the app having no SubscriptionUrl.");
                return new HttpStatusActionResult(HttpStatusCode.ServiceUnavailable);
            }

            // Operations map one to one onto update types. After validation, "update" is the only
            // value left for the last branch, and "replace" is the only alternative to merge.
            SubscriptionUpdateDto subscriptionUpdate = new SubscriptionUpdateDto
            {
                UpdateType = (operation == "subscribe" ? SubscriptionUpdateTypeDto.Subscribe : (operation == "unsubscribe" ? SubscriptionUpdateTypeDto.Unsubscribe : SubscriptionUpdateTypeDto.Update)),
                UpdateDataMode = (updateMode == "merge" ? DataUpdateModeDto.Merge : DataUpdateModeDto.Replace),
                Properties = new List<SubscriptionPropertyDto>(),
            };
            // Each key becomes a property even when all of its values are empty. Empty strings are
            // dropped, and a key with no remaining values is sent with Values unset. For example,
            // foo=["", "a"] sends foo with ["a"], and bar=[""] sends bar with no values.
            foreach (KeyValuePair<string, List<string>> p in subscriptionParams)
            {
                SubscriptionPropertyDto property = new SubscriptionPropertyDto
                {
                    PropertyKey = p.Key,
                };
                if (p.Value.Count > 0)
                {
                    List<string> values = p.Value.Where(value => !string.IsNullOrEmpty(value)).ToList();
                    if (values.Count > 0)
                    {
                        property.Values = values;
                    }
                }
                subscriptionUpdate.Properties.Add(property);
            }

            ResourcesClient configClient = this.GetResourcesClient();

            // A native token takes precedence. Otherwise a token is requested for the app's
            // subscription URL.
            string token = this.AuthManager.NativeToken ?? this.AuthManager.GetTokenString(app.SubscriptionUrl);
            var headers = HeadersHelper.GetHeadersToForwardToDS(this.Request);

            ResTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - Subscription operation with id " + id + " operation" + operation + " header value" + headers);

            SubscriptionResultDto subscriptionResult;
            ObrotroAuthChallenge obrotroAuthChallenge;
            do
            {
                // The same update object is resent on each pass. Only the token changes after a
                // challenge has been processed.
                subscriptionResult = configClient.Subscription(app.SubscriptionUrl, token, subscriptionUpdate, headers, out obrotroAuthChallenge);

                if (obrotroAuthChallenge != null)
                {
                    ResTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " challenge is not null");
                    WebReceiverChallenge webReceiverChallenge;
                    this.AuthManager.ProcessAuthChallenge(
                        this.HttpContext, obrotroAuthChallenge, this.LocationUrl,
                        this.DefaultTokenLifetime, out token, out webReceiverChallenge);
                    if (webReceiverChallenge != null)
                    {
                        ResTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - Subscription: Returning Web Proxy challenge with reason " + webReceiverChallenge.Reason);
                        return webReceiverChallenge;
                    }
                }
            }
            while (obrotroAuthChallenge != null);

            // The resource is re-read only when workflow is enabled and the update type can change
            // what the service reports for it. The refresh reuses the possibly renewed token and
            // the same headers.
            if (this.ResourceMightChangeOnSubscribe(id, subscriptionUpdate.UpdateType))
            {
                this.UpdateResource(id, token, out var webReceiverChallenge, headers);
                if (webReceiverChallenge != null)
                {
                    // UpdateResource will return a challenge if necessary
                    return webReceiverChallenge;
                }
            }

            // A non-null result's status enum name is lower-cased for the client, for example
            // Success becomes "success". A null result reports the failure status.
            var subscriptionStatus = new JsonSubscriptionStatusDto
                {
                    Status = subscriptionResult != null ? subscriptionResult.Status.ToString().ToLower() : this.StatusFailure,
                };

            return new JsonContractResult(subscriptionStatus);
        }

        /// <summary>
        /// Decides whether a subscription change should refresh the cached resource. Subscribe
        /// refreshes only when the cached app has neither a launch URL nor a power-off URL.
        /// Unsubscribe always refreshes. Update never does, and neither does anything else when
        /// workflow is disabled.
        /// </summary>
        private bool ResourceMightChangeOnSubscribe(string id, SubscriptionUpdateTypeDto updateType)
        {
            if (!workflowEnabled)
            {
                return false;
            }

            switch (updateType)
             {
                case SubscriptionUpdateTypeDto.Subscribe:
                    // The cache indexer requires the id to be present. SubscriptionInternal has
                    // already resolved it through GetApplicationOrNotFoundResponse.
                    var app = StoreProxyState.ResourcesCache[id];
                    return String.IsNullOrEmpty(app.IcaLaunchUrl) && String.IsNullOrEmpty(app.MachinePowerOffUrl);
                case SubscriptionUpdateTypeDto.Unsubscribe:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Copies every form key with all of its values into a new dictionary, so a repeated field
        /// becomes a list holding each occurrence. Keys for which GetValues returns null are
        /// skipped.
        /// </summary>
        private Dictionary<string, List<string>> GetFormParams()
        {
            var subscriptionParams = new Dictionary<string, List<string>>();
            foreach (string k in this.Request.Form)
            {
                string[] values = this.Request.Form.GetValues(k);
                if (values != null)
                {
                    subscriptionParams[k] = values.ToList();
                }
            }
            return subscriptionParams;
        }

        /// <summary>
        /// Validates launch an app via an app shortcut.
        /// </summary>
        /// <param name="id">The unique ID of the resource.</param>
        /// <param name="securityToken">The security token.</param>
        /// <param name="referrerUrl">The referrer URL.</param>
        /// <returns>
        /// A Json string.  The list of JSON objects with the following named properties:
        /// - Status: the validation result.
        /// </returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult ValidateAppShortcutLaunch(
            [ModelBinder(typeof(ResourceIdModelBinder))] string id, string securityToken, string referrerUrl)
        {
            try
            {
                // The app is resolved first, because validation uses the cached title rather than
                // any title sent by the client.
                ActionResult notFoundResult = this.GetApplicationOrNotFoundResponse(id, out var app);
                if (notFoundResult != null)
                {
                    return notFoundResult;
                }

                Uri u = null;
                // A null referrer stays null. An unparsable one hits the UriFormatException
                // handler and is also treated as no referrer. Relative references are accepted as
                // relative Uris.
                if (referrerUrl != null)
                {
                    try
                    {
                        u = new Uri(referrerUrl, UriKind.RelativeOrAbsolute);
                    }
                    catch (UriFormatException)
                    {
                    }
                }

                // The validator checks the supplied token against the app title and the referrer.
                // It was built in Initialize with the HMAC generator and the combined trusted and
                // gateway URLs.
                var results = this.AppShortcutLaunchValidator.Validate(app.Title, securityToken, u);

                // The validation result enum is lower-cased into the Status string.
                var validationResults = new JsonValidateAppShortcutStatusDto { Status = results.ToString().ToLower() };

                return new JsonContractResult(validationResults);
            }
            catch (Exception ex)
            {
                // Any other exception is logged and answered with 500.
                Logger.LogAppShortcutLaunchValidationFailure(ex);
                return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Returns 503 only for a WebException carrying an HttpWebResponse whose status is 503.
        /// Other exceptions, a missing response and any other status all map to 500.
        /// </summary>
        private HttpStatusCode GetStatusCodeForSubscriptionFailure(Exception ex)
        {
            WebException wex = ex as WebException;
            if (wex == null)
            {
                return HttpStatusCode.InternalServerError;
            }
            HttpWebResponse hwr = wex.Response as HttpWebResponse;
            if (hwr == null || hwr.StatusCode != HttpStatusCode.ServiceUnavailable)
            {
                return HttpStatusCode.InternalServerError;
            }
            return HttpStatusCode.ServiceUnavailable;
        }

        /// <summary>
        /// Resolves an id against StoreProxyState.ResourcesCache. When no cache exists yet,
        /// GetResources runs with null arguments, which rebuilds only the server-side cache, with
        /// no JSON and no position initialisation. A non-null result from that call is returned
        /// instead. The out app is null whenever a result is returned.
        /// </summary>
        private ActionResult GetApplicationOrNotFoundResponse(string id, out CachedResourceInfo app)
        {
            app = null;
            if (StoreProxyState.ResourcesCache == null)
            {
                var response = this.GetResources(null, null);
                if (response != null)
                {
                    return response;
                }
            }

            // An empty id or one missing from the cache is logged and answered with 404. The
            // lookup is an exact match on the id as bound by the model binder.
            if (string.IsNullOrEmpty(id) || !StoreProxyState.ResourcesCache.ContainsKey(id))
            {
                Logger.LogApplicationNotInResourcesCache(id);
                return new HttpStatusActionResult(HttpStatusCode.NotFound);
            }

            // The returned entry is the cached object itself, so changes made to it, such as the
            // retry URL or ticketed URL, persist in the cache.
            app = StoreProxyState.ResourcesCache[id];
            return null;
        }

        /// <summary>
        /// Gets the resources.
        /// </summary>
        /// <param name="resourceDetails">The resource details.</param>
        /// <param name="jsonResourceData">The json resource data.</param>
        /// <returns>
        /// The action result for retrieving resources.
        /// </returns>
        private ActionResult GetResources(List<ResourceDetails> resourceDetails, Dictionary<string, JsonResourceDto> jsonResourceData)
        {
            // A new enumerator wraps the client from GetResourcesClient on every call.
            ResourceInfoEnumerator resourceInfoManager = new ResourceInfoEnumerator(this.GetResourcesClient());

            // A native token takes precedence over one requested for the configured resources
            // service URL.
            string accessToken = this.AuthManager.NativeToken ?? this.AuthManager.GetTokenString(this.ServerSettings.ResourcesService.Url);

            ResTraceSource.TraceInformation("Calling the Store Service to get resources for session " + this.SessionId + ".");
            ResourcesInfo configResourcesSet;
            ObrotroAuthChallenge obrotroAuthChallenge;

            // Headers and the detailed flag are recomputed on each pass. Only accessToken changes
            // between passes, after the authentication manager processes a challenge.
            do
            {
                var headers = HeadersHelper.GetHeadersToForwardToDS(this.Request);
                // Detailed data is requested only when the caller's list contains Detailed. A null
                // list, which GetApplicationOrNotFoundResponse passes, means basic data.
                bool resourcesWithDetails = resourceDetails != null && resourceDetails.Contains(ResourceDetails.Detailed);
                configResourcesSet = resourceInfoManager
                    .GetResources(
                        this.ServerSettings.ResourcesService.Url, accessToken, resourcesWithDetails, headers, null, this.DeviceId, out obrotroAuthChallenge);

                if (obrotroAuthChallenge != null)
                {
                    ResTraceSource.TraceInformation("The request for resources for " + this.SessionId + " was met with an authentication challenge.");
                    // AuthManager populated the extra challenge properties for us.
                    WebReceiverChallenge webReceiverChallenge;
                    this.AuthManager.ProcessAuthChallenge(
                        this.HttpContext, obrotroAuthChallenge, this.LocationUrl,
                        this.DefaultTokenLifetime, out accessToken, out webReceiverChallenge);
                    if (webReceiverChallenge != null)
                    {
                        ResTraceSource.TraceInformation(
                            "The Web Proxy was unable to handle the authentication challenge itself, so returning to the client. The challenge reason is " + webReceiverChallenge.Reason);
                        return webReceiverChallenge; // return the challenge to solve on the Xml API * XD7 compat*
                    }
                }
            }
            while (obrotroAuthChallenge != null); // if there was a challenge, we want to repeat the request (the authentication manager would have handled it)

            if (configResourcesSet != null)
            {
                ResTraceSource.TraceInformation(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "Received a successful response from the Store Service. It contains {0} resources",
                        configResourcesSet.Resources.Count));

                // A new dictionary sized to the response replaces the whole cache. Resources the
                // service no longer returns therefore drop out, and every entry is rebuilt from
                // service data through ToCachedResourceInfo.
                Dictionary<string, CachedResourceInfo> applications = new Dictionary<string, CachedResourceInfo>(configResourcesSet.Resources.Count);
                foreach (var resourceData in configResourcesSet.Resources)
                {
                    // A duplicate id from the service overwrites the earlier entry in both
                    // dictionaries.
                    applications[resourceData.Id] = resourceData.ToCachedResourceInfo();
                    if (jsonResourceData != null)
                    {
                        jsonResourceData[resourceData.Id] = this.ConvertResourceData(resourceData, resourceDetails);
                    }
                }

                // Subscription availability is refreshed on every successful enumeration. List
                // reads it right after this call returns.
                StoreProxyState.IsSubscriptionEnabled = configResourcesSet.SubscriptionsStatus == SubscriptionsStatusDto.Enabled;
                StoreProxyState.ResourcesCache = applications;
                if (jsonResourceData != null)
                {
                    // Positions are initialised only when JSON output was requested, that is, from
                    // List. Initialisation can send subscription updates for visible resources
                    // that have no positive position yet.
                    this.InitSubscriptionPosition(jsonResourceData);
                }
                return null;
            }
            else
            {
                // A null resource set with no challenge is traced and answered with 500.
                ResTraceSource.TraceEvent(TraceEventType.Error, 0, this.SessionId + " - GetResources: unexpected response");
                // Some unexpected response?
                return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Gives every visible resource that lacks a positive order position a new one, placed
        /// after the last positioned resource. Each new position goes into the JSON entry, and for
        /// resources with a subscription URL it is also persisted through a merge update of
        /// POSITION_KEY.
        /// </summary>
        private void InitSubscriptionPosition(Dictionary<string, JsonResourceDto> resources)
        {
            ResTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - InitSubscriptionPostion: Total Resource " + resources.Count);
            List<JsonResourceDto> allResources = resources.Values.ToList();
            // Visible means the resource's subscription status string parses to one of the
            // subscribed or auto-subscribed statuses.
            List<JsonResourceDto> applications = allResources.FindAll(this.IsVisibleApplication);
            ResTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - InitSubscriptionPostion: Visible Resource " + applications.Count);
            // A resource counts as positioned only when its Position converts to an OrderMarker
            // greater than Zero. A null position, or one at or below Zero, counts as new.
            // ConvertResourceData uses Zero for unreadable positions.
            List<JsonResourceDto> displayedApplications = applications.FindAll(d => d.Position != null && new OrderMarker(d.Position).CompareTo(OrderMarker.Zero) > 0);
            ResTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - InitSubscriptionPostion: Positioned Resource " + displayedApplications.Count);
            // After sorting, each new resource is given the position that follows the Position of
            // the last element in this list.
            displayedApplications.Sort(new ResourceDataComparer());

            // When every visible resource already has a positive position, nothing is written.
            if (displayedApplications.Count < applications.Count)
            {
                // caller needs to place new applications
                List<JsonResourceDto> newApplications = applications.FindAll(d => d.Position == null || !(new OrderMarker(d.Position).CompareTo(OrderMarker.Zero) > 0));
                // New resources are sorted among themselves so they are numbered in comparer
                // order. A single new resource needs no sort.
                if (newApplications.Count > 1)
                {
                    newApplications.Sort(new ResourceDataComparer());
                }
                else
                {
                    ResTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - InitSubscriptionPostion: Escape Sorting since less than 2 element ");
                }
                // Worked example: no positioned resources and two new ones, A then B. A gets
                // Zero.Next and is appended. B then gets the marker after A's. Each new resource
                // is appended, so the next one follows it.
                foreach (var application in newApplications)
                {
                    OrderMarker position = OrderMarker.Zero.Next;
                    if (displayedApplications.Count > 0)
                    {
                        position = new OrderMarker(displayedApplications[displayedApplications.Count - 1].Position).Next;
                    }
                    application.Position = position.ToString();
                    // Only resources with a subscription URL are persisted. The JSON Position is
                    // set either way. Whatever SubscriptionInternal returns, including a challenge
                    // or an error status, is discarded.
                    if (!String.IsNullOrEmpty(application.SubscriptionUrl))
                    {
                        var subscriptionParams = new Dictionary<string, List<string>>
                            {
                               { POSITION_KEY, new List<string>{ position.ToString() } },
                            };
                        this.SubscriptionInternal(application.Id, "update", "merge", subscriptionParams);
                    }
                    displayedApplications.Add(application);
                }
            }
        }

        /// <summary>
        /// Re-reads one resource from its ResourceUrl and replaces its cache entry. The local token
        /// is renewed whenever a challenge is processed. If a challenge has to go to the client, it
        /// comes back through wrChallenge and the cache entry is left unchanged.
        /// </summary>
        private void UpdateResource(
            string id,
            string token,
            out WebReceiverChallenge wrChallenge,
            IDictionary<string, string> extraHeaders)
        {
            wrChallenge = null;
            ResourceInfoEnumerator resourceInfoManager = new ResourceInfoEnumerator(this.GetResourcesClient());
            // The indexer requires the id to be present. Both callers resolved it through
            // GetApplicationOrNotFoundResponse earlier in the same request.
            CachedResourceInfo app = StoreProxyState.ResourcesCache[id];
                // membership already has an app with application id
            string uri = app.ResourceUrl;
            ResourceInfo info;
            ObrotroAuthChallenge obrotroAuthChallenge;
            do
            {
                // The extra headers are copied into a new dictionary on each pass, so the caller's
                // header collection is not handed on directly.
                info = resourceInfoManager
                    .GetResourceDetails(uri, token, extraHeaders.ToDictionary(pair => pair.Key, pair => pair.Value), null, this.DeviceId, out obrotroAuthChallenge);

                if (obrotroAuthChallenge != null)
                {
                    // AuthManager populated the extra challenge properties for us.
                    this.AuthManager.ProcessAuthChallenge(this.HttpContext, obrotroAuthChallenge, this.LocationUrl, this.DefaultTokenLifetime, out token, out wrChallenge);
                    if (wrChallenge != null)
                    {
                        ResTraceSource.TraceEvent(TraceEventType.Verbose, 0, this.SessionId + " - UpdateResource: Returning Web Proxy challenge with reason " + wrChallenge.Reason);
                        return; // return the challenge to solve on the Xml API * XD7 compat*
                    }
                }
            }
            while (obrotroAuthChallenge != null); // if there was a challenge, we want to repeat the request (the authentication manager would have handled it)

            // The refreshed data replaces the entry for this id. Fields stored on the previous
            // entry are not carried over here.
            StoreProxyState.ResourcesCache[id] = info.ToCachedResourceInfo();
        }

        /// <summary>
        /// Parses the status string case-insensitively, which matches the lower-cased form
        /// ConvertResourceData writes. A missing or unrecognised status counts as not visible.
        /// </summary>
        private bool IsVisibleApplication(JsonResourceDto resource)
        {
            if (!String.IsNullOrEmpty(resource.SubscriptionStatus))
            {
                SubscriptionStatusDto subscriptionStatus;
                bool parsed = Enum.TryParse<SubscriptionStatusDto>(resource.SubscriptionStatus, true, out subscriptionStatus);
                return parsed && _IsVisibleApplication(subscriptionStatus);
            }
            return false;
        }

        /// <summary>
        /// A resource without a subscription status is not visible.
        /// </summary>
        private bool IsVisibleApplication(ResourceInfo resource)
        {
            if (resource.SubscriptionStatus.HasValue)
            {
                return _IsVisibleApplication(resource.SubscriptionStatus.Value);
            }
            return false;
        }

        /// <summary>
        /// Visible means subscribed or auto-subscribed, mandatory or not. Every other status is
        /// hidden.
        /// </summary>
        private bool _IsVisibleApplication(SubscriptionStatusDto subscriptionStatus)
        {
            return subscriptionStatus == SubscriptionStatusDto.AutoSubscribed
                || subscriptionStatus == SubscriptionStatusDto.Subscribed
                || subscriptionStatus == SubscriptionStatusDto.MandatoryAutoSubscribed
                || subscriptionStatus == SubscriptionStatusDto.MandatorySubscribed;
        }

        /// <summary>
        /// Builds the client-facing JSON for one resource and returns null for a null resource.
        /// Each capability the resource carries (launch, status, subscription, power off,
        /// pre-launch, desktop assignment, shortcut validation) becomes a URL to the matching
        /// action of this controller for the sanitised id, not the service's own URL.
        /// </summary>
        private JsonResourceDto ConvertResourceData(ResourceInfo resource, List<ResourceDetails> resourceDetails)
        {
            if (resource == null)
            {
                return null;
            }

            var jsonResourceData = new JsonResourceDto
                {
                    Name = resource.Title,
                    Path = resource.Path,
                    Recommended = resource.Recommended,
                    RequiresVpn = resource.RequiresVpn,
                    RequiresWorkFlow = resource.RequiresWorkFlow,
                    Disabled = !resource.Enabled,
                    Mandatory = resource.Mandatory,
                    Id = resource.Id,
                };

            if (!String.IsNullOrEmpty(resource.Summary))
            {
                jsonResourceData.Description = resource.Summary;
            }

            if (resource.SubscriptionStatus.HasValue)
            {
                // The status enum name is lower-cased. IsVisibleApplication(JsonResourceDto)
                // parses it back ignoring case.
                jsonResourceData.SubscriptionStatus = resource.SubscriptionStatus.Value.ToString().ToLower();
            }

            jsonResourceData.IsDesktop = resource.IsDesktop;
            
            // Get the icon url
            var iconPath = this.ApplicationRelativeRouteResolver.CachedAction("Icon", "Resources", resource.IconId) + "?size=" + this.IconSize;

            // The icon URL is keyed by IconId, not the sanitised resource id. It carries the
            // configured size as its query, for example ?size=32 when IconSize is 32.
            jsonResourceData.IconUrl = StringCanonicalizer.Canonicalize(iconPath);

            // Get the launch url
            string sanitisedId = StringCanonicalizer.Canonicalize(IdSanitiser.GetSanitisedId(resource.Id));

            var launchPath = this.ApplicationRelativeRouteResolver.CachedAction("LaunchIca", "Resources", sanitisedId);
            // Only a user agent containing "MSIE 8.0" is treated as the legacy client. Every other
            // client, including one with no user agent, gets the .ica suffix.
            var isLegacyIeClient = !string.IsNullOrEmpty(this.Request.UserAgent) && this.Request.UserAgent.Contains("MSIE 8.0");
            // Restrict .ica from being appended to the launchString URL for all IE8 browsers.
            if (!isLegacyIeClient)
            {
                launchPath += ".ica";
            }

            jsonResourceData.LaunchUrl = StringCanonicalizer.Canonicalize(launchPath);

            // Get the LaunchStatusUrl
            jsonResourceData.LaunchStatusUrl = this.ApplicationRelativeRouteResolver.CachedAction(
                "GetLaunchStatus", "Resources", sanitisedId);

            // Null, not an action URL, when the service gave no subscription URL.
            jsonResourceData.SubscriptionUrl = String.IsNullOrEmpty(resource.SubscriptionUrl) ? null : this.ApplicationRelativeRouteResolver.CachedAction(
                "Subscription", "Resources", sanitisedId);

            // Get Machine PowerOff URL
            if (!String.IsNullOrEmpty(resource.MachinePowerOffUrl))
            {
                jsonResourceData.PowerOffUrl = this.ApplicationRelativeRouteResolver.CachedAction(
                    "PowerOff", "Resources", sanitisedId);
            }


            // we only asked to persist subscription rank for apps we are going to display
            // this limit the amount of app we need to keep the state of
            if (this.IsVisibleApplication(resource))
            {
                // Positions are read only for visible resources, so every other resource keeps a
                // null Position.
                var position = resource.SubscriptionProperties?.Properties?.Find(p => p.PropertyKey == POSITION_KEY);
                if (position != null)
                {
                    // Only the first value of the position property is used. If reading it throws,
                    // for instance on an empty value list, the position becomes Zero, which
                    // InitSubscriptionPosition treats as unpositioned and replaces.
                    try
                    {
                        jsonResourceData.Position = StringCanonicalizer.Canonicalize(position.Values[0]);
                    }
                    catch (Exception)
                    {
                        jsonResourceData.Position = StringCanonicalizer.Canonicalize(OrderMarker.Zero.ToString());
                    }
                }
            }

            //Add the prelaunch
            if (resource.PreLaunchUrl != null)
            {
                // PreLaunchUrl is checked only against null, so an empty string still produces a
                // pre-launch action URL.
                var prelaunchPath = this.ApplicationRelativeRouteResolver.CachedAction("PreLaunch", "Resources", sanitisedId);
                jsonResourceData.PreLaunchUrl = prelaunchPath;
            }

            if (!String.IsNullOrEmpty(resource.DesktopAssignmentType))
            {
                    jsonResourceData.DesktopAssignmentType = resource.DesktopAssignmentType;
            }

            if (!String.IsNullOrEmpty(resource.DesktopHostname))
            {
                jsonResourceData.DesktopHostName = resource.DesktopHostname;
            }

            if (!String.IsNullOrEmpty(resource.AssignDesktopUrl))
            {
                 jsonResourceData.AssignDesktopUrl = this.ApplicationRelativeRouteResolver.CachedAction(
                    "AssignDesktop", "Resources", sanitisedId);
            }

            if (resource.Keywords != null)
            {
                jsonResourceData.Keywords = resource.Keywords.ToArray();
            }

            jsonResourceData.ClientTypes = resource.ClientTypes.ToArray();

            // ContentLocation is sent only for document resources.
            if (resource.IsDocument)
            {
                jsonResourceData.ContentLocation = resource.ContentLocation;
            }

            // Every resource gets a shortcut validation URL, whether or not detailed data was
            // requested.
            jsonResourceData.ShortcutValidationUrl = this.ApplicationRelativeRouteResolver.CachedAction(
                "ValidateAppShortcutLaunch", "Resources", sanitisedId);

            // Associated file types
            var fileTypes = resource.FileTypes;
            // FileTypes stays unset, rather than an empty list, when the resource has no file
            // types.
            if (fileTypes != null && fileTypes.Count > 0)
            {
                jsonResourceData.FileTypes = new List<JsonFileTypeDto>();
                foreach (var fileType in fileTypes)
                {
                    JsonFileTypeDto jsonFileType = new JsonFileTypeDto();

                    // Each field is copied only when flagged as specified. Mime types and
                    // extensions also need at least one entry, and IsDefault needs a non-null
                    // value.
                    if (fileType.NameSpecified)
                    {
                        jsonFileType.Name = fileType.Name;
                    }

                    if (fileType.DescriptionSpecified)
                    {
                        jsonFileType.Description = fileType.Description;
                    }

                    if (fileType.ParametersSpecified)
                    {
                        jsonFileType.Parameters = fileType.Parameters;
                    }

                    if (fileType.MimeTypeSpecified && fileType.MimeTypes.Count > 0)
                    {
                        jsonFileType.MimeTypes = fileType.MimeTypes;
                    }

                    if (fileType.FileExtensionsSpecified && fileType.FileExtensions.Count > 0)
                    {
                        jsonFileType.FileExtensions = fileType.FileExtensions;
                    }

                    if (fileType.IsDefaultSpecified)
                    {
                        if (fileType.IsDefault != null)
                        {
                            jsonFileType.IsDefault = fileType.IsDefault.Value;
                        }
                    }

                    jsonResourceData.FileTypes.Add(jsonFileType);
                }
            }

            // Extra fields are added only when detailed data was requested: a signed shortcut URL,
            // the type, the publisher, image sizes, properties and subscription properties.
            if (resourceDetails != null && resourceDetails.Contains(ResourceDetails.Detailed))
            {
                jsonResourceData.ShortcutUrl = StringCanonicalizer.Canonicalize(this.GetAppShortcutUrl(resource));
                jsonResourceData.Type = resource.Type;

                if (!String.IsNullOrEmpty(resource.PublisherName))
                {
                    jsonResourceData.PublisherName = resource.PublisherName;
                }

                if (resource.Images != null)
                {
                    var jsonImages = new List<JsonImageDto>();
                    foreach (var imageDataDto in resource.Images)
                    {
                        jsonImages.Add(new JsonImageDto { Size = imageDataDto.Size, Depth = imageDataDto.Depth });
                    }
                    jsonResourceData.Images = jsonImages;
                }

                if (resource.Properties != null)
                {
                    var jsonProperties = new List<JsonPropertyDto>();
                    foreach (PropertyDto propertyDto in resource.Properties)
                    {
                        var jsonProperty = new JsonPropertyDto { Name = StringCanonicalizer.Canonicalize(propertyDto.Name) };
                        // A property with an empty value list is sent with Values unset, not with
                        // an empty list.
                        if (propertyDto.Values.Count > 0)
                        {
                            jsonProperty.Values = propertyDto.Values;
                        }
                        jsonProperties.Add(jsonProperty);
                    }
                    jsonResourceData.Properties = jsonProperties;
                }

                SubscriptionPropertiesDto subscriptionProperties = resource.SubscriptionProperties;
                // Subscription properties are mapped only when at least one exists. This includes
                // the position entry already read into Position above.
                if (subscriptionProperties != null && subscriptionProperties.Properties != null && subscriptionProperties.Properties.Count > 0)
                {
                    var jsonProperties = new List<JsonPropertyDto>();
                    foreach (SubscriptionPropertyDto propertyDto in subscriptionProperties.Properties)
                    {
                        var jsonProperty = new JsonPropertyDto { Name = StringCanonicalizer.Canonicalize(propertyDto.PropertyKey) };
                        if (propertyDto.Values.Count > 0)
                        {
                            jsonProperty.Values = propertyDto.Values;
                        }
                        jsonProperties.Add(jsonProperty);
                    }
                    jsonResourceData.SubscriptionProperties = jsonProperties;
                }
            }

            return jsonResourceData;
        }

        /// <summary>
        /// Builds an absolute URL to the store root with the fragment /launch/&lt;escaped
        /// title&gt;/&lt;signature&gt;, where the signature is the HMAC integrity protection of the
        /// title, URL-escaped. For example, the title "My App" appears as My%20App.
        /// ValidateAppShortcutLaunch later checks such a token against the cached title.
        /// </summary>
        private string GetAppShortcutUrl(ResourceInfo resource)
        {
            var title = resource.Title;
            var signature = Uri.EscapeDataString(this.HmacGenerator.IntegrityProtect(title));
            var escapedTitle = Uri.EscapeDataString(title);

            // The fragment should be in the hierarchical format, i.e.
            //  <app store path>#/launch/<escaped title>/<signature>
            var uriBuilder = new UriBuilder(Request.Url.AbsoluteUri)
            {
                Path = Url.Content("~/"),
                Fragment = "/launch/" + escapedTitle + "/" + signature,
            };

            // The scheme, host and port come from the current request, and the path is the
            // application root resolved by Url.Content.
            var shortcutUrl = uriBuilder.Uri.AbsoluteUri;

            return shortcutUrl;
        }

        /// <summary>
        /// Returns the override when one is set. Otherwise it constructs a new client on each call,
        /// so separate helpers in one request may use different client instances.
        /// </summary>
        private ResourcesClient GetResourcesClient()
        {
            if (this.OverrideResourcesClient != null)
            {
                return this.OverrideResourcesClient;
            }
            else
            {
                return new ResourcesClient();
            }
        }

        #region StorageManipulation

        /// <summary>
        /// Reads the icon cache from application state under a fixed key and casts it. If no entry
        /// is present, the result is null, and Icon then fails inside its try block and answers
        /// 404.
        /// </summary>
        private static IIconCache GetIconCache()
        {
            var iconCache = (IIconCache)HttpContextBaseUtilities.Current.Application["CTXS_ICON_CACHE"];
            return iconCache;
        }

        #endregion

        /// <summary>
        /// Maps configured bundles to JSON. Missing settings, missing bundles or an empty
        /// collection all return null, which List treats the same as having no bundles.
        /// </summary>
        private List<JsonAppBundle> GetBundleInfo()
        {
            if (ServerSettings ==  null
                || ServerSettings.Bundles == null
                || ServerSettings.Bundles.Count == 0)
            {
                return null;
            }

            BundleElementCollection bundleElementCollection = this.ServerSettings.Bundles;
            List<JsonAppBundle> res = new List<JsonAppBundle>();
            // Bundles keep their configured order. Each one always carries its title, description
            // and tile id.
            foreach (BundleElement bundle in bundleElementCollection.ToList())
            {
                JsonAppBundle jsonAppBundle = new JsonAppBundle
                {
                    Title = bundle.Title,
                    Description = bundle.Description,
                    TileId = bundle.TileId,
                };

                var contents = bundle.Contents.ToList();
                // The content type is matched case-insensitively, and the bundle contents go into
                // AppNames, Keywords or Categories accordingly. For example, "Keyword" fills
                // Keywords. An unrecognised type still adds the bundle, with no contents attached.
                switch (bundle.ContentType.ToLowerInvariant())
                {
                    case "appname":
                        jsonAppBundle.AppNames = contents;
                        break;
                    case "keyword":
                        jsonAppBundle.Keywords = contents;
                        break;
                    case "category":
                        jsonAppBundle.Categories = contents;
                        break;

                }

                res.Add(jsonAppBundle);
            }
            return res;
        }
    }
}
