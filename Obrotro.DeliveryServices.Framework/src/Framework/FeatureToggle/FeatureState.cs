/*
 * One feature's on/off flag, fixed when built, used in snapshots.
 */
namespace Obrotro.DeliveryServices.Framework.FeatureToggle
{
    public class FeatureState
    {
        public FeatureState(bool isEnabled)
        {
            this.IsEnabled = isEnabled;
        }

        public bool IsEnabled { get; private set; }
    }
}
