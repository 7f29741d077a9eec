/*
 * Wraps a DirectoryEntry and the objects reached from it behind the IDirectoryEntry interfaces,
 * forwarding each call to the platform object. Parent, Children, Properties and property values
 * are built as new wrappers on every access, and enumerated children are wrapped one at a time.
 * Disposing the wrapper disposes the entry and nulls it, after which any member here throws
 * NullReferenceException.
 */
using System;
using System.Collections;
using System.DirectoryServices;
using Obrotro.Fma.Sdk.DirectoryServices;

namespace Obrotro.Fma.Sdk
{
    /// <summary>
    /// Wraps a <see cref="DirectoryEntry"/>; its parent, children and properties come back wrapped too.
    /// </summary>
    internal class Win32DirectoryEntry : Disposable<DirectoryEntry>, IDirectoryEntry
    {
        public Win32DirectoryEntry(DirectoryEntry entry)
            : base(entry)
        {
        }

        public Guid Guid { get { return Wrapped.Guid; } }
        /// <summary>
        /// Each read makes a new wrapper, which the caller disposes separately from this one.
        /// </summary>
        public IDirectoryEntry Parent { get { return new Win32DirectoryEntry(Wrapped.Parent); } }
        public string Path { get { return Wrapped.Path; } set { Wrapped.Path = value; } }
        public IPropertyCollection Properties { get { return new Win32PropertyCollection(Wrapped.Properties); } }
        public string Name { get { return Wrapped.Name; } }
        public IDirectoryEntries Children { get { return new Win32DirectoryEntries(Wrapped.Children); } }

        public void RefreshCache() { Wrapped.RefreshCache(); }
        public void RefreshCache(string[] propertyNames) { Wrapped.RefreshCache(propertyNames); }
        public void DeleteTree() { Wrapped.DeleteTree(); }
        public void Close() { Wrapped.Close(); }
        public void CommitChanges() { Wrapped.CommitChanges(); }

        /// <summary>
        /// A searcher rooted at this entry.
        /// </summary>
        public DirectorySearcher SearchHere()
        {
            // The searcher holds the same DirectoryEntry, so it stops working once this wrapper is
            // disposed.
            return new DirectorySearcher(Wrapped);
        }

        private class Win32DirectoryEntries : IDirectoryEntries
        {
            private readonly DirectoryEntries entries;

            public Win32DirectoryEntries(DirectoryEntries entries)
            {
                this.entries = entries;
            }

            public IDirectoryEntry Add(string name, string schemaClassName)
            {
                // The new child is written to the directory only after CommitChanges is called on
                // the returned entry.
                return new Win32DirectoryEntry(entries.Add(name, schemaClassName));
            }

            public IEnumerator GetEnumerator()
            {
                // The platform collection is read lazily, only as the caller enumerates, and each
                // child arrives in a new wrapper that the caller owns.
                foreach (DirectoryEntry entry in entries)
                {
                    yield return new Win32DirectoryEntry(entry);
                }
            }
        }

        private class Win32PropertyCollection : DictionaryWrapper, IPropertyCollection
        {
            private readonly PropertyCollection properties;

            /// <summary>
            /// The same object goes to the base as an IDictionary and is also kept typed here,
            /// because only the typed field returns PropertyValueCollection.
            /// </summary>
            public Win32PropertyCollection(PropertyCollection properties)
                : base(properties)
            {
                this.properties = properties;
            }

            /// <summary>
            /// Overloads the base object indexer: Properties["cn"] picks this one and returns a
            /// wrapped value collection, while Properties[(object)"cn"] goes to the base and
            /// returns the raw platform collection.
            /// </summary>
            public IPropertyValueCollection this[string propertyName]
            {
                get { return new Win32PropertyValueCollection(properties[propertyName]); }
            }
        }

        private class Win32PropertyValueCollection : IPropertyValueCollection
        {
            private readonly PropertyValueCollection values;
            /// <summary>
            /// The same collection seen as IList, whose members the platform type implements
            /// explicitly, so they are reachable only through the interface.
            /// </summary>
            private readonly IList list;

            public Win32PropertyValueCollection(PropertyValueCollection values)
            {
                this.values = values;
                list = values;
            }

            /// <summary>
            /// Value gives the single value, an object array when there are several, or null when
            /// there are none.
            /// </summary>
            public object Value { get { return values.Value; } set { values.Value = value; } }
            public object this[int index] { get { return list[index]; } set { list[index] = value; } }
            public bool IsReadOnly { get { return list.IsReadOnly; } }
            public bool IsFixedSize { get { return list.IsFixedSize; } }
            public int Count { get { return list.Count; } }
            public object SyncRoot { get { return list.SyncRoot; } }
            public bool IsSynchronized { get { return list.IsSynchronized; } }
            public int Add(object value) { return list.Add(value); }
            public void Clear() { list.Clear(); }
            public bool Contains(object value) { return list.Contains(value); }
            public int IndexOf(object value) { return list.IndexOf(value); }
            public void Insert(int index, object value) { list.Insert(index, value); }
            public void Remove(object value) { list.Remove(value); }
            public void RemoveAt(int index) { list.RemoveAt(index); }
            public void CopyTo(Array array, int index) { list.CopyTo(array, index); }
            public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        }
    }
}
