using Obrotro.DeliveryServices.Configuration.Helpers;

namespace Obrotro.Web.DeliveryServicesProxy.Config
{
    /// <summary>
    /// The section obrotro.web/deliveryServicesProxy of the web site's Web.config: &lt;serverSettings&gt; (how the
    /// site reaches the store) and &lt;clientSettings&gt; (what the browser is told, see ClientSettings).
    /// </summary>
    public class DeliveryServicesProxySection : XmlConfigurationSection
    {
        public const string SectionPath = "obrotro.web/deliveryServicesProxy";
    }
}
