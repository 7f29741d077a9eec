/*
 * Filters out null references and joins the items' string forms with a separator.
 */
using System.Collections.Generic;
using System.Linq;

namespace Obrotro.DeliveryServices.CoreUtilities
{
    public static class EnumerableExtensions
    {
        public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T> source) where T : class
        {
            // Deferred: the nulls are skipped only when the result is enumerated.
            return source.Where(item => item != null);
        }

        /// <summary>The items' texts joined by the separator, e.g. "HttpBasic, GallaVik".</summary>
        public static string ToArrayString<T>(this IEnumerable<T> source, string separator)
        {
            return string.Join(separator, source);
        }
    }
}
