/*
 * Base for store proxy controllers. It supplies the filter pipeline, the per-user proxy state and
 * auth manager, the device id taken from a cookie, and server settings read from configuration. It
 * also holds helpers shared by the launch endpoints. HandleLaunchStatusSuccess either returns file
 * fetch tickets or caches the ICA bytes under the resource id for a later launch.
 * GetStatusCodeForLaunchFailure maps exceptions to 404 or 500.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Text;
using System.Web.Mvc;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.Helpers;
using Obrotro.DeliveryServices.Web.IconCache;
using Obrotro.Web.AuthenticationManager;
using Obrotro.Web.DeliveryServicesProxy;
using Obrotro.Web.Proxy.Filters;
using Obrotro.Web.JsonDataContract;
using Obrotro.Web.Proxy.Utilities;
using Obrotro.Web.StoreProxy.Attributes;
using Obrotro.Web.DeliveryServicesProxy.Config.Server;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.SessionResult;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.SessionState;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.Web.StoreProxy.Logging;
using Obrotro.Web.StoreProxy.Models;
using Obrotro.Web.PerformanceCounters;

namespace Obrotro.Web.StoreProxy.Controllers
{
    /// <summary>
    /// MVC runs these filters in ascending Order, so the CSRF check comes before the cookie check,
    /// discovery, auth manager setup and proxy state setup.
    /// </summary>
    [Localizable(false)]
    [IsUsingHttps]
    [CsrfToken(Order = 1)]
    [AuthCookie(Order = 2)]
    [DiscoveryComplete(Order = 3)]
    [AuthManagerConsumer(Order = 4)]
    [StoreProxyStateConsumer(Order = 5)]
    [OutputCache(CacheProfile = "NoCache", Order = 6)]
    [EncodingFilter(Order = 7)]
    public class StoreBaseController : BaseRfwController, IAuthManagerConsumer, IStoreProxyStateConsumer
    {
        #region Members

        /// <summary>
        /// The lowercase status strings that clients of the JSON launch and session results compare
        /// against.
        /// </summary>
        protected readonly string StatusSuccess = "success";
        protected readonly string StatusFailure = "failure";
        protected readonly string StatusRetry = "retry";

        /// <summary>
        /// Cookie that holds the client's device id.
        /// </summary>
        protected const string DEVICEID_COOKIE = "NorsavanDeviceId";

        /// <summary>
        /// Sent as the Launcher value in every launch request built by the derived controllers.
        /// </summary>
        protected const string LAUNCHER = "WI";

        #endregion

        #region Properties

        public StoreProxyState StoreProxyState { get; set; }

        /// <summary>
        /// With no device id cookie, a fixed placeholder name is used for both client name and
        /// device id.
        /// </summary>
        protected string DeviceId
        {
            get
            {
                return Request.Cookies[DEVICEID_COOKIE] == null ? "noclientname" : Request.Cookies[DEVICEID_COOKIE].Value;
            }
        }

        /// <summary>
        /// Fetched from the configuration loader on every access, not cached on the controller.
        /// </summary>
        protected ServerSettings ServerSettings
        {
            get { return ConfigLoader.Configuration.GetServerSettings(); }
        }

        public string LocationUrl
        {
            get
            {
                return ServerSettings.Authentication.LocationUrl;
            }
        }

        protected TimeSpan DefaultTokenLifetime
        {
            get
            {
                return ServerSettings.Authentication.TokenLifeTime;
            }
        }

        public AuthManager AuthManager { get; set; }

        /// <summary>
        /// Returns an empty string when there is no ASP.NET session, so trace messages can still be
        /// built.
        /// </summary>
        protected string SessionId
        {
            get
            {
                if (HttpContext.Session != null && HttpContext.Session.SessionID != null)
                {
                    return HttpContext.Session.SessionID;
                }

                return "";
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Returns 404 only for a WebException whose HTTP response says NotFound, so callers can
        /// skip logging expected missing resources. Every other exception maps to 500.
        /// </summary>
        protected HttpStatusCode GetStatusCodeForLaunchFailure(Exception ex)
        {
            var webException = ex as System.Net.WebException;

            if (webException != null)
            {
                var errorResponse = webException.Response as HttpWebResponse;

                if (errorResponse != null && errorResponse.StatusCode == HttpStatusCode.NotFound)
                {
                    return HttpStatusCode.NotFound;
                }
            }

            return HttpStatusCode.InternalServerError;
        }

        /// <summary>
        /// Marks the status as success and keeps the logon tickets for later disconnect and logoff
        /// calls. It then either copies the fetch tickets into the reply or caches the ICA content.
        /// </summary>
        protected void HandleLaunchStatusSuccess(string id, bool createFileFetchTicket, JsonLaunchStatusDto jsonLaunchDto, LaunchResultDto result)
        {
            jsonLaunchDto.Status = StatusSuccess;

            StoreProxyState.IcaLogonTickets.AddRange(result.ResultDetail.LogonTickets);

            // With fetch tickets the ICA content is not cached. The client fetches the file itself
            // using the URL and tickets.
            if (createFileFetchTicket)
            {
                jsonLaunchDto.FileFetchUrl = result.ResultDetail.FileFetchUrl;
                jsonLaunchDto.FileFetchTicket = result.ResultDetail.FileFetchTicket;
                jsonLaunchDto.FileFetchStaTicket = result.ResultDetail.FileFetchStaTicket;

                // When files are fetched by the CWA using the file fetch tickets,
                // tell Receiver the version to use.
                jsonLaunchDto.ServerProtocolVersion = "1";
            }
            else
            {
                // Cache the ICA stream with an expiration timer
                var icaBytes = Encoding.UTF8.GetBytes(result.ResultDetail.Ica);

                // Keyed by resource id and overwritten on each success, so only the newest ICA
                // file for that id is kept. It is stamped with the current time for LaunchIca's
                // expiry check.
                StoreProxyState.IcaFileCache[id] = new IcaFileCacheEntry
                {
                    CacheInsertionTime = DateTime.Now,
                    IcaFileBytes = icaBytes
                };
            }
        }

        /// <summary>
        /// Appends the session id, which is empty without a session, before the tracer formats the
        /// message.
        /// </summary>
        protected string AddSessionIdToSupportMessage(string supportMessage)
        {
            return Tracer.FormatSupportMessage(supportMessage + " [Session ID: " + SessionId + "]");
        }

        #endregion
    }
}
