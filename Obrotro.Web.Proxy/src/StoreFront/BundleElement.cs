using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Obrotro.StoreFront.Configuration
{
    /// <summary>
    /// The bundles the store offers (&lt;bundles&gt; of the site's server settings): each a tile of resources named by
    /// its &lt;content&gt; elements, which are resource names, keywords or categories as its contentType says.
    /// </summary>
    public class BundleElementCollection : List<BundleElement>
    {
        public BundleElementCollection(XElement element)
            : base(element == null ? Enumerable.Empty<BundleElement>() : element.Elements("bundle").Select(bundle => new BundleElement(bundle)))
        {
        }
    }

    public class BundleElement
    {
        public BundleElement(XElement element)
        {
            this.Title = (string)element.Attribute("title");
            this.Description = (string)element.Attribute("description");
            this.TileId = (string)element.Attribute("tileId");
            this.ContentType = (string)element.Attribute("contentType");
            this.Contents = element.Elements("content").Select(content => content.Value).ToList();
        }

        public string Title { get; private set; }

        public string Description { get; private set; }

        public string TileId { get; private set; }

        /// <summary>appName, keyword or category.</summary>
        public string ContentType { get; private set; }

        public IEnumerable<string> Contents { get; private set; }
    }
}
