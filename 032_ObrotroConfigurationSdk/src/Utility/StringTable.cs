using System;
using System.Resources;

namespace Obrotro.Configuration.Sdk.Utility
{
    /// <summary>
    /// Simplifies access to the string tables shipped with this assembly.
    /// </summary>
    public static class StringTable
    {
        private static ResourceManager returnCodes;

        /// <summary>
        /// String table containing user-friendly messages suitable for display
        /// </summary>
        /// <remarks>This is the entry point for internationalization support.</remarks>
        public static ResourceManager StatusCodes
        {
            get { return Obrotro.Configuration.Sdk.Resources.Resources.ResourceManager; }
        }

        /// <summary>
        /// String table corresponding to exposed ReturnCode values
        /// </summary>
        public static ResourceManager ReturnCodes
        {
            get
            {
                // Lazy and not locked; concurrent first calls may each build a manager, and one is
                // kept.
                if (object.ReferenceEquals(returnCodes, null))
                {
                    ResourceManager manager = new System.Resources.ResourceManager("Obrotro.Configuration.Sdk._Generated_.Core.g.Resources.ReturnCode", typeof(Obrotro.Configuration.Sdk.Resources.Resources).Assembly);
                    returnCodes = manager;
                }

                return returnCodes;
            }
        }

        public static string ReturnCodeTable(string code)
        {
            // Type names get fixed prefixes used as error id roots; any other code is read from
            // the return code resources.
            if (code.EndsWith(".ReturnCode", StringComparison.Ordinal))
                return "Obrotro.XDPowerShell.Status";
            if (code.EndsWith("ConfigurationStatus", StringComparison.Ordinal))
                return "Obrotro.XDPowerShell.ConfigurationStatus";
            return ReturnCodes.GetString(code, Resources.Resources.Culture);
        }

        public static string StatusCodeTable(string code, string type)
        {
            if (type.EndsWith("ConfigurationStatus", StringComparison.Ordinal))
                return StatusCodes.GetString(code, Resources.Resources.Culture);
            // An empty string makes SdkErrorRecord use its unknown-error message.
            return string.Empty;
        }

        /// <summary>
        /// Gets a string for a specific code.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>A localized string that describes the input code.</returns>
        public static string GetStringForCode(ReturnCode code)
        {
            return ReturnCodes.GetString(code.ToString(), Resources.Resources.Culture);
        }
    }
}
