/*
 * Configurable directory query: set Filter, PropertiesToLoad, PageSize and SearchScope first, then
 * call FindAll, which returns the matches as a collection of results.
 */
using System;
using System.Collections.Specialized;
using System.DirectoryServices;

namespace Obrotro.Fma.Sdk.DirectoryServices
{
    /// <summary>
    /// Abstraction to <see cref="System.DirectoryServices.DirectorySearcher"/>
    /// </summary>
    public interface IDirectorySearcher : IDisposable
    {
        string Filter { get; set; }
        StringCollection PropertiesToLoad { get; }
        int PageSize { get; set; }
        SearchScope SearchScope { get; set; }
        
        ISearchResultCollection FindAll();
    }
}
