/*
 * Turns a sequence of URL strings into a list of Uri objects, in order; any string Uri can't parse
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obrotro.DeliveryServices.CoreUtilities.Extensions
{
    public static class UriListExtensions
    {
        public static List<Uri> ToUriList(this IEnumerable<string> urls)
        {
            return urls.Select(url => new Uri(url)).ToList();
        }
    }
}
