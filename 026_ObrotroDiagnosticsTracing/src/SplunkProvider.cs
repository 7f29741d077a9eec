/*
 * Routes trace calls to a SplunkSender: every tracing entry point wraps its message in an
 * EventTrace tagged with a category name and hands it to m_sender.Send. A provider is built
 * through one of the Create factories, which return any listener already registered under the
 * requested name, or else fold their arguments into a SettingGetterContext and pass it to
 * InitializeProvider. InitializeProvider runs once per instance under SyncRoot, obtains the sender
 * from SplunkSender.GetInstance, and applies the optional sender settings only when that sender's
 * RefCount is 1. Dispose releases the sender only if m_disposeSplunkSender is set, then clears
 * m_sender, so no trace call may follow it.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.Tracing;
using System.Globalization;
using System.Threading;


namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// Acts both as a CtxTraceListener fed by the listener pipeline and as a directly called trace
    /// provider; all paths end in m_sender.Send or m_sender.Flush, so m_sender must be set before
    /// any of them runs.
    /// </summary>
    public class SplunkProvider : CtxTraceListener, ITraceProvider, ITraceProviderInfo, ICdfProviderBackend, ITraceWriter
    {

        /// <summary>
        /// Attribute names looked up in the SettingGetterContext; Create writes the first five, and
        /// InitializeProvider reads them to build the sender.
        /// </summary>
        public const string SplunkIndexAttribute = "splunkIndex";
        public const string SplunkTokenAttribute = "splunkToken";
        public const string SplunkHttpEventCollectorUriAttribute = "splunkHttpEventCollectorUri";
        public const string SplunkSourceTypeAttribute = "splunkSourceType";
        public const string SplunkVersionAttribute = "splunkVersion";

        /// <summary>
        /// Optional attributes that InitializeProvider reads and copies onto the sender only when
        /// its RefCount is 1, except DisposeSplunkSenderAttribute, which it always reads.
        /// </summary>
        public const string SplunkThreadPriorityAttribute = "splunkThreadPriority";
        public const string SplunkPropertiesWrapperAttribute = "splunkPropertiesWrapper";
        public const string SplunkPropertiesWrapperExcludeAttribute = "splunkPropertiesWrapperExclude";
        public const string SplunkExcludedPropertiesAttribute = "splunkExcludedProperties";
        public const string SplunkEmbedJsonAlwaysAttribute = "splunkEmbedJsonAlways";
        public const string SplunkFlushOnShutdownAttribute = "splunkFlushOnShutdown";
        public const string DisposeSplunkSenderAttribute = "disposeSplunkSender";

        /// <summary>
        /// Null from the constructors until Create or InitializeProvider assigns it, and null again
        /// after Dispose; every Trace method dereferences it with no check.
        /// </summary>
        private SplunkSender m_sender;
        /// <summary>
        /// Decides whether Dispose also disposes m_sender; InitializeProvider sets it to true when
        /// the attribute is absent.
        /// </summary>
        private bool m_disposeSplunkSender;

        /// <summary>
        /// The ITraceWriter calls take the time and thread id from the caller instead of reading
        /// DateTime.UtcNow, and stamp the process id from LogFileProvider.ProcessIdInt, which the
        /// public overloads below leave unset.
        /// </summary>
        void ITraceWriter.TraceVerbose(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            m_sender.Send(new EventTrace(time, ModuleName, traceContext, message) { TraceCategory = "Verbose", ProcessId = LogFileProvider.ProcessIdInt, ThreadId = threadId });
        }

        void ITraceWriter.TraceInformation(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            m_sender.Send(new EventTrace(time, ModuleName, traceContext, message) { TraceCategory = "Information", ProcessId = LogFileProvider.ProcessIdInt, ThreadId = threadId });
        }

        void ITraceWriter.TraceWarning(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            m_sender.Send(new EventTrace(time, ModuleName, traceContext, message) { TraceCategory = "Warning", ProcessId = LogFileProvider.ProcessIdInt, ThreadId = threadId });
        }

        void ITraceWriter.TraceError(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            m_sender.Send(new EventTrace(time, ModuleName, traceContext, message) { TraceCategory = "Error", ProcessId = LogFileProvider.ProcessIdInt, ThreadId = threadId });
        }

        void ITraceWriter.TraceEntryExit(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            m_sender.Send(new EventTrace(time, ModuleName, traceContext, message) { TraceCategory = "EntryExit", ProcessId = LogFileProvider.ProcessIdInt, ThreadId = threadId });
        }

        void ITraceWriter.TracePerformance(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            m_sender.Send(new EventTrace(time, ModuleName, traceContext, message) { TraceCategory = "Performance", ProcessId = LogFileProvider.ProcessIdInt, ThreadId = threadId });
        }

        #region Public API

        // TRACING METHODS

        /// Public trace methods are used by all assemblies within the process and from any thread.

        #region TraceVerbose

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(string message)
        {
            // The timestamp is taken at call time in UTC; apart from the category, no process or
            // thread id is set on this path.
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, message) { TraceCategory = "Verbose" });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(string format, params object[] args)
        {
            // The format string and args go to EventTrace as separate arguments; this method does
            // no string.Format call itself.
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, format, args) { TraceCategory = "Verbose" });
        }

        #endregion

        #region TraceInformation

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(string message)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, message) { TraceCategory = "Information" });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(string format, params object[] args)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, format, args) { TraceCategory = "Information" });
        }

        #endregion

        #region TraceWarning

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(string message)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, message) { TraceCategory = "Warning" });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(string format, params object[] args)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, format, args) { TraceCategory = "Warning" });
        }

        #endregion

        #region TraceError

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceError(string message)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, message) { TraceCategory = "Error" });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceError(string format, params object[] args)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, format, args) { TraceCategory = "Error" });
        }

        #endregion

        #region TraceEntryExit

        /// <summary>
        /// With no argument, CallerMemberName makes the compiler pass the calling member's name, so
        /// a bare TraceEntryExit() inside a method named Save sends the message "Save".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit([System.Runtime.CompilerServices.CallerMemberName] string message = "")
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, message) { TraceCategory = "EntryExit" });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(string format, params object[] args)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, format, args) { TraceCategory = "EntryExit" });
        }

        #endregion

        #region TracePerformance

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(string message)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, message) { TraceCategory = "Performance" });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(string format, params object[] args)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, format, args) { TraceCategory = "Performance" });
        }

        #endregion

        // TC Methods

        #region TraceVerbose

        /// Calls to TraceContext methods are used by assemblies within the same process and from same thread where the TraceContext was created.

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(TC traceContext, string message)
        {
            // Same as the overloads above, but the TC is passed into EventTrace along with the
            // message.
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, traceContext, message) { TraceCategory = "Verbose" });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(TC traceContext, string format, params object[] args)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, traceContext, format, args) { TraceCategory = "Verbose" });
        }

        #endregion

        #region TraceInformation

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TC traceContext, string message)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, traceContext, message) { TraceCategory = "Information" });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TC traceContext, string format, params object[] args)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, traceContext, format, args) { TraceCategory = "Information" });
        }

        #endregion

        #region TraceWarning

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TC traceContext, string message)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, traceContext, message) { TraceCategory = "Warning" });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TC traceContext, string format, params object[] args)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, traceContext, format, args) { TraceCategory = "Warning" });
        }

        #endregion

        #region TraceError

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceError(TC traceContext, string message)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, traceContext, message) { TraceCategory = "Error" });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceError(TC traceContext, string format, params object[] args)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, traceContext, format, args) { TraceCategory = "Error" });
        }

        #endregion

        #region TraceEntryExit

        /// <summary>
        /// CallerMemberName applies here too: TraceEntryExit(ctx) called from Save sends "Save"
        /// with that context.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(TC traceContext, [System.Runtime.CompilerServices.CallerMemberName] string message = "")
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, traceContext, message) { TraceCategory = "EntryExit" });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(TC traceContext, string format, params object[] args)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, traceContext, format, args) { TraceCategory = "EntryExit" });
        }

        #endregion

        #region TracePerformance

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(TC traceContext, string message)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, traceContext, message) { TraceCategory = "Performance" });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(TC traceContext, string format, params object[] args)
        {
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, traceContext, format, args) { TraceCategory = "Performance" });
        }

        #endregion

        #endregion

        #region CtxListener Methods

        /// <summary>
        /// Returning true tells System.Diagnostics that it may call this listener from several
        /// threads without taking its global lock around each call.
        /// </summary>
        public override bool IsThreadSafe
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The category reaches Splunk as traceCategory.Name, so any category name, not only the
        /// six fixed strings used above, can appear on this path.
        /// </summary>
        public override void ListenerWrite(System.Diagnostics.TraceEventCache eventCache, string source, TraceCategory traceCategory, string message)
        {
            // Listener-path calls can arrive before any Create call, so initialization has to
            // happen here before m_sender is read.
            InitializeListenerIfNeeded();
            m_sender.Send(new EventTrace(DateTime.UtcNow, ModuleName, message) { TraceCategory = traceCategory.Name });
        }

        /// <summary>
        /// Only forwards to the sender; it throws NullReferenceException if called before
        /// initialization or after Dispose.
        /// </summary>
        public override void Flush()
        {
            m_sender.Flush();
        }

        #endregion // CtxListener

        #region SplunkProvider Properties

        /// <summary>
        /// Exposes the live sender; it is null before initialization and after Dispose.
        /// </summary>
        public SplunkSender Sender
        {
            get
            {
                return m_sender;
            }
        }

        #endregion // SplunkProvider Properties


        #region SplunkProvider Create Methods

        /// <summary>
        /// Returns the listener already registered under name if there is one, ignoring every other
        /// argument; if a listener of another type holds that name, the cast throws
        /// InvalidCastException.
        /// </summary>
        public static SplunkProvider Create(string name, SplunkSender splunkSender, bool splunkFlushOnShutdown = true, bool disposeSplunkSender = true)
        {
            if (splunkSender == null) { throw new ArgumentNullException("splunkSender"); }

            CtxTraceListener existing;
            if (CtxTraceListener.LookupInstance<CtxTraceListener>(name, out existing))
            {
                return (SplunkProvider)existing;
            }

            // The object initializer sets the private fields before InitializeProvider runs, so a
            // provider is never handed out without a sender.
            SplunkProvider provider = new SplunkProvider(name) { m_sender = splunkSender, m_disposeSplunkSender = disposeSplunkSender };

            // Builds the settings from the supplied sender's own values, so InitializeProvider
            // resolves the sender from the same index, token and URI; the two bools are written
            // with the invariant culture as "True" or "False", which Boolean.Parse reads back.
            var context = new SettingGetterContext(provider
                , ((SettingGetter)null)
                .With(SplunkIndexAttribute, splunkSender.SplunkIndex)
                .With(SplunkTokenAttribute, splunkSender.SplunkToken)
                .With(SplunkHttpEventCollectorUriAttribute, splunkSender.HttpEventCollectorUri.ToString())
                .With(SplunkSourceTypeAttribute, splunkSender.SourceType)
                .With(SplunkVersionAttribute, splunkSender.Version)
                .With(SplunkFlushOnShutdownAttribute, splunkFlushOnShutdown.ToString(CultureInfo.InvariantCulture))
                .With(DisposeSplunkSenderAttribute, disposeSplunkSender.ToString(CultureInfo.InvariantCulture)));

            // Passing false marks this as the provider path, not the listener path, for the base
            // class.
            provider.InitializeProvider(context, false);

            return provider;
        }

        /// <summary>
        /// Index, token and URI are required, while source type and version may be null and are
        /// still written into the context.
        /// </summary>
        public static SplunkProvider Create(string name, string splunkIndex, string splunkToken, Uri httpEventCollectorUri, string splunkSourceType, string splunkVersion, bool splunkFlushOnShutdown = true, bool disposeSplunkSender = true)
        {
            if (splunkIndex == null) { throw new ArgumentNullException(SplunkIndexAttribute); }
            if (splunkToken == null) { throw new ArgumentNullException(SplunkTokenAttribute); }
            if (httpEventCollectorUri == null) { throw new ArgumentNullException("httpEventCollectorUri"); }

            CtxTraceListener existing;
            // As in the other overload, an existing registration under name wins and the remaining
            // arguments are not used.
            if (CtxTraceListener.LookupInstance<CtxTraceListener>(name, out existing))
            {
                return (SplunkProvider)existing;
            }

            SplunkProvider provider = new SplunkProvider(name) { m_disposeSplunkSender = disposeSplunkSender };

            var context = new SettingGetterContext(provider
                , ((SettingGetter)null)
                .With(SplunkIndexAttribute, splunkIndex)
                .With(SplunkTokenAttribute, splunkToken)
                .With(SplunkHttpEventCollectorUriAttribute, httpEventCollectorUri.AbsoluteUri)
                .With(SplunkSourceTypeAttribute, splunkSourceType)
                .With(SplunkVersionAttribute, splunkVersion)
                .With(SplunkFlushOnShutdownAttribute, splunkFlushOnShutdown.ToString(CultureInfo.InvariantCulture))
                .With(DisposeSplunkSenderAttribute, disposeSplunkSender.ToString(CultureInfo.InvariantCulture)));

            provider.InitializeProvider(context, false);

            return provider;
        }

        #endregion // SplunkProvider Create Methods


        #region SplunkProvider Constructors

        /// <summary>
        /// Leaves m_sender null; the listener path fills it later through
        /// InitializeListenerIfNeeded.
        /// </summary>
        public SplunkProvider()
            : base()
        {
        }

        public SplunkProvider(string name)
            : base(name)
        {
        }

        #endregion // SplunkProvider Constructors


        #region Provider specific Methods

        /// <summary>
        /// Lists four attribute names: enabled, index, token and collector URI.
        /// </summary>
        protected override string[] GetSupportedAttributes()
        {
            return new string[] { EnabledAttribute, SplunkIndexAttribute, SplunkTokenAttribute, SplunkHttpEventCollectorUriAttribute }; // no need to pass in values 
        }

        #endregion


        #region Environment

        protected internal override CtxTraceListener InitializeProvider(Obrotro.Diagnostics.Tracing.SettingGetterContext context, bool isListener)
        {
            // Checked before taking the lock, so a null context throws even on an instance that is
            // already initialized.
            if (context == null) { throw new ArgumentNullException("context"); }

            lock (SyncRoot)
            {
                // m_initialized is checked under SyncRoot, so a second call, or a concurrent one,
                // returns at once without reading the context again and leaves m_sender as it is.
                if (m_initialized) { return this; }

                base.InitializeProvider(context, isListener);

                // A missing value means true; any text other than "True" or "False" (case is
                // ignored) makes Boolean.Parse throw FormatException.
                string disposeSplunkSenderAttribute = context.GetAttribute(DisposeSplunkSenderAttribute);
                m_disposeSplunkSender = (disposeSplunkSenderAttribute == null || Boolean.Parse(disposeSplunkSenderAttribute));
                // new Uri throws if the URI attribute is missing or malformed, and then neither
                // m_sender nor the settings below are set.
                m_sender = Obrotro.Diagnostics.Tracing.SplunkSender.GetInstance(
                    context.GetAttribute(SplunkIndexAttribute)
                    , context.GetAttribute(SplunkTokenAttribute)
                    , new Uri(context.GetAttribute(SplunkHttpEventCollectorUriAttribute))
                    , (TraceModule)null); // Passing null here gives us a "nerfed" instance so we don't attempt to trace our own errors via TraceModule

                var sender = m_sender;
                // The optional settings are copied only when RefCount is 1; with any other count
                // they are skipped, so the values this context carries for them do not take
                // effect.
                if (sender.RefCount == 1)
                {
                    var splunkThreadPriority = context.GetAttribute(SplunkThreadPriorityAttribute);
                    // Enum.Parse needs an exact ThreadPriority member name such as "BelowNormal"
                    // and throws ArgumentException for anything else.
                    if (splunkThreadPriority != null) { sender.Priority = (ThreadPriority)Enum.Parse(typeof(ThreadPriority), splunkThreadPriority); }

                    var splunkFlushOnShutdown = context.GetAttribute(SplunkFlushOnShutdownAttribute);
                    // Unlike the other optional settings, this one is always assigned when the
                    // block runs: a missing attribute sets it to true instead of keeping the
                    // sender's current value.
                    sender.FlushOnShutdown = splunkFlushOnShutdown == null || Boolean.Parse(splunkFlushOnShutdown);

                    var splunkSourceType = context.GetAttribute(SplunkSourceTypeAttribute);
                    if (splunkSourceType != null) { sender.SourceType = splunkSourceType; }

                    var splunkVersion = context.GetAttribute(SplunkVersionAttribute);
                    if (splunkVersion != null) { sender.Version = splunkVersion; }

                    var splunkPropertiesWrapper = context.GetAttribute(SplunkPropertiesWrapperAttribute);
                    if (splunkPropertiesWrapper != null) { sender.PropertiesWrapper = splunkPropertiesWrapper; }

                    var splunkPropertiesWrapperExclude = context.GetAttribute(SplunkPropertiesWrapperExcludeAttribute);
                    // The list is split on single spaces with empty entries dropped, so "a  b c"
                    // becomes ["a", "b", "c"]; tabs and commas are not separators.
                    if (splunkPropertiesWrapperExclude != null) { sender.PropertiesWrapperExclude = splunkPropertiesWrapperExclude.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries); }

                    var splunkExcludedProperties = context.GetAttribute(SplunkExcludedPropertiesAttribute);
                    if (splunkExcludedProperties != null) { sender.ExcludedProperties = splunkExcludedProperties.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries); }

                    var splunkEmbedJsonAlways = context.GetAttribute(SplunkEmbedJsonAlwaysAttribute);
                    // Set only when the attribute is present; "True" or "False" is accepted,
                    // anything else throws FormatException.
                    if (splunkEmbedJsonAlways != null) { sender.EmbedJsonAlways = Boolean.Parse(splunkEmbedJsonAlways); }
                }
            }

            return this;
        }

        /// <summary>
        /// Does nothing with the sender when called from a finalizer (disposing false) or when the
        /// sender is already null, so a second Dispose is harmless.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && m_sender != null)
            {
                try
                {
                    // When the flag is false the sender stays alive for other holders; the
                    // reference is dropped either way.
                    if (m_disposeSplunkSender) { m_sender.Dispose(); }
                    m_sender = null;
                }
                catch (Exception ex)
                {
                    // An exception from disposing the sender is reported through the system trace
                    // module rather than rethrown, so base.Dispose below still runs.
                    TraceModules.System.TraceError(ex.ToString());
                }
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
