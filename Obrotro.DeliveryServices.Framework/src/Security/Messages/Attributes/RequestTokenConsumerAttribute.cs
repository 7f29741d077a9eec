using System;
using System.IO;
using System.Net;
using System.Web.Mvc;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Diagnostics;

namespace Obrotro.DeliveryServices.Security.Messages.Attributes
{
    /// <summary>
    /// A controller that is handed the request token the client posted.
    /// </summary>
    public interface IRequestTokenConsumer
    {
        RequestToken RequestToken { get; set; }
    }

    /// <summary>
    /// Reads the request token from the body of the request and hands it to the controller; a body that is not a
    /// request token ends the request with 400.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public class RequestTokenConsumerAttribute : ActionFilterAttribute
    {
        private static readonly Tracer Tracer = TracerManager.GetTracer(TracerManager.OBROTRO_PREFIX + "RequestToken");

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var consumer = filterContext.Controller as IRequestTokenConsumer;
            if (consumer == null)
            {
                filterContext.Result = new HttpStatusCodeResult(HttpStatusCode.InternalServerError, "Controller does not implement IRequestTokenConsumer");
                return;
            }

            try
            {
                var body = filterContext.HttpContext.Request.InputStream;
                body.Position = 0;
                consumer.RequestToken = XmlParser<RequestToken>.Parse(new StreamReader(body).ReadToEnd());
            }
            catch (Exception ex)
            {
                Tracer.WriteWarning("The request body is not a request token: {0}", ex.Message);
                filterContext.Result = new HttpStatusCodeResult(HttpStatusCode.BadRequest, "Invalid request token");
            }
        }
    }
}
