/*
 * Reads its section's feature elements into a map from feature name to enabled flag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Obrotro.DeliveryServices.Configuration.Helpers;

namespace Obrotro.DeliveryServices.Framework.FeatureToggle
{
    /// <summary>
    /// The section obrotro.deliveryservices/featureToggles: &lt;feature name="..." enabled="true|false" /&gt; elements.
    /// </summary>
    public class FeatureToggleSection : XmlConfigurationSection
    {
        public const string SectionPath = "obrotro.deliveryservices/featureToggles";

        public IDictionary<string, bool> GetFeatures()
        {
            // Names match case-insensitively, so "Foo" and "foo" are the same feature.
            var features = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
            if (this.Element != null)
            {
                foreach (XElement feature in this.Element.Elements("feature"))
                {
                    // A repeated name keeps the last element's value, and a missing enabled
                    // attribute counts as off. A missing name gives a null key, which the
                    // dictionary rejects with an exception.
                    features[(string)feature.Attribute("name")] = (bool?)feature.Attribute("enabled") ?? false;
                }
            }

            return features;
        }
    }
}
