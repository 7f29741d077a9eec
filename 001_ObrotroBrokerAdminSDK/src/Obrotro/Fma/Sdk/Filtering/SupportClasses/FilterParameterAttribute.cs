using System;

namespace Obrotro.Fma.Sdk.Filtering {
    
    // Indicates that a cmdlet parameter is a query filter
    [AttributeUsage (AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class FilterParameterAttribute : Attribute {
        /// <summary>
        /// Carries no data; only its presence on a property matters, and lookups go through the
        /// declaring type and its base types.
        /// </summary>
        public FilterParameterAttribute () { }
    }
}
