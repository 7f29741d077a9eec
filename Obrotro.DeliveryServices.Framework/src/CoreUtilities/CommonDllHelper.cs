using System;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace Obrotro.DeliveryServices.CoreUtilities
{
    /// <summary>
    /// Lets the application load the assemblies shared by all delivery services from the folder that the
    /// appSetting "commonDllPath" names. Without that setting, assemblies load from bin only.
    /// </summary>
    public static class CommonDllHelper
    {
        public const string CommonDllPathSetting = "commonDllPath";

        private static string commonDllPath;

        public static void RegisterCommonDLLPath()
        {
            string path = ConfigurationManager.AppSettings[CommonDllPathSetting];
            if (string.IsNullOrEmpty(path) || commonDllPath != null)
            {
                return;
            }

            commonDllPath = path;
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                string file = Path.Combine(commonDllPath, new AssemblyName(args.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
        }
    }
}
