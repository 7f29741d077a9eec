namespace Obrotro.DeliveryServices.Mvc.Controllers.Attributes
{
    /// <summary>
    /// A controller that is told the media type of the request body once AcceptRequestContentTypes has accepted it.
    /// </summary>
    public interface IRequestContentTypeHolder
    {
        string RequestContentType { get; set; }
    }
}
