using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace Obrotro.Web.Proxy.Filters
{
    /// <summary>
    /// Takes a filter that the controller carries (of the given type) off this action. ExcludeFilterProvider does
    /// the taking off.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ExcludeFilterAttribute : Attribute
    {
        public ExcludeFilterAttribute(Type filterType)
        {
            this.FilterType = filterType;
        }

        public Type FilterType { get; private set; }
    }

    /// <summary>
    /// Gives MVC the filters of the providers it had, less those that the action's ExcludeFilter attributes name.
    /// Install puts it in the place of those providers.
    /// </summary>
    public class ExcludeFilterProvider : IFilterProvider
    {
        private readonly IList<IFilterProvider> providers;

        public ExcludeFilterProvider(IEnumerable<IFilterProvider> providers)
        {
            this.providers = providers.ToList();
        }

        public static void Install()
        {
            var providers = FilterProviders.Providers.ToList();
            FilterProviders.Providers.Clear();
            FilterProviders.Providers.Add(new ExcludeFilterProvider(providers));
        }

        public IEnumerable<Filter> GetFilters(ControllerContext controllerContext, ActionDescriptor actionDescriptor)
        {
            var excluded = actionDescriptor.GetCustomAttributes(typeof(ExcludeFilterAttribute), true)
                .Cast<ExcludeFilterAttribute>().Select(e => e.FilterType).ToList();
            return this.providers.SelectMany(p => p.GetFilters(controllerContext, actionDescriptor))
                .Where(f => !excluded.Any(type => type.IsInstanceOfType(f.Instance)));
        }
    }
}
