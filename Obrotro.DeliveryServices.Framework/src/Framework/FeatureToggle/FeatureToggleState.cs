/*
 * Answers whether a named feature is on, using the map read from the featureToggles section when
 * the instance is built. A missing section or an unlisted name counts as off. Snapshots copy each
 * flag into a FeatureState.
 */
using System.Collections.Generic;
using System.Linq;
using Obrotro.DeliveryServices.Configuration.Helpers;
using Obrotro.DeliveryServices.CoreUtilities;

namespace Obrotro.DeliveryServices.Framework.FeatureToggle
{
    /// <summary>
    /// The feature toggles of the configuration section obrotro.deliveryservices/featureToggles. A feature that the
    /// section does not name is off.
    /// </summary>
    public class FeatureToggleState : IFeatureToggleState
    {
        private readonly IDictionary<string, bool> features;

        public FeatureToggleState()
        {
            var section = ConfigurationUtil.GetSection(FeatureToggleSection.SectionPath) as FeatureToggleSection;
            this.features = section != null ? section.GetFeatures() : new Dictionary<string, bool>();
        }

        public static bool IsFeatureToggleEnabled(string featureName)
        {
            // Builds a new instance, so each call looks up the configuration section again.
            return new FeatureToggleState().IsEnabled(featureName);
        }

        public bool IsEnabled(string featureName)
        {
            bool enabled;
            // False both when the name is absent and when it is listed with enabled false.
            return this.features.TryGetValue(featureName, out enabled) && enabled;
        }

        public ReadOnlyDictionary<string, FeatureState> GetFeatureStatesSnapshot()
        {
            // ToDictionary uses the default comparer, so the snapshot's keys compare
            // case-sensitively, unlike the map read from the section.
            return new ReadOnlyDictionary<string, FeatureState>(this.features.ToDictionary(f => f.Key, f => new FeatureState(f.Value)));
        }
    }
}
