using System;
using System.Collections;

namespace Obrotro.Fma.Sdk.DirectoryServices
{
    /// <summary>
    /// The <see cref="ISearchResult"/> entries a search found; disposal releases them.
    /// </summary>
    public interface ISearchResultCollection : IEnumerable, IDisposable
    {
    }
}
