using Obrotro.DeliveryServices.Configuration.Helpers;

namespace Obrotro.DeliveryServices.Web.Route.Configuration
{
    /// <summary>
    /// The section obrotro.deliveryservices/routing:
    /// &lt;route name="..." url="..." controller="..." action="..." /&gt; elements; every attribute other than name
    /// and url is a default route value.
    /// </summary>
    public class RoutingSection : XmlConfigurationSection
    {
    }
}
