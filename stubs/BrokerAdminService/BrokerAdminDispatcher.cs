// Part of the broker admin service stand-in: implements every operation of IBrokerAdminService by
// handing the call to the store, after checking the caller's trust bearer token.
using System;
using System.Reflection;
using System.Text;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using Obrotro.Broker.Admin.SDK;
using Obrotro.Xaxd.Authentication.Profiles;

namespace Obrotro.Broker.Admin.Stub
{
    public class BrokerAdminDispatcher : DispatchProxy
    {
        private BrokerStore store;

        private IHttpContextAccessor context;

        /// <summary>
        /// An implementation of the served contract (see <see cref="ServedContract"/>).
        /// </summary>
        public static object Create(Type contract, BrokerStore store, IHttpContextAccessor context)
        {
            var proxy = (BrokerAdminDispatcher)DispatchProxy.Create(contract, typeof(BrokerAdminDispatcher));
            proxy.store = store;
            proxy.context = context;
            return proxy;
        }

        protected override object Invoke(MethodInfo servedMethod, object[] args)
        {
            var targetMethod = typeof(IBrokerAdminService).GetMethod(servedMethod.Name);
            var parameters = targetMethod.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                var type = parameters[i].ParameterType.GetElementType();
                if (parameters[i].IsOut && type.IsValueType && args[i] == null)
                {
                    args[i] = Activator.CreateInstance(type);
                }
            }

            if (targetMethod.ReturnType == typeof(ReturnRecord) && !this.Trusted(this.context.HttpContext?.Items["TrustBearerToken"] as string))
            {
                return new ReturnRecord { ReturnValue = SdkErrorId.AccessDenied.ToString() };
            }

            lock (this.store)
            {
                return this.store.Invoke(targetMethod, args);
            }
        }

        /// <summary>
        /// Where this machine has a cloud trust (a service key), a call must carry a trust bearer
        /// token signed with that key and not yet expired; without one, every call is let through.
        /// </summary>
        private bool Trusted(string token)
        {
            string key;
            try
            {
                key = ObrotroCloudTrustSettings.Get(null).Profile.ServiceKey;
            }
            catch (InvalidOperationException)
            {
                return true;
            }

            var parts = (token ?? string.Empty).Split('.');
            if (parts.Length != 3 || BearerTokenHelper.Sign(parts[0] + "." + parts[1], key) != parts[2])
            {
                return false;
            }

            var payload = parts[1].Replace('-', '+').Replace('_', '/');
            payload = payload.PadRight(payload.Length + ((4 - (payload.Length % 4)) % 4), '=');
            var claims = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)));
            return (long?)claims["exp"] > DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
