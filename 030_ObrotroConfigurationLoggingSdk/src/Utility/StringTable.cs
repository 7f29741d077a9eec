using System.Resources;

namespace Obrotro.ConfigurationLogging.Sdk.Utility
{
    /// <summary>
    /// Class that provides access to resources for localization.  
    /// </summary>
    public static class StringTable
    {
        private static ResourceManager returnCodes;

        /// <summary>
        /// Returns the ResourceManager of Status.resx
        /// </summary>
        public static ResourceManager StatusCodes
        {
            get { return Sdk.Resources.Resources.ResourceManager; }
        }

        /// <summary>
        /// Returns the ResourceManager of Return.resx
        /// </summary>
        public static ResourceManager ReturnCodes
        {
            get
            {
                var t = "Obrotro.ConfigurationLogging.Sdk._Generated_.Core.g.Resources.ReturnCode";
                // Built at most once in normal use; two threads may both build one, and the last
                // one stored is kept.
                if (object.ReferenceEquals(returnCodes, null))
                {
                    var temp = new ResourceManager(t, typeof(Sdk.Resources.Resources).Assembly);
                    returnCodes = temp;
                }
                return returnCodes;
            }
        }
        /// <summary>
        /// Transforms the code so as to lookup the StateTable resx string.
        /// </summary>
        /// <param name="code">The fully qualified enum name</param>
        /// <returns>The most specific code table</returns>
        public static string ReturnCodeTable(string code)
        {
            // Returns a table name for the two known suffixes; any other code is looked up as a
            // resource key instead.
            if (code.EndsWith(".ReturnCode", System.StringComparison.Ordinal))
            {
                return "Obrotro.XDPowerShell.Status";
            }
            if (code.EndsWith("ConfigurationLoggingStatus", System.StringComparison.Ordinal))
            {
                return "Obrotro.XDPowerShell.ConfigurationLoggingStatus";
            }
            return ReturnCodes.GetString(code, Sdk.Resources.Resources.Culture);
        }

        /// <summary>
        /// Returns the string that corresponds to the requested code and type.
        /// </summary>
        /// <param name="code">The code to lookup</param>
        /// <param name="type">The type of the code</param>
        public static string StatusCodeTable(string code, string type)
        {
            if (type.EndsWith("ConfigurationLoggingStatus", System.StringComparison.Ordinal))
            {
                return Sdk.Resources.Resources.ResourceManager.GetString(code, Sdk.Resources.Resources.Culture);
            }
            // Types not ending in ConfigurationLoggingStatus get an empty string rather than null.
            return string.Empty;
        }

        /// <summary>
        /// Returns the localized string for the given ReturnCode value
        /// </summary>
        /// <param name="code">The code to evaluate</param>
        /// <returns>The string that corresponds to the specified code</returns>
        public static string GetStringForCode(ReturnCode code)
        {
            // Returns null when the resource has no entry for the code name.
            return ReturnCodes.GetString(code.ToString(), Sdk.Resources.Resources.Culture);
        }
    }
}
