using Obrotro.DeliveryServices.Diagnostics;

namespace Obrotro.DeliveryServices.StoreServiceRecord.Web
{
    /// <summary>
    /// The tracer of the store service record web part.
    /// </summary>
    public static class TraceHelper
    {
        public static readonly string StoreServiceRecordTracerName = TracerManager.OBROTRO_PREFIX + "StoreServiceRecord";

        private static readonly Tracer tracer = TracerManager.GetTracer(StoreServiceRecordTracerName);

        public static Tracer Tracer
        {
            get { return tracer; }
        }
    }
}
