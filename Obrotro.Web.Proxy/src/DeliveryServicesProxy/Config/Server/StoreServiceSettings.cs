using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Obrotro.Web.DeliveryServicesProxy.Config.Server
{
    /// <summary>
    /// The resources service: its URL (endpoint Resources), and from &lt;resourcesService iconSize icaFileCacheExpiry
    /// showDesktopViewer /&gt; the icon size the resources list names, how many seconds a launch file waits in the
    /// session for its LaunchIca, and whether desktops are shown in the desktop viewer.
    /// </summary>
    public class ResourcesServiceSettings
    {
        private readonly ServerSettings settings;

        public ResourcesServiceSettings(ServerSettings settings, XElement element)
        {
            this.settings = settings;
            this.IconSize = (int?)element?.Attribute("iconSize") ?? 128;
            this.IcaFileCacheExpiry = (int?)element?.Attribute("icaFileCacheExpiry") ?? 90;
            this.ShowDesktopViewer = (bool?)element?.Attribute("showDesktopViewer") ?? false;
        }

        public string Url
        {
            get { return this.settings.GetEndpointUrl("Resources"); }
        }

        public int IconSize { get; private set; }

        public int IcaFileCacheExpiry { get; private set; }

        public bool ShowDesktopViewer { get; private set; }
    }

    /// <summary>The sessions service's URLs (endpoints ListAvailableSessions, DisconnectSession and LogoffSession).</summary>
    public class SessionsServiceSettings
    {
        private readonly ServerSettings settings;

        public SessionsServiceSettings(ServerSettings settings)
        {
            this.settings = settings;
        }

        public string ListAvailableSessionsUrl
        {
            get { return this.settings.GetEndpointUrl("ListAvailableSessions"); }
        }

        public string DisconnectSessionUrl
        {
            get { return this.settings.GetEndpointUrl("DisconnectSession"); }
        }

        public string LogoffSessionUrl
        {
            get { return this.settings.GetEndpointUrl("LogoffSession"); }
        }
    }

    /// <summary>
    /// &lt;appShortcuts promptForUntrustedShortcuts="…"&gt; with &lt;trustedUrls&gt; and &lt;gatewayUrls&gt; (each
    /// &lt;add url="…" /&gt;): the pages an app shortcut launch may come from without asking the user.
    /// </summary>
    public class AppShortcutsSettings
    {
        public AppShortcutsSettings(XElement element)
        {
            this.TrustedUrls = new UrlListSettings(element?.Element("trustedUrls"));
            this.GatewayUrls = new UrlListSettings(element?.Element("gatewayUrls"));
            this.PromptForUntrustedShortcuts = (bool?)element?.Attribute("promptForUntrustedShortcuts") ?? false;
        }

        public UrlListSettings TrustedUrls { get; private set; }

        public UrlListSettings GatewayUrls { get; private set; }

        public bool PromptForUntrustedShortcuts { get; private set; }
    }

    public class UrlListSettings
    {
        public UrlListSettings(XElement element)
        {
            this.Urls = element == null ? new List<string>() : element.Elements("add").Select(add => (string)add.Attribute("url")).ToList();
        }

        public List<string> Urls { get; private set; }
    }
}
