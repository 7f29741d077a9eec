/*
 * Serves the application's cache manifest, answering with 304 when the client already holds the
 * current version. A request whose path does not start with the application path gets a permanent
 * redirect to the same path under it. Otherwise an ETag is chosen: in cloud mode it is a hash of
 * the CSS generated from the customer's user style, loaded for the request's host; without a cloud
 * customer it is the manifest's stored ETag. A matching If-None-Match ends in an empty 304; any
 * other request gets the manifest text with the quoted ETag and private caching.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;
using Obrotro.DeliveryServices.CloudServices.Interfaces;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.StoreFrontConfiguration.Interfaces;
using Obrotro.Web.Proxy.Utilities;

namespace Obrotro.Web.HttpHandlers
{
    public class RfWebManifestHandler : HttpTaskAsyncHandler
    {
        /// <summary>
        /// Reuse across requests is allowed: CloudCustomerData is an instance property set per
        /// request, so each request reads its own local copy instead.
        /// </summary>
        public override bool IsReusable
        {
            get
            {
                return true;
            }
        }

        public override async Task ProcessRequestAsync(HttpContext context)
        {
            // Wrapping the context lets the logic below run against HttpContextBase.
            await ProcessRequestAsync(new HttpContextWrapper(context));
        }

        public async Task ProcessRequestAsync(HttpContextBase context)
        {
            string reqUrl = context.Request.Path;
            string appPath = context.Request.ApplicationPath;

            RfWebManifestHandler.SessTraceSource.TraceEvent(TraceEventType.Verbose, 0, "RfWebManifestHandler: reqUrl=" + reqUrl + ", appPath=" + appPath);

            // If the storeweb code is deployed in some directory other than root,
            // redirect manifest file request to the deployed directory
            if (null != appPath)
            {
                // A path shorter than appPath is compared whole.
                string reqPRoot = reqUrl.Length >= appPath.Length ? reqUrl.Substring(0, appPath.Length) : reqUrl;
                // The comparison is ordinal and case-sensitive, so with appPath "/store" a request
                // for "/Store/manifest" redirects as well.
                if (!string.Equals(reqPRoot, appPath, StringComparison.Ordinal))
                {
                    // Req from root
                    string mappedUrl = reqUrl.StartsWith(appPath, StringComparison.OrdinalIgnoreCase) ? appPath + reqUrl.Substring(appPath.Length) : appPath.TrimEnd('/') + reqUrl;
                    // Example: appPath "/store" and "/Store/x" give "/store/x" by swapping the
                    // case-insensitive prefix, while "/x" gives "/store" + "/x".
                    RfWebManifestHandler.SessTraceSource.TraceEvent(TraceEventType.Verbose, 0, "RfWebManifestHandler: redirecting to " + mappedUrl);
                    // RedirectPermanent sends a 301; the return keeps the manifest body from being
                    // written.
                    context.Response.RedirectPermanent(mappedUrl);
                    return;
                }
            }

            context.Response.ContentType = "text/cache-manifest";

            // A request without the header reads null here and never produces a 304.
            string eTagInRequest = context.Request.Headers != null ? context.Request.Headers["If-None-Match"] : string.Empty;

            
            Manifest manifest = ServiceLocation.GetInstance<Manifest>("manifestFile");
            ICloudCustomer cloudCustomerData = ServiceLocation.GetInstanceOrDefault<ICloudCustomer>();
            // The service-located customer object is kept on this instance as well as in the
            // local.
            CloudCustomerData = cloudCustomerData;
            string eTagInCloudManifest = string.Empty;

            if (manifest != null)
            { 
                if (cloudCustomerData != null) // Cloud Mode
                {
                    var cCustomerClient = ServiceLocation.GetInstance<ICloudCustomerClient>();
                    // The host name comes from HttpContext.Current, not from the context
                    // parameter.
                    string hostSiteUrl = HttpContext.Current.Request.Url.DnsSafeHost;
                    // Loads the customer's data into cloudCustomerData before its UserStyle is
                    // read.
                    await cCustomerClient.GetAsync(hostSiteUrl, cloudCustomerData,ServiceLocation.GetInstanceOrDefault<IFeatureCanary>());

                    ICloudUserStyle cloudUserStyle = cloudCustomerData.UserStyle;
                    string dynamicCloudStyle = CloudUserStyleGenerator.GenerateCss(cloudUserStyle);
                    // The ETag follows the generated CSS, so any change in the customer's style
                    // yields a new ETag and a full response.
                    eTagInCloudManifest = Manifest.GetHashFromString("dynamicStyle" + dynamicCloudStyle);
                }
                else
                {
                    eTagInCloudManifest = manifest.ETag;
                }
            }

            // If-None-Match contains extra double quotes
            if (eTagInRequest?.Replace("\"", "") == eTagInCloudManifest)
            {
                // ClearContent drops anything already buffered, and SuppressContent keeps the 304
                // body empty.
                context.Response.ClearContent();
                context.Response.StatusCode = 304;
                context.Response.SuppressContent = true;

                return;
            }

            string content = string.Empty;
            if (null != manifest)
            {
                // The ETag is passed to ToString only in cloud mode; otherwise null is passed.
                content = manifest.ToString(cloudCustomerData != null ? eTagInCloudManifest : null);
            }

            // Quotes are added back here because the comparison above strips them from
            // If-None-Match.
            context.Response.Cache.SetETag("\"" + eTagInCloudManifest+ "\"");
            // ServerAndPrivate allows caching by the server and the client but not by shared
            // proxies.
            context.Response.Cache.SetCacheability(HttpCacheability.ServerAndPrivate);

            context.Response.Write(content);
        }

        public ICloudCustomer CloudCustomerData { get; set; }
        private static readonly TraceSource SessTraceSource = new TraceSource("Obrotro.Web.Receiver.Session");
    }
}
