using System.Collections;

namespace Obrotro.Fma.Sdk.DirectoryServices
{
    /// <summary>
    /// Properties returned by a search result, keyed by name.
    /// </summary>
    public interface IResultPropertyCollection : IDictionary
    {
        /// <summary>
        /// Returns the <see cref="IResultPropertyValueCollection"/> associated with a name.
        /// </summary>
        IResultPropertyValueCollection this[string name] { get; }
    }
}
