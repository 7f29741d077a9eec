/*
 * Provides read-only string metadata for trace contexts, plus a fixed-size, lock-free pool of TC
 * objects built around StringBuilder instances. TraceContextMetadata fills a private ordinal
 * dictionary once, during construction, from parsed text, a caller's callback, or serialization
 * data. After that, every mutating dictionary, collection and dynamic member throws. TcPool hands
 * out TC instances by scanning a first TcSubpool and then an array of further subpools, creating a
 * new one when every slot is empty. On return, a TC is trimmed back to one character and stored in
 * the first free slot, or dropped when it is too long or the pool is full.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security;
using System.Text;
using System.Xml.Linq;

namespace Obrotro.Diagnostics.Tracing;

public static class StringBuilderExtension
{
	/// <summary>
	/// Wraps the builder in a fresh TC with a zero byte and forwards the call, so callers can
	/// append a pair without going through the pool.
	/// </summary>
	public static void Add(this StringBuilder sb, string key, string value, bool slim)
	{
		new TC(sb, (byte)0).Add(key, value, slim);
	}
}
[SerializableAttribute]
public sealed class TraceContextMetadata : System.Dynamic.DynamicObject, System.Runtime.Serialization.ISerializable, System.Collections.Generic.IDictionary<string, string>, System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string, string>>, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, string>>, System.Collections.IEnumerable, Obrotro.Diagnostics.Tracing.IHaveMetadataDictionary
{
    /// <summary>
    /// A missing key yields null here rather than an exception, because TryGetValue leaves the out
    /// value at its default.
    /// </summary>
    public string this[string key]
    {
        get
        {
            string value;
            m_dictionary.TryGetValue(key, out value);
            return value;
        }
        set
        {
            throw new System.NotSupportedException("Metadata is read-only.");
        }
    }
    public System.Collections.Generic.ICollection<string> Keys
    {
        get { return m_dictionary.Keys; }
    }
    public System.Collections.Generic.ICollection<string> Values
    {
        get { return m_dictionary.Values; }
    }
    public void Add(string key, string value)
    {
        throw new System.NotSupportedException("Metadata is read-only.");
    }
    public bool ContainsKey(string key)
    {
        return m_dictionary.ContainsKey(key);
    }
    public bool Remove(string key)
    {
        throw new System.NotSupportedException("Metadata is read-only.");
    }
    public bool TryGetValue(string key, out string value)
    {
        return m_dictionary.TryGetValue(key, out value);
    }
    /// <summary>
    /// Keys compare ordinally, so lookups are case- and culture-sensitive. Entries are added only
    /// by the constructors.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<string, string> m_dictionary;
    public int Count
    {
        get { return m_dictionary.Count; }
    }
    /// <summary>
    /// Reports true whatever m_isReadOnly holds, since every public mutator throws in any case.
    /// </summary>
    bool System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string, string>>.IsReadOnly
    {
        get { return true; }
    }
    void System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string, string>>.Add(System.Collections.Generic.KeyValuePair<string, string> item)
    {
        throw new System.NotSupportedException("Metadata is read-only.");
    }
    public void Clear()
    {
        throw new System.NotSupportedException("Metadata is read-only.");
    }
    /// <summary>
    /// Delegates to the dictionary's own pair check, which needs both the key and the value to
    /// match.
    /// </summary>
    bool System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string, string>>.Contains(System.Collections.Generic.KeyValuePair<string, string> item)
    {
        return ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string, string>>)m_dictionary).Contains(item);
    }
    void System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string, string>>.CopyTo(System.Collections.Generic.KeyValuePair<string, string>[] array, int arrayIndex)
    {
        ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string, string>>)m_dictionary).CopyTo(array, arrayIndex);
    }
    bool System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string, string>>.Remove(System.Collections.Generic.KeyValuePair<string, string> item)
    {
        throw new System.NotSupportedException("Metadata is read-only.");
    }
    System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, string>> System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, string>>.GetEnumerator()
    {
        return m_dictionary.GetEnumerator();
    }
    public System.Collections.IEnumerator GetEnumerator()
    {
        return m_dictionary.GetEnumerator();
    }
    /// <summary>
    /// Built with isReadOnly set, so GetDictionary on this shared instance throws instead of
    /// exposing its dictionary.
    /// </summary>
    public static readonly Obrotro.Diagnostics.Tracing.TraceContextMetadata Empty = new Obrotro.Diagnostics.Tracing.TraceContextMetadata(true);
    public TraceContextMetadata()
    {
        m_dictionary = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.Ordinal);
    }
    public TraceContextMetadata(bool isReadOnly)
    {
        m_dictionary = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.Ordinal);
        m_isReadOnly = isReadOnly;
    }
    /// <summary>
    /// The string is copied before being pinned, so the pointer handed to CommentMetadataParser
    /// refers to a separate instance rather than the caller's string.
    /// </summary>
    public TraceContextMetadata(string metadata, bool isReadOnly = false)
    {
        if (metadata == null) throw new System.ArgumentNullException("metadata");
        m_dictionary = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.Ordinal);
        m_isReadOnly = isReadOnly;
        unsafe
        {
            metadata = string.Copy(metadata);
            var parser = new Obrotro.Diagnostics.Tracing.CommentMetadataParser();
            fixed (char* p = metadata)
            {
                parser.Parse(p, m_dictionary);
            }
        }
    }
    /// <summary>
    /// Runs the parse first, then gives the callback the live dictionary, so the callback can add,
    /// override or remove the parsed entries before the object is used.
    /// </summary>
    public TraceContextMetadata(string metadata, System.Action<System.Collections.Generic.Dictionary<string, string>> postParseAction, bool isReadOnly = false)
        : this(metadata, isReadOnly)
    {
        if (postParseAction == null) throw new System.ArgumentNullException("postParseAction");
        postParseAction(m_dictionary);
    }
    /// <summary>
    /// Starts from an empty dictionary, so the callback is the only source of entries.
    /// </summary>
    public TraceContextMetadata(System.Action<System.Collections.Generic.Dictionary<string, string>> action, bool isReadOnly = false)
        : this(isReadOnly)
    {
        if (action == null) throw new System.ArgumentNullException("action");
        action(m_dictionary);
    }
    /// <summary>
    /// Each serialized entry becomes one key, with its value cast to string; a non-string value
    /// throws InvalidCastException. The read-only flag is not restored and ends up false.
    /// </summary>
    TraceContextMetadata(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : this()
    {
        if (info == null) throw new System.ArgumentNullException("info");
        var e = info.GetEnumerator();
        while (e.MoveNext())
        {
            System.Runtime.Serialization.SerializationEntry entry = e.Current;
            m_dictionary[entry.Name] = (string)entry.Value;
        }
    }
    /// <summary>
    /// Writes one SerializationInfo entry per pair, keyed by the metadata key, which is the form
    /// the serialization constructor reads back.
    /// </summary>
    public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
    {
        if (info == null) throw new System.ArgumentNullException("info");
        foreach (System.Collections.Generic.KeyValuePair<string, string> kv in m_dictionary)
        {
            info.AddValue(kv.Key, kv.Value);
        }
    }
    /// <summary>
    /// Returns the instance typed as object, so that assigning it to a dynamic variable routes
    /// member access through TryGetMember.
    /// </summary>
    public object Dynamic
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        get { return this; }
    }
    /// <summary>
    /// Looks the member name up as a key. Returning false for an absent key makes the dynamic
    /// binder report a missing member rather than producing null.
    /// </summary>
    public override bool TryGetMember(System.Dynamic.GetMemberBinder binder, out object result)
    {
        if (binder == null) throw new System.ArgumentNullException("binder");

        string name;
        if (m_dictionary.TryGetValue(binder.Name, out name))
        {
            result = name;
            return true;
        }
        result = null;
        return false;
    }
    public override bool TrySetMember(System.Dynamic.SetMemberBinder binder, object value)
    {
        throw new System.NotSupportedException("Metadata is read-only.");
    }
    public override bool TryInvokeMember(System.Dynamic.InvokeMemberBinder binder, object[] args, out object result)
    {
        throw new System.NotSupportedException("Metadata is read-only.");
    }
    readonly bool m_isReadOnly;
    /// <summary>
    /// Exposes the underlying mutable dictionary through the interface unless the instance was
    /// built read-only.
    /// </summary>
    System.Collections.Generic.IDictionary<string, string> Obrotro.Diagnostics.Tracing.IHaveMetadataDictionary.GetDictionary()
    {
        if (m_isReadOnly) throw new System.InvalidOperationException("This object is read-only.");
        return m_dictionary;
    }
}
/// <summary>
/// Slots are spread over _firstSubPool and _subPools, and both Get and Return try the first subpool
/// before scanning the array.
/// </summary>
public sealed class TcPool
{
    /// <summary>
    /// Deliberately not readonly: calling Get or Return on a readonly struct field would mutate a
    /// defensive copy, and taken or returned TCs would be lost.
    /// </summary>
    TcSubpool _firstSubPool;
    readonly TcSubpool[] _subPools;
    readonly int _minTcChars;
    readonly int _maxTcChars;
    public const int DefaultMinTcChars = 512;
    public const int DefaultMaxTcChars = 32000;
    /// <summary>
    /// Rounds twice the processor count up to whole subpools, with at least one. For example, 8
    /// processors give 16 / 10 = 1.6, which rounds up to 2 subpools, or 20 slots.
    /// </summary>
    public static int DefaultSize { get { return System.Math.Max(1, (int)System.Math.Ceiling(System.Environment.ProcessorCount * 2.0 / TcSubpool.Size)) * TcSubpool.Size; } }
    public int MinTcChars { get { return _minTcChars; } }
    public int MaxTcChars { get { return _maxTcChars; } }
    /// <summary>
    /// Counts the first subpool plus the array. With a default size of 20 the array holds (20 - 1)
    /// / 10 = 1 subpool, so Size is 20.
    /// </summary>
    public int Size { get { return (_subPools.Length + 1) * TcSubpool.Size; } }
    public TcPool()
    {
        _minTcChars = DefaultMinTcChars;
        _maxTcChars = DefaultMaxTcChars;
        _firstSubPool = new TcSubpool();
        _subPools = new TcSubpool[(DefaultSize - 1) / TcSubpool.Size];
    }
    public TcPool(int size, int minTcChars = Obrotro.Diagnostics.Tracing.TcPool.DefaultMinTcChars, int maxTcChars = Obrotro.Diagnostics.Tracing.TcPool.DefaultMaxTcChars)
    {
        // A size below 1 falls back to DefaultSize. Any other size is rounded up to a multiple of
        // ten: 25 becomes 30, giving an array of 29 / 10 = 2 subpools, while 10 gives an empty
        // array.
        if (size < 1) size = DefaultSize;
        else size = System.Math.Max(1, (int)System.Math.Ceiling(((double)size) / TcSubpool.Size)) * TcSubpool.Size;
        _minTcChars = minTcChars;
        _maxTcChars = maxTcChars;
        _firstSubPool = new TcSubpool();
        _subPools = new TcSubpool[System.Math.Max(size - 1, 1) / TcSubpool.Size]; // minus 1 for first sub pool
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public Obrotro.Diagnostics.Tracing.TC Get()
    {
        Obrotro.Diagnostics.Tracing.TC tc = _firstSubPool.Get();
        if (tc != null)
            return tc;
        if (_subPools.Length > 0)
            return _Get();
        // Every slot was empty, so a new TC is created around a builder that holds a single '\0'
        // and has a capacity of _minTcChars.
        return new Obrotro.Diagnostics.Tracing.TC(new System.Text.StringBuilder("\0", 0, 1, _minTcChars), (byte)0);
    }
    /// <summary>
    /// Scans the array in order, taking the first TC any subpool yields. The do-while is only
    /// reached when the array is non-empty.
    /// </summary>
    private Obrotro.Diagnostics.Tracing.TC _Get()
    {
        int i = 0;
        do
        {
            Obrotro.Diagnostics.Tracing.TC tc = _subPools[i].Get();
            if (tc != null)
                return tc;
        }
        while (++i != _subPools.Length);
        return new Obrotro.Diagnostics.Tracing.TC(new System.Text.StringBuilder("\0", 0, 1, _minTcChars), (byte)0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public void Return(Obrotro.Diagnostics.Tracing.TC tc)
    {
        if (TcSubpool.NotPoolable(tc, _maxTcChars))
            return;
        if (_firstSubPool.Return(tc))
            return;
        if (_subPools.Length > 0)
            _Return(tc);
    }
    void _Return(Obrotro.Diagnostics.Tracing.TC tc)
    {
        int i = 0;
        do
        {
            if (_subPools[i].Return(tc))
                return;
        }
        while (++i != _subPools.Length);
    }
}
public struct TcSubpool
{
    /// <summary>
    /// Must match the ten slot fields below, because the pool sizing divides by this value.
    /// </summary>
    public static readonly int Size = 10;
    TC _tc0;
    TC _tc1;
    TC _tc2;
    TC _tc3;
    TC _tc4;

    TC _tc5;
    TC _tc6;
    TC _tc7;

    TC _tc8;
    TC _tc9;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public TC Get()
    {
        TC tc;
        if ((tc = _tc0) != null &&
            (object)System.Threading.Interlocked.CompareExchange(ref _tc0, null, tc) == (object)tc)
            return tc;
        if ((tc = _tc1) != null &&
            (object)System.Threading.Interlocked.CompareExchange(ref _tc1, null, tc) == (object)tc)
            return tc;
        if ((tc = _tc2) != null &&
            (object)System.Threading.Interlocked.CompareExchange(ref _tc2, null, tc) == (object)tc)
            return tc;
        if ((tc = _tc3) != null &&
            (object)System.Threading.Interlocked.CompareExchange(ref _tc3, null, tc) == (object)tc)
            return tc;
        if ((tc = _tc4) != null &&
            (object)System.Threading.Interlocked.CompareExchange(ref _tc4, null, tc) == (object)tc)
            return tc;

        if ((tc = _tc5) != null &&
            (object)System.Threading.Interlocked.CompareExchange(ref _tc5, null, tc) == (object)tc)
            return tc;
        if ((tc = _tc6) != null &&
            (object)System.Threading.Interlocked.CompareExchange(ref _tc6, null, tc) == (object)tc)
            return tc;
        if ((tc = _tc7) != null &&
            (object)System.Threading.Interlocked.CompareExchange(ref _tc7, null, tc) == (object)tc)
            return tc;

        if ((tc = _tc8) != null &&
            (object)System.Threading.Interlocked.CompareExchange(ref _tc8, null, tc) == (object)tc)
            return tc;
        if ((tc = _tc9) != null &&
            (object)System.Threading.Interlocked.CompareExchange(ref _tc9, null, tc) == (object)tc)
            return tc;
        return null;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static bool NotPoolable(TC tc, int maxSize = Obrotro.Diagnostics.Tracing.TcPool.DefaultMaxTcChars)
    {
        var sb = (System.Text.StringBuilder)tc;
        if (sb.Length > maxSize)
            return true;
        sb.Length = 1;
        return false;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public bool Return(TC tc)
    {
        if (this._tc0 != null ||
            (object)System.Threading.Interlocked.CompareExchange(ref _tc0, tc, null) != null)
            if (this._tc1 != null ||
                (object)System.Threading.Interlocked.CompareExchange(ref _tc1, tc, null) != null)
                if (this._tc2 != null ||
                    (object)System.Threading.Interlocked.CompareExchange(ref _tc2, tc, null) != null)
                    if (this._tc3 != null ||
                        (object)System.Threading.Interlocked.CompareExchange(ref _tc3, tc, null) != null)
                        if (this._tc4 != null ||
                            (object)System.Threading.Interlocked.CompareExchange(ref _tc4, tc, null) != null)

                            if (this._tc5 != null ||
                                (object)System.Threading.Interlocked.CompareExchange(ref _tc5, tc, null) != null)
                                if (this._tc6 != null ||
                                    (object)System.Threading.Interlocked.CompareExchange(ref _tc6, tc, null) != null)
                                    if (this._tc7 != null ||
                                        (object)System.Threading.Interlocked.CompareExchange(ref _tc7, tc, null) != null)

                                        if (this._tc8 != null ||
                                            (object)System.Threading.Interlocked.CompareExchange(ref _tc8, tc, null) != null)

                                            if (this._tc9 != null ||
                                                (object)System.Threading.Interlocked.CompareExchange(ref _tc9, tc, null) != null)
                                                return false;
        return true;
    }
}
public static class StaticTcPool
{
    /// <summary>
    /// A process-wide pool using the default slot count and character limits.
    /// </summary>
    static public readonly Obrotro.Diagnostics.Tracing.TcPool Instance = new Obrotro.Diagnostics.Tracing.TcPool();
}
public sealed class CategoryFilterChangedEventArgs : System.EventArgs
{
	/// <summary>
	/// Internal, so these event args can only be created within this assembly. Both filter values
	/// are fixed once the object is built.
	/// </summary>
	internal CategoryFilterChangedEventArgs(TraceCategoryIds oldCategoryFilter, TraceCategoryIds newCategoryFilter)
	{
		OldCategoryFilter = oldCategoryFilter;
		NewCategoryFilter = newCategoryFilter;
	}

	public TraceCategoryIds OldCategoryFilter { get; private set; }

	public TraceCategoryIds NewCategoryFilter { get; private set; }
}
