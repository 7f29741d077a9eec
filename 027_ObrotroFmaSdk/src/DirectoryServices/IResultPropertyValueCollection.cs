/*
 * Collection of one property's values in a search result, read by index only.
 */
using System.Collections;

namespace Obrotro.Fma.Sdk.DirectoryServices
{
    public interface IResultPropertyValueCollection : ICollection
    {
        object this[int index] { get; }
    }
}
