namespace Obrotro.Diagnostics.Tracing
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Kind of empty provider, that allow you to 'trace' in any provider code
    /// without errors and relative behavior. Class can be used to initialize
    /// variables who requires non-null provider value, for example constructor
    /// params and etc.
    /// </summary>
    /// <seealso cref="Obrotro.Diagnostics.Tracing.ITraceProvider" />
    /// <seealso cref="Obrotro.Diagnostics.Tracing.ITraceProviderInfo" />
    /// <seealso cref="Obrotro.Diagnostics.Tracing.ITraceWriter" />
    [Serializable]
    public class NullProvider : ITraceProvider, ITraceProviderInfo, ITraceWriter
    {
        /// <summary>
        /// Explicit ITraceWriter members discard the message, time, thread id and cpu, so calls
        /// made through the interface cost nothing and never throw.
        /// </summary>
        void ITraceWriter.TraceVerbose(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            // Do nothing
        }

        void ITraceWriter.TraceInformation(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            // Do nothing
        }

        void ITraceWriter.TraceWarning(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            // Do nothing
        }

        void ITraceWriter.TraceError(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            // Do nothing
        }

        void ITraceWriter.TraceEntryExit(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            // Do nothing
        }

        void ITraceWriter.TracePerformance(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            // Do nothing
        }

        /// <summary>
        /// Initializes a new instance of <see cref="NullProvider"/> class.
        /// </summary>
        public NullProvider()
        {
            ModuleName = "";
            // The empty module name still yields a deterministic name-based guid, so every default
            // instance reports the same ModuleGuid.
            ModuleGuid = Rfc4122.GenerateGuidFromName(ModuleName).ToString();
        }

        /// <summary>
        /// Initializes a new instance of <see cref="NullProvider"/> class.
        /// </summary>
        /// <param name="moduleName">Module name.</param>
        /// <exception cref="ArgumentNullException">If moduleName == null.</exception>
        public NullProvider(string moduleName)
        {
            ModuleName = moduleName ?? throw new ArgumentNullException(nameof(moduleName));

            // A guid recorded for this module name wins; the name-based guid is only the fallback,
            // so the same name can give different guids on machines with and without a recorded
            // entry.
            var moduleGuid = CdfRegistry.TryGetModuleGuidFromRegistry(moduleName);
            if (moduleGuid == null)
            {
                // Generated from ModuleName, which the null check above guarantees is non-null, so
                // GenerateGuidFromName cannot throw ArgumentNullException here.
                moduleGuid = Obrotro.Diagnostics.Tracing.Rfc4122.GenerateGuidFromName(ModuleName).ToString();
            }

            ModuleGuid = moduleGuid;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="NullProvider"/> class.
        /// </summary>
        /// <param name="moduleName">Module name.</param>
        /// <param name="moduleGuid">Unique module identifier.</param>
        /// <exception cref="ArgumentNullException">If moduleName == null or moduleGuid == null.</exception>
        public NullProvider(string moduleName, string moduleGuid)
        {
            // Both values are stored as given, with no lookup and no check that moduleGuid is a
            // well-formed guid.
            ModuleName = moduleName ?? throw new ArgumentNullException(nameof(moduleName));
            ModuleGuid = moduleGuid ?? throw new ArgumentNullException(nameof(moduleGuid));
        }

        /// <summary>
        /// Gets module name.
        /// </summary>
        public string ModuleName { get; private set; }

        /// <summary>
        /// Gets unique module guid.
        /// </summary>
        public string ModuleGuid { get; private set; }

        /// <summary>
        /// Do nothing.
        /// </summary>
        /// <param name="message">Message, which would be traced.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(string message)
        {
            // Do nothing
        }

        /// <summary>
        /// Do nothing.
        /// </summary>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(string format, params object[] args)
        {
            // Do nothing
        }

        /// <summary>
        /// Do nothing.
        /// </summary>
        /// <param name="message">Message, which would be traced.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(string message)
        {
            // Do nothing
        }

        /// <summary>
        /// Do nothing.
        /// </summary>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(string format, params object[] args)
        {
            // Do nothing
        }

        /// <summary>
        /// Do nothing.
        /// </summary>
        /// <param name="message">Message, which would be traced.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(string message)
        {
            // Do nothing
        }

        /// <summary>
        /// Do nothing.
        /// </summary>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(string format, params object[] args)
        {
            // Do nothing
        }

        /// <summary>
        /// Do nothing.
        /// </summary>
        /// <param name="message">Message, which would be traced.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(string message)
        {
            // Do nothing
        }

        /// <summary>
        /// Do nothing.
        /// </summary>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(string format, params object[] args)
        {
            // Do nothing
        }

        /// <summary>
        /// Do nothing.
        /// </summary>
        /// <param name="message">Message, which would be traced.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit([CallerMemberName()] string message = "")
        {
            // Do nothing
        }

        /// <summary>
        /// Do nothing.
        /// </summary>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(string format, params object[] args)
        {
            // Do nothing
        }

        /// <summary>
        /// Do nothing.
        /// </summary>
        /// <param name="message">Message, which would be traced.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(string message)
        {
            // Do nothing
        }

        /// <summary>
        /// Do nothing.
        /// </summary>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(string format, params object[] args)
        {
            // Do nothing
        }

        /// <summary>
        /// Writes a Verbose message. Does nothing.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(TC traceContext, string message)
        {
            // Do nothing
        }

        /// <summary>
        /// Writes a Verbose message. Does nothing.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(TC traceContext, string format, params object[] args)
        {
            // Do nothing
        }

        /// <summary>
        /// Writes an Information message. Does nothing.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TC traceContext, string message)
        {
            // Do nothing
        }

        /// <summary>
        /// Writes an Information message. Does nothing.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TC traceContext, string format, params object[] args)
        {
            // Do nothing
        }

        /// <summary>
        /// Writes a Warning message. Does nothing.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TC traceContext, string message)
        {
            // Do nothing
        }

        /// <summary>
        /// Writes a Warning message. Does nothing.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TC traceContext, string format, params object[] args)
        {
            // Do nothing
        }

        /// <summary>
        /// Writes an Error message. Does nothing.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TC traceContext, string message)
        {
            // Do nothing
        }

        /// <summary>
        /// Writes an Error message. Does nothing.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TC traceContext, string format, params object[] args)
        {
            // Do nothing
        }

        /// <summary>
        /// Writes an Entry/Exit message. Does nothing.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(TC traceContext, [CallerMemberName()] string message = "")
        {
            // Do nothing
        }

        /// <summary>
        /// Writes an Entry/Exit message. Does nothing.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(TC traceContext, string format, params object[] args)
        {
            // Do nothing
        }

        /// <summary>
        /// Writes a Performance message. Does nothing.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="message">The message to write.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(TC traceContext, string message)
        {
            // Do nothing
        }

        /// <summary>
        /// Writes a Performance message. Does nothing.
        /// </summary>
        /// <param name="traceContext">Trace context.</param>
        /// <param name="format">The message or format, followed with arguments.</param>
        /// <param name="args">Optional arguments.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(TC traceContext, string format, params object[] args)
        {
            // Do nothing
        }
    }
}
