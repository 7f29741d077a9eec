/*
 * Returns a new, empty SessionManagerSettings on each CreateSessionManager call, without reading
 * any configuration.
 */
using Obrotro.DeliveryServices.Security.ObrotroAuth.Configuration.Settings;

namespace Obrotro.DeliveryServices.Security.ObrotroAuth.Configuration.Factories
{
    public class SessionManagerConfigurationParser
    {
        public SessionManagerSettings CreateSessionManager()
        {
            return new SessionManagerSettings();
        }
    }
}
