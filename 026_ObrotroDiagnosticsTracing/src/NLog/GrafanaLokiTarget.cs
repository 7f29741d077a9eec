#region Includes

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using NLog;
using NLog.Common;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;

#endregion

namespace Obrotro.Diagnostics.Tracing.NLog
{
    /// <summary>
    /// Requests Grafana-Loki
    /// </summary>
    [Target("Obrotro.Diagnostics.Tracing.NLog.GrafanaLokiTarget")]
    public sealed class GrafanaLokiTarget : TargetWithLayout
    {
        #region constants

        /// <summary>
        /// This is the event-property key under which GrafanaLokiLayout stores the merged context
        /// dictionary. InternalWrite reads the same key back, so the two must stay equal.
        /// </summary>
        internal const string MetadataProperties = "_calculatedProperties";

        #endregion

        /// <summary>
        /// Gets or sets the Uri for the PUSH API
        /// </summary>
        [RequiredParameter]
        public Uri ServerUrl { get; set; }

        /// <summary>
        /// Gets or sets the tenant ID
        /// </summary>
        [RequiredParameter]
        public string TenantId { get; set; }

        /// <summary>
        /// Gets or sets the token to use with the PUSH API
        /// </summary>
        [RequiredParameter]
        public string Token { get; set; }

        /// <summary>
        /// Gets or sets the stream label to push logs into
        /// </summary>
        [RequiredParameter]
        public string Source { get; set; }

        /// <summary>
        /// Gets or sets the environment.
        /// </summary>
        [RequiredParameter]
        public string Environment { get; set; }

        /// <summary>
        /// Gets or sets the geo.
        /// </summary>
        [RequiredParameter]
        public string Geo { get; set; }

        /// <summary>
        /// Gets or sets the product.
        /// </summary>
        [RequiredParameter]
        public string Product { get; set; }

        /// <summary>
        /// Gets or sets the component.
        /// </summary>
        [RequiredParameter]
        public string Component { get; set; }

        /// <summary>
        /// Gets or sets the Host. Defaults to Environment.MachineName
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// Gets or sets boolean value for embedding JSON always
        /// </summary>
        public bool EmbedJsonAlways { get; set; } = true;

        #region private members

        /// <summary>
        /// Provides the sender instance.
        /// </summary>
        private GrafanaLokiSender _sender;

        /// <summary>
        /// Holds the configured layout, which is used for rendering the messages.
        /// </summary>
        private Layout _originalLayout;

        #endregion

        /// <inheritdoc/>
        protected override void InitializeTarget()
        {
            // The configured layout is kept so the message text can still be rendered with it.
            // CloseTarget puts it back.
            _originalLayout = Layout;
            // The replacement layout is installed before base.InitializeTarget, so the base class
            // initializes this layout rather than the configured one.
            Layout = new GrafanaLokiLayout();

            // Validation runs after the base initialization, so a missing setting surfaces as an
            // NLogConfigurationException from here.
            base.InitializeTarget();
            // A URL without an authority, for example one with no host part, is rejected the same
            // way as a missing one.
            if (string.IsNullOrEmpty(ServerUrl?.Authority))
            {
                throw new NLogConfigurationException("GrafanaLokiHttpEventCollector ServerUrl is not set!");
            }
            if (string.IsNullOrEmpty(TenantId))
            {
                throw new NLogConfigurationException("GrafanaLokiHttpEventCollector TenantId is not set!");
            }
            if (string.IsNullOrEmpty(Token))
            {
                throw new NLogConfigurationException("GrafanaLokiHttpEventCollector Token is not set!");
            }
            if (string.IsNullOrEmpty(Source))
            {
                throw new NLogConfigurationException("GrafanaLokiHttpEventCollector Source is not set!");
            }
            if (string.IsNullOrEmpty(Environment))
            {
                throw new NLogConfigurationException("GrafanaLokiHttpEventCollector Environment is not set!");
            }
            if (string.IsNullOrEmpty(Geo))
            {
                throw new NLogConfigurationException("GrafanaLokiHttpEventCollector Geo is not set!");
            }
            if (string.IsNullOrEmpty(Product))
            {
                throw new NLogConfigurationException("GrafanaLokiHttpEventCollector Product is not set!");
            }
            if (string.IsNullOrEmpty(Component))
            {
                throw new NLogConfigurationException("GrafanaLokiHttpEventCollector Component is not set!");
            }
            // An unset or empty Host falls back to the machine name, and the sender receives the
            // resolved value.
            if (string.IsNullOrEmpty(Host))
            {
                Host = System.Environment.MachineName;
            }

            // All validated settings go to the sender factory, and the properties assigned next
            // are applied to the returned instance.
            _sender = GrafanaLokiSender.GetInstance(Environment, Geo, Product, Component, TenantId, Token, ServerUrl);
            _sender.Host = Host;
            _sender.PropertiesWrapper = "Properties";
            // These keys stay at the top level instead of going inside the "Properties" wrapper.
            // Level and Logger are added explicitly in InternalWrite.
            _sender.PropertiesWrapperExclude = new[] { "Level", "Logger", "TraceCategory" };
            _sender.EmbedJsonAlways = EmbedJsonAlways;
        }

