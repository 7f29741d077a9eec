#region Includes

using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using static Obrotro.Diagnostics.Tracing.TraceCategoryIds;

#endregion

namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// Instances of this struct represent a light-weight tracing support object, which is used as part of requiring ETW events to be posted for the .NET-code.
    /// This support struct already includes support for being subscribed for different trace modules (see <see cref="TraceModule"/>) thereby allowing selective replication of traces to 'multiplexed' logging.
    /// </summary>
    public struct Support
    {
        /// <summary>
        /// Default Trace Module GUID, used when no GUID is given.
        /// </summary>
        public static string DefaultModuleGuid = "F9ABE5BC-BFDF-4DA0-8459-7021088E9D90";

        #region event ids

        /// <summary>
        /// Event id of information messages written to this module's provider.
        /// </summary>
        private const int InformationLocalMessage = 2;

        /// <summary>
        /// Event id of warning messages written to this module's provider.
        /// </summary>
        private const int WarningLocalMessage = 2;

        /// <summary>
        /// Event id of error and failure messages written to this module's provider.
        /// </summary>
        private const int ErrorLocalMessage = 2;

        /// <summary>
        /// Event id of information messages replicated to another module.
        /// </summary>
        private const int InformationReplicatedMessage = 5;

        /// <summary>
        /// Event id of warning messages replicated to another module.
        /// </summary>
        private const int WarningReplicatedMessage = 2;

        /// <summary>
        /// Event id of error and failure messages replicated to another module.
        /// </summary>
        private const int ErrorReplicatedMessage = 1;

        #endregion

        /// <summary>
        /// Provides the wrapped provider
        /// </summary>
        private readonly CdfProvider m_provider;

        /// <summary>
        /// Initializes the support object by creating a CdfProvider for this module.
        /// </summary>
        /// <param name="moduleName">The name of the module.</param>
        /// <param name="guid">The module guid, which the event tracks will be posted for.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Support(string moduleName, string guid = null)
        {
            // for non-Windows systems, just use no tracing for now
            m_provider = Os.IsWindows ? CdfProvider.Create(moduleName: moduleName ?? throw new ArgumentNullException(nameof(moduleName)), guid: guid ?? DefaultModuleGuid) : null;
        }

        /// <summary>
        /// Gets the current module's GUID.
        /// </summary>
        public string ModuleGuid
        {
            // Returns null when no provider was created, as on non-Windows hosts.
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_provider?.ModuleGuid;
        }

        /// <summary>
        /// Gets the current module's name.
        /// </summary>
        public string ModuleName
        {
            // Returns null when no provider exists.
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_provider?.ModuleName;
        }

        #region module-level tracing of information/warning/error
        
        /// <summary>
        /// Traces an information message.
        /// </summary>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(string message)
        {
            // With no provider (any non-Windows host) the lifted comparison null >= 0 is false, so
            // this method does nothing there. Otherwise the message is written whenever the
            // provider's level field is zero or above.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The event id is the local information id, and the level carries the severity.
                // The id alone does not tell the local severities apart, because the information,
                // warning and error local ids all hold the same value.
                m_provider.Write(level: ET.TraceLevel.Information, id: InformationLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Traces an information message
        /// </summary>
        /// <param name="format">A format string for the information message.</param>
        /// <param name="args">Arguments for the format string</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(string format, params object[] args)
        {
            // The format string is expanded only after the level check passes, so a disabled or
            // absent provider costs no formatting work.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The message is formatted with the invariant culture, so numbers and dates render
                // the same on every machine whatever the thread culture is.
                m_provider.Write(level: ET.TraceLevel.Information, id: InformationLocalMessage, message: string.Format(CultureInfo.InvariantCulture, format: format, args: args));
            }
        }

        /// <summary>
        /// Traces a warning message.
        /// </summary>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(string message)
        {
            // The same guard as the information overloads: nothing is written when there is no
            // provider or its level field is negative.
            if (m_provider?.m_etwLevel >= 0)
            {
                m_provider.Write(level: ET.TraceLevel.Warning, id: WarningLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Traces a warning message.
        /// </summary>
        /// <param name="format">A format string for the warning message.</param>
        /// <param name="args">Arguments for the format string</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(string format, params object[] args)
        {
            // Formatting is deferred until the provider is known to accept the event.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The invariant culture keeps the warning text independent of the caller's culture
                // settings.
                m_provider.Write(level: ET.TraceLevel.Warning, id: WarningLocalMessage, message: string.Format(CultureInfo.InvariantCulture, format: format, args: args));
            }
        }

        /// <summary>
        /// Traces an error message.
        /// </summary>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(string message)
        {
            // The same guard again: no provider or a negative level means a silent no-op.
            if (m_provider?.m_etwLevel >= 0)
            {
                m_provider.Write(level: ET.TraceLevel.Error, id: ErrorLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Traces an error message
        /// </summary>
        /// <param name="format">A format string for the error message.</param>
        /// <param name="args">Arguments for the format string</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(string format, params object[] args)
        {
            // Formatting happens only on the enabled path.
            if (m_provider?.m_etwLevel >= 0)
            {
                m_provider.Write(level: ET.TraceLevel.Error, id: ErrorLocalMessage, message: string.Format(CultureInfo.InvariantCulture, format: format, args: args));
            }
        }

        /// <summary>
        /// Traces a failure message.
        /// </summary>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceFailure(string message)
        {
            // Failure shares the error event id and is told apart from an error only by the level
            // passed here.
            if (m_provider?.m_etwLevel >= 0)
            {
                m_provider.Write(level: ET.TraceLevel.Failure, id: ErrorLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Traces a failure message
        /// </summary>
        /// <param name="format">A format string for the failure message.</param>
        /// <param name="args">Arguments for the format string</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceFailure(string format, params object[] args)
        {
            // The format string is expanded only when the provider accepts events.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The failure level with the error local id, the same pairing as the plain-message
                // overload.
                m_provider.Write(level: ET.TraceLevel.Failure, id: ErrorLocalMessage, message: string.Format(CultureInfo.InvariantCulture, format: format, args: args));
            }
        }

        #endregion

        #region replicated module-level tracing of information/warning/error

        /// <summary>
        /// Replicates the information trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TraceModule replicateTo, string message)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Information) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category 5 semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // Only a CdfProvider target uses the native replication path below. Any other
                // provider type falls to the else branch and goes through that provider's own
                // TraceInformation.
                if (provider != null)
                {
                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // AotWrite receives this module's provider as the originator. The method
                        // then returns, so the local write at the end of the method is skipped on
                        // this path.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Information, id: InformationReplicatedMessage, message: message);
                        // Returning here means that a CDF target with an enabled local provider
                        // gets exactly one call, not a replicated event plus a local one.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // With no local provider (non-Windows) or a negative local level, the
                        // message still reaches the target through a plain Write with the
                        // replicated id.
                        provider.Write(level: ET.TraceLevel.Information, id: InformationReplicatedMessage, message: message);
                        // This path also returns, so a CDF target never leads to the local write
                        // below.
                        return;
                    }
                }
                else
                {
                    // A non-CDF target gets the message through its own provider and then falls
                    // through, so the local write below still runs.
                    replicateTo.m_provider.TraceInformation(message);
                }
            }

            // This is reached when there is no replication target, when the target's category
            // filter lacks the Information bit, or when the target is not a CdfProvider.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local copy uses the local information id, while the replicated copy used
                // InformationReplicatedMessage.
                m_provider.Write(level: ET.TraceLevel.Information, id: InformationLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the information trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="format">A format string for the message.</param>
        /// <param name="args">Arguments for the format string.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TraceModule replicateTo, string format, params object[] args)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Information) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category 5 semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // The CDF branch formats the text once here, and both of its writes reuse it.
                if (provider != null)
                {
                    // The message is formatted only on the CDF path. The non-CDF path passes the
                    // raw format string and arguments on instead.
                    var message = string.Format(CultureInfo.InvariantCulture, format: format, args: args);

                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // AotWrite attributes the event to this module's provider. The early
                        // return suppresses the separate local event.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Information, id: InformationReplicatedMessage, message: message);
                        // The return means that a CDF target with an enabled local provider gets
                        // exactly one call.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // With no local provider or a negative local level, the target still gets
                        // a plain replicated write.
                        provider.Write(level: ET.TraceLevel.Information, id: InformationReplicatedMessage, message: message);
                        // This return also skips the local write.
                        return;
                    }
                }
                else
                {
                    // The target's provider receives the unformatted arguments and formats them
                    // itself.
                    replicateTo.m_provider.TraceInformation(format, args);
                }
            }

            // This local write runs only when the CDF branch above did not return.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The format string is expanded again here, independently of any formatting the
                // replication target did.
                m_provider.Write(level: ET.TraceLevel.Information, id: InformationLocalMessage, message: string.Format(CultureInfo.InvariantCulture, format: format, args: args));
            }
        }

        /// <summary>
        /// Replicates the warning trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TraceModule replicateTo, string message)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Warning) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category Warning semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // A non-CDF target is handled by its provider's own TraceWarning and then falls
                // through to the local write.
                if (provider != null)
                {
                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // The warning goes out as a replicated event tied to the originating
                        // provider, and the method returns.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Warning, id: WarningReplicatedMessage, message: message);
                        // Returning avoids a second, local warning event on this path.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // With no local provider, the replicated warning is still written directly
                        // to the target.
                        provider.Write(level: ET.TraceLevel.Warning, id: WarningReplicatedMessage, message: message);
                        // Either CDF branch ends the method, so the local write never runs after a
                        // CDF replication.
                        return;
                    }
                }
                else
                {
                    // A non-CDF target gets the warning and execution continues to the local
                    // write.
                    replicateTo.m_provider.TraceWarning(message);
                }
            }

            // This is reached with no target, with a target filter lacking the Warning bit, or
            // with a non-CDF target.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local id is used here, not the replicated one.
                m_provider.Write(level: ET.TraceLevel.Warning, id: WarningLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the warning trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="format">A format string for the message.</param>
        /// <param name="args">Arguments for the format string.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TraceModule replicateTo, string format, params object[] args)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Warning) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category Warning semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // The text is formatted once for both CDF writes.
                if (provider != null)
                {
                    // Formatting happens only once replication to a CDF target is certain.
                    var message = string.Format(CultureInfo.InvariantCulture, format: format, args: args);

                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // The replicated warning is attributed to this module's provider, and the
                        // method returns without a local event.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Warning, id: WarningReplicatedMessage, message: message);
                        // The early return keeps this path to a single call.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // This is the fallback when the local provider is absent or disabled.
                        provider.Write(level: ET.TraceLevel.Warning, id: WarningReplicatedMessage, message: message);
                        // The return skips the local write.
                        return;
                    }
                }
                else
                {
                    // A non-CDF target formats the raw arguments itself, and execution falls
                    // through.
                    replicateTo.m_provider.TraceWarning(format, args);
                }
            }

            // This runs only when no CDF replication took place.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local message is formatted separately with the invariant culture.
                m_provider.Write(level: ET.TraceLevel.Warning, id: WarningLocalMessage, message: string.Format(CultureInfo.InvariantCulture, format: format, args: args));
            }
        }

        /// <summary>
        /// Replicates the error trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TraceModule replicateTo, string message)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Error) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category Error semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // The Error category bit of the target's filter gates this replication.
                if (provider != null)
                {
                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // The error is replicated with the originating provider attached, and the
                        // method returns.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Error, id: ErrorReplicatedMessage, message: message);
                        // There is one call on this path, with no extra local event.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // This is the fallback when this module has no provider or has a negative
                        // level.
                        provider.Write(level: ET.TraceLevel.Error, id: ErrorReplicatedMessage, message: message);
                        // The return skips the local write.
                        return;
                    }
                }
                else
                {
                    // A non-CDF target logs through its own TraceError, and the local write still
                    // follows.
                    replicateTo.m_provider.TraceError(message);
                }
            }

            // Reached with no target, with a filtered-out category, or with a non-CDF target.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local error id is used here.
                m_provider.Write(level: ET.TraceLevel.Error, id: ErrorLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the error trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="format">A format string for the message.</param>
        /// <param name="args">Arguments for the format string.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TraceModule replicateTo, string format, params object[] args)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Error) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category Error semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // The text is formatted once and shared by both CDF writes.
                if (provider != null)
                {
                    // Formatting is deferred until a CDF target has passed the filter.
                    var message = string.Format(CultureInfo.InvariantCulture, format: format, args: args);

                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // Attributed replication, followed by an early return.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Error, id: ErrorReplicatedMessage, message: message);
                        // No second, local event on this path.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // This is the fallback when the local provider is absent or disabled.
                        provider.Write(level: ET.TraceLevel.Error, id: ErrorReplicatedMessage, message: message);
                        // The return skips the local write.
                        return;
                    }
                }
                else
                {
                    // The non-CDF target receives the raw arguments, and execution falls through.
                    replicateTo.m_provider.TraceError(format, args);
                }
            }

            // Reached only when the CDF branch did not return.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local copy is formatted independently.
                m_provider.Write(level: ET.TraceLevel.Error, id: ErrorLocalMessage, message: string.Format(CultureInfo.InvariantCulture, format: format, args: args));
            }
        }

        /// <summary>
        /// Replicates the failure trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceFailure(TraceModule replicateTo, string message)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Error) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category Error semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // Failures are gated by the target's Error category bit, since the filter has no
                // separate failure check here.
                if (provider != null)
                {
                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // The failure level is used with the replicated error id, and the method
                        // returns.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Failure, id: ErrorReplicatedMessage, message: message);
                        // One call on this path.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // This is the fallback when the local provider is absent or disabled.
                        provider.Write(level: ET.TraceLevel.Failure, id: ErrorReplicatedMessage, message: message);
                        // The return skips the local write.
                        return;
                    }
                }
                else
                {
                    // A non-CDF target receives the failure through TraceError, so there it
                    // arrives at error severity.
                    replicateTo.m_provider.TraceError(message);
                }
            }

            // Reached with no target, with a filtered-out category, or with a non-CDF target.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The failure level is used with the local error id.
                m_provider.Write(level: ET.TraceLevel.Failure, id: ErrorLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the failure trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="format">A format string for the failure message.</param>
        /// <param name="args">Arguments for the format string.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceFailure(TraceModule replicateTo, string format, params object[] args)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Error) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category Error semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // The text is formatted once for both CDF writes.
                if (provider != null)
                {
                    // Formatting happens only after the target has passed the Error filter.
                    var message = string.Format(CultureInfo.InvariantCulture, format: format, args: args);

                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // The failure is replicated with the originator attached, and the method
                        // returns.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Failure, id: ErrorReplicatedMessage, message: message);
                        // One call on this path.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // This is the fallback when this module has no enabled provider.
                        provider.Write(level: ET.TraceLevel.Failure, id: ErrorReplicatedMessage, message: message);
                        // The return skips the local write.
                        return;
                    }
                }
                else
                {
                    // A non-CDF target gets TraceError with the raw arguments, and execution falls
                    // through.
                    replicateTo.m_provider.TraceError(format, args);
                }
            }

            // This runs only when no CDF replication occurred.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local failure text is formatted on its own.
                m_provider.Write(level: ET.TraceLevel.Failure, id: ErrorLocalMessage, message: string.Format(CultureInfo.InvariantCulture, format: format, args: args));
            }
        }

        #endregion

        #region tracing with context argument

        /// <summary>
        /// Replicates the information trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TraceModule replicateTo, TC traceContext, string message)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Information) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category 5 semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // The trace context travels only with the replicated event. The local write below
                // does not carry it.
                if (provider != null)
                {
                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // The context is passed to AotWrite along with the originating provider,
                        // and the method returns.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Information, id: InformationReplicatedMessage, traceContext: traceContext, message: message);
                        // There is a single call on this path.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // Without an enabled local provider, the context is still delivered to the
                        // target.
                        provider.Write(level: ET.TraceLevel.Information, id: InformationReplicatedMessage, traceContext: traceContext, message: message);
                        // The return skips the local write.
                        return;
                    }
                }
                else
                {
                    // A non-CDF target receives the context and the message, and then the local
                    // write follows.
                    replicateTo.m_provider.TraceInformation(traceContext, message);
                }
            }

            // This is reached when no CDF replication returned early.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local event omits traceContext.
                m_provider.Write(level: ET.TraceLevel.Information, id: InformationLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the information trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="format">A format string for the message.</param>
        /// <param name="args">Arguments for the format string.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TraceModule replicateTo, TC traceContext, string format, params object[] args)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Information) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category 5 semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // The text is formatted once for both CDF writes.
                if (provider != null)
                {
                    // Formatting is deferred until a CDF target is confirmed.
                    var message = string.Format(CultureInfo.InvariantCulture, format: format, args: args);

                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // Attributed replication carrying the context, then an early return.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Information, id: InformationReplicatedMessage, traceContext: traceContext, message: message);
                        // No separate local event on this path.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // This is the fallback when the local provider is absent or disabled, and
                        // the context is kept.
                        provider.Write(level: ET.TraceLevel.Information, id: InformationReplicatedMessage, traceContext: traceContext, message: message);
                        // The return skips the local write.
                        return;
                    }
                }
                else
                {
                    // The non-CDF target gets the context plus the raw arguments, and execution
                    // falls through.
                    replicateTo.m_provider.TraceInformation(traceContext, format, args);
                }
            }

            // Reached only when the CDF branch did not return.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local copy is formatted separately and carries no context.
                m_provider.Write(level: ET.TraceLevel.Information, id: InformationLocalMessage, message: string.Format(CultureInfo.InvariantCulture, format: format, args: args));
            }
        }

        /// <summary>
        /// Replicates the warning trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TraceModule replicateTo, TC traceContext, string message)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Warning) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category Warning semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // The Warning bit gates replication, and the context goes only to the target.
                if (provider != null)
                {
                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // The replicated warning carries the context and the originator, and the
                        // method returns.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Warning, id: WarningReplicatedMessage, traceContext: traceContext, message: message);
                        // There is a single call on this path.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // The fallback write keeps the context.
                        provider.Write(level: ET.TraceLevel.Warning, id: WarningReplicatedMessage, traceContext: traceContext, message: message);
                        // The return skips the local write.
                        return;
                    }
                }
                else
                {
                    // A non-CDF target receives the context, and execution falls through.
                    replicateTo.m_provider.TraceWarning(traceContext, message);
                }
            }

            // Reached with no target, with a filtered-out category, or with a non-CDF target.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local warning carries no context.
                m_provider.Write(level: ET.TraceLevel.Warning, id: WarningLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the warning trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="format">A format string for the message.</param>
        /// <param name="args">Arguments for the format string.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TraceModule replicateTo, TC traceContext, string format, params object[] args)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Warning) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category Warning semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // The text is formatted once for both CDF writes.
                if (provider != null)
                {
                    // Formatting is deferred until replication to CDF is certain.
                    var message = string.Format(CultureInfo.InvariantCulture, format: format, args: args);

                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // Attributed replication with the context, then a return.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Warning, id: WarningReplicatedMessage, traceContext: traceContext, message: message);
                        // No local event on this path.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // This is the fallback when the local provider is absent or disabled.
                        provider.Write(level: ET.TraceLevel.Warning, id: WarningReplicatedMessage, traceContext: traceContext, message: message);
                        // The return skips the local write.
                        return;
                    }
                }
                else
                {
                    // The non-CDF target formats the arguments itself, and execution falls
                    // through.
                    replicateTo.m_provider.TraceWarning(traceContext, format, args);
                }
            }

            // Reached only when no CDF replication returned.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local copy is formatted on its own and carries no context.
                m_provider.Write(level: ET.TraceLevel.Warning, id: WarningLocalMessage, message: string.Format(CultureInfo.InvariantCulture, format: format, args: args));
            }
        }

        /// <summary>
        /// Replicates the error trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TraceModule replicateTo, TC traceContext, string message)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Error) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category Error semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // Error replication is gated by the target's Error bit.
                if (provider != null)
                {
                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // The context and the originator are passed along, and the method returns.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Error, id: ErrorReplicatedMessage, traceContext: traceContext, message: message);
                        // A single call on this path.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // The fallback write keeps the context.
                        provider.Write(level: ET.TraceLevel.Error, id: ErrorReplicatedMessage, traceContext: traceContext, message: message);
                        // The return skips the local write.
                        return;
                    }
                }
                else
                {
                    // A non-CDF target receives the context, and the local write follows.
                    replicateTo.m_provider.TraceError(traceContext, message);
                }
            }

            // Reached when the CDF branch did not run.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local error event carries no context.
                m_provider.Write(level: ET.TraceLevel.Error, id: ErrorLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the error trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="format">A format string for the message.</param>
        /// <param name="args">Arguments for the format string.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TraceModule replicateTo, TC traceContext, string format, params object[] args)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Error) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category Error semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // The text is formatted once for both CDF writes.
                if (provider != null)
                {
                    // Formatting is deferred until a CDF target is confirmed.
                    var message = string.Format(CultureInfo.InvariantCulture, format: format, args: args);

                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // Attributed replication with the context, then a return.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Error, id: ErrorReplicatedMessage, traceContext: traceContext, message: message);
                        // No local event on this path.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // This is the fallback when the local provider is absent or disabled.
                        provider.Write(level: ET.TraceLevel.Error, id: ErrorReplicatedMessage, traceContext: traceContext, message: message);
                        // The return skips the local write.
                        return;
                    }
                }
                else
                {
                    // The non-CDF target gets the raw arguments and the context, and execution
                    // falls through.
                    replicateTo.m_provider.TraceError(traceContext, format, args);
                }
            }

            // Reached only without an early return.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local copy is formatted independently.
                m_provider.Write(level: ET.TraceLevel.Error, id: ErrorLocalMessage, message: string.Format(CultureInfo.InvariantCulture, format: format, args: args));
            }
        }

        /// <summary>
        /// Replicates the failure trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceFailure(TraceModule replicateTo, TC traceContext, string message)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Error) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category Error semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // Failures are gated by the Error bit of the target's filter.
                if (provider != null)
                {
                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // The failure level with the replicated error id and the context, then a
                        // return.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Failure, id: ErrorReplicatedMessage, traceContext: traceContext, message: message);
                        // A single call on this path.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // The fallback write keeps the context.
                        provider.Write(level: ET.TraceLevel.Failure, id: ErrorReplicatedMessage, traceContext: traceContext, message: message);
                        // The return skips the local write.
                        return;
                    }
                }
                else
                {
                    // A non-CDF target receives the failure through TraceError, at error severity.
                    replicateTo.m_provider.TraceError(traceContext, message);
                }
            }

            // Reached when the CDF branch did not run.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local failure event carries no context.
                m_provider.Write(level: ET.TraceLevel.Failure, id: ErrorLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the failure trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="format">A format string for the failure message.</param>
        /// <param name="args">Arguments for the format string.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceFailure(TraceModule replicateTo, TC traceContext, string format, params object[] args)
        {
            // perform replication if required
            if (replicateTo != null && (replicateTo.m_categoryFilter & Error) != 0)
            {
                // if the underlying provider is CDF, we use the native replication WRT category Error semantics
                var provider = replicateTo.m_provider as CdfProvider;
                // The text is formatted once for both CDF writes.
                if (provider != null)
                {
                    // Formatting is deferred until a CDF target has passed the filter.
                    var message = string.Format(CultureInfo.InvariantCulture, format: format, args: args);

                    // use the ECDF semantics
                    if (m_provider?.m_etwLevel >= 0)
                    {
                        // Attributed failure replication with the context, then a return.
                        provider.AotWrite(originatingProvider: m_provider, level: ET.TraceLevel.Failure, id: ErrorReplicatedMessage, traceContext: traceContext, message: message);
                        // No local event on this path.
                        return; // no need to emit event, ECDF tracing emits this event already
                    }
                    else
                    {
                        // This is the fallback when the local provider is absent or disabled.
                        provider.Write(level: ET.TraceLevel.Failure, id: ErrorReplicatedMessage, traceContext: traceContext, message: message);
                        // The return skips the local write.
                        return;
                    }
                }
                else
                {
                    // A non-CDF target gets TraceError with the raw arguments, and execution falls
                    // through.
                    replicateTo.m_provider.TraceError(traceContext, format, args);
                }
            }

            // Reached only without an early return.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local copy is formatted separately.
                m_provider.Write(level: ET.TraceLevel.Failure, id: ErrorLocalMessage, message: string.Format(CultureInfo.InvariantCulture, format: format, args: args));
            }
        }

        #endregion

        #region replication tracing through TraceModuleEx

        /// <summary>
        /// Replicates the information trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TraceModuleEx replicateTo, TC traceContext, string message)
        {
            // A TraceModuleEx target is called without any category check here, and a null target
            // is skipped. The local write below always follows, with no early return.
            replicateTo?.TraceInformation(traceContext, message);

            // The local write does not depend on whether replication happened.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local event carries no context.
                m_provider.Write(level: ET.TraceLevel.Information, id: InformationLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the information trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="format">A format string for the message.</param>
        /// <param name="args">Arguments for the format string.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TraceModuleEx replicateTo, TC traceContext, string format, params object[] args)
        {
            // This overload formats the text once, before either write, so the work is done even
            // when both the target and the local provider end up doing nothing.
            var message = string.Format(CultureInfo.InvariantCulture, format: format, args: args);
            // The target receives the already formatted text, not the format arguments.
            replicateTo?.TraceInformation(traceContext, message);

            // The local write follows replication unconditionally, subject only to this guard.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local write reuses the single formatted message.
                m_provider.Write(level: ET.TraceLevel.Information, id: InformationLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the warning trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TraceModuleEx replicateTo, TC traceContext, string message)
        {
            // A null target is skipped, and the local write always follows.
            replicateTo?.TraceWarning(traceContext, message);

            // This guard is independent of the replication above.
            if (m_provider?.m_etwLevel >= 0)
            {
                // No context is attached locally.
                m_provider.Write(level: ET.TraceLevel.Warning, id: WarningLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the warning trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="format">A format string for the message.</param>
        /// <param name="args">Arguments for the format string.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TraceModuleEx replicateTo, TC traceContext, string format, params object[] args)
        {
            // The text is formatted once and shared by both writes.
            var message = string.Format(CultureInfo.InvariantCulture, format: format, args: args);
            // The target receives the formatted text.
            replicateTo?.TraceWarning(traceContext, message);

            // The local write follows regardless of the target.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local write reuses the formatted message.
                m_provider.Write(level: ET.TraceLevel.Warning, id: WarningLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the error trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TraceModuleEx replicateTo, TC traceContext, string message)
        {
            // A null target is skipped, and the local write always follows.
            replicateTo?.TraceError(traceContext, message);

            // This guard is independent of the replication above.
            if (m_provider?.m_etwLevel >= 0)
            {
                // No context is attached locally.
                m_provider.Write(level: ET.TraceLevel.Error, id: ErrorLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the error trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="format">A format string for the message.</param>
        /// <param name="args">Arguments for the format string.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TraceModuleEx replicateTo, TC traceContext, string format, params object[] args)
        {
            // The text is formatted once and shared by both writes.
            var message = string.Format(CultureInfo.InvariantCulture, format: format, args: args);
            // The target receives the formatted text.
            replicateTo?.TraceError(traceContext, message);

            // The local write follows regardless of the target.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The local write reuses the formatted message.
                m_provider.Write(level: ET.TraceLevel.Error, id: ErrorLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the failure trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceFailure(TraceModuleEx replicateTo, TC traceContext, string message)
        {
            // The failure reaches the target through TraceError, while locally it keeps the
            // failure level.
            replicateTo?.TraceError(traceContext, message);

            // This guard is independent of the replication above.
            if (m_provider?.m_etwLevel >= 0)
            {
                // The failure level with the error local id.
                m_provider.Write(level: ET.TraceLevel.Failure, id: ErrorLocalMessage, message: message);
            }
        }

        /// <summary>
        /// Replicates the failure trace to another module, and writes to this module's provider event track as well.
        /// </summary>
        /// <param name="replicateTo">The other module.</param>
        /// <param name="traceContext">An arbitrary context for the trace.</param>
        /// <param name="format">A format string for the failure message.</param>
        /// <param name="args">Arguments for the format string.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceFailure(TraceModuleEx replicateTo, TC traceContext, string format, params object[] args)
        {
            // The text is formatted once, before either write.
            var message = string.Format(CultureInfo.InvariantCulture, format: format, args: args);
            // The target gets TraceError with the formatted text.
            replicateTo?.TraceError(traceContext, message);

            // The local write follows regardless of the target.
            if (m_provider?.m_etwLevel >= 0)
            {
                // Same level and id as the plain-message failure overload.
                m_provider.Write(level: ET.TraceLevel.Failure, id: ErrorLocalMessage, message: message);
            }
        }

        #endregion
    }
}
