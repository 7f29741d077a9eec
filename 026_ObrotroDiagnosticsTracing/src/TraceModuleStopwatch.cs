/*
 * Times a scope and traces the elapsed time when the scope ends. PerformanceTracker derives from
 * Stopwatch, starts timing in every constructor and keeps a provider, an optional trace context,
 * and either a message, a format with arguments, or a PostStopAction. Disposing the sealed
 * TraceProviderStopwatch stops the clock and traces once through TracePerformance. The post-stop
 * action takes priority over the message, and Cancel clears the state so that Dispose writes
 * nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;

namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// Base for timed scopes; only the derived class's Dispose traces.
    /// </summary>
    public abstract class PerformanceTracker : Stopwatch, IDisposable
    {
        internal ITraceProvider m_provider;
        internal TC m_traceContext;
        internal string m_message;

        /// <summary>
        /// Kept raw and formatted only at dispose time, after the elapsed time has been put into
        /// the format string.
        /// </summary>
        internal object[] m_args;

        /// <summary>
        /// Called with the stopped tracker; it returns the text to trace, or null to trace nothing.
        /// </summary>
        internal PostStopAction m_postStopAction;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected PerformanceTracker(ITraceProvider traceProvider, string message)
        {
            m_provider = traceProvider;
            m_message = message;
            Start();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected PerformanceTracker(ITraceProvider traceProvider, string format, params object[] args)
        {
            m_provider = traceProvider;
            m_message = format;
            m_args = args;
            Start();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected PerformanceTracker(ITraceProvider traceProvider, PostStopAction postStopAction)
        {
            m_provider = traceProvider;
            m_postStopAction = postStopAction;
            Start();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected PerformanceTracker(ITraceProvider traceProvider, TC traceContext, string message)
        {
            m_provider = traceProvider;
            m_traceContext = traceContext;
            m_message = message;
            Start();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected PerformanceTracker(ITraceProvider traceProvider, TC traceContext, string format, params object[] args)
        {
            m_provider = traceProvider;
            m_traceContext = traceContext;
            m_message = format;
            m_args = args;
            Start();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected PerformanceTracker(ITraceProvider traceProvider, TC traceContext, PostStopAction postStopAction)
        {
            m_provider = traceProvider;
            m_traceContext = traceContext;
            m_postStopAction = postStopAction;
            Start();
        }

        /// <summary>
        /// Zeroes the elapsed time and starts again, returning this so the call can be chained.
        /// </summary>
        public PerformanceTracker Restart()
        {
            Reset();
            Start();
            return this;
        }

        // Invoked at the end of the using block to cause
        // a premature exit. We cancel the Dispose operation
        // that we would otherwise execute.
        public void Cancel()
        {
            // With the action, message and provider all null, TraceProviderStopwatch.Dispose only
            // stops the clock and never touches the provider.
            m_postStopAction = null;
            m_message = null;
            m_provider = null;
            Stop();
        }

        public    string                        Message             { get { return m_message; } }
        public    TC                            TraceContext        { get { return m_traceContext; }  set {m_traceContext=value;} }
        public    PostStopAction                PostStopAction      { get { return m_postStopAction; } }
        /// <summary>
        /// Explicit and empty, so a using block reaches the tracing Dispose only through the
        /// derived class, which re-lists IDisposable.
        /// </summary>
        void IDisposable.Dispose() { }
    }

    public sealed class TraceProviderStopwatch : PerformanceTracker, IDisposable
    {
        /// <summary>
        /// TimeSpan custom format with escaped separators; 1.25 seconds gives "00:00:01.25". Days
        /// are not shown, so 25 hours prints as "01:00:00.00".
        /// </summary>
        const string ElapsedFormat = @"hh\:mm\:ss\.ff";

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal TraceProviderStopwatch(ITraceProvider traceProvider, string message)
          : base(traceProvider, message)
        { }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal TraceProviderStopwatch(ITraceProvider traceProvider, string format, params object[] args)
          : base(traceProvider, format, args)
        { }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal TraceProviderStopwatch(ITraceProvider traceProvider, PostStopAction postStopAction)
          : base(traceProvider, postStopAction)
        { }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal TraceProviderStopwatch(ITraceProvider traceProvider, TC traceContext, string message)
          : base(traceProvider, traceContext, message)
        { }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal TraceProviderStopwatch(ITraceProvider traceProvider, TC traceContext, string format, params object[] args)
          : base(traceProvider, traceContext, format, args)
        { }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal TraceProviderStopwatch(ITraceProvider traceProvider, TC traceContext, PostStopAction postStopAction)
          : base(traceProvider, traceContext, postStopAction)
        { }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Dispose()
        {
            // Stops first, so the action and the message both see the final Elapsed.
            Stop();

            if(m_postStopAction != null)
            {
                // The action gets this tracker and can read Elapsed and the other properties to
                // build its own text.
                string message = m_postStopAction( this );

                if(message != null)
                {
                    if(m_traceContext == null)
                        m_provider.TracePerformance( message );
                    else
                        m_provider.TracePerformance( m_traceContext, message );
                }
            }
            else if(m_message != null)
            {
                // A plain message is not a format string, so the single-brace token "{Elapsed}" is
                // replaced.
                if(m_args == null)
                {
                    if(m_traceContext == null)
                        m_provider.TracePerformance( m_message.Replace( "{Elapsed}", Elapsed.ToString( ElapsedFormat ) ) );
                    else
                        m_provider.TracePerformance( m_traceContext, m_message.Replace( "{Elapsed}", Elapsed.ToString( ElapsedFormat ) ) );
                }
                else
                {
                    // With arguments the message is a composite format, where a literal brace is
                    // written doubled, so "{{Elapsed}}" is replaced. For example, "Read {0} rows
                    // in {{Elapsed}}" with args {42} becomes "Read {0} rows in 00:00:01.25" and
                    // goes to the provider together with the args.
                    if(m_traceContext == null)
                        m_provider.TracePerformance( m_message.Replace( "{{Elapsed}}", Elapsed.ToString( ElapsedFormat ) ), m_args );
                    else
                        m_provider.TracePerformance( m_traceContext, m_message.Replace( "{{Elapsed}}", Elapsed.ToString( ElapsedFormat ) ), m_args );
                }
            }
        }
    }
}
