#region Using statements

using System;
using System.Globalization;
using System.Runtime.CompilerServices;

#endregion

namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// Represents a specialized TraceModuleEx that supports dual-replication of trace data to either another CDF
    /// module or an alternative trace provider, enabling enhanced logging scenarios.
    /// </summary>
    /// <remarks>CdfDualModule extends TraceModuleEx by providing the ability to replicate trace output to a
    /// secondary module. Choose the constructor that matches your requirements for moduleName, installer type, GUIDs, or dynamic
    /// configuration sources. Replication behavior is determined by the type of provider of the module assigned as
    /// replicateToModule; if no replication target is specified, only the primary module is used.</remarks>
    public class CdfDualModule : TraceModuleEx
    {
        /// <summary>
        /// Initializes a new instance of the CdfDualModule class using the specified trace module installer type.
        /// </summary>
        /// <remarks>Use this constructor to create a CdfDualModule instance that can participate in
        /// dual tracing scenarios, optionally replicating trace output to another TraceModule.</remarks>
        /// <param name="traceModuleInstallerType">The type object that specifies the installer for the trace module associated with this instance.</param>
        /// <param name="replicateToModule">An optional destination TraceModule to replicate trace output to. Specify null to disable replication.</param>
        public
        CdfDualModule
        (
            Type        traceModuleInstallerType
            ,TraceModule replicateToModule = null
        )
        {
            // A replicating provider type is picked from the target module's provider; with no
            // target the factory gets null and the default provider is used.
            SetProvider(TraceProviderFactory.CreateProvider(
                                     traceModuleInstallerType
                                    ,ChangeCategoryFilter
                                    ,settingGetter: null
                                    ,replicatingProviderTypeName: GetReplicatingProviderTypeName(replicateToModule)
                    )
            );
            // This must run after SetProvider because it casts the new provider to
            // IReplicatingProvider.
            SetReplicateToModule(replicateToModule);
        }

        /// <summary>
        /// Initializes a new instance of the CdfDualModule class using the specified trace module installer type and
        /// setting getter.
        /// </summary>
        /// <param name="traceModuleInstallerType">The type object that specifies the installer for the trace module associated with this instance.</param>
        /// <param name="settingGetter">The delegate used to read the settings of the trace provider.</param>
        /// <param name="replicateToModule">An optional destination TraceModule to replicate trace output to. Specify null to disable replication.</param>
        public
        CdfDualModule
        (
            Type        traceModuleInstallerType
            ,SettingGetter
                        settingGetter
            ,TraceModule replicateToModule = null
        )
        {
            SetProvider(TraceProviderFactory.CreateProvider(
                                     traceModuleInstallerType
                                    ,ChangeCategoryFilter
                                    ,settingGetter: settingGetter
                                    ,replicatingProviderTypeName: GetReplicatingProviderTypeName(replicateToModule)
                    )
            );
            SetReplicateToModule(replicateToModule);
        }

        /// <summary>
        /// Initializes a new instance of the CdfDualModule class using the specified module name.
        /// </summary>
        /// <param name="moduleName">The name of the trace module.</param>
        /// <param name="replicateToModule">An optional destination TraceModule to replicate trace output to. Specify null to disable replication.</param>
        public
        CdfDualModule
        (
            string      moduleName
            ,TraceModule replicateToModule = null
        )
        {
            // A null module GUID is passed for the name-only overloads.
            SetProvider(TraceProviderFactory.CreateProvider(
                                     moduleName
                                    ,null
                                    ,ChangeCategoryFilter
                                    ,settingGetter: null
                                    ,replicatingProviderTypeName: GetReplicatingProviderTypeName(replicateToModule)
                    )
            );
            SetReplicateToModule(replicateToModule);
        }

        /// <summary>
        /// Initializes a new instance of the CdfDualModule class using the specified module name and setting getter.
        /// </summary>
        /// <param name="moduleName">The name of the trace module.</param>
        /// <param name="settingGetter">The delegate used to read the settings of the trace provider.</param>
        /// <param name="replicateToModule">An optional destination TraceModule to replicate trace output to. Specify null to disable replication.</param>
        public
        CdfDualModule
        (
            string      moduleName
            ,SettingGetter
                        settingGetter
            ,TraceModule replicateToModule = null
        )
        {
            SetProvider(TraceProviderFactory.CreateProvider(
                                     moduleName
                                    ,null
                                    ,ChangeCategoryFilter
                                    ,settingGetter: settingGetter
                                    ,replicatingProviderTypeName: GetReplicatingProviderTypeName(replicateToModule)
                    )
            );
            SetReplicateToModule(replicateToModule);
        }

        /// <summary>
        /// Initializes a new instance of the CdfDualModule class using the specified module name and module GUID.
        /// </summary>
        /// <param name="moduleName">The name of the trace module.</param>
        /// <param name="moduleGuid">The GUID of the trace module.</param>
        /// <param name="replicateToModule">An optional destination TraceModule to replicate trace output to. Specify null to disable replication.</param>
        public
        CdfDualModule
        (
            string      moduleName
            ,string     moduleGuid
            ,TraceModule replicateToModule = null
        )
        {
            SetProvider(TraceProviderFactory.CreateProvider(
                                     moduleName
                                    ,moduleGuid
                                    ,ChangeCategoryFilter
                                    ,settingGetter: null
                                    ,replicatingProviderTypeName: GetReplicatingProviderTypeName(replicateToModule)
                    )
            );
            SetReplicateToModule(replicateToModule);
        }

        /// <summary>
        /// Initializes a new instance of the CdfDualModule class using the specified module name, module GUID and
        /// setting getter.
        /// </summary>
        /// <param name="moduleName">The name of the trace module.</param>
        /// <param name="moduleGuid">The GUID of the trace module.</param>
        /// <param name="settingGetter">The delegate used to read the settings of the trace provider.</param>
        /// <param name="replicateToModule">An optional destination TraceModule to replicate trace output to. Specify null to disable replication.</param>
        public
        CdfDualModule
        (
            string      moduleName
            ,string     moduleGuid
            ,SettingGetter
                        settingGetter
            ,TraceModule replicateToModule = null
        )
        {
            SetProvider(TraceProviderFactory.CreateProvider(
                                     moduleName
                                    ,moduleGuid
                                    ,ChangeCategoryFilter
                                    ,settingGetter: settingGetter
                                    ,replicatingProviderTypeName: GetReplicatingProviderTypeName(replicateToModule)
                    )
            );
            SetReplicateToModule(replicateToModule);
        }

        private static
        string
        GetReplicatingProviderTypeName
        (
            TraceModule replicateToModule
        )
        {
            if (replicateToModule != null)
            {
                // A CDF target gets the CDF-to-CDF provider; any other provider type gets the
                // CDF-to-other provider.
                if (replicateToModule.TraceProvider is CdfProvider)
                {
                    // The assembly-qualified name lets the factory load the type by name.
                    return typeof(CdfToCdfDualProvider).AssemblyQualifiedName;
                }
                return typeof(CdfToOtherDualProvider).AssemblyQualifiedName;
            }
            // Null means no replication, which also makes SetReplicateToModule do nothing.
            return null;
        }

        private
        void
        SetReplicateToModule
        (
            TraceModule replicateToModule
        )
        {
            // With no target nothing is linked, so the provider need not support
            // IReplicatingProvider.
            if (replicateToModule == null)
            {
                return;
            }
            ((IReplicatingProvider)TraceProvider).ReplicateToProvider
                                    = replicateToModule.TraceProvider;
        }
    }

    /// <summary>
    /// Provides dual-destination trace output by delivering all trace events to two CDF modules
    /// simultaneously.
    /// </summary>
    /// <remarks>CdfToCdfDualProvider is useful for scenarios where trace data must be replicated across
    /// multiple destinations, such as for redundancy, diagnostics, or integration with multiple monitoring systems.
    /// Each trace event is forwarded to both the primary and the replicate module while the replicate module is capturing.</remarks>
    class CdfToCdfDualProvider : CdfProvider, ITraceProvider, ITraceProviderInfo, IReplicatingProvider
    {
        /// <summary>
        /// This field is set only while the target is capturing and is null otherwise; writes use
        /// it directly, so a stopped target receives nothing.
        /// </summary>
        private CdfProvider m_replicateTo;
        /// <summary>
        /// This is the assigned target, whether or not it is capturing; event handlers are attached
        /// to it.
        /// </summary>
        private CdfProvider m_replicateToProvider;

        /// <summary>
        /// Initializes a new instance of the CdfToCdfDualProvider class.
        /// </summary>
        public
        CdfToCdfDualProvider
        ()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CdfToCdfDualProvider class using the specified provider name.
        /// </summary>
        /// <remarks>Use this overload when you need to identify or customize
        /// the provider instance at creation time.</remarks>
        /// <param name="name">The name to assign to the provider instance. This value is used to uniquely identify the provider within the
        /// system.</param>
        public
        CdfToCdfDualProvider
        (
            string      name
        )
        :
        base(name)
        {
        }

        /// <summary>
        /// Gets or sets the trace provider to which events are replicated.
        /// </summary>
        /// <remarks>All trace events are duplicated to the specified provider. Assigning a new value
        /// will replace any previously assigned replication target.</remarks>
        public
        ITraceProvider
        ReplicateToProvider
        {
            get { return m_replicateToProvider; }
            // Setting the same target again returns early, so the handler is never attached twice.
            set
            {
                // When over-riding ReplicateToProvider (if any), remove the event handlers
                if (m_replicateToProvider == value)
                {
                    return;
                }
                // The handler is detached from the old target before the new one is set.
                if (m_replicateToProvider != null)
                {
                     m_replicateToProvider.CaptureSessionChanged
                                            -= ReplicateToProvider_CaptureSessionChanged;
                }
                if (value != null)
                {
                     // A target that is not a CdfProvider makes this cast throw.
                     m_replicateToProvider  = (CdfProvider)value;
                    // When setting ReplicateToProvider, hook up the event handlers
                    lock (m_replicateToProvider.SyncRoot)
                    {
                        m_replicateToProvider.CaptureSessionChanged
                                            += ReplicateToProvider_CaptureSessionChanged;
                        m_replicateTo       = m_replicateToProvider.IsCapturing ? m_replicateToProvider : null;
                    }
                }
                else
                {
                     // When cleared, both the target field and m_replicateTo are reset.
                     m_replicateToProvider  = null;
                     m_replicateTo          = null;
                }
            }
        }

        /// <summary>
        /// This tracks the target's capture state, so replication starts and stops as the target's
        /// session turns on and off.
        /// </summary>
        private void
        ReplicateToProvider_CaptureSessionChanged
        (
            object      sender
            ,CdfCaptureChangedEventArgs
                        e
        )
        {
            // The capture session may be turned on or off when configOptions are changed
            if (m_replicateToProvider != null)
            {
                // This uses the same lock as the setter, so a state change does not interleave
                // with the target being set.
                lock (m_replicateToProvider.SyncRoot)
                {
                    m_replicateTo       = e.IsCapturing ? m_replicateToProvider : null;
                }
            }
        }

        /// <summary>
        /// Releases resources used by the provider and removes event handlers as needed.
        /// </summary>
        /// <remarks>When disposing is true, event handlers are removed from the replicate-to provider to
        /// prevent memory leaks. Override this method to add custom cleanup logic, and always call the base
        /// implementation to ensure proper resource disposal.</remarks>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override
        void
        Dispose
        (
            bool        disposing
        )
        {
            if (disposing)
            {
                // The IsDisposed check under SyncRoot makes a second Dispose skip detaching the
                // handler.
                lock (SyncRoot)
                {
                    if (IsDisposed == false)
                    {
                         // When disposing, remove the event handlers
                         ReplicateToProvider = null;
                    }
                }
            }
            // The base class always disposes, even when disposing is false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Writes a verbose-level trace message to both the current trace outputs.
        /// </summary>
        /// <param name="message">The message to include in the trace record. Cannot be null or empty.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceVerbose
        (
            string message
        )
        {
            // Every overload reads m_replicateTo at call time, so a capture change takes effect on
            // the next message.
            ReplicatingWrite(m_replicateTo, TraceCategory.Verbose, LogLevel.Verbose, message);
        }

        /// <summary>
        /// Writes a verbose diagnostic message to all configured output targets using the specified format and
        /// arguments.
        /// </summary>
        /// <remarks>This method formats the message using the invariant culture before writing, ensuring
        /// consistent output regardless of the application's current culture. Use this method for detailed diagnostic
        /// output intended for troubleshooting or debugging purposes.</remarks>
        /// <param name="format">A composite format string that specifies how to format the message. The format string uses the same syntax as
        /// String.Format.</param>
        /// <param name="args">An array of objects to format using the specified format string. The array can be empty, but not null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceVerbose
        (
            string      format
            ,params object[]
                        args
        )
        {
            // The format overloads build the text with the invariant culture before writing, so
            // both destinations get the same string.
            ReplicatingWrite(m_replicateTo, TraceCategory.Verbose, LogLevel.Verbose, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes an informational message to both the current trace output destinations.
        /// </summary>
        /// <param name="message">The message to record as informational. Cannot be null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceInformation
        (
            string      message
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Information, LogLevel.Info, message);
        }

        /// <summary>
        /// Writes an informational message to both the current trace output targets using the specified format and
        /// arguments.
        /// </summary>
        /// <remarks>This method formats the message using the invariant culture before writing, ensuring
        /// consistent output regardless of the current application culture.</remarks>
        /// <param name="format">A composite format string that specifies how to format the message. Cannot be null.</param>
        /// <param name="args">An array of objects to format as part of the message. The array can be empty, but not null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceInformation
        (
            string      format
            ,params object[]
                        args
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Information, LogLevel.Info, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes a warning message to both the current trace output and the designated replicate target.
        /// </summary>
        /// <param name="message">The message to include in the warning trace. Cannot be null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceWarning
        (
            string      message
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Warning, LogLevel.Warning, message);
        }

        /// <summary>
        /// Writes a warning message to both the current trace output and the designated replication target using the
        /// specified format and arguments.
        /// </summary>
        /// <param name="format">A composite format string that specifies how to format the warning message. Cannot be null.</param>
        /// <param name="args">An array of objects to format within the message. The array can be empty, but not null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceWarning
        (
            string      format
            ,params object[]
                        args
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Warning, LogLevel.Warning, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes an error message to both the current trace output and the designated replication target.
        /// </summary>
        /// <param name="message">The error message to record. Cannot be null or empty.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceError
        (
            string      message
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Error, LogLevel.Error, message);
        }

        /// <summary>
        /// Writes a formatted error message to both the current trace output and the designated replicate trace output.
        /// </summary>
        /// <remarks>This method replicates trace output to both the primary trace and a secondary trace
        /// target (if configured). The message is formatted using the invariant culture, ensuring consistent output
        /// regardless of the application's current culture settings.</remarks>
        /// <param name="format">A composite format string that specifies how to format the error message. Cannot be null.</param>
        /// <param name="args">An array of objects to format within the error message. The array can be empty, but not null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceError
        (
            string      format
            ,params object[]
                        args
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Error, LogLevel.Error, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes a trace entry or exit message to both the current trace output and the designated replication target.
        /// </summary>
        /// <param name="message">The message to include in the trace entry or exit. If not specified, the name of the calling member is
        /// used.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceEntryExit
        (
            [CallerMemberName]
            string      message = ""
        )
        {
            // The message default comes from the caller's member name, which the compiler fills
            // in.
            ReplicatingWrite(m_replicateTo, TraceCategory.EntryExit, LogLevel.Entry, message);
        }

        /// <summary>
        /// Writes a trace entry or exit message to the current trace output and the designated replicate trace target.
        /// </summary>
        /// <param name="format">A composite format string that specifies how to format the trace message.</param>
        /// <param name="args">An array of objects to format into the message. The array can be empty, but not null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceEntryExit
        (
            string      format
            ,params object[]
                        args
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.EntryExit, LogLevel.Entry, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes a performance trace entry to both the current trace output and the designated replication target.
        /// </summary>
        /// <param name="message">The message to include in the performance trace record. Cannot be null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TracePerformance
        (
            string      message
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Performance, LogLevel.PerformanceInfo, message);
        }

        /// <summary>
        /// Writes a formatted performance trace message to both the current trace output and the designated replicate
        /// trace target.
        /// </summary>
        /// <remarks>Use this method to record performance information in both trace destinations
        /// simultaneously. The message is formatted using the invariant culture, ensuring consistent output regardless
        /// of the current application culture.</remarks>
        /// <param name="format">A composite format string that specifies how to format the trace message. Cannot be null.</param>
        /// <param name="args">An array of objects to format within the message. The array can be empty, but not null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TracePerformance
        (
            string      format
            ,params object[]
                        args
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Performance, LogLevel.PerformanceInfo, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes a verbose trace message with the specified trace context to both the current trace output and the
        /// designated replicate trace target.
        /// </summary>
        /// <remarks>Use this method to record detailed trace information that may be useful for debugging
        /// or troubleshooting. The message will be written to both the primary trace output and the replicate trace
        /// target, if configured.</remarks>
        /// <param name="traceContext">The trace context that identifies the source and scope of the trace message. Cannot be null.</param>
        /// <param name="message">The trace message to record. Cannot be null or empty.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceVerbose
        (
            TC          traceContext
            ,string     message
        )
        {
            // The context overloads pass the TC on so that both destinations record the same
            // context.
            ReplicatingWrite(m_replicateTo, TraceCategory.Verbose, LogLevel.Verbose, traceContext, message);
        }

        /// <summary>
        /// Writes a verbose diagnostic message using the specified trace context and message format.
        /// </summary>
        /// <remarks>This method is intended for detailed diagnostic output and carries trace context
        /// information. It formats the message using the invariant culture to ensure consistent output regardless of
        /// the application's culture settings.</remarks>
        /// <param name="traceContext">The trace context providing information about the current operation or thread.</param>
        /// <param name="format">A composite format string that specifies how to format the message.</param>
        /// <param name="args">An array of objects to format into the message. The array can be empty, but not null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceVerbose
        (
            TC          traceContext
            ,string     format
            ,params object[]
                        args
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Verbose, LogLevel.Verbose, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes an informational message to both the current trace output and the designated replication target.
        /// </summary>
        /// <param name="traceContext">The trace context associated with the message.</param>
        /// <param name="message">The message to record as informational.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceInformation
        (
            TC          traceContext
            ,string     message
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Information, LogLevel.Info, traceContext, message);
        }

        /// <summary>
        /// Writes an informational message to the trace log, including contextual information.
        /// </summary>
        /// <remarks>This method formats the message using the invariant culture before logging. Use this
        /// method to record important operational events or status updates within the application.</remarks>
        /// <param name="traceContext">The trace context associated with the message, providing additional diagnostic information.</param>
        /// <param name="format">A composite format string that specifies how to format the informational message.</param>
        /// <param name="args">An array of objects to format within the message. The array can be empty, but not null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceInformation
        (
            TC          traceContext
            ,string     format
            ,params object[]
                        args
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Information, LogLevel.Info, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes a warning message to both the current trace output and the designated replication target.
        /// </summary>
        /// <param name="traceContext">The trace context associated with the warning message.</param>
        /// <param name="message">The warning message to record.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceWarning
        (
            TC          traceContext
            ,string     message
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Warning, LogLevel.Warning, traceContext, message);
        }

        /// <summary>
        /// Writes a warning message to the current trace output and the designated replication trace target.
        /// </summary>
        /// <param name="traceContext">The trace context that identifies the source and category of the trace message.</param>
        /// <param name="format">A composite format string that specifies how to format the warning message. Cannot be null.</param>
        /// <param name="args">An array of objects to include in the formatted message. The array can be empty, but not null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceWarning
        (
            TC          traceContext
            ,string     format
            ,params object[]
                        args
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Warning, LogLevel.Warning, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes an error message to both the current trace output and the designated replication target.
        /// </summary>
        /// <param name="traceContext">The trace context associated with the error message.</param>
        /// <param name="message">The error message to record. Cannot be null or empty.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceError
        (
            TC          traceContext
            ,string     message
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Error, LogLevel.Error, traceContext, message);
        }

        /// <summary>
        /// Writes a formatted error message with trace context to both the current trace output and the designated
        /// replicate trace output.
        /// </summary>
        /// <param name="traceContext">The context information associated with the trace, providing correlation for diagnostic output.</param>
        /// <param name="format">A composite format string that specifies how to format the error message. Cannot be null.</param>
        /// <param name="args">An array of objects to format within the message. The array can be empty, but not null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceError
        (
            TC          traceContext
            ,string     format
            ,params object[]
                        args
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Error, LogLevel.Error, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes a trace entry or exit message with the specified trace context to both the current trace output and
        /// the designated replicate trace target.
        /// </summary>
        /// <param name="traceContext">The trace context that provides information about the current thread, user, and operation, used for diagnostic
        /// replication and filtering.</param>
        /// <param name="message">An optional message to record with the trace entry or exit. If not specified, the name of the calling member
        /// is used.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceEntryExit
        (
            TC          traceContext
            ,[CallerMemberName]
            string      message = ""
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.EntryExit, LogLevel.Entry, traceContext, message);
        }

        /// <summary>
        /// Writes a trace entry or exit message with the specified context to both the current trace output and the
        /// designated replication target.
        /// </summary>
        /// <param name="traceContext">The trace context providing information about the current thread, process, or activity.</param>
        /// <param name="format">A composite format string that specifies how to format the trace message.</param>
        /// <param name="args">An array of objects to format into the message. The array can be empty, but not null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TraceEntryExit
        (
            TC          traceContext
            ,string     format
            ,params object[]
                        args
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.EntryExit, LogLevel.Entry, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        /// Writes a performance trace message to both the current trace output and the designated replication target.
        /// </summary>
        /// <param name="traceContext">The trace context associated with the message, providing information about the source and context of the trace
        /// record.</param>
        /// <param name="message">The performance information to record. Cannot be null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TracePerformance
        (
            TC          traceContext
            ,string     message
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Performance, LogLevel.PerformanceInfo, traceContext, message);
        }

        /// <summary>
        /// Writes a formatted performance trace message to both the current trace output and the designated replicate
        /// trace output.
        /// </summary>
        /// <remarks>Use this method to record performance information in both trace destinations
        /// simultaneously. The message is formatted using the invariant culture, ensuring consistent output regardless
        /// of the current application culture.</remarks>
        /// <param name="traceContext">The trace context associated with the message, providing information about the source and context of the
        /// trace.</param>
        /// <param name="format">A composite format string that specifies how to format the trace message.</param>
        /// <param name="args">An array of objects to format into the message. The array can be empty, but not null.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public
        void
        TracePerformance
        (
            TC          traceContext
            ,string     format
            ,params object[]
                        args
        )
        {
            ReplicatingWrite(m_replicateTo, TraceCategory.Performance, LogLevel.PerformanceInfo, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
        }
    }
}
