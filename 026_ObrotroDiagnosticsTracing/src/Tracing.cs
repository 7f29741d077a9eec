/*
 * Provides two TraceSource subclasses that gate each trace call on a category filter taken from
 * the source's switch level. When a message is filtered out, it can go into the shared in-memory
 * ring buffer instead of being dropped. At construction each source hooks its category-change
 * handler into any CtxTraceListener it has, so that listener can later narrow or reset the filter
 * and turn in-memory capture on or off. TraceSource's message methods compile only with TRACE
 * defined and DebugTraceSource's only with DEBUG; otherwise the two classes match line for line.
 * TraceSourceEntryExit writes enter and exit lines around a using scope, to the given source or,
 * without one, to System.Diagnostics.Trace.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Obrotro.Diagnostics.Tracing
{
    public class TraceSource : System.Diagnostics.TraceSource, ITraceProviderInfo
    {
        /// <summary>
        /// Bit mask tested by every trace method and factory below. Both constructors replace the
        /// All initializer in Init, so after construction it mirrors the switch level until a
        /// listener changes it.
        /// </summary>
        private TraceCategoryIds m_categoryFilter = TraceCategoryIds.All;

        public string ModuleName => Name;

        /// <summary>
        /// Tries, in order, the module GUID of the first attached CtxTraceListener, a GUID stored
        /// in the registry for this source name, and one generated from the name; the result is
        /// worked out again on every read.
        /// </summary>
        public string ModuleGuid
        {
            get
            {
                foreach (TraceListener listener in Listeners)
                {
                    if (listener is CtxTraceListener ctxTraceListener)
                    {
                        return ctxTraceListener.ModuleGuid;
                    }
                }
                string guid = CdfProvider.TryGetModuleGuidFromRegistry(Name);
                return guid ?? Rfc4122.GenerateGuidFromName(Name).ToString();
            }
        }

        public TraceSource(string name)
            : base(name)
        {
            // Both constructors end with Init, so the filter and the listener callbacks are in
            // place before the instance is returned.
            Init();
        }

        public TraceSource(string name, SourceLevels defaultLevel)
            : base(name, defaultLevel)
        {
            Init();
        }

        private void Init()
        {
            // The cast keeps the raw bits of Switch.Level, so each SourceLevels bit is read as the
            // TraceCategoryIds bit with the same value.
            m_categoryFilter = (TraceCategoryIds)Switch.Level;
            // Only listeners already in Listeners at this point receive the callback; a
            // CtxTraceListener added later is not hooked.
            foreach (TraceListener listener in Listeners)
            {
                if (listener is CtxTraceListener ctxTraceListener)
                {
                    ctxTraceListener.SetChangeCategoryFilterCallback(ChangeCategoryFilter);
                }
            }
        }

        /// <summary>
        /// Called back by a CtxTraceListener. With a provider, the requested filter is intersected
        /// with the switch level, so it can only narrow what the switch allows, and Critical is put
        /// back whenever the switch includes it. With a null provider the filter is taken exactly
        /// as given, not limited by the switch, and in-memory capture is left unchanged.
        /// </summary>
        private void ChangeCategoryFilter(ITraceProvider provider, TraceCategoryIds categoryFilter)
        {
            if (provider != null)
            {
                // For example, a switch at SourceLevels.Warning (7) and a requested filter with
                // raw value 3 give 7 & 3 = 3.
                m_categoryFilter = (TraceCategoryIds)Switch.Level & categoryFilter;
                if ((Switch.Level & SourceLevels.Critical) != 0)
                {
                    // Critical survives even a requested filter of zero, so critical events stay
                    // enabled while in-memory capture is switched off below.
                    m_categoryFilter |= TraceCategoryIds.Critical;
                }

                // In-memory capture for the provider is turned on for any non-zero requested
                // filter and off for zero, judged on the request itself, not on the intersected
                // result.
                InMemoryTracing.SetTraceInMemory(provider, (uint)categoryFilter != 0);
            }
            else
            {
                m_categoryFilter = categoryFilter;
            }
        }

        /// <summary>
        /// Generate a TraceVerbose Trace message
        /// </summary>
        /// <param name="message">message that will be generated.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        public void TraceVerbose(string message)
        {
            // A message goes to at most one place: to the listeners through TraceEvent when its
            // category bit is set, otherwise into the in-memory buffer when capture is on,
            // otherwise nowhere.
            if ((m_categoryFilter & TraceCategoryIds.Verbose) != 0)
            {
                TraceEvent(TraceEventType.Verbose, 0, message);
            }
            else if (InMemoryTracing.s_isOn)
            {
                // The slot is claimed the same way as in the in-memory trackers, by an atomic
                // increment of the shared Slot wrapped by s_bufferSize, and the plain message is
                // stored with null arguments.
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Verbose, message, null);
            }
        }

        /// <summary>
        /// Generate a TraceVerbose Trace message
        /// </summary>
        /// <param name="format">message that will be generated.</param>
        /// <param name="arguments">Arguments to be formatted.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        public void TraceVerbose(string format, params object[] arguments)
        {
            // Format and arguments are passed on as separate values on both paths; nothing is
            // formatted in this method.
            if ((m_categoryFilter & TraceCategoryIds.Verbose) != 0)
            {
                TraceEvent(TraceEventType.Verbose, 0, format, arguments);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Verbose, format, arguments);
            }
        }

        /// <summary>
        /// Generate a TraceInformational Trace message
        /// </summary>
        /// <param name="message">message that will be generated.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        public void TraceInformation(string message)
        {
            // Only the Information bit of m_categoryFilter is tested, not the switch itself, so a
            // filter set through ChangeCategoryFilter with a null provider can allow categories
            // the switch would not.
            if ((m_categoryFilter & TraceCategoryIds.Information) != 0)
            {
                TraceEvent(TraceEventType.Information, 0, message);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Information, message, null);
            }
        }

        /// <summary>
        /// Generate a TraceInformational Trace message
        /// </summary>
        /// <param name="format">message that will be generated.</param>
        /// <param name="arguments">Arguments to be formatted.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        public void TraceInformation(string format, params object[] arguments)
        {
            // As with the other format overloads, the caller builds the argument array even when
            // the message ends up neither traced nor buffered.
            if ((m_categoryFilter & TraceCategoryIds.Information) != 0)
            {
                TraceEvent(TraceEventType.Information, 0, format, arguments);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Information, format, arguments);
            }
        }

        /// <summary>
        /// Generate a TraceWarning Trace message
        /// </summary>
        /// <param name="message">message that will be generated.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        public void TraceWarning(string message)
        {
            if ((m_categoryFilter & TraceCategoryIds.Warning) != 0)
            {
                TraceEvent(TraceEventType.Warning, 0, message);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Warning, message, null);
            }
        }

        /// <summary>
        /// Generate a TraceWarning Trace message
        /// </summary>
        /// <param name="format">message that will be generated.</param>
        /// <param name="arguments">Arguments to be formatted.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        public void TraceWarning(string format, params object[] arguments)
        {
            // A cleared Warning bit with capture off drops the call silently; there is no fallback
            // to System.Diagnostics.Trace.
            if ((m_categoryFilter & TraceCategoryIds.Warning) != 0)
            {
                TraceEvent(TraceEventType.Warning, 0, format, arguments);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Warning, format, arguments);
            }
        }

        /// <summary>
        /// Generate a TraceError Trace message
        /// </summary>
        /// <param name="message">message that will be generated.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        public void TraceError(string message)
        {
            // An error is kept in memory rather than lost only while capture is on; with the Error
            // bit cleared and s_isOn false, the call has no effect.
            if ((m_categoryFilter & TraceCategoryIds.Error) != 0)
            {
                TraceEvent(TraceEventType.Error, 0, message);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Error, message, null);
            }
        }

        /// <summary>
        /// Generate a TraceError Trace message
        /// </summary>
        /// <param name="format">message that will be generated.</param>
        /// <param name="arguments">Arguments to be formatted.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        public void TraceError(string format, params object[] arguments)
        {
            if ((m_categoryFilter & TraceCategoryIds.Error) != 0)
            {
                TraceEvent(TraceEventType.Error, 0, format, arguments);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Error, format, arguments);
            }
        }

        /// <summary>
        /// Returns a tracker only when the Verbose bit is set, otherwise null, which a using
        /// statement accepts, so callers can wrap the call without a null check. With no argument
        /// the compiler passes the calling member's name. Unlike the message methods, nothing is
        /// buffered in memory when Verbose is off.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TraceSourceEntryExit TraceEntryExit([CallerMemberName] string message = "")
        {
            return (m_categoryFilter & TraceCategoryIds.Verbose) != 0 ? new TraceSourceEntryExit(this, message) : null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TraceSourceEntryExit TraceEntryExit(string format, params object[] arguments)
        {
            // The TraceSourceEntryExit constructor formats the arguments at once, so formatting
            // happens only when a tracker is actually created.
            return (m_categoryFilter & TraceCategoryIds.Verbose) != 0 ? new TraceSourceEntryExit(this, format, arguments) : null;
        }

        /// <summary>
        /// Starts a timer to track and measure a performance event.
        /// Stopping and tracing is triggered when the Stopwatch is dereferenced.
        /// </summary>
        /// <param name="message">message that will be generated.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TraceSourceStopwatch TracePerformance(string message)
        {
            // Performance timing is gated on the Verbose bit, not a category of its own; when it
            // is off the call returns null and no timer starts.
            return (m_categoryFilter & TraceCategoryIds.Verbose) != 0 ? new TraceSourceStopwatch(this, message) : null;
        }

        /// <summary>
        /// Starts a timer to track and measure a performance event.
        /// Stopping and tracing is triggered when the Stopwatch is dereferenced.
        /// </summary>
        /// <param name="format">message that will be generated.</param>
        /// <param name="arguments">Arguments to be formatted.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TraceSourceStopwatch TracePerformance(string format, params object[] arguments)
        {
            return (m_categoryFilter & TraceCategoryIds.Verbose) != 0 ? new TraceSourceStopwatch(this, format, arguments) : null;
        }

        /// <summary>
        /// Starts a timer to track and measure a performance event.
        /// Stopping and tracing is triggered when the Stopwatch is dereferenced.
        /// </summary>
        /// <param name="postStopAction">Generates the performance trace message, if any, when disposed.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TraceSourceStopwatch TracePerformance(TraceSourcePostStopAction postStopAction)
        {
            // With Verbose off the callback is never handed on, so it never runs.
            return (m_categoryFilter & TraceCategoryIds.Verbose) != 0 ? new TraceSourceStopwatch(this, postStopAction) : null;
        }
    }


    /// <summary>
    /// Has the same filtering, in-memory fallback and tracker factories as TraceSource, but its
    /// message methods carry Conditional("DEBUG"), so calls to them and their argument expressions
    /// are dropped from builds without DEBUG. It writes into the same InMemoryTracing buffer as
    /// every other source.
    /// </summary>
    public class DebugTraceSource : System.Diagnostics.TraceSource, ITraceProviderInfo
    {
        /// <summary>
        /// Bit mask over TraceCategoryIds; both constructors overwrite it from Switch.Level in
        /// Init.
        /// </summary>
        private TraceCategoryIds m_categoryFilter = TraceCategoryIds.All;

        public string ModuleName => Name;

        /// <summary>
        /// Resolved on every read in the same order as TraceSource.ModuleGuid: attached
        /// CtxTraceListener, then registry, then generation from the name.
        /// </summary>
        public string ModuleGuid
        {
            get
            {
                foreach (TraceListener listener in Listeners)
                {
                    if (listener is CtxTraceListener ctxTraceListener)
                    {
                        return ctxTraceListener.ModuleGuid;
                    }
                }
                string guid = CdfProvider.TryGetModuleGuidFromRegistry(Name);
                return guid ?? Rfc4122.GenerateGuidFromName(Name).ToString();
            }
        }

        public DebugTraceSource(string name)
            : base(name)
        {
            Init();
        }

        public DebugTraceSource(string name, SourceLevels defaultLevel)
            : base(name, defaultLevel)
        {
            Init();
        }

        private void Init()
        {
            // A switch at SourceLevels.Information (15), for instance, gives a raw filter value of
            // 15 here.
            m_categoryFilter = (TraceCategoryIds)Switch.Level;
            foreach (TraceListener listener in Listeners)
            {
                if (listener is CtxTraceListener ctxTraceListener)
                {
                    // Passing the method group gives the listener a delegate bound to this
                    // instance, so later callbacks change this source's filter.
                    ctxTraceListener.SetChangeCategoryFilterCallback(ChangeCategoryFilter);
                }
            }
        }

        /// <summary>
        /// Behaves as in TraceSource: with a provider the switch level caps the requested filter
        /// and Critical is kept whenever the switch has it; a null provider sets the filter
        /// verbatim.
        /// </summary>
        private void ChangeCategoryFilter(ITraceProvider provider, TraceCategoryIds categoryFilter)
        {
            if (provider != null)
            {
                m_categoryFilter = (TraceCategoryIds)Switch.Level & categoryFilter;
                if ((Switch.Level & SourceLevels.Critical) != 0)
                {
                    m_categoryFilter |= TraceCategoryIds.Critical;
                }

                InMemoryTracing.SetTraceInMemory(provider, (uint)categoryFilter != 0);
            }
            else
            {
                m_categoryFilter = categoryFilter;
            }
        }

        /// <summary>
        /// Generate a TraceVerbose Trace message
        /// </summary>
        /// <param name="message">message that will be generated.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceVerbose(string message)
        {
            // When DEBUG is defined but the Verbose bit is cleared, the message still lands in the
            // shared buffer if capture is on.
            if ((m_categoryFilter & TraceCategoryIds.Verbose) != 0)
            {
                TraceEvent(TraceEventType.Verbose, 0, message);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Verbose, message, null);
            }
        }

        /// <summary>
        /// Generate a TraceVerbose Trace message
        /// </summary>
        /// <param name="format">message that will be generated.</param>
        /// <param name="arguments">Arguments to be formatted.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceVerbose(string format, params object[] arguments)
        {
            if ((m_categoryFilter & TraceCategoryIds.Verbose) != 0)
            {
                TraceEvent(TraceEventType.Verbose, 0, format, arguments);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Verbose, format, arguments);
            }
        }

        /// <summary>
        /// Generate a TraceInformational Trace message
        /// </summary>
        /// <param name="message">message that will be generated.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceInformation(string message)
        {
            if ((m_categoryFilter & TraceCategoryIds.Information) != 0)
            {
                TraceEvent(TraceEventType.Information, 0, message);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Information, message, null);
            }
        }

        /// <summary>
        /// Generate a TraceInformational Trace message
        /// </summary>
        /// <param name="format">message that will be generated.</param>
        /// <param name="arguments">Arguments to be formatted.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceInformation(string format, params object[] arguments)
        {
            // The source passes itself as the record's provider, so buffered entries identify
            // which source produced them.
            if ((m_categoryFilter & TraceCategoryIds.Information) != 0)
            {
                TraceEvent(TraceEventType.Information, 0, format, arguments);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Information, format, arguments);
            }
        }

        /// <summary>
        /// Generate a TraceWarning Trace message
        /// </summary>
        /// <param name="message">message that will be generated.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceWarning(string message)
        {
            if ((m_categoryFilter & TraceCategoryIds.Warning) != 0)
            {
                TraceEvent(TraceEventType.Warning, 0, message);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Warning, message, null);
            }
        }

        /// <summary>
        /// Generate a TraceWarning Trace message
        /// </summary>
        /// <param name="format">message that will be generated.</param>
        /// <param name="arguments">Arguments to be formatted.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceWarning(string format, params object[] arguments)
        {
            // One request to ChangeCategoryFilter can leave a category filtered out for listeners
            // while capture is on, which is exactly the case that sends calls here to the buffer.
            if ((m_categoryFilter & TraceCategoryIds.Warning) != 0)
            {
                TraceEvent(TraceEventType.Warning, 0, format, arguments);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Warning, format, arguments);
            }
        }

        /// <summary>
        /// Generate a TraceError Trace message
        /// </summary>
        /// <param name="message">message that will be generated.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceError(string message)
        {
            // Error calls, like the other message methods, reach the buffer when their category is
            // filtered out; the entry/exit and performance factories below never do.
            if ((m_categoryFilter & TraceCategoryIds.Error) != 0)
            {
                TraceEvent(TraceEventType.Error, 0, message);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Error, message, null);
            }
        }

        /// <summary>
        /// Generate a TraceError Trace message
        /// </summary>
        /// <param name="format">message that will be generated.</param>
        /// <param name="arguments">Arguments to be formatted.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceError(string format, params object[] arguments)
        {
            if ((m_categoryFilter & TraceCategoryIds.Error) != 0)
            {
                TraceEvent(TraceEventType.Error, 0, format, arguments);
            }
            else if (InMemoryTracing.s_isOn)
            {
                InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(this, TraceCategory.Error, format, arguments);
            }
        }

        /// <summary>
        /// Not conditional: unlike the message methods, this stays in builds without DEBUG, and it
        /// returns a TraceSourceEntryExit only when Verbose is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TraceSourceEntryExit TraceEntryExit([CallerMemberName] string message = "")
        {
            return (m_categoryFilter & TraceCategoryIds.Verbose) != 0 ? new TraceSourceEntryExit(this, message) : null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TraceSourceEntryExit TraceEntryExit(string format, params object[] arguments)
        {
            return (m_categoryFilter & TraceCategoryIds.Verbose) != 0 ? new TraceSourceEntryExit(this, format, arguments) : null;
        }

        /// <summary>
        /// Starts a timer to track and measure a performance event.
        /// Stopping and tracing is triggered when the Stopwatch is dereferenced.
        /// </summary>
        /// <param name="message">message that will be generated.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TraceSourceStopwatch TracePerformance(string message)
        {
            // The stopwatch is created only when Verbose is on; a null result means no timing is
            // done at all.
            return (m_categoryFilter & TraceCategoryIds.Verbose) != 0 ? new TraceSourceStopwatch(this, message) : null;
        }

        /// <summary>
        /// Starts a timer to track and measure a performance event.
        /// Stopping and tracing is triggered when the Stopwatch is dereferenced.
        /// </summary>
        /// <param name="format">message that will be generated.</param>
        /// <param name="arguments">Arguments to be formatted.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TraceSourceStopwatch TracePerformance(string format, params object[] arguments)
        {
            return (m_categoryFilter & TraceCategoryIds.Verbose) != 0 ? new TraceSourceStopwatch(this, format, arguments) : null;
        }

        /// <summary>
        /// Starts a timer to track and measure a performance event.
        /// Stopping and tracing is triggered when the Stopwatch is dereferenced.
        /// </summary>
        /// <param name="postStopAction">Generates the performance trace message, if any, when disposed.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TraceSourceStopwatch TracePerformance(TraceSourcePostStopAction postStopAction)
        {
            // As in TraceSource, a cleared Verbose bit means the callback is never stored and
            // never runs.
            return (m_categoryFilter & TraceCategoryIds.Verbose) != 0 ? new TraceSourceStopwatch(this, postStopAction) : null;
        }
    }

    /// <summary>
    /// Writes an "Enter: " line on construction and an "Exit: " line on Dispose, both with the same
    /// message, so a using block brackets a scope; it writes nothing to the in-memory buffer.
    /// </summary>
    public sealed class TraceSourceEntryExit : IDisposable
    {
        /// <summary>
        /// May be null; Trace then sends lines to System.Diagnostics.Trace instead.
        /// </summary>
        private readonly System.Diagnostics.TraceSource m_traceSource;
        private readonly string m_message;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TraceSourceEntryExit(System.Diagnostics.TraceSource traceSource, [CallerMemberName] string message = "")
        {
            m_traceSource = traceSource;
            m_message = message;
            Trace("Enter: ");
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TraceSourceEntryExit(System.Diagnostics.TraceSource traceSource, string format, params object[] args)
        {
            m_traceSource = traceSource;
            // The message is formatted once here in the invariant culture, so Enter and Exit show
            // the same text; a format string with a placeholder index beyond the arguments makes
            // string.Format throw FormatException from this constructor.
            m_message = string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
            Trace("Enter: ");
        }

        public void Dispose()
        {
            Trace("Exit: ");
        }

        /// <summary>
        /// Exposes the formatted message, the same text written after each prefix.
        /// </summary>
        public string Message => m_message;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void Trace(string prefix)
        {
            if (m_traceSource != null)
            {
                // SourceLevels.Verbose includes the Information bits, so masking them off leaves
                // only the verbose-specific bit. A switch at Information (15) gives 15 & 16 = 0
                // and nothing is written, while Verbose (31) gives 16 and the line is traced.
                if ((m_traceSource.Switch.Level & SourceLevels.Verbose & ~SourceLevels.Information) != 0)
                {
                    m_traceSource.TraceEvent(TraceEventType.Verbose, 0, prefix + m_message);
                }
            }
            else
            {
                // Without a source, the line goes to the global Trace listeners as an information
                // message, with no switch check here.
                System.Diagnostics.Trace.TraceInformation(prefix + m_message);
            }
        }
    }
}
