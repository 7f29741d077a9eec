namespace Obrotro.Diagnostics.Tracing
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Text;

    /// <summary>
    /// Console provider; CDF 5 branded.
    /// </summary>
    /// <seealso cref="Obrotro.Diagnostics.Tracing.CtxTraceListener" />
    /// <seealso cref="Obrotro.Diagnostics.Tracing.ITraceProvider" />
    /// <seealso cref="Obrotro.Diagnostics.Tracing.ITraceProviderInfo" />
    /// <seealso cref="Obrotro.Diagnostics.Tracing.ICdfProviderBackend" />
    /// <seealso cref="Obrotro.Diagnostics.Tracing.ICdfCaptureTraceRecordHandler" />
    /// <seealso cref="Obrotro.Diagnostics.Tracing.ITraceWriter" />
    public class OldConsoleProvider : CtxTraceListener, ITraceProvider, ITraceProviderInfo, ICdfProviderBackend, ICdfCaptureTraceRecordHandler, ITraceWriter
    {
        /// <summary>
        /// Global sync object. Will be used for console output and configuration modifications.
        /// </summary>
        public static readonly object Sync = typeof(OldConsoleProvider);

        /// <summary>
        /// Name of attribute, which define behavior of provider in multi-thread environment.
        /// When this attribute switched ON [synchronized="true"] - ensures that ALL output operations are executed thread-safe.
        /// By default provider in multi-thread mode; attribute switched ON by default.
        /// </summary>
        public const string SynchronizedAttribute = "synchronized";

        /// <summary>
        /// Set only inside InitializeProvider; until then it stays false, so output written before
        /// initialization is not serialized on Sync.
        /// </summary>
        private bool m_isSynchronized;

        void ITraceWriter.TraceVerbose(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            // The time, thread id and cpu passed by the writer are ignored; only category, context
            // and message reach the console.
            InternalWrite(TraceCategory.Verbose, traceContext, message);
        }

        void ITraceWriter.TraceInformation(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            InternalWrite(TraceCategory.Information, traceContext, message);
        }

        void ITraceWriter.TraceWarning(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            InternalWrite(TraceCategory.Warning, traceContext, message);
        }

        void ITraceWriter.TraceError(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            InternalWrite(TraceCategory.Error, traceContext, message);
        }

        void ITraceWriter.TraceEntryExit(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            InternalWrite(TraceCategory.EntryExit, traceContext, message);
        }

        void ITraceWriter.TracePerformance(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            InternalWrite(TraceCategory.Performance, traceContext, message);
        }

        /// <summary>
        /// Writes a Verbose message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(string message)
        {
            InternalWrite(TraceCategory.Verbose, message);
        }

        /// <summary>
        /// Writes a Verbose message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(string format, params object[] args)
        {
            // Formatting uses the invariant culture so numbers and dates look the same on every
            // machine; a format that does not match args throws FormatException here, before
            // InternalWrite's catch can handle it.
            InternalWrite(TraceCategory.Verbose, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes an Information message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(string message)
        {
            InternalWrite(TraceCategory.Information, message);
        }

        /// <summary>
        /// Writes an Information message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(string format, params object[] args)
        {
            InternalWrite(TraceCategory.Information, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes a Warning message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(string message)
        {
            InternalWrite(TraceCategory.Warning, message);
        }

        /// <summary>
        /// Writes a Warning message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(string format, params object[] args)
        {
            InternalWrite(TraceCategory.Warning, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes an Error message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(string message)
        {
            InternalWrite(TraceCategory.Error, message);
        }

        /// <summary>
        /// Writes an Error message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(string format, params object[] args)
        {
            InternalWrite(TraceCategory.Error, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes an Entry/Exit message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit([CallerMemberName()] string message = "")
        {
            InternalWrite(TraceCategory.EntryExit, message);
        }

        /// <summary>
        /// Writes an Entry/Exit message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(string format, params object[] args)
        {
            InternalWrite(TraceCategory.EntryExit, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes a Performance message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(string message)
        {
            InternalWrite(TraceCategory.Performance, message);
        }

        /// <summary>
        /// Writes a Performance message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(string format, params object[] args)
        {
            InternalWrite(TraceCategory.Performance, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes a Verbose message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(TC traceContext, string message)
        {
            InternalWrite(TraceCategory.Verbose, traceContext, message);
        }

        /// <summary>
        /// Writes a Verbose message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(TC traceContext, string format, params object[] args)
        {
            // As with the context-free overloads, a bad format throws to the caller rather than
            // being routed to the system trace.
            InternalWrite(TraceCategory.Verbose, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes an Information message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TC traceContext, string message)
        {
            InternalWrite(TraceCategory.Information, traceContext, message);
        }

        /// <summary>
        /// Writes an Information message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TC traceContext, string format, params object[] args)
        {
            InternalWrite(TraceCategory.Information, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes a Warning message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TC traceContext, string message)
        {
            InternalWrite(TraceCategory.Warning, traceContext, message);
        }

        /// <summary>
        /// Writes a Warning message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TC traceContext, string format, params object[] args)
        {
            InternalWrite(TraceCategory.Warning, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes an Error message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TC traceContext, string message)
        {
            InternalWrite(TraceCategory.Error, traceContext, message);
        }

        /// <summary>
        /// Writes an Error message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TC traceContext, string format, params object[] args)
        {
            InternalWrite(TraceCategory.Error, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes an Entry/Exit message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(TC traceContext, [CallerMemberName()] string message = "")
        {
            InternalWrite(TraceCategory.EntryExit, traceContext, message);
        }

        /// <summary>
        /// Writes an Entry/Exit message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(TC traceContext, string format, params object[] args)
        {
            InternalWrite(TraceCategory.EntryExit, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes a Performance message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(TC traceContext, string message)
        {
            InternalWrite(TraceCategory.Performance, traceContext, message);
        }

        /// <summary>
        /// Writes a Performance message. If provider in synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(TC traceContext, string format, params object[] args)
        {
            InternalWrite(TraceCategory.Performance, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Gets a value indicating whether current TraceListener is thread safe or not.
        /// In synchronized mode, all output operations are executed thread-safe.
        /// </summary>
        public override bool IsThreadSafe => m_isSynchronized;

        /// <summary>
        /// Outputs CDF trace record to console. If provider in synchronized mode, all output operations are executed thread-safe.
        /// Used by CDF and Starter for centralized logging of all another providers content.
        /// </summary>
        /// <param name="traceRecord">Trace record instance.</param>
        public virtual void OnHandleRecord(ICdfTraceRecord traceRecord)
        {
            // Any failure while building or writing the line is reported to the system module
            // instead of propagating, so a broken record never stops the caller.
            try
            {
                // The thread-static builder is reused per thread; it must be released through
                // ReleaseLocalToString before the next GetLocal on this thread.
                var sb = ThreadStaticStringBuilder.GetLocal("[", 512)
                    .Append(traceRecord.ModuleName).Append("] [");

                StringBuilder capturedSb;
                // Only Error and Warning get colour; every other class prints in the console's
                // current colour. This path never takes the Sync lock, even in synchronized mode.
                switch (traceRecord.Class)
                {
                    case CdfClass.Error:
                        capturedSb = sb.Append(CdfClass.Error).Append("] ").Append(traceRecord.Message);

                        // A zero line number means no source location was captured, so Method,
                        // File and Line are left out and only the comment, if any, is bracketed.
                        if (traceRecord.Line != 0)
                        {
                            capturedSb.Append(" [");
                            capturedSb.Append("Method=");
                            capturedSb.Append(traceRecord.Method);
                            capturedSb.Append(", File=");
                            capturedSb.Append(traceRecord.File);
                            capturedSb.Append(", Line=");
                            capturedSb.Append(traceRecord.Line);

                            if (traceRecord.Comment != null)
                            {
                                capturedSb.Append(", ");
                                capturedSb.Append(traceRecord.Comment);
                            }

                            capturedSb.Append(']');
                        }
                        else if (traceRecord.Comment != null)
                        {
                            capturedSb.Append(" [");
                            capturedSb.Append(traceRecord.Comment);
                            capturedSb.Append(']');
                        }

                        var str = ThreadStaticStringBuilder.ReleaseLocalToString(capturedSb);

                        // Colour is console-wide state; ResetColor must follow WriteLine or later
                        // output keeps the colour.
                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.WriteLine(str);
                        Console.ResetColor();
                        break;
                    case CdfClass.Warning:
                        capturedSb = sb.Append(CdfClass.Warning).Append("] ").Append(traceRecord.Message);

                        if (traceRecord.Line != 0)
                        {
                            capturedSb.Append(" [");
                            capturedSb.Append("Method=");
                            capturedSb.Append(traceRecord.Method);
                            capturedSb.Append(", File=");
                            capturedSb.Append(traceRecord.File);
                            capturedSb.Append(", Line=");
                            capturedSb.Append(traceRecord.Line);

                            if (traceRecord.Comment != null)
                            {
                                capturedSb.Append(", ");
                                capturedSb.Append(traceRecord.Comment);
                            }

                            capturedSb.Append(']');
                        }
                        else if (traceRecord.Comment != null)
                        {
                            capturedSb.Append(" [");
                            capturedSb.Append(traceRecord.Comment);
                            capturedSb.Append(']');
                        }

                        str = ThreadStaticStringBuilder.ReleaseLocalToString(capturedSb);

                        Console.ForegroundColor = ConsoleColor.Yellow;
                        Console.WriteLine(str);
                        Console.ResetColor();
                        break;
                    default:
                        capturedSb = sb.Append(traceRecord.Class)
                            .Append("] ")
                            .Append(traceRecord.Message);

                        if (traceRecord.Line != 0)
                        {
                            capturedSb.Append(" [");
                            capturedSb.Append("Method=");
                            capturedSb.Append(traceRecord.Method);
                            capturedSb.Append(", File=");
                            capturedSb.Append(traceRecord.File);
                            capturedSb.Append(", Line=");
                            capturedSb.Append(traceRecord.Line);

                            if (traceRecord.Comment != null)
                            {
                                capturedSb.Append(", ");
                                capturedSb.Append(traceRecord.Comment);
                            }

                            capturedSb.Append(']');
                        }
                        else if (traceRecord.Comment != null)
                        {
                            capturedSb.Append(" [");
                            capturedSb.Append(traceRecord.Comment);
                            capturedSb.Append(']');
                        }

                        str = ThreadStaticStringBuilder.ReleaseLocalToString(capturedSb);

                        Console.WriteLine(str);
                        break;
                }
            }
            catch (Exception ex)
            {
                TraceModules.System.TraceError(ex.ToString());
            }
        }

        /// <summary>
        /// Core output method. All derived classes must call this method to 'send' message in the listener.
        /// </summary>
        /// <param name="eventCache">A <see cref="TraceEventCache" /> object that contains the current process ID, thread ID, and stack trace information.</param>
        /// <param name="source">A name used to identify the output, typically the name of the application that generated the trace event.</param>
        /// <param name="traceCategory">One or more of the <see cref="TraceCategory"/> values specifying the trace category of the event.</param>
        /// <param name="message">The message to write.</param>
        public override void ListenerWrite(TraceEventCache eventCache, string source, TraceCategory traceCategory, string message)
        {
            // Lazily initializes the listener so the first message after construction is written
            // with configured settings.
            InitializeListenerIfNeeded();

            InternalWrite(traceCategory, message);
        }

        private void InternalWrite(TraceCategory traceCategory, string message)
        {
            try
            {
                var sb = ThreadStaticStringBuilder.GetLocal("[", 512);

                // An empty module name drops the module bracket, giving "[Category] message"
                // instead of "[Module] [Category] message".
                if (m_moduleName.Length > 0)
                {
                    sb.Append(m_moduleName);
                    sb.Append("] [");
                }

                sb.Append(traceCategory.Name);
                sb.Append("] ");
                sb.Append(message);

                var str = ThreadStaticStringBuilder.ReleaseLocalToString(sb);

                InternalWrite(traceCategory.Index, str);
            }
            catch (Exception ex)
            {
                TraceModules.System.TraceError(ex.ToString());
            }
        }

        private void InternalWrite(TraceCategory traceCategory, TC traceContext, string message)
        {
            try
            {
                var sb = ThreadStaticStringBuilder.GetLocal("[", 512);

                if (m_moduleName.Length > 0)
                {
                    sb.Append(m_moduleName);
                    sb.Append("] [");
                }

                sb.Append(traceCategory.Name);
                sb.Append("] ");
                sb.Append(message);
                sb.Append(" [");
                // Context text is escaped before it is placed between brackets so it is kept apart
                // from the surrounding line format.
                sb.Append(TC.EscapeMetadata(traceContext.InternalToString()));
                sb.Append(']');

                var str = ThreadStaticStringBuilder.ReleaseLocalToString(sb);

                InternalWrite(traceCategory.Index, str);
            }
            catch (Exception ex)
            {
                TraceModules.System.TraceError(ex.ToString());
            }
        }

        /// <summary>
        /// Category indexes below Warning's are treated as more severe (red), above as less severe
        /// (plain), and equal as warning (yellow).
        /// </summary>
        private void InternalWrite(int categoryIndex, string message)
        {
            if (m_isSynchronized)
            {
                // The whole colour-write-reset sequence is held under the lock so another thread
                // cannot change the colour between the set and the write.
                lock (Sync)
                {
                    if (categoryIndex < TraceCategory.Warning.Index)
                    {
                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.WriteLine(message);
                        Console.ResetColor();
                    }
                    else if (categoryIndex > TraceCategory.Warning.Index)
                    {
                        Console.WriteLine(message);
                    }
                    else
                    {
                        Console.ForegroundColor = ConsoleColor.Yellow;
                        Console.WriteLine(message);
                        Console.ResetColor();
                    }
                }
            }
            else
            {
                if (categoryIndex < TraceCategory.Warning.Index)
                {
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine(message);
                    Console.ResetColor();
                }
                else if (categoryIndex > TraceCategory.Warning.Index)
                {
                    Console.WriteLine(message);
                }
                else
                {
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.WriteLine(message);
                    Console.ResetColor();
                }
            }
        }

        /// <summary>
        /// Creates and initializes the provider instance, and inserts into its internal cache.
        /// </summary>
        /// <param name="name">Provider name to create.</param>
        /// <param name="isSynchronized">Determinate provider behavior in multi-thread environment.
        /// When passed value is true - ensures that ALL output operations are executed thread-safe.
        /// By default provider in multi-thread mode; attribute passed with true by default.</param>
        /// <returns>Returns created provider.</returns>
        public static OldConsoleProvider Create(string name, bool isSynchronized = true)
        {
            // Returns a cached instance for the same name; its synchronized setting is kept and
            // isSynchronized is then ignored. The cast throws if a different listener type was
            // cached under this name.
            if (LookupInstance<CtxTraceListener>(name, out var listener))
            {
                return (OldConsoleProvider)listener;
            }

            var newProvider = new OldConsoleProvider(name);

            // The flag is passed as a string setting and read back as text in InitializeProvider,
            // the same way a configured attribute would be.
            var context = new SettingGetterContext(newProvider, ((SettingGetter)null).With(SynchronizedAttribute, isSynchronized.ToString()));

            newProvider.InitializeProvider(context, false);

            return newProvider;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="T:OldConsoleProvider"/> class.
        /// </summary>
        public OldConsoleProvider()
        {
            // Do nothing
        }

        /// <summary>
        /// Initializes a new instance of <see cref="T:OldConsoleProvider"/> class.
        /// </summary>
        /// <param name="name">Provider name to create.</param>
        public OldConsoleProvider(string name)
            : base(name)
        {
            // Do nothing
        }

        /// <summary>
        /// Gets collection of core, supported provider attributes.
        /// Use it, for pass-thru this collection to other provider initializing methods.
        /// </summary>
        /// <returns>Collection of core, supported provider attributes.</returns>
        protected override string[] GetSupportedAttributes()
        {
            return new[]
            {
                EnabledAttribute,
                SynchronizedAttribute
            };
        }

        /// <summary>
        /// Inits/configures the provider: sets internal variables and fields; reads additional attributes.
        /// </summary>
        /// <param name="context">Getter context on which provider works.</param>
        /// <param name="isListener">Is current provider as listener or as 'destination'.</param>
        /// <returns>Returns initialized/configured listener instance.</returns>
        protected internal override CtxTraceListener InitializeProvider(SettingGetterContext context, bool isListener)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            lock (SyncRoot)
            {
                // A second initialization is a no-op, so settings from the first call stay in
                // effect.
                if (m_initialized)
                {
                    return this;
                }

                var value = context.GetAttribute(SynchronizedAttribute);
                if (value == null)
                {
                    value = bool.TrueString; // Use [true] by default
                }
                // Only a case-insensitive "True" enables synchronization; any other text, such as
                // "yes" or "1", turns it off.
                m_isSynchronized = System.String.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase);

                // Base initialization runs after m_isSynchronized is set, so the flag is already
                // in place when the base finishes setting up.
                base.InitializeProvider(context, isListener);
            }

            return this;
        }
    }
}
