using System;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Routing;
using Castle.MicroKernel.Registration;
using Obrotro.DeliveryServices.Authentication.Kerberos;
using Obrotro.DeliveryServices.Mvc;
using Obrotro.DeliveryServices.Security.Cryptography.Algorithm;
using Obrotro.DeliveryServices.Security.Cryptography.Algorithms;
using Obrotro.DeliveryServices.Web.IconCache;
using Obrotro.DeliveryServices.WindsorServiceLocator;
using Obrotro.Web.DeliveryServicesProxy.Config;
using Obrotro.Web.Proxy.Filters;
using Obrotro.Web.Proxy.Utilities;

namespace Obrotro.Web.DeliveryServicesProxy
{
    /// <summary>
    /// The web site's start: registers the site's pages ("fileCache"), its offline manifest ("manifestFile") and the
    /// delegated Kerberos authenticator of smart card sign-in ("delegatedKerberosAuthenticator", 006's client of the
    /// service its Web.config's delegatedKerberosAuthentication section names) and the signer of app shortcuts
    /// ("appShortcuts", under a key made at each start), lets actions exclude their controller's filters, maps
    /// {controller}/{action}/{id} after the configured routes, puts the native clients' paths and versions, the HTML5
    /// client's path and the icon cache (kept in the application's temporary folder) into the application state, and
    /// runs discovery of the store's services (a failure is logged; DiscoveryComplete runs it again when it is needed).
    /// </summary>
    public class DeliveryServicesProxyStartupModule : IStartupModule
    {
        /// <summary>The offline manifest's file in the site, at the URL where Web.config maps RfWebManifestHandler.</summary>
        public const string ManifestFileName = "receiver.appcache";

        /// <summary>The application state's key of the icon cache, which the resources controller reads.</summary>
        public const string IconCacheKey = "CTXS_ICON_CACHE";

        public void PreRegisterComponents()
        {
        }

        public void RegisterComponents()
        {
            var container = WindsorServiceLocatorInitializer.Locator.Container;
            container.Register(Component.For<FileCache>().Named("fileCache")
                .UsingFactoryMethod(() => new FileCache(ManifestFileName)));
            container.Register(Component.For<Manifest>().Named("manifestFile")
                .UsingFactoryMethod(() => new Manifest(HostingEnvironment.MapPath("~/" + ManifestFileName))));
            container.Register(Component.For<IKerberosAuthenticator>().Named("delegatedKerberosAuthenticator")
                .UsingFactoryMethod(() => KerberosAuthenticator.FromConfiguration(), false));
            container.Register(Component.For<Hmac>().Named("appShortcuts")
                .UsingFactoryMethod(() => new Hmac(SymmetricCipher.GenerateNewKeyData())));
        }

        public void PostRegisterComponents()
        {
        }

        public void Initialize()
        {
            ExcludeFilterProvider.Install();
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { id = UrlParameter.Optional });
            DetectClients(HttpContext.Current.Application);
            try
            {
                HttpContext.Current.Application[IconCacheKey] = new IconCache(Path.Combine(HttpRuntime.CodegenDir, "IconCache"));
            }
            catch (Exception exception)
            {
                Discovery.Logger.LogInitializeIconCacheFailure(exception);
            }

            try
            {
                Discovery.RunDiscovery();
            }
            catch (Exception exception)
            {
                Discovery.Logger.LogRunDiscoveryFailure(exception);
            }

            Discovery.Logger.LogApplicationStartInfo();
        }

        private static void DetectClients(HttpApplicationState application)
        {
            PluginAssistantSettings plugins;
            try
            {
                plugins = ConfigLoader.Configuration.GetClientSettings().PluginAssistant;
            }
            catch (Exception exception)
            {
                Discovery.Logger.LogConfigurationLoadFailure(exception);
                return;
            }

            DetectClient(application, plugins.Win32.Path, "Win32", "Win32Path", "Win32Version");
            DetectClient(application, plugins.MacOS.Path, "macOS", "MacOSPath", "MacOSVersion");
            string html5Url = plugins.HTML5.LaunchUrl;
            if (!string.Equals(plugins.HTML5.Enabled, "Off", StringComparison.OrdinalIgnoreCase))
            {
                string html5File = string.IsNullOrEmpty(html5Url) ? null : HostingEnvironment.MapPath("~/" + html5Url);
                if (html5File != null && (File.Exists(html5File) || Directory.Exists(html5File)))
                {
                    application["Html5Path"] = html5Url;
                }
                else
                {
                    Discovery.Logger.LogMissingHTML5LaunchURL(html5Url);
                }
            }
        }

        /// <summary>
        /// A client file that is in the site gets its path, and its file version when the file has one, into the
        /// application state; a missing one is logged.
        /// </summary>
        private static void DetectClient(HttpApplicationState application, string path, string name, string pathKey, string versionKey)
        {
            string file = string.IsNullOrEmpty(path) ? null : HostingEnvironment.MapPath("~/" + path);
            if (file == null || !File.Exists(file))
            {
                Discovery.Logger.LogMissingPlugin(path, name);
                return;
            }

            application[pathKey] = path;
            try
            {
                string version = FileVersionInfo.GetVersionInfo(file).FileVersion;
                if (!string.IsNullOrEmpty(version))
                {
                    application[versionKey] = version;
                }
            }
            catch (Exception)
            {
                Discovery.Logger.LogVersionDetectionFailure(path);
            }
        }
    }
}
