namespace Obrotro.Web.Proxy.Filters
{
    /// <summary>
    /// The web site's name for the delivery services' response compression (gzip or deflate by Accept-Encoding).
    /// </summary>
    public class EncodingFilterAttribute : Obrotro.DeliveryServices.Mvc.Controllers.Attributes.EncodingFilterAttribute
    {
    }
}
