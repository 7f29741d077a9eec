using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Compilation;
using System.Web.Hosting;

namespace Obrotro.DeliveryServices.Mvc
{
    /// <summary>
    /// Runs the startup modules. Given null, it takes one instance of every public, non-abstract IStartupModule type
    /// with a parameterless constructor in the application's assemblies (bin when hosted), in order of type name.
    /// A module's failure is raised as a StartupModuleException naming the module and the phase.
    /// </summary>
    public static class StartupModulesHelper
    {
        /// <summary>
        /// Kept so that Initialize runs on the same instances RunStartupModules used.
        /// </summary>
        private static IList<IStartupModule> startupModules;

        public static void RunStartupModules(IEnumerable<IStartupModule> modules)
        {
            startupModules = modules != null ? modules.ToList() : FindStartupModules();
            // Each phase finishes for every module before the next begins, so
            // PostRegisterComponents can rely on everything registered in RegisterComponents.
            RunPhase(startupModules, "PreRegisterComponents", m => m.PreRegisterComponents());
            RunPhase(startupModules, "RegisterComponents", m => m.RegisterComponents());
            RunPhase(startupModules, "PostRegisterComponents", m => m.PostRegisterComponents());
        }

        public static void Initialize(IEnumerable<IStartupModule> modules)
        {
            // A given list wins; with neither a list nor an earlier run, new instances are found
            // and not kept.
            RunPhase(modules != null ? modules.ToList() : startupModules ?? FindStartupModules(), "Initialize", m => m.Initialize());
        }

        private static void RunPhase(IEnumerable<IStartupModule> modules, string phase, Action<IStartupModule> action)
        {
            foreach (IStartupModule module in modules)
            {
                try
                {
                    action(module);
                }
                catch (StartupModuleException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    throw new StartupModuleException("The startup module " + module.GetType().FullName + " failed in " + phase + ": " + ex.Message, ex);
                }
            }
        }

        private static IList<IStartupModule> FindStartupModules()
        {
            // When hosted, BuildManager lists the referenced assemblies even if not yet loaded;
            // otherwise only assemblies already loaded count.
            IEnumerable<Assembly> assemblies = HostingEnvironment.IsHosted
                ? BuildManager.GetReferencedAssemblies().Cast<Assembly>()
                : AppDomain.CurrentDomain.GetAssemblies();

            // Distinct drops a type listed twice; ordinal order by full name keeps the run order
            // stable whatever the load order.
            return assemblies
                .SelectMany(GetLoadableTypes)
                .Where(t => typeof(IStartupModule).IsAssignableFrom(t) && t.IsClass && t.IsPublic && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .Distinct()
                .OrderBy(t => t.FullName, StringComparer.Ordinal)
                .Select(t => (IStartupModule)Activator.CreateInstance(t))
                .ToList();
        }

        private static IEnumerable<Type> GetLoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // Types that failed to load come back null and are dropped; the rest of the
                // assembly is still searched.
                return ex.Types.Where(t => t != null);
            }
        }
    }
}
