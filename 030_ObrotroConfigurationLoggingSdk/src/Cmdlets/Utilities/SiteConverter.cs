namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities
{
    using Obrotro.ConfigurationLogging.Shared;

    /// <summary>
    /// Helper class to convert a speccd99.Site to the built-in type Obrotro.ConfigurationLogging.Shared.Site.
    /// </summary>
    public static class SiteConverter
    {
        /// <summary>
        /// Converts the specified Site from speccd99 to the built-in Obrotro.ConfigurationLogging.Shared.Site.
        /// </summary>
        /// <param name="siteContract">The site contract.</param>
        /// <returns>Built-in Site</returns>
        public static Site ContractToSdkObject(global::Site siteContract)
        {
            // A null contract throws. Only the state string is validated, and its parse failures
            // fall back to Unknown.
            return new Site
            {
                Locale = siteContract.LoggingLocale,
                State = RetrieveState(siteContract.LoggingState),
                MetadataMap = siteContract.MetadataMap
            };
        }

        /// <summary>
        /// Attempt to retrieve a state enumeration.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <returns>State</returns>
        private static LoggingState RetrieveState(string state)
        {
            try
            {
                // Enum.Parse is case-sensitive here. It also accepts numeric strings, even ones
                // that match no defined member, and it throws on null, empty or unknown names, all
                // of which are caught below.
                return (LoggingState)LoggingState.Parse(typeof(LoggingState), state);
            }
            catch
            {
                // Any unparseable state, including a null one, maps to Unknown and never throws.
                return LoggingState.Unknown;
            }
        }
    }
}
