using Obrotro.DeliveryServices.Diagnostics;

namespace Obrotro.DeliveryServices.DazzleResources.Web
{
    /// <summary>
    /// The tracer of the dazzle resources web part.
    /// </summary>
    public static class TraceHelper
    {
        public static readonly string DazzleResourcesTracerName = TracerManager.OBROTRO_PREFIX + "DazzleResources";

        private static readonly Tracer tracer = TracerManager.GetTracer(DazzleResourcesTracerName);

        public static Tracer Tracer
        {
            get { return tracer; }
        }
    }
}
