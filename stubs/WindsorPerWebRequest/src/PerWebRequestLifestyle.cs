// Stands in for the per-web-request lifestyle of the Castle Windsor versions the web application was written for
// (`.LifeStyle.PerWebRequest`). Castle Windsor 6 moved it into an ASP.NET facility that no registry serves here.
// One instance per HTTP request, kept in the request's items, so it ends with the request.
using System.Web;
using Castle.MicroKernel.Context;
using Castle.MicroKernel.Lifestyle.Scoped;
using Castle.MicroKernel.Registration.Lifestyle;

namespace Castle.MicroKernel.Registration
{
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
        private const string ScopeItemKey = "Castle.MicroKernel.Registration.WebRequestScope";

        public ILifetimeScope GetScope(CreationContext context)
        {
            HttpContext httpContext = HttpContext.Current;
            var scope = (ILifetimeScope)httpContext.Items[ScopeItemKey];
            if (scope == null)
            {
                scope = new DefaultLifetimeScope();
                httpContext.Items[ScopeItemKey] = scope;
            }

            return scope;
        }

        public void Dispose()
        {
        }
    }
}
