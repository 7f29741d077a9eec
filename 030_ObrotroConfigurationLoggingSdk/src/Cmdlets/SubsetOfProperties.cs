namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    /// <summary>
    /// Wraps an object whose output is restricted to a subset of its properties.
    /// </summary>
    public class SubsetOfProperties
    {
        /// <summary>
        /// This is the object before its output was trimmed to a subset of properties.
        /// </summary>
        private readonly object underlyingObject;

        public SubsetOfProperties(object value)
        {
            this.underlyingObject = value;
        }

        public object UnderlyingObject()
        {
            return this.underlyingObject;
        }
    }
}
