using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Obrotro.DeliveryServices.ResourcesCommon.Contract.Helpers
{
    /// <summary>
    /// Makes an id (of a resource, an icon or a session) fit to be one segment of a URL and back: each character
    /// other than a letter, digit, '.' or '-' is written as '_' and its four hexadecimal digits. An id of those
    /// characters only is its own sanitised id.
    /// </summary>
    public static class IdSanitiser
    {
        private static readonly Regex Unsafe = new Regex("[^A-Za-z0-9.-]");
        private static readonly Regex Escaped = new Regex("_([0-9A-F]{4})");

        public static string GetSanitisedId(string rawId)
        {
            return rawId == null ? null : Unsafe.Replace(rawId, m => "_" + ((int)m.Value[0]).ToString("X4", CultureInfo.InvariantCulture));
        }

        public static string GetRawId(string sanitisedId)
        {
            return sanitisedId == null ? null : Escaped.Replace(sanitisedId, m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        }
    }
}
