/*
 * Serves a cached HTML page with browser-specific compatibility headers and ETag-based 304
 * replies. A request whose path lies outside the application path is redirected permanently to the
 * application path itself, dropping the rest of the path. IE user agents get an X-UA-Compatible
 * header, and a configured HTML5 state of "Fallback" or "Off" adds an ActiveX requirement for
 * desktop Windows IE. The page's hash and content come from the shared file cache. A true Manifest
 * query value forces a full reply with the manifest-linked content.
 */
using System;
using System.Diagnostics;
using System.Web;
using Obrotro.Web.DeliveryServicesProxy;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.StoreFrontConfiguration.Interfaces;
using Obrotro.Web.Proxy.Utilities;

namespace Obrotro.Web.HttpHandlers
{
    public class RfWebPageHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            ProcessRequest(new HttpContextWrapper(context));
        }

        public void ProcessRequest(HttpContextBase context)
        {
            string reqUrl = context.Request.Path;
            string appPath = context.Request.ApplicationPath;

            RfWebPageHandler.SessTraceSource.TraceEvent(TraceEventType.Verbose, 0, "RfWebPageHandler: reqUrl=" + reqUrl + ", appPath=" + appPath);

            // If the storeweb code is deployed in some directory other than root,
            // redirect root request to the deployed directory
            if (null != appPath)
            {
                // A request path shorter than appPath is compared whole.
                string reqPRoot = reqUrl.Length >= appPath.Length ? reqUrl.Substring(0, appPath.Length) : reqUrl;
                // Example: appPath "/store" and request "/" is shorter, so it is compared whole,
                // differs, and is redirected with a 301 to "/store".
                if (!string.Equals(reqPRoot, appPath, StringComparison.Ordinal))
                {
                    // Req from root
                    RfWebPageHandler.SessTraceSource.TraceEvent(TraceEventType.Verbose, 0, "RfWebPageHandler: redirecting to " + appPath);
                    context.Response.RedirectPermanent(appPath);
                    return;
                }
            }

            bool isWindows = (context.Request.UserAgent != null && context.Request.UserAgent.Contains("Windows"));
            // An ARM token marks the Windows device as RT, which never gets the ActiveX flag.
            bool isRT = isWindows && context.Request.UserAgent.Contains("ARM");

            // Either token counts as IE.
            bool isIE = (context.Request.UserAgent != null) && (context.Request.UserAgent.Contains("MSIE") || context.Request.UserAgent.Contains("Trident"));
            bool needManifest = false;
            try
            {
                // TryParse is case-insensitive and leaves needManifest false for a missing or
                // unparsable value.
                bool.TryParse(context.Request.QueryString["Manifest"],out needManifest);
            }
            catch
            {

            }
            string state = ConfigLoader.Configuration.GetClientSettings().PluginAssistant.HTML5.Enabled;
            string branding = string.Empty;
            if(isIE)
                branding = "IE=10; IE=9; IE=8;";
            // ReceiverConfig settings are propagated to UI (IE only)
            if (isWindows && !isRT && isIE)
            {
                // Example: desktop Windows IE with state "Off" yields "IE=10; IE=9;
                // IE=8;requiresActiveX=true;".
                if (state == "Fallback" || state == "Off")
                    branding += "requiresActiveX=true;";
            }
            // The header is sent only to IE, since only IE makes branding non-empty.
            if (!string.Empty.Equals(branding))
            {
                context.Response.AddHeader("X-UA-Compatible", branding);
            }


            context.Response.ContentType = "text/html; charset=utf-8";

            string physicalPath = context.Request.PhysicalPath;
            string eTagInRequest = context.Request.Headers != null ? context.Request.Headers["If-None-Match"] : string.Empty;

            // The file info for this physical path supplies PageHash and both content variants.
            RfWebFileInfo fileInfo = ServiceLocation.GetInstance<FileCache>("fileCache").GetFileInfo(physicalPath);

            // If-None-Match contains extra double quotes
            if (fileInfo.PageHash == eTagInRequest?.Replace("\"", "") && !needManifest)
            {
                // A 304 needs a matching hash and no manifest request, so a Manifest=true request
                // always gets a full body.
                context.Response.ClearContent();
                context.Response.StatusCode = 304;
                context.Response.SuppressContent = true;
                return;
            }

            // Both content variants share the same ETag.
            context.Response.Cache.SetETag("\"" + fileInfo.PageHash + "\"");
            context.Response.Cache.SetCacheability(HttpCacheability.ServerAndPrivate);

            context.Response.Write(needManifest ? fileInfo.PageContentWithManifest : fileInfo.PageContent);
        }

        private static readonly TraceSource SessTraceSource = new TraceSource("Obrotro.Web.Receiver.Session");
    }

}
