using System.Web;
using Castle.MicroKernel.Context;
using Castle.MicroKernel.Lifestyle.Scoped;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.Registration.Lifestyle;

namespace Obrotro.DeliveryServices.WindsorServiceLocator
{
    /// <summary>
    /// The per-web-request lifestyle (LifeStyle.PerWebRequest), which Castle Windsor 6 leaves to a facility that is
    /// not available here: one instance per HTTP request, kept in the request's items and disposed with it.
    /// </summary>
    public static class PerWebRequestLifestyle
    {
        extension<TService>(LifestyleGroup<TService> group) where TService : class
        {
            public ComponentRegistration<TService> PerWebRequest
            {
                get { return group.Scoped<WebRequestScopeAccessor>(); }
            }
        }
    }

    public class WebRequestScopeAccessor : IScopeAccessor
    {
        private const string ScopeItemKey = "Obrotro.DeliveryServices.WindsorServiceLocator.WebRequestScope";

        public ILifetimeScope GetScope(CreationContext context)
        {
            HttpContext httpContext = HttpContext.Current;
            var scope = (ILifetimeScope)httpContext.Items[ScopeItemKey];
            if (scope == null)
            {
                scope = new DefaultLifetimeScope();
                httpContext.Items[ScopeItemKey] = scope;
                httpContext.DisposeOnPipelineCompleted(scope);
            }

            return scope;
        }

        public void Dispose()
        {
        }
    }
}
