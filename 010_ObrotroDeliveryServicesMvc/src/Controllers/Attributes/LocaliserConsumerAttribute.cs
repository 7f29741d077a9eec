using System;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;

namespace Obrotro.DeliveryServices.Mvc.Controllers.Attributes
{
    /// <summary>
    /// The languages of a request, from its Accept-Language values.
    /// </summary>
    public class LocaliserConsumerAttribute : ActionFilterAttribute
    {
        /// <summary>
        /// The cultures named in the values ("fr-CA", "en;q=0.8", ...), most wanted first; "*" and names that are
        /// no culture are left out. Null when there are none.
        /// </summary>
        public static CultureInfo[] ParseUserLanguages(string[] userLanguages)
        {
            if (userLanguages == null)
            {
                return null;
            }

            return userLanguages
                .Select((value, index) => new { Parts = value.Split(';'), Index = index })
                .Select(l => new { Name = l.Parts[0].Trim(), Quality = Quality(l.Parts), l.Index })
                .Where(l => l.Name.Length > 0 && l.Name != "*" && l.Quality > 0)
                .OrderByDescending(l => l.Quality).ThenBy(l => l.Index)
                .Select(l => ToCulture(l.Name))
                .Where(c => c != null)
                .ToArray();
        }

        private static double Quality(string[] parts)
        {
            double quality;
            var q = parts.Skip(1).Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("q=", StringComparison.OrdinalIgnoreCase));
            return q != null && double.TryParse(q.Substring(2), NumberStyles.Float, CultureInfo.InvariantCulture, out quality) ? quality : 1.0;
        }

        private static CultureInfo ToCulture(string name)
        {
            try
            {
                return CultureInfo.GetCultureInfo(name);
            }
            catch (CultureNotFoundException)
            {
                return null;
            }
        }
    }
}
