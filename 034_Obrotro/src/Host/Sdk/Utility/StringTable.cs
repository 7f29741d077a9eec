namespace Obrotro.Host.Sdk.Utility
{
    using System;
    using System.Resources;

    /// <summary>
    /// Provides common code to access string resources.
    /// </summary>
    public static class StringTable
    {
        /// <summary>
        /// This is cached after the first use of ReturnCodes. It reads the same ReturnCode resource
        /// base name as the generated resource class.
        /// </summary>
        private static ResourceManager returnCodes;

        /// <summary>
        /// Gets the resource manager for status codes.
        /// </summary>
        public static ResourceManager StatusCodes
        {
            get { return Resources.Resources.ResourceManager; }
        }

        /// <summary>
        /// Gets the return codes manager.
        /// </summary>
        public static ResourceManager ReturnCodes
        {
            get
            {
                if (ReferenceEquals(returnCodes, null))
                {
                    var rm = new ResourceManager("Obrotro.Host.Sdk._Generated_.Core.g.Resources.ReturnCode", typeof(Resources.Resources).Assembly);
                    returnCodes = rm;
                }

                return returnCodes;
            }
        }

        /// <summary>
        /// Maps a string to a resource table.
        /// </summary>
        /// <param name="code">The type of the object.</param>
        /// <returns>A resource table.</returns>
        public static string ReturnCodeTable(string code)
        {
            // The ".ReturnCode" suffix test runs before the "HostStatus" test. A name matching
            // both therefore maps to the Status table.
            if (code.EndsWith(".ReturnCode", StringComparison.Ordinal))
                return "Obrotro.XDPowerShell.Status";

            if (code.EndsWith("HostStatus", StringComparison.Ordinal))
            {
                return "Obrotro.XDPowerShell.HostStatus";
            }

            // Any other type name is looked up as a key in the ReturnCode resources.
            // ResourceManager.GetString returns null when the key is absent.
            return ReturnCodes.GetString(code, Resources.Resources.Culture);
        }

        /// <summary>
        /// Maps a string to a resource table.
        /// </summary>
        /// <param name="code">The type of the object.</param>
        /// <param name="type">The ReturnRecord type, which may identify the HostStatus table.</param>
        /// <returns>A resource table.</returns>
        public static string StatusCodeTable(string code, string type)
        {
            // Only HostStatus types have text in the main resource table. The type string must not
            // be null.
            if (type.EndsWith("HostStatus", StringComparison.Ordinal))
            {
                return Resources.Resources.ResourceManager.GetString(code, Resources.Resources.Culture);
            }

            // Any other type gets an empty string, so callers can test for "no message" without a
            // null check.
            return string.Empty;
        }

        /// <summary>
        /// Gets the resource table string for a ReturnCode enumeration value.
        /// </summary>
        /// <param name="code">The code to look up.</param>
        /// <returns>The text of the return code.</returns>
        public static string GetStringForCode(ReturnCode code)
        {
            return ReturnCodes.GetString(code.ToString(), Resources.Resources.Culture);
        }
    }
}
