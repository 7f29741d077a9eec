using System.Xml.Linq;

namespace Obrotro.Web.DeliveryServicesProxy.Config
{
    /// <summary>
    /// The &lt;clientSettings&gt; element of the site's configuration, which Home/Configuration hands to the browser:
    /// pluginAssistant (win32 and macOS client paths, html5 @enabled @launchURL), plugins, receiverConfiguration and
    /// userInterface.
    /// </summary>
    public class ClientSettings
    {
        public ClientSettings(XElement element)
        {
            this.Xml = element.ToString();
            this.PluginAssistant = new PluginAssistantSettings(element.Element("pluginAssistant") ?? new XElement("pluginAssistant"));
        }

        public string Xml { get; private set; }

        public PluginAssistantSettings PluginAssistant { get; private set; }
    }

    public class PluginAssistantSettings
    {
        public PluginAssistantSettings(XElement element)
        {
            this.Win32 = new PluginSettings(element.Element("win32"));
            this.MacOS = new PluginSettings(element.Element("macOS"));
            this.HTML5 = new Html5Settings(element.Element("html5"));
        }

        public PluginSettings Win32 { get; private set; }

        public PluginSettings MacOS { get; private set; }

        public Html5Settings HTML5 { get; private set; }
    }

    /// <summary>A native client the site offers: its path in the site.</summary>
    public class PluginSettings
    {
        public PluginSettings(XElement element)
        {
            this.Path = element == null ? null : (string)element.Attribute("path");
        }

        public string Path { get; private set; }
    }

    /// <summary>The HTML5 client: Enabled is Off, Fallback or Always; LaunchUrl its page in the site.</summary>
    public class Html5Settings
    {
        public Html5Settings(XElement element)
        {
            this.Enabled = element == null ? null : (string)element.Attribute("enabled");
            this.LaunchUrl = element == null ? null : (string)element.Attribute("launchURL");
        }

        public string Enabled { get; private set; }

        public string LaunchUrl { get; private set; }
    }
}
