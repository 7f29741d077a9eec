using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// TC (Tracing Container) class
    /// </summary>
    /// <remarks>
    /// This class should be used only as a stack-local variable and passed as a 
    /// function parameter. This class is NOT thread-safe and not intended to be shared across threads.
    /// </remarks>
    [Serializable]
    public partial class TC : IEnumerable<KeyValuePair<string, string>>
    {
        /// <summary>
        /// Start of all keys (internal to the comment and metadata)
        /// </summary>
        public const char KeyPrefixChar = '✹';

        /// <summary>
        /// Start of all keys (internal to the comment and metadata)
        /// </summary>
        public const string KeyPrefixString = "✹";

        /// <summary>
        /// Method custom key 
        /// </summary>
        public const string MethodKey = "✹Method";

        /// <summary>
        /// File custom key 
        /// </summary>
        public const string FileKey = "✹File";

        /// <summary>
        /// Line custom key 
        /// </summary>
        public const string LineKey = "✹Line";

        /// <summary>
        /// Character to indicate a metadata is that of a JSON Object, i.e @skip.
        /// </summary>
        public const char JsonEmbedChar = '@';

        /// <summary>
        /// Character to indicate a metadata is that of a JSON Object, i.e @skip.
        /// </summary>
        public const string JsonEmbedString = "@";
        private const string MethodPrefix = KeyPrefixString + "Method=";
        private const string FilePrefix = KeyPrefixString + "File=";
        private const string LinePrefix = KeyPrefixString + "Line=";

        /// <summary>
        /// Quote char used to place a quote in a literal string within a JSON string value
        /// Used only in comments.
        /// </summary>
        public const char LiteralQuoteChar = '′'; //char 8242

        /// <summary>
        /// Quote char used to group multiple tokens that contain key-value pairs
        /// </summary>
        public const char TokenQuoteChar = '″'; //char 8243

        /// <summary>
        /// Quote used to group multiple tokens that contain key-value pairs
        /// </summary>
        public const string TokenQuote = "″";
        private const string TokenCommaSpaceQuote = ", ″";
        private const string TokenQuoteEqualQuote = "″=″";
        private const string TokenEqualQuoteQuote = "=″″";
        private const string TokenCommaSpaceQuoteQuote = ", ″″";
        private const string TokenQuoteQuote = "″″";
        private const string TokenEqualQuote = "=″";

        private static readonly char[] NeedQuotesChars = new char[] { ' ', ',', '=' };
        private static readonly char[] TokenQuoteAndLiteralQuote = new char[] { TokenQuoteChar, LiteralQuoteChar };

        /// <summary>
        /// Optional tag of the TC (not used by TraceLib)
        /// </summary>
        public object Tag;

        internal StringBuilder m_sb;

        internal IEnumerable<KeyValuePair<string, object>> m_keyObjectPairs;

        /// <summary>
        /// Unescapes metadata from serialized metadata.
        /// i.e. \" to ′
        /// </summary>
        /// <param name="metadata">Metadata that may contain " and \"</param>
        /// <returns>Clean string devoid of \"  and replaces it with '</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string UnescapeMetadata(string metadata)
        {
            int pos = metadata.IndexOf('"');
            if (pos == -1)
            {
                return metadata;
            }
            return UnescapeMetadata(metadata, pos);
        }

        /// <summary>
        /// first must be the index of a '"' in str. A '"' preceded by a backslash becomes ′ and the
        /// backslash is dropped. A bare '"' becomes ″. For example, a\"b" becomes a′b″.
        /// </summary>
        private static string UnescapeMetadata(string str, int first)
        {
            StringBuilder sb;
            // first == 0 is tested first so that str[first - 1] never reads before the start.
            if (first == 0 || str[first - 1] != '\\')
            {
                sb = new StringBuilder(str, 0, first, str.Length);
                sb.Append(TokenQuoteChar);
                first++;
            }
            else
            {
                sb = new StringBuilder(str, 0, first - 1, str.Length);
                sb.Append(LiteralQuoteChar);
                first++;
            }

            while (true)
            {
                int next = str.IndexOf('"', first);
                if (next == -1)
                {
                    if (first < str.Length)
                    {
                        sb.Append(str, first, str.Length - first);
                    }
                    break;
                }

                // next is at least 1 here because first is past an earlier quote, so next - 1 is
                // in range.
                if (str[next - 1] != '\\')
                {
                    sb.Append(str, first, next - first);
                    sb.Append(TokenQuoteChar);
                }
                else
                {
                    // One character fewer is copied so that the backslash before the quote is
                    // dropped.
                    sb.Append(str, first, next - first - 1);
                    sb.Append(LiteralQuoteChar);
                }
                first = next + 1;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Eescape metadata to be used to a serialized metadata.
        /// i.e.  " or ″ to  \" 
        /// </summary>
        /// <param name="metadata"> Will be surrounded by ″ which will make is show as \"</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string EscapeMetadata(string metadata)
        {
            int pos = metadata.IndexOfAny(TokenQuoteAndLiteralQuote);
            if (pos == -1)
            {
                return metadata;
            }
            return EscapeMetadata(metadata, pos);
        }

        /// <summary>
        /// Inverse of UnescapeMetadata: ″ becomes " and ′ becomes \". first must be the index of
        /// one of those two characters. For example, ″a′b″ becomes "a\"b".
        /// </summary>
        private static string EscapeMetadata(string str, int first)
        {
            var sb = new StringBuilder(str, 0, first, str.Length);
            if (str[first] == TokenQuoteChar)
            {
                sb.Append('"');
            }
            else
            {
                sb.Append("\\\"");
            }
            first++;

            while (true)
            {
                int next = str.IndexOfAny(TokenQuoteAndLiteralQuote, first);
                if (next == -1)
                {
                    if (first < str.Length)
                    {
                        sb.Append(str, first, str.Length - first);
                    }
                    break;
                }

                sb.Append(str, first, next - first);
                if (str[next] == TokenQuoteChar)
                {
                    sb.Append('"');
                }
                else
                {
                    sb.Append("\\\"");
                }
                first = next + 1;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Unescapes token from serialized metadata.
        /// i.e. \" to ′
        /// </summary>
        /// <param name="token">Token that may contain " and \"</param>
        /// <returns>Clean string devoid of \"  and replaces it with '</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string UnescapeToken(string token)
        {
            int pos = token.IndexOf('"');
            if (pos == -1)
            {
                return token;
            }
            return UnescapeToken(token, pos);
        }

        /// <summary>
        /// first must be the index of a '"' in str. Each '"' found from there on is written as ′.
        /// </summary>
        private static string UnescapeToken(string str, int first)
        {
            var sb = new StringBuilder(str, 0, first, str.Length);
            sb.Append(LiteralQuoteChar);
            first++;
            while (true)
            {
                int next = str.IndexOf('"', first);
                if (next == -1)
                {
                    if (first < str.Length)
                    {
                        sb.Append(str, first, str.Length - first);
                    }
                    break;
                }

                sb.Append(str, first, next - first);
                sb.Append(LiteralQuoteChar);
                first = next + 1;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Eescape metadata to be used to a serialized metadata.
        /// i.e.  ′ to  \" 
        /// </summary>
        /// <param name="metadata"> Will be surrounded by ″ which will make is show as \"</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string EscapeToken(string metadata)
        {
            int pos = metadata.IndexOf(LiteralQuoteChar);
            if (pos == -1)
            {
                return metadata;
            }
            return EscapeToken(metadata, pos);
        }

        /// <summary>
        /// Each ′ becomes \". For example, a′b becomes a\"b.
        /// </summary>
        private static string EscapeToken(string str, int first)
        {
            var sb = new StringBuilder(str, 0, first, str.Length);
            sb.Append("\\\"");
            first++;

            while (true)
            {
                int next = str.IndexOf(LiteralQuoteChar, first);
                if (next == -1)
                {
                    if (first < str.Length)
                    {
                        sb.Append(str, first, str.Length - first);
                    }
                    break;
                }

                sb.Append(str, first, next - first);
                sb.Append("\\\"");
                first = next + 1;
            }
            return sb.ToString();
        }

        /// <summary>
        /// True if no metadata has been added.
        /// </summary>
        public bool IsEmpty
        {
            // Counts only text already in m_sb. Lazy pairs from Add(key, object/Func) still
            // pending are not seen, so a TC holding only those reports empty.
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return m_sb.Length <= 1;
            }
        }

        /// <summary>
        /// True if the metadata has been added.
        /// </summary>
        public bool HasData
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return m_sb.Length > 1;
            }
        }


        /// <summary>
        /// CTOR that initializes the TC object to subsequently call CreateMessage.
        /// </summary>
        ///<param name="empty">Indictes that this empty TC is to be used to Create the event message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC(Empty empty)
        {
            // Every builder owned by a TC starts with one sentinel character. Length 1 means no
            // data, and all readers skip index 0. Code that resets or trims m_sb must keep that
            // character.
            m_sb = new StringBuilder("\0", 0, 1, 1);
        }

        /// <summary>
        /// CTOR that initializes the TC object to subsequently call CreateMessage.
        /// </summary>
        ///<param name="empty">Indictes that this empty TC is to be used to Create the event message.</param>
        ///<param name="metadata">Pass additional metadata, i.e. a duration arrived from an external source.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC(Empty empty, string metadata)
        {
            if (metadata.Length > 0)
            {
                // Capacity is the sentinel plus the metadata length, so appending the metadata
                // needs no regrowth.
                m_sb = new StringBuilder("\0", 0, 1, 1 + metadata.Length).Append(metadata);
            }
            else
            {
                m_sb = new StringBuilder("\0", 0, 1, 1);
            }
        }

        /// <summary>
        /// CTOR that initializes the TC object to subsequently call CreateMessage.
        /// This overload allows the caller to control the initial capacity.
        /// </summary>
        ///<param name="empty">Indictes that this empty TC is to be used to Create the event message.</param>
        ///<param name="capacity">Initial size in bytes of the string builder</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC(Empty empty, int capacity)
        {
            // The sentinel takes one of the requested capacity characters.
            m_sb = new StringBuilder("\0", 0, 1, capacity);
        }

        /// <summary>
        /// After this is called this object can be reused for other CreateMessage calls.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Clear()
        {
            // Length is only lowered, never below 1, so the sentinel survives a clear.
            if (m_sb.Length > 1)
            {
                m_sb.Length = 1;
            }
            return this;
        }

        /// <summary>
        /// After this is called this object can be reused for other CreateMessage calls.
        /// </summary>
        ///<param name="capacity">Maximum allowable size in bytes of the string builder - will be shrinked if its current capacity grows beyond this amount</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Clear(int capacity)
        {
            int length = m_sb.Length;
            if (length > 1)
            {
                if (length > capacity)
                {
                    // Length is cut first, because Capacity cannot be set below the current
                    // Length. The capacity is only reduced when the content had grown past the
                    // limit.
                    m_sb.Length = 1;
                    m_sb.Capacity = capacity;
                }
                else
                {
                    m_sb.Length = 1;
                }
            }
            return this;
        }

        /// <summary>
        /// CTOR initializes the TC object to subsequently call CreateMessage.
        /// </summary>
        /// <param name="tc">Initial metadata.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC(TC tc)
        {
            // The source's string already includes its sentinel, so it is copied whole. Pending
            // lazy pairs of the source are not copied.
            if (tc.m_sb.Length > 1)
            {
                // A plain copy: the new builder shares nothing with the source.
                m_sb = new StringBuilder(tc.m_sb.ToString());
            }
            else
            {
                m_sb = new StringBuilder("\0", 0, 1, 1);
            }
        }

        /// <summary>
        /// CTOR initializes the TC object to subsequently call CreateMessage.
        /// </summary>
        /// <param name="keyValuePairs">Initial key-value pairs added as metadata, but the the metadata will not contain any caller info</param>
        public TC(IEnumerable<KeyValuePair<string, string>> keyValuePairs)
        {
            m_sb = new StringBuilder("\0", 0, 1, 1);
            foreach (KeyValuePair<string, string> item in keyValuePairs)
            {
                Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// CTOR initializes the TC object to subsequently call CreateMessage.
        /// </summary>
        /// <param name="keyValuePairs">Initial key-value pairs added as metadata, but the the metadata will not contain any caller info</param>
        /// <param name="slim">True to slim metadata</param>
        public TC(IEnumerable<KeyValuePair<string, string>> keyValuePairs, bool slim)
        {
            m_sb = new StringBuilder("\0", 0, 1, 1);
            foreach (KeyValuePair<string, string> item in keyValuePairs)
            {
                Add(item.Key, item.Value, slim);
            }
        }

        /// <summary>
        /// CTOR initializes the TC object to subsequently call CreateMessage.
        /// </summary>
        /// <param name="keyValuePairs">Initial key-value pairs added as metadata, but the the metadata will not contain any caller info</param>
        public TC(IEnumerable<KeyValuePair<string, object>> keyValuePairs)
        {
            m_sb = new StringBuilder("\0", 0, 1, 1);
            Add(keyValuePairs);
        }

        /// <summary>
        /// Returns the internal StringBuilder used.
        /// </summary>
        /// <param name="tc"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static explicit operator StringBuilder(TC tc)
        {
            return tc.m_sb;
        }

        /// <summary>
        /// Internal TC created by TraceModule in CreateMessage.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal TC(byte unused)
        {
        }

        /// <summary>
        /// Takes the builder without copying or adding a sentinel; the caller provides the layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal TC(StringBuilder sb, byte unused)
        {
            m_sb = sb;
        }

        /// <summary>
        /// CTOR initializes the TC object to subsequently call CreateMessage.
        /// </summary>
        /// <param name="metadata">The metadata represented as an interpolation string consisting of key-value pairs.</param>
        ///<param name="line">Automatically populated by the compiler</param>
        ///<param name="method">Automatically populated by the compiler</param>
        ///<param name="file">Automatically populated by the compiler</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC(StringBuilder metadata, [CallerLineNumber] int line = 0, [CallerMemberName] string method = "", [CallerFilePath] string file = "")
        {
            // Only the file name after the last directory separator is kept. With no separator,
            // LastIndexOf gives -1 and pos becomes 0, so the whole string is used. "/src/a/B.cs"
            // on a '/' platform gives "B.cs".
            int pos = file.LastIndexOf(Path.DirectorySeparatorChar) + 1;
            int pathlength = file.Length - pos;
            // The caller's builder is extended in place and becomes m_sb, so the caller and this
            // TC share it. Length > 1 assumes the builder also starts with the sentinel.
            if (metadata.Length > 1)
            {
                metadata.Append(", ");
            }

            m_sb = metadata.Append(MethodPrefix).Append(method).Append(", ").Append(FilePrefix).
                Append(file, pos, pathlength).Append(", ").Append(LinePrefix).
                Append(line.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// CTOR initializes the TC object to subsequently call CreateMessage.
        /// </summary>
        /// <param name="metadata">Initial metadata.</param>
        /// <param name="captureCallerInfo">True to capture caller info, including line, method and file path; False to defer the capturing and then suppress the whole caller info</param>
        ///<param name="line">Automatically populated by the compiler</param>
        ///<param name="method">Automatically populated by the compiler</param>
        ///<param name="file">Automatically populated by the compiler</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC(StringBuilder metadata, bool captureCallerInfo, [CallerLineNumber] int line = 0, [CallerMemberName] string method = "", [CallerFilePath] string file = "")
        {
            if (captureCallerInfo)
            {
                int pos = file.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                int pathlength = file.Length - pos;

                if (metadata.Length > 1)
                {
                    metadata.Append(", ");
                }

                m_sb = metadata.Append(MethodPrefix).Append(method).Append(", ").Append(FilePrefix).
                    Append(file, pos, pathlength).Append(", ").Append(LinePrefix).
                    Append(line.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                // The builder is adopted as-is, with no sentinel added, so it must already follow
                // the leading-sentinel layout.
                m_sb = metadata;
            }
        }

        /// <summary>
        /// CTOR initializes the TC object to subsequently call CreateMessage.
        /// </summary>
        ///<param name="line">Automatically populated by the compiler</param>
        ///<param name="method">Automatically populated by the compiler</param>
        ///<param name="file">Automatically populated by the compiler</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC([CallerLineNumber] int line = 0, [CallerMemberName] string method = "", [CallerFilePath] string file = "")
        {
            int pos = file.LastIndexOf(Path.DirectorySeparatorChar) + 1;
            int pathlength = file.Length - pos;

            // Capacity 35 covers the fixed text: sentinel 1, "✹Method=" 8, ", " 2, "✹File=" 6, ",
            // " 2, "✹Line=" 6, plus up to 10 digits for the line number. The variable method and
            // file name lengths are added on top.
            m_sb = new StringBuilder("\0", 0, 1, method.Length + pathlength + 35).Append(MethodPrefix).Append(method).Append(", ").Append(FilePrefix).
                Append(file, pos, pathlength).Append(", ").Append(LinePrefix).
                Append(line.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// CTOR initializes the TC object to subsequently call CreateMessage.
        /// </summary>
        /// <param name="metadata">Initial metadata.</param>
        ///<param name="line">Automatically populated by the compiler</param>
        ///<param name="method">Automatically populated by the compiler</param>
        ///<param name="file">Automatically populated by the compiler</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC(string metadata, [CallerLineNumber] int line = 0, [CallerMemberName] string method = "", [CallerFilePath] string file = "")
        {
            int pos = file.LastIndexOf(Path.DirectorySeparatorChar) + 1;
            int pathlength = file.Length - pos;

            // 37 is the 35 of the caller-info-only constructor plus 2 for the ", " that joins the
            // extra metadata.
            m_sb = new StringBuilder("\0", 0, 1, method.Length + pathlength + metadata.Length + 37).Append(MethodPrefix).Append(method).Append(", ").Append(FilePrefix).
                Append(file, pos, pathlength).Append(", ").Append(LinePrefix).
                Append(line.ToString(CultureInfo.InvariantCulture));
            if (metadata.Length > 0)
            {
                m_sb.Append(", ").Append(metadata);
            }
        }

        /// <summary>
        /// CTOR initializes the TC object to subsequently call CreateMessage.
        /// </summary>
        /// <param name="metadata">Initial metadata.</param>
        /// <param name="captureCallerInfo">True to capture caller info, including line, method and file path; False to defer the capturing and then suppress the whole caller info</param>
        ///<param name="line">Automatically populated by the compiler</param>
        ///<param name="method">Automatically populated by the compiler</param>
        ///<param name="file">Automatically populated by the compiler</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC(string metadata, bool captureCallerInfo, [CallerLineNumber] int line = 0, [CallerMemberName] string method = "", [CallerFilePath] string file = "")
        {
            if (captureCallerInfo)
            {
                int pos = file.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                int pathlength = file.Length - pos;

                m_sb = new StringBuilder("\0", 0, 1, method.Length + pathlength + metadata.Length + 37).Append(MethodPrefix).Append(method).Append(", ").Append(FilePrefix).
                    Append(file, pos, pathlength).Append(", ").Append(LinePrefix).
                    Append(line.ToString(CultureInfo.InvariantCulture));
                if (metadata.Length > 0)
                {
                    m_sb.Append(", ").Append(metadata);
                }
            }
            else
            {
                // The sentinel is still added when caller info is suppressed, so the raw metadata
                // starts at index 1.
                if (metadata.Length > 0)
                {
                    m_sb = new StringBuilder("\0", 0, 1, 1 + metadata.Length).Append(metadata);
                }
                else
                {
                    m_sb = new StringBuilder("\0", 0, 1, 1);
                }
            }
        }

        /// <summary>
        /// CTOR initializes the TC object to subsequently call CreateMessage.
        /// </summary>
        /// <param name="captureCallerInfo">True to capture caller info, including line, method and file path; False to defer the capturing and then suppress the whole caller info</param>
        ///<param name="line">Automatically populated by the compiler</param>
        ///<param name="method">Automatically populated by the compiler</param>
        ///<param name="file">Automatically populated by the compiler</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC(bool captureCallerInfo, [CallerLineNumber] int line = 0, [CallerMemberName] string method = "", [CallerFilePath] string file = "")
        {
            if (captureCallerInfo)
            {
                int pos = file.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                int pathlength = file.Length - pos;

                m_sb = new StringBuilder("\0", 0, 1, method.Length + pathlength + 35).Append(MethodPrefix).Append(method).Append(", ").Append(FilePrefix).
                    Append(file, pos, pathlength).Append(", ").Append(LinePrefix).
                    Append(line.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                m_sb = new StringBuilder("\0", 0, 1, 1);
            }
        }

        /// <summary>
        /// Adds "key"="value" to the TC
        /// </summary>
        /// <param name="key">metadata name</param>
        /// <remarks>
        /// null is allowed, but not recommended.
        /// if there are quotes inside the value or key string, they will be escaped using a left quote.
        /// </remarks>
        public string this[string key]
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set { Add(key, value); }
        }

        /// <summary>
        /// Merges metadata from a existing TC object into this TC
        /// </summary>
        /// <param name="tc">the source TC to copy metadata from</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(TC tc)
        {
            // Merging resolves the other TC's lazy pairs into that TC as a side effect. Only its
            // text, without the sentinel, is appended here.
            if (tc.m_sb.Length > 1)
            {
                if (m_sb.Length > 1)
                {
                    m_sb.Append(", ");
                }
                m_sb.Append(tc.ToMetadata());
            }
            return this;
        }

        /// <summary>
        /// Adds "key"="value" to the TC
        /// </summary>
        /// <param name="key">metadata name</param>
        /// <param name="value">value to the metadata name</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        /// <remarks>
        /// null is allowed, but not recommended.
        /// if there are quotes inside the value or key string, they will be escaped using a left quote.
        /// </remarks>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(string key, string value)
        {
            // Length > 1 means something follows the sentinel, so a separator is needed. The first
            // entry gets only the opening quote.
            if (m_sb.Length > 1)
            {
                m_sb.Append(TokenCommaSpaceQuote);
            }
            else
            {
                m_sb.Append(TokenQuoteChar);
            }
            // An empty key still produces an empty quoted token, ″″.
            if (key.Length > 0)
            {
                int pos = key.IndexOf('"');
                if (pos == -1)
                {
                    m_sb.Append(key);
                }
                else
                {
                    AppendWithLiteralQuotes(key, pos);
                }
            }

            if (value != null)
            {
                m_sb.Append(TokenQuoteEqualQuote);
                if (value.Length > 0)
                {
                    int pos = value.IndexOf('"');
                    if (pos == -1)
                    {
                        m_sb.Append(value);
                    }
                    else
                    {
                        AppendWithLiteralQuotes(value, pos);
                    }
                }
            }
            m_sb.Append(TokenQuoteChar);
            return this;
        }

        /// <summary>
        /// Adds "key"="value" to the TC
        /// </summary>
        /// <param name="key">metadata name</param>
        /// <param name="value">value to the metadata name</param>
        /// <param name="slim">True to remove all quotes unless the value or key contains spaces, commas or equals.</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        /// <remarks>
        /// null is allowed, but not recommended.
        /// if there are quotes inside the value or key string, they will be escaped using a left quote.
        /// </remarks>
        public TC Add(string key, string value, bool slim)
        {
            if (slim == false)
            {
                return Add(key, value);
            }

            if (key.Length > 0)
            {
                var needQuotes = key.IndexOfAny(NeedQuotesChars) >= 0;
                if (needQuotes)
                {
                    if (m_sb.Length > 1)
                    {
                        m_sb.Append(TokenCommaSpaceQuote);
                    }
                    else
                    {
                        m_sb.Append(TokenQuoteChar);
                    }
                }
                else
                {
                    if (m_sb.Length > 1)
                    {
                        m_sb.Append(", ");
                    }
                }
                int pos = key.IndexOf('"');
                if (pos == -1)
                {
                    m_sb.Append(key);
                }
                else
                {
                    AppendWithLiteralQuotes(key, pos);
                }
                if (needQuotes)
                {
                    m_sb.Append(TokenQuoteChar);
                }
            }
            else
            {
                // An empty key must stay visible, so ″″ is written instead of nothing.
                if (m_sb.Length > 1)
                {
                    m_sb.Append(TokenCommaSpaceQuoteQuote);
                }
                else
                {
                    m_sb.Append(TokenQuoteQuote);
                }
            }

            // A null value writes only the key. An empty value is written as =″″ so it differs
            // from a missing value.
            if (value != null)
            {
                if (value.Length > 0)
                {
                    var needQuotes = value.IndexOfAny(NeedQuotesChars) >= 0;
                    if (needQuotes)
                    {
                        m_sb.Append(TokenEqualQuote);
                    }
                    else
                    {
                        m_sb.Append('=');
                    }
                    int pos = value.IndexOf('"');
                    if (pos == -1)
                    {
                        m_sb.Append(value);
                    }
                    else
                    {
                        AppendWithLiteralQuotes(value, pos);
                    }
                    if (needQuotes)
                    {
                        m_sb.Append(TokenQuoteChar);
                    }
                }
                else
                {
                    m_sb.Append(TokenEqualQuoteQuote);
                }
            }

            return this;
        }

        /// <summary>
        /// Adds "key"="v1","key"="v2" ...
        /// </summary>
        /// <param name="key">metadata name</param>
        /// <param name="multiValue">enumerable of values to the metadata name</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        /// <remarks>
        /// null is allowed, but not recommended.
        /// if there are quotes inside the value or key string, they will be escaped using a left quote.
        /// </remarks>
        public TC Add(string key, IEnumerable<string> multiValue)
        {
            // Keys starting with '@' hold one JSON array value instead of repeated pairs. The
            // array is built lazily, so the sequence is only enumerated when the TC is rendered.
            // key[0] requires a non-empty key.
            if (JsonEmbedChar == key[0])
            {
                // Items are wrapped in ASCII quotes without escaping. Because the key starts with
                // '@', quotes inside the array are written as \" when the pair is rendered.
                return Add(key, () => "[" + string.Join(", ", multiValue.Select(u => "\"" + u + "\"")) + "]");
            }
            else
            {
                // Non-'@' keys get one pair per item, so the same key can appear several times.
                foreach (var item in multiValue)
                {
                    Add(key, item);
                }
            }
            return this;
        }

        /// <summary>
        /// Adds "key"="v1","key"="v2" ...
        /// </summary>
        /// <param name="key">metadata name</param>
        /// <param name="multiValue">enumerable of values to the metadata name</param>
        /// <param name="slim">True to remove all quotes unless the value or key contains spaces, commas or equals.</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        /// <remarks>
        /// null is allowed, but not recommended.
        /// if there are quotes inside the value or key string, they will be escaped using a left quote.
        /// </remarks>
        public TC Add(string key, IEnumerable<string> multiValue, bool slim)
        {
            if (JsonEmbedChar == key[0])
            {
                // The slim overload builds the array at once and stores it as normal text, so the
                // '@' lazy escaping path is not used.
                return Add(key, "[" + string.Join(", ", multiValue.Select(u => "\"" + u + "\"")) + "]", slim);
            }
            else
            {
                foreach (var item in multiValue)
                {
                    Add(key, item, slim);
                }
            }
            return this;
        }

        /// <summary>
        /// Adds "key" to the TC
        /// </summary>
        /// <param name="key">metadata name</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(string key)
        {
            if (m_sb.Length > 1)
            {
                m_sb.Append(TokenCommaSpaceQuote);
            }
            else
            {
                m_sb.Append(TokenQuoteChar);
            }
            if (key.Length > 0)
            {
                int pos = key.IndexOf('"');
                if (pos == -1)
                {
                    m_sb.Append(key);
                }
                else
                {
                    AppendWithLiteralQuotes(key, pos);
                }
            }

            m_sb.Append(TokenQuoteChar);
            return this;
        }

        /// <summary>
        /// Adds "key" to the TC
        /// </summary>
        /// <param name="key">metadata name</param>
        /// <param name="slim">True to remove all quotes unless the value or key contains spaces, commas or equals.</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        public TC Add(string key, bool slim)
        {
            if (slim == false)
            {
                return Add(key);
            }

            if (key.Length > 0)
            {
                var needQuotes = key.IndexOfAny(NeedQuotesChars) >= 0;
                if (needQuotes)
                {
                    if (m_sb.Length > 1)
                    {
                        m_sb.Append(TokenCommaSpaceQuote);
                    }
                    else
                    {
                        m_sb.Append(TokenQuoteChar);
                    }
                }
                else
                {
                    if (m_sb.Length > 1)
                    {
                        m_sb.Append(", ");
                    }
                }
                int pos = key.IndexOf('"');
                if (pos == -1)
                {
                    m_sb.Append(key);
                }
                else
                {
                    AppendWithLiteralQuotes(key, pos);
                }
                if (needQuotes)
                {
                    m_sb.Append(TokenQuoteChar);
                }
            }
            else
            {
                if (m_sb.Length > 1)
                {
                    m_sb.Append(TokenCommaSpaceQuoteQuote);
                }
                else
                {
                    m_sb.Append(TokenQuoteQuote);
                }
            }
            return this;
        }

        /// <summary>
        /// first must be the index of a '"' in str. Every '"' is written as ′ so the surrounding ″
        /// tokens stay unambiguous.
        /// </summary>
        private void AppendWithLiteralQuotes(string str, int first)
        {
            m_sb.Append(str, 0, first);
            m_sb.Append(LiteralQuoteChar); //left quote           
            first++;

            while (true)
            {
                int next = str.IndexOf('"', first);
                if (next == -1)
                {
                    if (first < str.Length)
                    {
                        m_sb.Append(str, first, str.Length - first);
                    }
                    break;
                }
                m_sb.Append(str, first, next - first);
                m_sb.Append(LiteralQuoteChar); //left quote
                first = next + 1;
            }
        }

        /// <summary>
        /// Adds raw string of well formed metadata to the metadata.
        /// </summary>
        /// <param name="metadata">string of well formed metadata to append.</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Append(string metadata)
        {
            // The text is appended verbatim with no quoting. It must already be in the serialized
            // format, or later parsing will split it wrongly.
            if (m_sb.Length > 1)
            {
                m_sb.Append(", ");
            }
            m_sb.Append(metadata);
            return this;
        }

        /// <summary>
        /// Invokes the given action with this TC as its argument.
        /// </summary>
        /// <param name="addAction">Called with this tc as the argument</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(Action<TC> addAction)
        {
            if (addAction != null)
            {
                addAction.Invoke(this);
            }
            return this;
        }

        /// <summary>
        /// Adds key-value pair.
        /// </summary>
        /// <param name="keyValuePair">key-value pair to add</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(KeyValuePair<string, string> keyValuePair)
        {
            return Add(keyValuePair.Key, keyValuePair.Value);
        }

        /// <summary>
        /// Adds key-value pair.
        /// </summary>
        /// <param name="keyValuePair">key-value pair to add</param>
        /// <param name="slim">True to remove all quotes unless the value or key contains spaces, commas or equals.</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(KeyValuePair<string, string> keyValuePair, bool slim)
        {
            return Add(keyValuePair.Key, keyValuePair.Value, slim);
        }

        /// <summary>
        /// Adds enumerable of key-value pair.
        /// </summary>
        /// <param name="keyValuePairs">key-value pairs to add</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        public TC Add(IEnumerable<KeyValuePair<string, string>> keyValuePairs)
        {
            foreach (KeyValuePair<string, string> item in keyValuePairs)
            {
                Add(item.Key, item.Value);
            }
            return this;
        }

        /// <summary>
        /// Adds enumerable of key-value pair.
        /// </summary>
        /// <param name="keyValuePairs">key-value pairs to add</param>
        /// <param name="slim">True to remove all quotes unless the value or key contains spaces, commas or equals.</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        public TC Add(IEnumerable<KeyValuePair<string, string>> keyValuePairs, bool slim)
        {
            foreach (KeyValuePair<string, string> item in keyValuePairs)
            {
                Add(item.Key, item.Value, slim);
            }
            return this;
        }

        /// <summary>
        /// Returns the comment and the metadata in the serialized format added.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return InternalToString();
        }

        /// <summary>
        /// Returns the comment and the metadata in a serialized format added.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal string InternalToString()
        {
            // m_sb always starts with a one-char sentinel ("\0"), so the text starts at index 1.
            // Pending lazy pairs are written into m_sb first.
            return CleanMethodFileLine(CacheKeyObjectPairsInSb().ToString(1, m_sb.Length - 1));
        }

        /// <summary>
        /// Replaces internally references to pseudo content with something cleaner, eg ~Method to Method
        /// Quick check for ~ ensures minimal overhead in common case
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string CleanMethodFileLine(string metadata)
        {
            // Strings shorter than "✹Method" (7 chars) cannot hold a full prefixed key, so the
            // scan is skipped.
            if (metadata.Length < MethodKey.Length)
            {
                return metadata; //minimal size, there is nothing to clean up
            }

            var keyPos = metadata.IndexOf(KeyPrefixChar);
            if (keyPos == -1)
            {
                return metadata;
            }
            return CleanMethodFileLine(metadata, keyPos);
        }

        /// <summary>
        /// Rewrites each "✹Method", "✹File" and "✹Line" key to its unprefixed name. Any other ✹ is
        /// copied through unchanged. first must be the index of the first ✹ found by the public
        /// overload.
        /// </summary>
        private static string CleanMethodFileLine(string str, int first)
        {
            StringBuilder sb = new StringBuilder(str, 0, first, str.Length);
            // A ″ just before ✹ means the key is quoted, so a closing quote sits between the name
            // and the '='.
            bool prevJson = first > 0 && TokenQuoteChar == str[first - 1];

            // metaoffset is the index where '=' should follow the prefixed name. For "✹Method=x",
            // first becomes 1 and metaoffset is 7. When the key is preceded by ″, one more is
            // added for the closing quote. Every character up to metaoffset is consumed here.
            int metaoffset = (prevJson ? 7 : 6) + ++first; //add 1 to skip the ~
            // The length check comes before the letter checks so that indexing up to first + 5
            // stays inside the string.
            if (str.Length >= metaoffset && str[first] == 'M')
            {
                if (str[first + 1] == 'e' && str[first + 2] == 't' && str[first + 3] == 'h' && str[first + 4] == 'o' && str[first + 5] == 'd')
                {
                    if (str.Length > metaoffset)
                    {
                        if (str[metaoffset] == '=')
                        {
                            sb.Append(MethodKey.Substring(1));
                        }
                    }
                    first = metaoffset;
                }
                else
                {
                    sb.Append(KeyPrefixChar);
                }
            }
            else
            {
                // File and Line are both four letters long, so they share one offset. For an
                // unquoted key that is 4 past the name's start, and 5 when quoted.
                metaoffset = (prevJson ? 5 : 4) + first;
                if (str.Length >= metaoffset && str[first] == 'F')
                {
                    if (str[first + 1] == 'i' && str[first + 2] == 'l' && str[first + 3] == 'e')
                    {
                        if (str.Length > metaoffset)
                        {
                            if (str[metaoffset] == '=')
                            {
                                sb.Append(FileKey.Substring(1));
                            }
                        }
                        first = metaoffset;
                    }
                    else
                    {
                        sb.Append(KeyPrefixChar);
                    }
                }
                else if (str.Length >= metaoffset && str[first] == 'L')
                {
                    if (str[first + 1] == 'i' && str[first + 2] == 'n' && str[first + 3] == 'e')
                    {
                        if (str.Length > metaoffset)
                        {
                            if (str[metaoffset] == '=')
                            {
                                sb.Append(LineKey.Substring(1));
                            }
                        }
                        first = metaoffset;
                    }
                    else
                    {
                        sb.Append(KeyPrefixChar);
                    }
                }
                else
                {
                    // Not a known name, so the ✹ skipped above is put back and the rest is copied
                    // by the loop.
                    sb.Append(KeyPrefixChar);
                }
            }
            //see if additional ~Methods are present
            while (true)
            {
                int next = str.IndexOf(KeyPrefixChar, first);
                if (next == -1)
                {
                    if (first < str.Length)
                    {
                        sb.Append(str, first, str.Length - first);
                    }
                    break;
                }
                sb.Append(str, first, next - first);
                // next is at least 1 here because first was advanced past an earlier ✹, so next -
                // 1 is a valid index.
                prevJson = TokenQuoteChar == str[next - 1];
                metaoffset = (prevJson ? 7 : 6) + (next = next + 1);
                if (str.Length >= metaoffset && str[next] == 'M')
                {
                    if (str[next + 1] == 'e' && str[next + 2] == 't' && str[next + 3] == 'h' && str[next + 4] == 'o' && str[next + 5] == 'd')
                    {
                        if (str.Length > metaoffset)
                        {
                            if (str[metaoffset] == '=')
                            {
                                sb.Append(MethodKey.Substring(1));
                            }
                        }
                        first = metaoffset;
                    }
                    else
                    {
                        sb.Append(KeyPrefixChar);
                    }
                }
                else
                {
                    metaoffset = (prevJson ? 5 : 4) + next;
                    if (str.Length >= metaoffset && str[next] == 'F')
                    {
                        if (str[next + 1] == 'i' && str[next + 2] == 'l' && str[next + 3] == 'e')
                        {
                            if (str.Length > metaoffset)
                            {
                                if (str[metaoffset] == '=')
                                {
                                    sb.Append(FileKey.Substring(1));
                                }
                            }
                            first = metaoffset;
                        }
                        else
                        {
                            sb.Append(KeyPrefixChar);
                        }
                    }
                    else if (str.Length >= metaoffset && str[next] == 'L')
                    {
                        if (str[next + 1] == 'i' && str[next + 2] == 'n' && str[next + 3] == 'e')
                        {
                            if (str.Length > metaoffset)
                            {
                                if (str[metaoffset] == '=')
                                {
                                    sb.Append(LineKey.Substring(1));
                                }
                            }
                            first = metaoffset;
                        }
                        else
                        {
                            sb.Append(KeyPrefixChar);
                        }
                    }
                    else
                    {
                        sb.Append(KeyPrefixChar);
                    }
                }
            }
            return sb.ToString();
        }



        /// <summary>
        /// All values are lazily evaluated.
        /// Values that are resolved to null will trace the key only.
        /// Values that throw will resolve to null.
        /// </summary>
        /// <param name="key">metadata name</param>
        /// <param name="value">function returning the value to the metadata name</param>
        /// <returns>TC</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(string key, Func<string> value)
        {
            // Values are stored unevaluated in a chain and are only computed when the text is
            // rendered or parsed.
            if (m_keyObjectPairs == null)
            {
                m_keyObjectPairs = new SingleItemEnumerable<KeyValuePair<string, object>>(new KeyValuePair<string, object>(key, value));
            }
            else
            {
                // Each further lazy add wraps the chain in one more iterator. After n adds,
                // enumeration goes n iterators deep. Insertion order is kept.
                m_keyObjectPairs = ConcatIterator(m_keyObjectPairs, new KeyValuePair<string, object>(key, value));
            }
            return this;
        }

        /// <summary>
        /// All values are lazily evaluated.
        /// Values that are resolved to null will trace the key only.
        /// Values that throw will resolve to null.
        /// non-string values will be converted with ToString().
        /// </summary>
        /// <param name="key">metadata name</param>
        /// <param name="value">value to the metadata name</param>
        /// <returns>TC</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(string key, object value)
        {
            if (m_keyObjectPairs == null)
            {
                m_keyObjectPairs = new SingleItemEnumerable<KeyValuePair<string, object>>(new KeyValuePair<string, object>(key, value));
            }
            else
            {
                m_keyObjectPairs = ConcatIterator(m_keyObjectPairs, new KeyValuePair<string, object>(key, value));
            }
            return this;
        }

        private static IEnumerable<TSource> ConcatIterator<TSource>(IEnumerable<TSource> first, TSource second)
        {
            foreach (TSource element in first)
            {
                yield return element;
            }

            yield return second;
        }

        /// <summary>
        /// All values are lazily evaluated.
        /// Values that are resolved to null will trace the key only.
        /// Values that throw will resolve to null.
        /// non-string values will be converted with ToString().
        /// </summary>
        /// <param name="keyObjectPairs">key/value pairs to add to the TC</param>
        /// <returns>TC</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(IEnumerable<KeyValuePair<string, object>> keyObjectPairs)
        {
            if (m_keyObjectPairs == null)
            {
                // The caller's sequence is held by reference and enumerated only at render time.
                // Changes made to it before then are included.
                m_keyObjectPairs = keyObjectPairs;
            }
            else
            {
                m_keyObjectPairs = ConcatIterator(m_keyObjectPairs, keyObjectPairs);
            }
            return this;
        }

        /// <summary>
        /// first may be null only through the public overload below; null is then treated as empty.
        /// </summary>
        private static IEnumerable<TSource> ConcatIterator<TSource>(IEnumerable<TSource> first, IEnumerable<TSource> second)
        {
            if (first != null)
            {
                foreach (TSource element in first)
                {
                    yield return element;
                }
            }

            foreach (TSource element in second)
            {
                yield return element;
            }
        }

        /// <summary>
        /// Resolves all the deferred functions and values for --cdf cdf special keys
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal string ToCdfMetadata()
        {
            // Unlike ToMetadata, the sentinel character is kept at the front.
            return CacheKeyObjectPairsInSb().ToString();
        }

        /// <summary>
        /// Resolves all the deferred functions and values and returns the metadata as a string.
        /// </summary>
        /// <returns></returns>
        public string ToMetadata()
        {
            // Every read path calls this first, so lazy values are resolved exactly once at the
            // first read.
            return CacheKeyObjectPairsInSb().ToString(1, m_sb.Length - 1);
        }

        /// <summary>
        /// Should not be called by client.
        /// </summary>
        /// <returns></returns>
        internal StringBuilder CacheKeyObjectPairsInSb()
        {
            if (m_keyObjectPairs == null)
            {
                return m_sb;
            }

            foreach (KeyValuePair<string, object> item in m_keyObjectPairs)
            {
                string value;
                if (item.Value != null)
                {
                    try
                    {
                        if (item.Value is Func<string> func)
                        {
                            value = func();
                        }
                        else
                        {
                            value = item.Value.ToString();
                        }
                    }
                    catch (Exception e)
                    {
                        value = null; //ensure null
                        TraceModules.System.TraceError("Unable to render value of property '{0}'. Error: {1}", item.Key, e);
                    }
                }
                else
                {
                    value = null;
                }
                // Lazy pairs are written with ASCII '"' delimiters, not the ″ used by Add(string,
                // string).
                if (m_sb.Length > 1)
                {
                    m_sb.Append(", \"");
                }
                else
                {
                    m_sb.Append('"');
                }

                int pos = item.Key.IndexOf('"');
                if (pos == -1)
                {
                    m_sb.Append(item.Key);
                }
                else if (JsonEmbedChar == item.Key[0])
                {
                    AppendWithEscapedQuotes(item.Key, pos);
                }
                else
                {
                    AppendWithLiteralQuotes(item.Key, pos);
                }

                if (value != null)
                {
                    m_sb.Append("\"=\"");
                    pos = value.IndexOf('"');
                    if (pos == -1)
                    {
                        m_sb.Append(value);
                    }
                    else if (JsonEmbedChar == item.Key[0]) //JSON string, use escaped quotes
                    {
                        AppendWithEscapedQuotes(value, pos);
                    }
                    else
                    {
                        AppendWithLiteralQuotes(value, pos);
                    }
                }
                m_sb.Append('"');
            }
            // Cleared only after the whole loop. If enumeration itself throws, the pairs remain
            // and are tried again on the next read.
            m_keyObjectPairs = null;
            return m_sb;
        }

        /// <summary>
        /// first must be the index of a '"' in str. Each '"' is written as \".
        /// </summary>
        private void AppendWithEscapedQuotes(string str, int first)
        {
            m_sb.Append(str, 0, first);
            m_sb.Append("\\\"");
            first++;

            while (true)
            {
                int next = str.IndexOf('"', first);
                if (next == -1)
                {
                    if (first < str.Length)
                    {
                        m_sb.Append(str, first, str.Length - first);
                    }
                    break;
                }
                m_sb.Append(str, first, next - first);
                m_sb.Append("\\\"");
                first = next + 1;
            }
        }

        /// <summary>
        /// Parses the comment for method, file and line.
        /// </summary>
        /// <param name="method"></param>
        /// <param name="file"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        public string Parse(out string method, out string file, out string line)
        {
            // The full string includes the sentinel, so the parser is given a pointer one
            // character in.
            string metadata = CacheKeyObjectPairsInSb().ToString();
            unsafe
            {
                CommentMetadataParser WorkItem = default(CommentMetadataParser);
                fixed (char* fixedptr = metadata)
                {
                    // The pointer must only be used inside the fixed block, because the string may
                    // move once it ends.
                    WorkItem.Parse(fixedptr + 1, metadata.Length);
                }
                method = WorkItem.m_method;
                file = WorkItem.m_file;
                line = WorkItem.m_line;
                return WorkItem.m_comment;
            }
        }

        /// <summary>
        /// Applies the specified delegate to each method, value, pair of key-value pair
        /// </summary>
        /// <param name="action">specified delegate to be applied</param>
        public void EnumerateMetadata(Action<string, string> action)
        {
            string metadata = CacheKeyObjectPairsInSb().ToString();
            unsafe
            {
                CommentMetadataParser WorkItem = default(CommentMetadataParser);
                fixed (char* fixedptr = metadata)
                {
                    WorkItem.Parse(fixedptr + 1, action);
                }
            }
        }

        /// <summary>
        /// Parses the comment for key-value pairs. key is not required to be unique in the list. you can have multiple Method entries or Method1, Method2... They will appear in the same order as parsed.
        /// </summary>
        /// <returns></returns>
        public unsafe List<KeyValuePair<string, string>> ToMetadataList()
        {
            var list = new List<KeyValuePair<string, string>>();
            string metadata = CacheKeyObjectPairsInSb().ToString();
            fixed (char* fixedptr = metadata)
            {
                CommentMetadataParser WorkItem = default(CommentMetadataParser);
                WorkItem.Parse(fixedptr + 1, list);
            }
            return list;
        }

        /// <summary>
        /// Parses the comment for key-value pairs. key is required to be unique in the list. you can have multiple Method entries or Method1, Method2... They will appear in the same order as parsed.
        /// </summary>
        /// <returns></returns>
        public unsafe Dictionary<string, string> ToMetadataDictionary()
        {
            // Ordinal comparison is used.
            var list = new Dictionary<string, string>(StringComparer.Ordinal);
            string metadata = CacheKeyObjectPairsInSb().ToString();
            fixed (char* fixedptr = metadata)
            {
                CommentMetadataParser WorkItem = default(CommentMetadataParser);
                WorkItem.Parse(fixedptr + 1, list);
            }
            return list;
        }

        /// <summary>
        /// Parses the comment for key-value pairs. key is required to be unique in the list. you can have multiple Method entries or Method1, Method2... They will appear in the same order as parsed.
        /// </summary>
        /// <param name="comparer">Optional IEqualityComparer used to compare keys in dictionary</param>
        /// <returns></returns>
        public unsafe Dictionary<string, string> ToMetadataDictionary(IEqualityComparer<string> comparer)
        {
            var list = new Dictionary<string, string>(comparer);
            string metadata = CacheKeyObjectPairsInSb().ToString();
            fixed (char* fixedptr = metadata)
            {
                var WorkItem = new CommentMetadataParser();
                WorkItem.Parse(fixedptr + 1, list);
            }
            return list;
        }


        /// <summary>
        /// Returns a slimmed version of the metadata, removing all quotes that are unneccesssary.
        /// </summary>
        /// <returns>a slimmed down TC</returns>
        public unsafe TC Slim()
        {
            // The text is parsed back into pairs and re-added in slim form to a new TC. This TC is
            // left unchanged apart from its lazy pairs being resolved.
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            TC tc = new TC(new Empty());
            string metadata = CacheKeyObjectPairsInSb().ToString();
            fixed (char* fixedptr = metadata)
            {
                var WorkItem = new CommentMetadataParser();
                WorkItem.Parse(fixedptr + 1, list);
            }
            foreach (var item in list)
            {
                tc.Add(item.Key, item.Value, true);
            }
            return tc;
        }

        /// <summary>
        /// Parses a string of metadata in a serialized format. method, file and line is extracted if present.
        /// </summary>
        public static unsafe string Parse(string metadata, out string method, out string file, out string line)
        {
            if (string.IsNullOrEmpty(metadata))
            {
                throw new ArgumentException("metadata cannot be empty", nameof(metadata));
            }
            CommentMetadataParser WorkItem = default(CommentMetadataParser);
            fixed (char* fixedptr = metadata)
            {
                WorkItem.Parse(fixedptr, metadata.Length);
            }
            method = WorkItem.m_method;
            file = WorkItem.m_file;
            line = WorkItem.m_line;
            return WorkItem.m_comment;
        }
        /// <summary>
        /// Parses a string of metadata in a serialized format. Key and Values (as strings) are returned as a collection of KeyValuePairs.
        /// </summary>
        public static unsafe void Parse(string metadata, List<KeyValuePair<string, string>> list)
        {
            if (string.IsNullOrEmpty(metadata))
            {
                throw new ArgumentException("metadata cannot be empty", nameof(metadata));
            }
            fixed (char* fixedptr = metadata)
            {
                CommentMetadataParser WorkItem = default(CommentMetadataParser);
                WorkItem.Parse(fixedptr, list);
            }
        }
        /// <summary>
        /// Parses a string of metadata in a serialized format. Key and Values (as strings) are returned as a dictionary.
        /// </summary>
        public static unsafe void Parse(string metadata, Dictionary<string, string> dictionary)
        {
            if (string.IsNullOrEmpty(metadata))
            {
                throw new ArgumentException("metadata cannot be empty", nameof(metadata));
            }
            fixed (char* fixedptr = metadata)
            {
                var WorkItem = new CommentMetadataParser();
                WorkItem.Parse(fixedptr, dictionary);
            }
        }

        /// <summary>
        /// Enumeration parses the current text into a new list each time, so later adds do not
        /// affect an enumerator already obtained.
        /// </summary>
        IEnumerator<KeyValuePair<string, string>> IEnumerable<KeyValuePair<string, string>>.GetEnumerator()
        {
            return ToMetadataList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ToMetadataList().GetEnumerator();
        }
        /// <summary>
        /// Returns true if the given key exists in the TC
        /// </summary>
        public unsafe bool ContainsKey(string key)
        {
            // Fast path: find ″key″ followed by '=', ',' or the end of the text. For any other
            // form, fall back to the full parser.
            string metadata = ToMetadata();
            int loc = metadata.IndexOf(key);
            if (loc == -1)
            {
                return false;
            }
            // A quoted key needs a ″ before it, so a match at index 0 cannot be quoted. The search
            // for the quoted form starts one character earlier, at the possible opening quote.
            if (loc > 0)
            {
                loc = metadata.IndexOf(TokenQuote + key + TokenQuote, loc - 1);
                if (loc >= 0)
                {
                    // Skips the key and its two ″ characters. For ″ab″=… found at 0, key_tail is
                    // 4, which points at '='.
                    var key_tail = loc + key.Length + 2;
                    if (key_tail == metadata.Length)
                    {
                        return true;
                    }
                    var next = metadata[key_tail];
                    switch (next)
                    {
                        case '=':
                        case ',':
                            return true;
                    }
                }
            }
            unsafe
            {
                fixed (char* fixedptr = metadata)
                {
                    var WorkItem = new CommentMetadataParser();
                    return WorkItem.ContainsKey(fixedptr, key);
                }
            }
        }
        /// <summary>
        /// Locates a value that was assigned to a given key in the metadata and returns it or null.
        /// </summary>
        public unsafe bool TryGetValue(string key, out string value)
        {
            // Same fast path as ContainsKey. A key found without a value yields true with a null
            // value.
            string metadata = ToMetadata();
            int loc = metadata.IndexOf(key);
            if (loc == -1)
            {
                value = null;
                return false;
            }
            if (loc > 0)
            {
                loc = metadata.IndexOf(TokenQuote + key + TokenQuote, loc - 1);
                if (loc >= 0)
                {
                    var key_tail = loc + key.Length + 2;
                    if (key_tail == metadata.Length)
                    {
                        value = null;
                        return true;
                    }
                    var next = metadata[key_tail];
                    if (next == '=')
                    {
                        fixed (char* fixedptr = metadata)
                        {
                            var WorkItem = new CommentMetadataParser();
                            // The parser reads the value that starts just after the '='.
                            value = WorkItem.ReadValue(fixedptr + key_tail + 1);
                        }
                        return true;
                    }
                    else if (next == ',')
                    {
                        value = null;
                        return true;
                    }
                }
            }
            unsafe
            {
                fixed (char* fixedptr = metadata)
                {
                    var WorkItem = new CommentMetadataParser();
                    return WorkItem.TryGetValue(fixedptr, key, out value);
                }
            }
        }

        /// <summary>
        /// Attemps to remove the given key to the matching metadata
        /// </summary>
        public unsafe bool Remove(string key)
        {
            int loc;
            int next;
            // metadata has no sentinel, so an index i in it is index i + 1 in m_sb. Every Length
            // assignment below relies on that offset.
            string metadata = ToMetadata();
            int index = metadata.IndexOf(key);
            if (index == -1)
            {
                //the key does not exist in the metadata, this is the common case
                return false;
            }
            if (index > 0)
            {
                // Same quoted-key fast path as ContainsKey. Only the first ″key″ found is removed.
                index = metadata.IndexOf(TokenQuote + key + TokenQuote, index - 1);
                if (index >= 0)
                {
                    next = index + key.Length + 2;
                    if (next == metadata.Length)
                    {
                        //at end of metadata
                        //skip , and spaces back
                        --index;
                        for (; index >= 0; --index)
                        {
                            char c = metadata[index];
                            if (c != ' ' && c != ',')
                            {
                                break;
                            }
                        }
                        // +2 is the sentinel offset plus one, to keep the character at index.
                        m_sb.Length = index + 2;
                        return true;
                    }
                    else
                    {
                        var str = metadata[next];
                        if (str == '=')
                        {
                            //has string value
                            ++next;
                            fixed (char* fixedptr = metadata)
                            {
                                var WorkItem = new CommentMetadataParser();
                                // SkipValue returns an offset from the pointer it was given, so
                                // next is added back to get an index in metadata.
                                loc = WorkItem.SkipValue(fixedptr + next) + next; //add next to return index to full string
                            }
                            //skip , and spaces before it
                            for (; loc < metadata.Length; ++loc)
                            {
                                char c = metadata[loc];
                                if (c != ' ' && c != ',' && c != '\0')
                                {
                                    break;
                                }
                            }
                            if (metadata.Length == loc)
                            {
                                --index;
                                for (; index >= 0; --index)
                                {
                                    char c = metadata[index];
                                    if (c != ' ' && c != ',')
                                    {
                                        break;
                                    }
                                }
                                m_sb.Length = index + 2;
                            }
                            else
                            {
                                // +1 is the sentinel offset: m_sb keeps everything before the
                                // removed key, then the tail is appended.
                                m_sb.Length = index + 1;
                                m_sb.Append(metadata, loc, metadata.Length - loc);
                            }
                            return true;
                        }
                        else if (str == ',')
                        {
                            //key has no value
                            ++next;
                            //skip , and spaces
                            for (; next < metadata.Length; ++next)
                            {
                                str = metadata[next];
                                if (str != ' ' && str != ',')
                                {
                                    break;
                                }
                            }
                            m_sb.Length = index + 1;
                            m_sb.Append(metadata, next, metadata.Length - next);
                            return true;
                        }
                    }
                }
            }
            // Fallback for slim or otherwise unquoted keys: the parser finds the pair's span, and
            // the same trimming rules apply.
            CommentMetadataParser.MetadataPairLoc pairloc;
            fixed (char* fixedptr = metadata)
            {
                var WorkItem = new CommentMetadataParser();
                pairloc = WorkItem.LocatePair(fixedptr, key);
            }
            if (pairloc.Begin == -1)
            {
                return false;
            }
            loc = pairloc.End;
            //skip , and spaces
            for (; loc < metadata.Length; ++loc)
            {
                char c = metadata[loc];
                if (c != ' ' && c != ',' && c != '\0')
                {
                    break;
                }
            }
            if (metadata.Length == loc)
            {
                //at end of metadata
                if (pairloc.Begin == 0)
                {
                    //entire metadata is key value pair
                    m_sb.Length = 1;
                }
                else
                {
                    //skip problematic , and spaces at end
                    index = pairloc.Begin - 1;
                    for (; index >= 0; --index)
                    {
                        char c = metadata[index];
                        if (c != ' ' && c != ',')
                        {
                            break;
                        }
                    }
                    m_sb.Length = index + 2;
                }
            }
            else
            {
                //typical situation key value pair is in the middle
                m_sb.Length = pairloc.Begin + 1;
                m_sb.Append(metadata, pairloc.End, metadata.Length - pairloc.End);
            }
            return true;
        }

        /// <summary>
        /// Adds TC if condition is true.
        /// </summary>
        /// <param name="condition">true to add, false to skip</param>
        /// <param name="tc">TC to add</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(bool condition, TC tc)
        {
            if (condition)
            {
                Add(tc);
            }
            return this;
        }

        /// <summary>
        /// Adds "key"="value" to the TC if condition is true
        /// </summary>
        /// <param name="condition">true to add, false to skip</param>
        /// <param name="key">metadata name</param>
        /// <param name="value">value to the metadata name</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(bool condition, string key, string value)
        {
            if (condition)
            {
                Add(key, value);
            }
            return this;
        }

        /// <summary>
        /// Adds "key"="value" to the TC if condition is true
        /// </summary>
        /// <param name="condition">true to add, false to skip</param>
        /// <param name="key">metadata name</param>
        /// <param name="value">value to the metadata name</param>
        /// <param name="slim">True to remove all quotes unless the value or key contains spaces, commas or equals.</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(bool condition, string key, string value, bool slim)
        {
            if (condition)
            {
                Add(key, value, slim);
            }
            return this;
        }

        /// <summary>
        /// Adds "key"="v1","key"="v2" ... if condition is true
        /// </summary>
        /// <param name="condition">true to add, false to skip</param>
        /// <param name="key">metadata name</param>
        /// <param name="multiValue">enumerable of values to the metadata name</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(bool condition, string key, IEnumerable<string> multiValue)
        {
            if (condition)
            {
                Add(key, multiValue);
            }
            return this;
        }

        /// <summary>
        /// Adds "key"="v1","key"="v2" ... if condition is true
        /// </summary>
        /// <param name="condition">true to add, false to skip</param>
        /// <param name="key">metadata name</param>
        /// <param name="multiValue">enumerable of values to the metadata name</param>
        /// <param name="slim">True to remove all quotes unless the value or key contains spaces, commas or equals.</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(bool condition, string key, IEnumerable<string> multiValue, bool slim)
        {
            if (condition)
            {
                Add(key, multiValue, slim);
            }
            return this;
        }

        /// <summary>
        /// Adds "key" to the TC if condition is true
        /// </summary>
        /// <param name="condition">true to add, false to skip</param>
        /// <param name="key">metadata name</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(bool condition, string key)
        {
            if (condition)
            {
                Add(key);
            }
            return this;
        }
        /// <summary>
        /// Adds "key" to the TC if condition is true
        /// </summary>
        /// <param name="condition">true to add, false to skip</param>
        /// <param name="key">metadata name</param>
        /// <param name="slim">True to remove all quotes unless the value or key contains spaces, commas or equals.</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(bool condition, string key, bool slim)
        {
            if (condition)
            {
                Add(key, slim);
            }
            return this;
        }


        /// <summary>
        /// Adds key-value pair if condition is true.
        /// </summary>
        /// <param name="condition">true to add, false to skip</param>
        /// <param name="keyValuePair">key-value pair to add</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(bool condition, KeyValuePair<string, string> keyValuePair)
        {
            if (condition)
            {
                Add(keyValuePair);
            }
            return this;
        }

        /// <summary>
        /// Adds key-value pair if condition is true.
        /// </summary>
        /// <param name="condition">true to add, false to skip</param>
        /// <param name="keyValuePair">key-value pair to add</param>
        /// <param name="slim">True to remove all quotes unless the value or key contains spaces, commas or equals.</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(bool condition, KeyValuePair<string, string> keyValuePair, bool slim)
        {
            if (condition)
            {
                Add(keyValuePair, slim);
            }
            return this;
        }

        /// <summary>
        /// Adds enumerable of key-value pair if condition is true.
        /// </summary>
        /// <param name="condition">true to add, false to skip</param>
        /// <param name="keyValuePairs">key-value pairs to add</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(bool condition, IEnumerable<KeyValuePair<string, string>> keyValuePairs)
        {
            if (condition)
            {
                Add(keyValuePairs);
            }
            return this;
        }

        /// <summary>
        /// Adds enumerable of key-value pair if condition is true.
        /// </summary>
        /// <param name="condition">true to add, false to skip</param>
        /// <param name="keyValuePairs">key-value pairs to add</param>
        /// <param name="slim">True to remove all quotes unless the value or key contains spaces, commas or equals.</param>
        /// <returns>TC, sothat multiple adds can be chained.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(bool condition, IEnumerable<KeyValuePair<string, string>> keyValuePairs, bool slim)
        {
            if (condition)
            {
                Add(keyValuePairs, slim);
            }
            return this;
        }

        /// <summary>
        /// All values are lazily evaluated.
        /// Values that are resolved to null will trace the key only.
        /// Values that throw will resolve to null.
        /// </summary>
        /// <param name="condition">true to add, false to skip</param>
        /// <param name="key">metadata name</param>
        /// <param name="value">function returning the value to the metadata name</param>
        /// <returns>TC</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(bool condition, string key, Func<string> value)
        {
            if (condition)
            {
                Add(key, value);
            }
            return this;
        }

        /// <summary>
        /// All values are lazily evaluated.
        /// Values that are resolved to null will trace the key only.
        /// Values that throw will resolve to null.
        /// non-string values will be converted with ToString().
        /// </summary>
        /// <param name="condition">true to add, false to skip</param>
        /// <param name="key">metadata name</param>
        /// <param name="value">value to the metadata name</param>
        /// <returns>TC</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(bool condition, string key, object value)
        {
            if (condition)
            {
                Add(key, value);
            }
            return this;
        }

        /// <summary>
        /// All values are lazily evaluated.
        /// Values that are resolved to null will trace the key only.
        /// Values that throw will resolve to null.
        /// non-string values will be converted with ToString().
        /// </summary>
        /// <param name="condition">true to add, false to skip</param>
        /// <param name="keyObjectPairs">key/value pairs to add to the TC</param>
        /// <returns>TC</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TC Add(bool condition, IEnumerable<KeyValuePair<string, object>> keyObjectPairs)
        {
            if (condition)
            {
                Add(keyObjectPairs);
            }
            return this;
        }


    }
}
