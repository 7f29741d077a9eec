using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using Obrotro.DeliveryServices.Wcf.Configuration.Interfaces;

namespace Obrotro.DeliveryServices.Wcf.Service
{
    /// <summary>
    /// Whether a client keeps its channels for reuse. This stands in for System.ServiceModel.CacheSetting, which
    /// Mono's System.ServiceModel does not have.
    /// </summary>
    public enum CacheSetting
    {
        Default,
        AlwaysOn,
        AlwaysOff
    }

    /// <summary>
    /// Keeps open client proxies for reuse, making new ones with the factory when none is free. It holds them in a
    /// plain locked stack, so Dispose also works from a finalizer.
    /// </summary>
    public sealed class ClientProxyPool<T> : IDisposable where T : class
    {
        private readonly Func<ClientBase<T>> factory;
        private readonly Stack<ClientBase<T>> proxies = new Stack<ClientBase<T>>();

        public ClientProxyPool(Func<ClientBase<T>> factory)
        {
            if (factory == null) throw new ArgumentNullException("factory");
            this.factory = factory;
        }

        public ClientBase<T> GetProxy()
        {
            ClientBase<T> proxy;
            while ((proxy = this.Take()) != null)
            {
                if (proxy.State == CommunicationState.Opened || proxy.State == CommunicationState.Created)
                {
                    return proxy;
                }

                proxy.Abort();
            }

            return this.factory();
        }

        /// <summary>Keeps the proxy for reuse if it is still usable, else aborts it.</summary>
        public void ReturnProxy(ClientBase<T> proxy)
        {
            if (proxy.State == CommunicationState.Opened)
            {
                lock (this.proxies)
                {
                    this.proxies.Push(proxy);
                }
            }
            else
            {
                proxy.Abort();
            }
        }

        public void Dispose()
        {
            ClientBase<T> proxy;
            while ((proxy = this.Take()) != null)
            {
                proxy.Abort();
            }
        }

        private ClientBase<T> Take()
        {
            lock (this.proxies)
            {
                return this.proxies.Count > 0 ? this.proxies.Pop() : null;
            }
        }
    }
}

namespace Obrotro.DeliveryServices.Wcf.Service.Abstractions
{
    /// <summary>
    /// Base of the clients of the delivery services' WCF services: holds their settings and makes their proxies.
    /// </summary>
    public abstract class ClientProxyBase<TSettings, TContract> where TContract : class
    {
        protected ClientProxyBase(TSettings clientSettings, CacheSetting cacheSetting)
        {
            this.ClientSettings = clientSettings;
            this.CacheSetting = cacheSetting;
        }

        public TSettings ClientSettings { get; private set; }

        public CacheSetting CacheSetting { get; private set; }

        protected abstract ClientBase<TContract> CreateClient(IClientEndpoint endpoint);
    }
}

namespace Obrotro.DeliveryServices.Wcf.Service.Helpers
{
    public static class WcfServiceUtility
    {
        /// <summary>
        /// Whether the failure means the reused channel had been closed under the caller (so a new proxy may succeed).
        /// </summary>
        public static bool IsPipeClosedException(CommunicationException exception)
        {
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                if (e is PipeException || e is CommunicationObjectAbortedException || e is CommunicationObjectFaultedException)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
