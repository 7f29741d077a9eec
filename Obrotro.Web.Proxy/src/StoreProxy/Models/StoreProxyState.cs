using System.Collections;
using System.Collections.Generic;
using System.Web;
using Obrotro.DeliveryServices.Web.ResourcesCommon;

namespace Obrotro.Web.StoreProxy.Models
{
    /// <summary>
    /// What the store proxy keeps in the user's session: the resources last listed (by id; null until the first
    /// list), the reconnectable sessions last listed (id to launch URL), the launch files waiting for LaunchIca, the
    /// logon tickets of the session's launches (for disconnect and logoff), and whether subscriptions are on.
    /// </summary>
    public class StoreProxyState
    {
        private const string SessionKey = "Obrotro.Web.StoreProxy.State";

        public Dictionary<string, CachedResourceInfo> ResourcesCache { get; set; }

        public Hashtable SessionsMap { get; set; } = new Hashtable();

        public Dictionary<string, IcaFileCacheEntry> IcaFileCache { get; } = new Dictionary<string, IcaFileCacheEntry>();

        public List<string> IcaLogonTickets { get; } = new List<string>();

        public bool IsSubscriptionEnabled { get; set; }

        /// <summary>The session's state, made on its first use.</summary>
        public static StoreProxyState GetResourcesProxyState(HttpContextBase context)
        {
            var state = context.Session[SessionKey] as StoreProxyState;
            if (state == null)
            {
                context.Session[SessionKey] = state = new StoreProxyState();
            }

            return state;
        }
    }

    /// <summary>A controller that StoreProxyStateConsumer gives the session's store proxy state.</summary>
    public interface IStoreProxyStateConsumer
    {
        StoreProxyState StoreProxyState { get; set; }
    }
}
