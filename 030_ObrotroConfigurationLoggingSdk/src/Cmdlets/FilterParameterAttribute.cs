using System;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    /// <summary>
    /// Decorates cmdlet properties that should be considered "filter parameters" that
    /// will be transferred back to the snapin for remote Lib/XML API operation execution.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class FilterParameterAttribute : Attribute
    {
        /// <summary>
        /// Inherited allows a derived cmdlet's property to keep the attribute when it overrides a
        /// base property.
        /// </summary>
        public FilterParameterAttribute() { }
    }
}
