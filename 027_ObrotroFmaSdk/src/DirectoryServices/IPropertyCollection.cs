/*
 * Dictionary of an entry's properties, where the string indexer returns one property's value list.
 */
using System.Collections;

namespace Obrotro.Fma.Sdk.DirectoryServices
{
    public interface IPropertyCollection : IDictionary
    {
        IPropertyValueCollection this[string propertyName] { get; }
    }
}
