/*
 * GenerateCss asks AddRule for each of three style properties in a fixed order; each property that
 * holds a value appends one single-line rule to a shared builder, whose text is returned.
 */
using System.Text;
using Obrotro.DeliveryServices.CloudServices.Interfaces;

namespace Obrotro.Web.Proxy.Utilities
{
    /// <summary>
    /// Makes the style sheet of a hosted tenant's own look; empty when the style sets nothing.
    /// </summary>
    public static class CloudUserStyleGenerator
    {
        public static string GenerateCss(ICloudUserStyle style)
        {
            var css = new StringBuilder();
            AddRule(css, ".header", "background-color", style.HeaderBackgroundColor);
            AddRule(css, ".header", "color", style.HeaderForegroundColor);
            AddRule(css, "a", "color", style.LinkColor);
            return css.ToString();
        }

        private static void AddRule(StringBuilder css, string selector, string property, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // For selector "a", property "color" and value "#00f", this appends "a { color:
                // #00f; }" and a newline.
                css.Append(selector).Append(" { ").Append(property).Append(": ").Append(value).Append("; }\n");
            }
        }
    }
}
