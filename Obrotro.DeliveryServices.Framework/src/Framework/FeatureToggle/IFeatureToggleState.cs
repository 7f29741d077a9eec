using Obrotro.DeliveryServices.CoreUtilities;

namespace Obrotro.DeliveryServices.Framework.FeatureToggle
{
    /// <summary>
    /// Which named features are switched on.
    /// </summary>
    public interface IFeatureToggleState
    {
        bool IsEnabled(string featureName);

        ReadOnlyDictionary<string, FeatureState> GetFeatureStatesSnapshot();
    }
}
