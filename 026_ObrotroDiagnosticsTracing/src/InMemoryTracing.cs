/*
 * Records entry/exit and timing events in the shared fixed-size ring buffer held by
 * InMemoryTracing rather than sending them to trace listeners. InMemoryEntryExit writes an Enter
 * record when constructed and an Exit record when disposed, so a using block around a scope yields
 * a matched pair. InMemoryStopwatch writes nothing until Dispose. Dispose stops the timing kept by
 * PerformanceTracker and writes one Performance record, built either by a post-stop callback or
 * from the stored message with the elapsed time filled in. Each write claims a slot through an
 * atomic increment of the buffer's shared Slot counter.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Obrotro.Diagnostics.Tracing
{
    public sealed class InMemoryEntryExit : EntryExitTracker, IDisposable
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal InMemoryEntryExit(ITraceProvider traceProvider, [CallerMemberName] string message = "")
            : base(traceProvider, message)
        {
            // Reading s_buffer once into a local means the slot counter and the record array below
            // come from the same buffer object.
            InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
            // Interlocked.Increment gives each concurrent writer its own counter value, and the
            // modulo wraps that value into the array, so a full buffer overwrites its oldest
            // records; with a buffer size of 4 and Slot at 5, the record lands at index 6 % 4 = 2.
            transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(m_provider, TraceCategory.EntryExit, "Enter: " + m_message, null);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal InMemoryEntryExit(ITraceProvider traceProvider, string format, params object[] args)
            : base(traceProvider, format, args)
        {
            InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
            transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(m_provider, TraceCategory.EntryExit, "Enter: " + m_message, null);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal InMemoryEntryExit(ITraceProvider traceProvider, TC traceContext, [CallerMemberName] string message = "")
            : base(traceProvider, traceContext, message)
        {
            InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
            // Constructors given a trace context store it in the Enter record; the two
            // constructors without one call the Load overload that takes no context.
            transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(m_provider, TraceCategory.EntryExit, traceContext, "Enter: " + m_message, null);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal InMemoryEntryExit(ITraceProvider traceProvider, TC traceContext, string format, params object[] args)
            : base(traceProvider, traceContext, format, args)
        {
            InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
            transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(m_provider, TraceCategory.EntryExit, traceContext, "Enter: " + m_message, null);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Dispose()
        {
            InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
            // Exit records always go through the context-taking Load, passing the base class's
            // m_traceContext.
            transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(m_provider, TraceCategory.EntryExit, m_traceContext, "Exit: " + m_message, null);
        }
    }

    public sealed class InMemoryStopwatch : PerformanceTracker, IDisposable
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal InMemoryStopwatch(ITraceProvider traceProvider, string message)
            : base(traceProvider, message)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal InMemoryStopwatch(ITraceProvider traceProvider, string format, params object[] args)
            : base(traceProvider, format, args)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal InMemoryStopwatch(ITraceProvider traceProvider, PostStopAction postStopAction)
            : base(traceProvider, postStopAction)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal InMemoryStopwatch(ITraceProvider traceProvider, TC traceContext, string message)
            : base(traceProvider, traceContext, message)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal InMemoryStopwatch(ITraceProvider traceProvider, TC traceContext, string format, params object[] args)
            : base(traceProvider, traceContext, format, args)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal InMemoryStopwatch(ITraceProvider traceProvider, TC traceContext, PostStopAction postStopAction)
            : base(traceProvider, traceContext, postStopAction)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Dispose()
        {
            // Stop runs first so Elapsed is fixed before any message is built from it.
            Stop();
            // A post-stop callback takes precedence over the stored message, and a null result
            // from the callback writes no record; with neither a callback nor a message, Dispose
            // writes nothing.
            if (m_postStopAction != null)
            {
                string message = m_postStopAction(this);
                if (message != null)
                {
                    InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                    transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize].Load(m_provider, TraceCategory.Performance, m_traceContext, message, null);
                }
            }
            else if (m_message != null)
            {
                // Without arguments the message is final text, so the {Elapsed} token is replaced
                // directly: "took {Elapsed}" becomes "took " followed by Elapsed.ToString().
                if (m_args == null)
                {
                    InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                    ref InMemoryTracingRecord transientRecord = ref transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize];
                    transientRecord.Load(m_provider, TraceCategory.Performance, m_traceContext, m_message.Replace("{Elapsed}", Elapsed.ToString()), null);
                }
                else
                {
                    // With arguments the message is a composite format string, in which literal
                    // braces are written doubled, so the token is matched as {{Elapsed}} and the
                    // record keeps m_args alongside it.
                    InMemoryTracingBuffer transientBuffer = InMemoryTracing.s_buffer;
                    ref InMemoryTracingRecord transientRecord = ref transientBuffer.Records[Interlocked.Increment(ref transientBuffer.Slot) % InMemoryTracing.s_bufferSize];
                    transientRecord.Load(m_provider, TraceCategory.Performance, m_traceContext, m_message.Replace("{{Elapsed}}", Elapsed.ToString()), m_args);
                }
            }
        }
    }
}
