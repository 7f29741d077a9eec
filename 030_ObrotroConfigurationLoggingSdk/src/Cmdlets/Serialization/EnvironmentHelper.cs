namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Serialization
{
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// Exposes application-wide services relating to global system wide properties.
    /// </summary>
    public static class EnvironmentHelper
    {
        /// <summary>
        /// Returns the directory from which this Assembly has been loaded.
        /// </summary>
        public static string ExecutingDirectory
        {
            get
            {
                // Location is empty for an assembly loaded from bytes, and then this returns null
                // instead of a directory.
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
        }
    }
}