        /// <inheritdoc/>
        protected override void FlushAsync(AsyncContinuation asyncContinuation)
        {
            // With no sender (target not initialized) the flush is skipped. The continuation is
            // always called with null, which reports success.
            _sender?.Flush();
            asyncContinuation(null);
        }

        /// <summary>
        /// The logging method which is invoked for received NLog events.
        /// </summary>
        protected override void Write(LogEventInfo logEvent)
        {
            InternalWrite(logEvent);
        }

        /// <summary>
        /// The batch method which is invoked for received NLog event batches.
        /// </summary>
        protected override void WriteAsyncThreadSafe(IList<AsyncLogEventInfo> logEvents)
        {
            // Every event in the batch is sent before any continuation is signalled.
            var count = logEvents.Count;
            for (int i = 0; i < count; i++)
            {
                InternalWrite(logEvents[i].LogEvent);
            }
            // The continuations run only after the whole batch has gone to the sender, each with
            // null, which reports success.
            for (int i = 0; i < count; i++)
            {
                logEvents[i].Continuation(null);
            }
        }

        /// <summary>
        /// Write and the batch path both funnel through here, so an event is shaped the same way
        /// either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void InternalWrite(LogEventInfo logEvent)
        {
            // if ContextProperties are not being written outside the renderer we need to do it here
            if (!logEvent.Properties.ContainsKey(MetadataProperties))
            {
                // When the metadata key is absent, precalculation runs now on the current thread.
                // The cast below needs that dictionary to be present.
                Layout.Precalculate(logEvent);
            }

            // The message text is passed as a delegate, so the original layout renders only when
            // the sender asks for it. Level and Logger are added next to the merged context
            // properties.
            _sender.Send(
                new GrafanaLokiTC(Source, () => RenderLogEvent(_originalLayout, logEvent))
                {
                    {nameof(logEvent.Level), logEvent.Level.Name},
                    {"Logger", logEvent.LoggerName},
                    (IEnumerable<KeyValuePair<string, object>>) ((IDictionary<object, object>) logEvent.Properties)[MetadataProperties]
                });
        }

        /// <summary>
        /// Closes the target and restores the original layout.
        /// </summary>
        protected override void CloseTarget()
        {
            Layout = _originalLayout;
            base.CloseTarget();
        }
    }

    /// <summary>
    /// Provides a specialized NLog layout which performs proper precalculation for our specialized handling for GrafanaLoki
    /// </summary>
    [Layout("Obrotro.Diagnostics.Tracing.NLog.GrafanaLokiLayout")]
    internal class GrafanaLokiLayout : SimpleLayout
    {
        /// <inheritdoc/>
        protected override void InitializeLayout()
        {
            base.InitializeLayout();
            // ThreadAgnostic is set to false through reflection because it has no public setter.
            // This makes NLog precalculate the layout on the logging thread, where the
            // thread-bound and async-local contexts are still visible.
            typeof(Layout).GetProperty("ThreadAgnostic", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .GetSetMethod(true).Invoke(this, new object[] { false });
        }

        /// <inheritdoc/>
        public override void Precalculate(LogEventInfo logEvent)
        {
            // Later sources overwrite earlier ones with the same key: global, then mapped, then
            // logical, then the event's own properties. For example, "user" set globally to "a"
            // and on the event to "b" ends up as "b".
            var globalContext = new Dictionary<string, object>();

            foreach (var key in GlobalDiagnosticsContext.GetNames())
            {
                // Empty or null context names are skipped, so they never become keys.
                if (!string.IsNullOrEmpty(key))
                {
                    globalContext[key] = GlobalDiagnosticsContext.GetObject(key);
                }
            }

            foreach (var key in MappedDiagnosticsContext.GetNames())
            {
                if (!string.IsNullOrEmpty(key))
                {
                    globalContext[key] = MappedDiagnosticsContext.GetObject(key);
                }
            }

            foreach (var key in MappedDiagnosticsLogicalContext.GetNames())
            {
                if (!string.IsNullOrEmpty(key))
                {
                    globalContext[key] = MappedDiagnosticsLogicalContext.GetObject(key);
                }
            }

            // Event properties are read last so they win over context values. Keys are stringified
            // because the event's property keys are objects.
            if (logEvent.HasProperties)
            {
                foreach (var key in logEvent.Properties.Keys)
                {
                    globalContext[key.ToString()] = logEvent.Properties[key];
                }
            }

            // The merged dictionary is stored on the event itself, replacing any earlier value
            // under the key. InternalWrite therefore skips precalculation once it is present.
            logEvent.Properties[GrafanaLokiTarget.MetadataProperties] = globalContext;
        }
    }
}
