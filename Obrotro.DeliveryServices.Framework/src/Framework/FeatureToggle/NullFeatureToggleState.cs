using System.Collections.Generic;
using Obrotro.DeliveryServices.CoreUtilities;

namespace Obrotro.DeliveryServices.Framework.FeatureToggle
{
    /// <summary>
    /// The toggle state with every feature off and none listed, used for local debugging (appSetting localCloudDebug).
    /// </summary>
    public class NullFeatureToggleState : IFeatureToggleState
    {
        public bool IsEnabled(string featureName)
        {
            return false;
        }

        public ReadOnlyDictionary<string, FeatureState> GetFeatureStatesSnapshot()
        {
            return new ReadOnlyDictionary<string, FeatureState>(new Dictionary<string, FeatureState>());
        }
    }
}
