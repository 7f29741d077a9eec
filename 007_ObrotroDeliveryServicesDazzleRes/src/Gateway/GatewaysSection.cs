using Obrotro.DeliveryServices.Configuration.Helpers;

namespace Obrotro.DeliveryServices.ResourcesCommon.Web.ControllerAspects
{
    /// <summary>
    /// The section obrotro.deliveryservices/gateways: &lt;gateway name="..." url="https://host:port" staId="..." /&gt;
    /// elements, url being the gateway's external address and staId naming its ticket authority.
    /// </summary>
    public class GatewaysSection : XmlConfigurationSection
    {
    }
}
