using System;
using System.IO.Compression;
using System.Web.Mvc;

namespace Obrotro.DeliveryServices.Mvc.Controllers.Attributes
{
    /// <summary>
    /// Compresses the response with gzip or deflate when the request's Accept-Encoding allows it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class EncodingFilterAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var response = filterContext.HttpContext.Response;
            // A missing header counts as empty and the response stays uncompressed; gzip wins when
            // both are listed.
            string acceptEncoding = (filterContext.HttpContext.Request.Headers["Accept-Encoding"] ?? string.Empty).ToLowerInvariant();
            if (acceptEncoding.Contains("gzip"))
            {
                // Wraps the current filter rather than replacing it, so earlier filters still run;
                // the header must name the stream actually used.
                response.Filter = new GZipStream(response.Filter, CompressionMode.Compress);
                response.AppendHeader("Content-Encoding", "gzip");
            }
            else if (acceptEncoding.Contains("deflate"))
            {
                response.Filter = new DeflateStream(response.Filter, CompressionMode.Compress);
                response.AppendHeader("Content-Encoding", "deflate");
            }
        }
    }
}
