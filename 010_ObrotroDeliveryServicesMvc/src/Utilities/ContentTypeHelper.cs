using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Obrotro.DeliveryServices.Mvc.Utilities
{
    /// <summary>
    /// The content types of a request: the media types its Accept header lists (parameters such as q dropped, no
    /// wildcard expanded) and the media type of its body.
    /// </summary>
    public class ContentTypeHelper
    {
        public ContentTypeHelper(HttpRequestBase request)
        {
            this.AcceptableContentTypes = new HashSet<string>(ParseMediaTypes(request.Headers["Accept"]), StringComparer.OrdinalIgnoreCase);
            this.RequestContentType = ParseMediaTypes(request.ContentType).FirstOrDefault();
        }

        public ICollection<string> AcceptableContentTypes { get; private set; }

        public string RequestContentType { get; private set; }

        private static IEnumerable<string> ParseMediaTypes(string header)
        {
            return (header ?? string.Empty)
                .Split(',')
                .Select(part => part.Split(';')[0].Trim())
                .Where(type => type.Length > 0);
        }
    }
}
