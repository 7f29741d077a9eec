using System.Collections.Concurrent;
using System.IO;
using System.Text.RegularExpressions;

namespace Obrotro.Web.Proxy.Utilities
{
    /// <summary>
    /// The site's pages, read once per file and kept with their hash and their form that names the offline manifest.
    /// </summary>
    public class FileCache
    {
        private readonly ConcurrentDictionary<string, RfWebFileInfo> files = new ConcurrentDictionary<string, RfWebFileInfo>();
        private readonly string manifestUrl;

        /// <param name="manifestUrl">The manifest's URL, relative to the pages.</param>
        public FileCache(string manifestUrl)
        {
            this.manifestUrl = manifestUrl;
        }

        public RfWebFileInfo GetFileInfo(string physicalPath)
        {
            return this.files.GetOrAdd(physicalPath, path => new RfWebFileInfo(File.ReadAllText(path), this.manifestUrl));
        }
    }

    /// <summary>
    /// A page of the site: its text, the hash of that text (the page's ETag) and the text whose html element names
    /// the offline manifest.
    /// </summary>
    public class RfWebFileInfo
    {
        private static readonly Regex HtmlTag = new Regex("<html\\b", RegexOptions.IgnoreCase);

        public RfWebFileInfo(string pageContent, string manifestUrl)
        {
            this.PageContent = pageContent;
            this.PageHash = Manifest.GetHashFromString(pageContent);
            this.PageContentWithManifest = HtmlTag.Replace(pageContent, "<html manifest=\"" + manifestUrl + "\"", 1);
        }

        public string PageContent { get; private set; }

        public string PageHash { get; private set; }

        public string PageContentWithManifest { get; private set; }
    }
}
