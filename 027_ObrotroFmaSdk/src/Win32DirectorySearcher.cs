/*
 * Adapts a System.DirectoryServices searcher and its results to the SDK's directory interfaces, so
 * callers can search without touching the concrete classes. Filter, page size and scope pass
 * straight through to the wrapped searcher. FindAll wraps the result collection, and enumerating
 * it wraps each result as it is reached. A result's Properties and its name indexer add two more
 * layers of wrappers. The searcher and the result collection sit on the Disposable<T> base, while
 * the single result and value wrappers only keep a field.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.DirectoryServices;
using Obrotro.Fma.Sdk.DirectoryServices;

namespace Obrotro.Fma.Sdk
{
    /// <summary>
    /// Wraps a <see cref="DirectorySearcher"/>; the results it finds come back wrapped.
    /// </summary>
    internal class Win32DirectorySearcher : Disposable<DirectorySearcher>, IDirectorySearcher
    {
        public Win32DirectorySearcher(DirectorySearcher searcher)
            : base(searcher)
        {
        }

        /// <summary>
        /// These setters write directly to the wrapped searcher, so a value takes effect only for
        /// FindAll calls made after it is set.
        /// </summary>
        public string Filter { get { return Wrapped.Filter; } set { Wrapped.Filter = value; } }
        /// <summary>
        /// The wrapped searcher's own collection is returned, so names added here change which
        /// attributes that searcher loads.
        /// </summary>
        public StringCollection PropertiesToLoad { get { return Wrapped.PropertiesToLoad; } }
        public int PageSize { get { return Wrapped.PageSize; } set { Wrapped.PageSize = value; } }
        public SearchScope SearchScope { get { return Wrapped.SearchScope; } set { Wrapped.SearchScope = value; } }

        public ISearchResultCollection FindAll()
        {
            // The collection is wrapped rather than copied, so results are read through the
            // wrapper.
            return new Win32SearchResultCollection(Wrapped.FindAll());
        }

        private class Win32SearchResultCollection : Disposable<SearchResultCollection>, ISearchResultCollection
        {
            public Win32SearchResultCollection(SearchResultCollection results)
                : base(results)
            {
            }

            /// <summary>
            /// Because this is an iterator, each result gets its wrapper only when it is reached,
            /// and every pass creates new wrappers.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                foreach (SearchResult result in Wrapped)
                {
                    yield return new Win32SearchResult(result);
                }
            }
        }

        private class Win32SearchResult : ISearchResult
        {
            private readonly SearchResult result;

            public Win32SearchResult(SearchResult result)
            {
                this.result = result;
            }

            public IResultPropertyCollection Properties
            {
                // Each read builds a new wrapper over the same property collection.
                get { return new Win32ResultPropertyCollection(result.Properties); }
            }
        }

        private class Win32ResultPropertyCollection : DictionaryWrapper, IResultPropertyCollection
        {
            private readonly ResultPropertyCollection properties;

            /// <summary>
            /// The collection goes to the DictionaryWrapper base and is also kept in a field, so
            /// the name indexer can use its typed indexer.
            /// </summary>
            public Win32ResultPropertyCollection(ResultPropertyCollection properties)
                : base(properties)
            {
                this.properties = properties;
            }

            public IResultPropertyValueCollection this[string name]
            {
                get { return new Win32ResultPropertyValueCollection(properties[name]); }
            }
        }

        private class Win32ResultPropertyValueCollection : IResultPropertyValueCollection
        {
            private readonly ResultPropertyValueCollection values;

            public Win32ResultPropertyValueCollection(ResultPropertyValueCollection values)
            {
                this.values = values;
            }

            public object this[int index] { get { return values[index]; } }
            public int Count { get { return values.Count; } }
            /// <summary>
            /// Members that exist only on ICollection are reached by casting to that interface.
            /// </summary>
            public object SyncRoot { get { return ((ICollection)values).SyncRoot; } }
            public bool IsSynchronized { get { return ((ICollection)values).IsSynchronized; } }
            public void CopyTo(Array array, int index) { ((ICollection)values).CopyTo(array, index); }
            public IEnumerator GetEnumerator() { return values.GetEnumerator(); }
        }
    }
}
