namespace Obrotro.DeliveryServices.Mvc.Controllers
{
    /// <summary>
    /// Names the controllers share: the media types of their documents and the keys of route values.
    /// </summary>
    public static class ControllerConstants
    {
        public static class ContentTypes
        {
            public const string RequestTokenXml = "application/vnd.obrotro.requesttoken+xml";
            public const string RequestTokenResponseXml = "application/vnd.obrotro.requesttokenresponse+xml";
        }

        public static class MvcRouteValueKeys
        {
            public const string Action = "action";
            public const string Controller = "controller";
        }
    }
}
