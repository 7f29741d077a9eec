/*
 * Disposable global catalog that hands out a searcher for queries across the forest.
 */
using System;

namespace Obrotro.Fma.Sdk.DirectoryServices
{
    /// <summary>
    /// Abstraction to System.DirectoryServices.ActiveDirectory.GlobalCatalog.
    /// </summary>
    public interface IGlobalCatalog : IDisposable
    {
        IDirectorySearcher GetDirectorySearcher();
    }
}
