using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Obrotro.Web.Proxy.Utilities
{
    /// <summary>
    /// The site's offline cache manifest (text/cache-manifest), read once from its file. ETag is the hash of its text.
    /// </summary>
    public class Manifest
    {
        private readonly string content;

        public Manifest(string path)
        {
            this.content = File.ReadAllText(path);
            this.ETag = GetHashFromString(this.content);
        }

        public string ETag { get; private set; }

        /// <summary>
        /// The manifest's text; with a hash, a comment line carrying it is added, so the text changes with the hash.
        /// </summary>
        public string ToString(string hash)
        {
            return hash == null ? this.content : this.content.TrimEnd() + "\n# " + hash + "\n";
        }

        /// <summary>The SHA-256 hash of the text's UTF-8 bytes, in hexadecimal.</summary>
        public static string GetHashFromString(string text)
        {
            using (var sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", string.Empty);
            }
        }
    }
}
