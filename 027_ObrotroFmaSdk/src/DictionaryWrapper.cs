/*
 * Forwards every IDictionary member of a platform dictionary through one stored reference.
 * Subclasses such as the directory property wrapper add typed members on top, while reads, writes
 * and enumeration still reach the wrapped dictionary directly. Nothing is copied, so changes made
 * through the wrapper show in the wrapped dictionary at once.
 */
using System.Collections;

namespace Obrotro.Fma.Sdk
{
    /// <summary>
    /// Base of the wrappers over platform dictionaries: every IDictionary member goes to the wrapped one.
    /// </summary>
    internal abstract class DictionaryWrapper : IDictionary
    {
        private readonly IDictionary inner;

        /// <summary>
        /// The reference is kept as given and a null one is not checked here, so the first member
        /// call would then throw NullReferenceException.
        /// </summary>
        protected DictionaryWrapper(IDictionary inner)
        {
            this.inner = inner;
        }

        public object this[object key] { get { return inner[key]; } set { inner[key] = value; } }
        public ICollection Keys { get { return inner.Keys; } }
        public ICollection Values { get { return inner.Values; } }
        public bool IsReadOnly { get { return inner.IsReadOnly; } }
        public bool IsFixedSize { get { return inner.IsFixedSize; } }
        public int Count { get { return inner.Count; } }
        public object SyncRoot { get { return inner.SyncRoot; } }
        public bool IsSynchronized { get { return inner.IsSynchronized; } }
        public void Add(object key, object value) { inner.Add(key, value); }
        public void Clear() { inner.Clear(); }
        public bool Contains(object key) { return inner.Contains(key); }
        public void Remove(object key) { inner.Remove(key); }
        public void CopyTo(System.Array array, int index) { inner.CopyTo(array, index); }
        public IDictionaryEnumerator GetEnumerator() { return inner.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return inner.GetEnumerator(); }
    }
}
