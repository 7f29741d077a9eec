namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities
{
    using System;

    /// <summary>
    /// DateTime helper class
    /// </summary>
    public static class DateTimeHelper
    {
        /// <summary>
        /// This function will convert the supplied DateTime to UTC if one is supplied. If no DateTime has been 
        /// supplied then it will remain unspecified.
        /// </summary>
        /// <param name="dateTime">The DateTime to convert.</param>
        /// <returns>A converted DateTime. If the supplied DateTime is not specified, it will be returned as such.</returns>
        public static DateTime? EnsureUtcIfSpecified(Nullable<DateTime> dateTime)
        {       
            Nullable<DateTime> converted = dateTime;

            // if end time has been specified ensure it is in universal time
            if (dateTime.HasValue && dateTime.Value.Kind != DateTimeKind.Utc)
            {
                converted = dateTime.Value.ToUniversalTime();
            }

            // Null passes through unchanged, so the server can choose its own time.
            return converted;
        }        
    }
}
