/*
 * List of one property's values, with Value to read or set them as one object.
 */
using System.Collections;

namespace Obrotro.Fma.Sdk.DirectoryServices
{
    public interface IPropertyValueCollection : IList
    {
        object Value { get; set; }
    }
}
