using System.Net;

namespace Obrotro.DeliveryServices.WebApplication
{
    using System;
    using System.ComponentModel;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;

    using Obrotro.DeliveryServices.Mvc;
    using Obrotro.DeliveryServices.Mvc.Utilities;
    using Obrotro.DeliveryServices.Security.Authentication.Configuration;
    using Obrotro.DeliveryServices.ServiceLocator;
    using Obrotro.DeliveryServices.Web.Route;
    using Obrotro.DeliveryServices.WindsorServiceLocator;
    using Obrotro.DeliveryServices.Diagnostics;
    using Obrotro.StoreFrontConfiguration.Interfaces;
    using Obrotro.DeliveryServices.CoreUtilities;

    /// <summary>
    /// The StoreFront web application.
    /// </summary>
    [Localizable(false)]
    public class MvcApplication : HttpApplication
    {
        /// <summary>
        /// Used for the duration of the web application to identify traces belonging to the web application.
        /// </summary>
        public static readonly string WebApplicationTracerName = TracerManager.OBROTRO_PREFIX + "WebApplication";

        internal static readonly Tracer Tracer = TracerManager.GetTracer(WebApplicationTracerName);


        protected void Application_Start()
        {

            try
            {
                Tracer.WriteVerbose("Application_Start Starts");

                Tracer.WriteVerbose("Register Common DLL Path...");
                CommonDllHelper.RegisterCommonDLLPath();

                Tracer.WriteVerbose("Set up container...");
                // The container must exist before the startup modules run, because they register
                // their components into it.
                WindsorServiceLocatorInitializer.Initialize();

                MvcHandler.DisableMvcResponseHeader = true;

                // Run startup modules
                try
                {
                    // Runs module registration, which needs the container above; a
                    // StartupModuleException is logged under its own event id and then rethrown.
                    StartupModulesHelper.RunStartupModules(null);
                }
                catch (StartupModuleException se)
                {
                    WebApplicationLogger.StartupInitializationError(se);
                    throw;
                }

                // Cloud mode is detected by whether an ICloudCustomer is registered; a missing
                // registration yields null rather than an exception.
                var cloudCustomer = ServiceLocation.GetInstanceOrDefault<ICloudCustomer>();
                if (cloudCustomer != null)
                {
                    Tracer.WriteVerbose("Configuring SSL to use: TLS 1.1, TLS 1.2");
                    // Cloud deployments drop TLS 1.0. The on-premises branch leaves the process
                    // default unchanged, so it only traces the versions it expects.
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                }
                else
                {
                    Tracer.WriteVerbose("Configuring SSL to use: TLS 1.0, TLS 1.1, TLS 1.2");
                }  
                Tracer.WriteVerbose("Container set up");

                WebApplicationLogger.ApplicationStarted();                      

                // setup routes
                try
                {
                    // Routes are mapped only after the modules have registered the routing
                    // settings they depend on.
                    RouteHelper.MapAllRoutes();
                }
                catch (Exception ex)
                {
                    WebApplicationLogger.FailedToParseRoutes(ex);
                    throw;
                }

                // Initialize startup modules
                try
                {
                    // Module initialization comes last so that it can rely on both the registered
                    // components and the mapped routes.
                    StartupModulesHelper.Initialize(null);
                }
                catch (StartupModuleException se)
                {
                    WebApplicationLogger.StartupInitializationError(se);
                    throw;
                }

                Tracer.WriteVerbose("Application_Start complete");
            }
            catch (Exception ex)
            {
                // Any startup failure, including those already logged above, is traced here once
                // more and rethrown so the application does not start half-configured.
                Tracer.WriteError(Tracer.FormatSupportMessage("The web application startup process encountered an unexpected exception: " + ex.Message + ". Check the validity of the services web.config file."));
                throw;
            }
        }

        protected void Application_End()
        {
            WebApplicationLogger.ApplicationStopping();
        }

        protected void Session_OnStart()
        {
            string sessionId = this.Session.SessionID;

            // Throws if SessionStateSettings is not registered; unlike the cloud lookup above,
            // there is no default here.
            SessionStateSettings sessionSettings = ServiceLocation.GetInstance<SessionStateSettings>();

            HttpCookie sessionCookie = this.Response.Cookies[sessionSettings.SessionCookieName];
            if (sessionCookie == null)
            {
                // A missing cookie is traced and the session simply continues without the custom
                // cookie values.
                Tracer.WriteError("Session cookie named: {0} not found!", sessionSettings.SessionCookieName);
                return;
            }

            // Store the session ID in our own cookie so that we can access it even for sessions that have been abandoned.
            sessionCookie.Value = sessionId;
            // Set the cookie path to the application root so that all apps can read it.
            sessionCookie.Path = this.Request.ApplicationPath;

            // According to RFC6265 secure cookies will not be transmitted across http
            // By default ASP.NET ensures that the Secure attribute is set on the session cookie
            // if HTTPS is being used. But we need to do it explicitly on our own session cookie since
            // we have created a custom one. This must be done to ensure the session cookie is not
            // accessible in the clear.
            if (this.Request.IsSecureConnection)
            {
                sessionCookie.Secure = true;
            }
        }

        protected void Session_OnEnd()
        {
            string sessionId = this.Session.SessionID;

            Tracer.WriteVerbose("Ended Session: {0}", sessionId);
        }

        /// <summary>
        /// Stores the transaction ID as the activity ID for current thread before the MVC routing occurs.
        /// This allows the mapping to a requests logs back to a specific user's request, or a particular test, etc.
        /// </summary>
        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            var httpContext = this.Context;

            var httpContextBase = new HttpContextWrapper(httpContext);
            var wrapperId = httpContextBase.GetOrInitializeTransactionId();

            // Guid.Parse throws if the transaction id is not a GUID, so any id source must produce
            // GUID text.
            System.Diagnostics.Trace.CorrelationManager.ActivityId = Guid.Parse(wrapperId); 
        }
    }
}
