/*
 * Writes an exit record for a traced scope. A tracker holds a provider, an optional trace context
 * and a message, and the sealed TraceProviderEntryExit writes "Exit: " plus that message through
 * the provider's TraceEntryExit when it is disposed at the end of a using block. When no message
 * is given, [CallerMemberName] fills in the calling member's name. The format overloads build the
 * message once, at construction.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// Holds the shared state. Its own Dispose does nothing, so only a derived class that
    /// re-implements IDisposable writes output.
    /// </summary>
    public abstract class EntryExitTracker : IDisposable
    {
        internal ITraceProvider m_provider;
        internal TC m_traceContext;
        internal string m_message;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected EntryExitTracker(ITraceProvider traceProvider, [CallerMemberName] string message = "")
        {
            m_provider = traceProvider;
            m_message = message;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected EntryExitTracker(ITraceProvider traceProvider, string format, params object[] args)
        {
            m_provider = traceProvider;
            // Formatting uses the invariant culture, so format "{0} ms" with the value 2.5 gives
            // "2.5 ms" on every machine.
            m_message = string.Format( System.Globalization.CultureInfo.InvariantCulture, format, args );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected EntryExitTracker(ITraceProvider traceProvider, TC traceContext, [CallerMemberName] string message = "")
        {
            m_provider     = traceProvider;
            m_traceContext = traceContext;
            m_message      = message;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected EntryExitTracker(ITraceProvider traceProvider, TC traceContext, string format, params object[] args)
        {
            m_provider     = traceProvider;
            m_traceContext = traceContext;
            m_message = string.Format( System.Globalization.CultureInfo.InvariantCulture, format, args );
        }

        public    string Message       { get { return m_message; } }
        /// <summary>
        /// Settable after construction, which lets a caller attach a context before the scope ends.
        /// </summary>
        public    TC     TraceContext  { get { return m_traceContext;} set {m_traceContext=value;} }
        /// <summary>
        /// Explicit and empty; TraceProviderEntryExit lists IDisposable again, so its public
        /// Dispose is the one a using block calls.
        /// </summary>
        void IDisposable.Dispose() { }
    }

    public sealed class TraceProviderEntryExit : EntryExitTracker, IDisposable
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal TraceProviderEntryExit(ITraceProvider traceProvider, [CallerMemberName] string message = "")
            : base( traceProvider, message )
        {}

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal TraceProviderEntryExit(ITraceProvider traceProvider, TC traceContext, [CallerMemberName] string message = "")
            : base( traceProvider, traceContext, message )
        {}

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Dispose() 
        {
            // A null context selects the provider overload that takes no context.
            if(m_traceContext == null)
                m_provider.TraceEntryExit("Exit: " + m_message);
            else
                m_provider.TraceEntryExit(m_traceContext, "Exit: " + m_message);
        }
    }
}
