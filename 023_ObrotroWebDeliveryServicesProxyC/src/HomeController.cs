/*
 * Serves the home endpoints of the proxy: an empty session-establishing page, a keep-alive,
 * optional cloud CSS, a discovery trigger, and the Configuration action that returns the client
 * settings XML. On every request, Configuration loads the configured clientSettings XML into a
 * fresh XmlDocument and edits it in place. It prepends a session element built from the session
 * timeout and the browser languages, fills in the Win32 and macOS assistant paths and versions
 * from application state, and turns off the assistant or HTML5 when their paths are missing. It
 * also removes an empty plugins list, appends the feature toggle states, and adjusts the receiver
 * and cloud UI flags. The edited node is serialized with the client config namespace added, and
 * any exception along the way is logged and answered with a 500.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Xml;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Framework;
using Obrotro.DeliveryServices.Framework.FeatureToggle;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.Web.DeliveryServicesProxy.Config.Server;
using static Obrotro.Web.DeliveryServicesProxy.ConfigLoader;
using Obrotro.Web.DeliveryServicesProxy.Logging;
using Obrotro.Web.Proxy.Filters;
using Obrotro.Web.Proxy.Utilities;
using Obrotro.Web.StoreProxy.Controllers;
using Obrotro.Web.StoreProxy.Helpers;
using FeatureStateDictionary = Obrotro.DeliveryServices.CoreUtilities.ReadOnlyDictionary<string, Obrotro.DeliveryServices.Framework.FeatureToggle.FeatureState>;

namespace Obrotro.Web.DeliveryServicesProxy.Controllers
{
    /// <summary>
    /// HTTPS and CSRF checks apply by default; Index and CloudStyle opt out of both through
    /// ExcludeFilter.
    /// </summary>
    [IsUsingHttps]
    [CsrfToken]
    [HandleError]
    [OutputCache(CacheProfile = "NoCache")]
    [EncodingFilter]
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "Validated by filters")]
    [SuppressMessage("Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "All existing actions, this need to be decomposed.")]
    [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Obrotro.DeliveryServices.Framework.LoggingSource.Error(System.String,System.Exception)", Justification = "Adding Framework.LoggingSource.Error makes code harder to read.")]
    [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Obrotro.DeliveryServices.Framework.LoggingSource.Verbose(System.String)", Justification = "Adding Framework.LoggingSource.Verbose makes code harder to read.")]
    public class HomeController : BaseRfwController
    {
        /// <summary>
        /// Uses the same trace source name as ClientAssistantController, so both controllers' logs
        /// share one source.
        /// </summary>
        private static readonly TraceSource HomeTraceSource = new TraceSource("Obrotro.Web.DeliveryServicesProxy.Home");
        private static readonly WebReceiverLogger Logger = new WebReceiverLogger(HomeTraceSource);

        /// <summary>
        /// This default namespace is inserted into the serialized clientSettings root just before
        /// it is returned; the XmlDocument itself is built without it.
        /// </summary>
        private const string ClientConfigNamespace = "http://obrotro.com/delivery-services/webAPI/2-6/clientConfig";
        private const string FeatureTogglesTag = "featureToggles";

        /// <summary>
        ///     Constructs a feature toggle xml node that can be appended on the ClientSettings node of the configuration.
        ///     The xml node will have the format eqivalent to the following.
        ///
        /// <featureToggles>
        ///     <feature name="feature1" enabled="True"/>
        ///     <feature name="feature2" enabled="False"/>
        ///     <feature name="feature3Nested.feature4Nested" enabled="True"/>
        /// </featureToggles>
        /// </summary>
        private XmlNode ConstructFeatureToggleNode(XmlDocument document)
        {
            // The element is created before the empty check, but when there are no features it is
            // simply dropped, because CreateElement does not attach it to the document.
            XmlNode featureToggles = document.CreateElement(FeatureTogglesTag);
            // The service is resolved from the locator on each call, and its states are read once
            // into a snapshot dictionary that the loop then walks.
            IFeatureToggleState featureState = ServiceLocation.GetInstance<IFeatureToggleState>();
            FeatureStateDictionary features = featureState.GetFeatureStatesSnapshot();

            // If there are not features, return null so that feature toggle node is not added.
            if (!features.Any())
            {
                return null;
            }

            // Writes one feature element per entry, in the dictionary's enumeration order; dotted
            // names such as "a.b" are written unchanged into the name attribute.
            foreach (KeyValuePair<string, FeatureState> feature in features)
            {
                XmlNode featureNode = document.CreateElement("feature");
                XmlAttribute nameAttribute = document.CreateAttribute("name");
                nameAttribute.Value = feature.Key;

                XmlAttribute stateAttribute = document.CreateAttribute("enabled");
                // bool.ToString yields "True" or "False", which matches the capitalised form shown
                // in the summary.
                stateAttribute.Value = feature.Value.IsEnabled.ToString();

                featureNode.Attributes.Append(nameAttribute);
                featureNode.Attributes.Append(stateAttribute);
                featureToggles.AppendChild(featureNode);
            }

            return featureToggles;
        }

        /// <summary>
        /// This is the first page that users should end up browsing to. The point of
        /// this action is to establish a session for the end user.
        /// </summary>
        /// <returns>An empty result</returns>
        [ExcludeFilter(typeof(IsUsingHttpsAttribute))]
        [ExcludeFilter(typeof(CsrfTokenAttribute))]
        public ActionResult Index()
        {
            return new EmptyResult();
        }

        /// <summary>
        /// Both class filters are excluded, so the stylesheet can be fetched without HTTPS or a
        /// CSRF token.
        /// </summary>
        [ExcludeFilter(typeof(IsUsingHttpsAttribute))]
        [ExcludeFilter(typeof(CsrfTokenAttribute))]
        public async Task<ActionResult> CloudStyle()
        {
            if (IsCloud)
            {
                var userStyle = CloudCustomerData.UserStyle;
                // A missing user style and a null or empty generator result both give an empty
                // response rather than an empty stylesheet; otherwise the CSS is served as
                // text/css.
                var css = userStyle == null ? "" : CloudUserStyleGenerator.GenerateCss(userStyle);
                if (string.IsNullOrEmpty(css))
                {
                    return new EmptyResult();
                }
                return Content(css, "text/css");
            }

            return new EmptyResult();
        }

        /// <summary>
        /// Calls discovery within the request; success returns an empty 200, and any exception is
        /// logged and returned as 500.
        /// </summary>
        public ActionResult RunDiscovery()
        {
            try
            {
                Discovery.RunDiscovery();
                return new EmptyResult();
            }
            catch (Exception exception)
            {
                Logger.LogRunDiscoveryFailure(exception);
                return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Accepts POST only, and adds the strict transport security filter on top of the class
        /// filters.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        [StrictTransportSecurityFilter]
        [SuppressMessage("Usage", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Received actionResult that has dispose method. Dispose at end.")]
        [SuppressMessage("Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Need to decompose this.")]
        public ActionResult Configuration()
        {
            HomeTraceSource.TraceEvent(TraceEventType.Verbose, 0, "Configuration Action called.");
            try
            {
                // A null configuration is turned into an exception, so the outer catch logs it and
                // answers 500.
                var configuration = Obrotro.Web.DeliveryServicesProxy.ConfigLoader.Configuration.GetConfiguration();

                if (configuration == null)
                {
                    HomeTraceSource.TraceEvent(TraceEventType.Error, 0, Tracer.FormatSupportMessage("Unable to load configuration."));
                    throw new ConfigurationErrorsException("No configuration file loaded");
                }

                var clientSettings = Obrotro.Web.DeliveryServicesProxy.ConfigLoader.Configuration.GetClientSettings();
                String xmlContent = clientSettings.Xml;

                XmlDocument document = new XmlDocument();
                // Parsing a fresh document from the settings string on each request means the
                // edits below never change the stored settings.
                document.LoadXml(xmlContent);

                // "//clientSettings" finds the first such element anywhere in the document, not
                // only at the root.
                XmlNode clientSettingsNode = document.SelectSingleNode("//clientSettings");
                if (clientSettingsNode == null)
                {
                    HomeTraceSource.TraceEvent(TraceEventType.Error, 0, Tracer.FormatSupportMessage("No client settings were found. Confirm the clientSettings element in the web.config file for this site is populated."));
                    throw new ConfigurationErrorsException("Missing clientSettings");
                }

                //////////////////////////////////////////////////////////////////////////
                ////  Start: Add in the session element if necessary:
                string timeoutString = Session.Timeout.ToString();
                // Browser languages are joined with commas, so ["en-US", "fr;q=0.5"] becomes
                // "en-US,fr;q=0.5"; a missing or empty list gives null and no attribute.
                string[] userLanguages = Request.UserLanguages;
                string userLanguagesString = userLanguages != null && userLanguages.Length > 0 ? String.Join(",", userLanguages) : null;

                try
                {
                    // An int's string form is never empty, so the timeout attribute (the session
                    // timeout in minutes) is set whenever the session exists; the element is then
                    // prepended, making it the first child of clientSettings.
                    XmlElement nodeSessionToInsert = document.CreateElement("session");
                    if (!string.IsNullOrEmpty(timeoutString))
                    {
                        nodeSessionToInsert.SetAttribute("timeout", timeoutString);
                        HomeTraceSource.TraceInformation(Tracer.FormatSupportMessage("Session timeout set to " + timeoutString));
                    }

                    if (!string.IsNullOrEmpty(userLanguagesString))
                    {
                        nodeSessionToInsert.SetAttribute("userLanguages", userLanguagesString);
                        HomeTraceSource.TraceInformation(Tracer.FormatSupportMessage("User languages set to " + userLanguagesString));
                    }

                    if (nodeSessionToInsert.HasAttributes)
                    {
                        clientSettingsNode.PrependChild(nodeSessionToInsert);
                    }
                }
                catch (Exception exception)
                {
                    // Session failures get their own log entry carrying the timeout and language
                    // values involved, then a 500.
                    Logger.LogSessionSettingsFailure(exception, timeoutString, userLanguagesString);
                    return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
                }
                ////  End: Add in the session element if necessary.
                //////////////////////////////////////////////////////////////////////////

                XmlNode pluginAssistantSettings = clientSettingsNode.SelectSingleNode("//pluginAssistant");

                // Update the Win32 and MacOS path and Win32 version from the values stored in HttpContext.Application,
                string win32Path = HttpContextBaseUtilities.Current.Application["Win32Path"] as string;
                // Paths and versions come from application-wide state, not from the configuration;
                // a missing entry or a non-string value reads as null.
                string win32Version = HttpContextBaseUtilities.Current.Application["Win32Version"] as string;
                XmlNode win32Assistant = pluginAssistantSettings.SelectSingleNode("win32");
                // The configured path is replaced by whatever application state holds; the win32
                // element and its path attribute must exist, or this throws and ends in the outer
                // 500.
                win32Assistant.Attributes["path"].Value = win32Path;
                if (!string.IsNullOrEmpty(win32Version))
                {
                    XmlAttribute win32VersionAttribute = document.CreateAttribute("version");
                    win32VersionAttribute.Value = win32Version;
                    win32Assistant.Attributes.Append(win32VersionAttribute);
                }

                string macPath = HttpContextBaseUtilities.Current.Application["MacOSPath"] as string;
                string macVersion = HttpContextBaseUtilities.Current.Application["MacOSVersion"] as string;
                XmlNode macOsAssistant = pluginAssistantSettings.SelectSingleNode("macOS");
                macOsAssistant.Attributes["path"].Value = macPath;
                if (!string.IsNullOrEmpty(macVersion))
                {
                    XmlAttribute macVersionAttribute = document.CreateAttribute("version");
                    macVersionAttribute.Value = macVersion;
                    macOsAssistant.Attributes.Append(macVersionAttribute);
                }

                // The assistant is disabled as a whole only when neither platform has a path; one
                // path is enough to leave it as configured.
                if (string.IsNullOrEmpty(macPath) && string.IsNullOrEmpty(win32Path))
                {
                    pluginAssistantSettings.Attributes["enabled"].Value = "false";
                }

                XmlNode html5Settings = pluginAssistantSettings.SelectSingleNode("html5");
                XmlAttributeCollection html5attributes = html5Settings.Attributes;
                var attribute = html5attributes["enabled"];
                // HTML5 is checked only when its enabled value is present and not "Off" (compared
                // case-insensitively) and a launchURL attribute exists. If application state then
                // has no HTML5 path, the launch URL is blanked and HTML5 is switched Off.
                if (attribute != null && !attribute.Value.Equals("Off", StringComparison.OrdinalIgnoreCase) && html5attributes["launchURL"] != null)
                {
                    string html5Path = HttpContextBaseUtilities.Current.Application["Html5Path"] as string;

                    if (string.IsNullOrEmpty(html5Path))
                    {
                        html5attributes["launchURL"].Value = "";
                        html5attributes["enabled"].Value = "Off";
                        HomeTraceSource.TraceInformation(Tracer.FormatSupportMessage("Html5 Client could not be found at " + html5Path + ", disabling Html5 as a launch option."));
                    }
                }

                XmlNode pluginSettings = clientSettingsNode.SelectSingleNode("//plugins");
                // The clear child is removed before the plugins are counted, so a list holding
                // only clear counts as empty and the whole plugins element is dropped.
                XmlNode cleartext = pluginSettings.SelectSingleNode("clear");
                if (cleartext != null)
                {
                    pluginSettings.RemoveChild(cleartext);
                }

                XmlNodeList plugins = pluginSettings.SelectNodes("plugin");

                if ((null == plugins) || (0 == plugins.Count))
                {
                    // Remove the plugins element
                    clientSettingsNode.RemoveChild(pluginSettings);
                }

                XmlNode featureToggle = ConstructFeatureToggleNode(document);
                
                // When no features are registered the method returns null and no featureToggles
                // element is added; otherwise a freshly built node is appended as the last child
                // of clientSettings.
                if (featureToggle != null)
                {
                    clientSettingsNode.AppendChild(ConstructFeatureToggleNode(document));
                }

                ServerSettings serverSettings = Obrotro.Web.DeliveryServicesProxy.ConfigLoader.Configuration.GetServerSettings();

                // The receiver is disabled and its download URL cleared only after the endpoints
                // are initialized and no service record was found; before initialization, the
                // configured values are left untouched.
                if(serverSettings.EndpointsInitialized
                    && serverSettings.ServiceRecord == null)
                {
                    HomeTraceSource.TraceEvent(TraceEventType.Warning, 0, "Local Receiver configuration not found.");
                    XmlNode receiverSettings = clientSettingsNode.SelectSingleNode("//receiverConfiguration");
                    receiverSettings.Attributes["enabled"].Value = "false";
                    receiverSettings.Attributes["downloadURL"].Value = "";
                }

                if (IsCloud)
                {
                    // In cloud mode, autoLaunchDesktop reflects the customer's preference and
                    // defaults to "false" when no preferences exist; the userInterface element and
                    // this attribute must be present.
                    XmlNode uiSettings = clientSettingsNode.SelectSingleNode("//userInterface");
                    uiSettings.Attributes["autoLaunchDesktop"].Value = CloudCustomerData.Preferences != null 
                        ? CloudCustomerData.Preferences.AutoLaunchDesktopEnabled ? "true" : "false" : "false";
                }

                HomeTraceSource.TraceEvent(TraceEventType.Verbose, 0, "Configuration Action completed.");

                // The text replacement only matches when the serialized root tag is exactly
                // "<clientSettings>" with no attributes; unprefixed child elements then fall under
                // the added default namespace.
                string clientSettingsSection = clientSettingsNode.OuterXml;
                // Quickly Hack in the namespace definition here...
                clientSettingsSection
                    = clientSettingsSection.Replace("<clientSettings>", "<clientSettings xmlns='" + ClientConfigNamespace + "'>");

                return Content(clientSettingsSection, "application/xml");
            }
            catch (Exception exception)
            {
                // Catches anything thrown above, including the ConfigurationErrorsExceptions
                // raised on purpose, and answers 500 with no body.
                Logger.LogGenericConfigurationRequestError(exception);
                return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Simple action to keep StoreFront's session from timing out
        /// </summary>
        /// <returns>An empty action result</returns>
        [AcceptVerbs(HttpVerbs.Head)]
        public ActionResult KeepAlive()
        {
            // Accepts HEAD only, and unlike Index it is still subject to the HTTPS and CSRF
            // filters.
            return new EmptyResult();
        }
    }
}
