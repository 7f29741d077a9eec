namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// Trace modules used by Utilities component.
    /// </summary>
    internal static class TraceModules
    {
        /// <summary>
        /// Trace module for System.Diagnostics.Tracing namespace.
        /// </summary>
        public readonly static TraceModule System = new TraceModule(DebugProvider.Create("Diagnostics.Tracing.System"));
    }
}
