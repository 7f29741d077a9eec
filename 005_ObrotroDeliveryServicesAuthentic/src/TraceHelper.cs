using Obrotro.DeliveryServices.Diagnostics;
using System.Web;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Core
{
    /// <summary>
    /// Helper class for accessing tracer.
    /// </summary>
    public static class TraceHelper
    {
        /// <summary>
        /// Runs once, before the first access to Tracer, so every caller shares one tracer whose
        /// name is the prefix followed by the "ExplicitCore" bundle name.
        /// </summary>
        static TraceHelper()
        {
            Tracer = TracerManager.GetTracer( TracerManager.OBROTRO_PREFIX + ExplicitCoreMessages.BaseName );
        }


        /// <summary>
        /// Retrieves tracer object for this class.
        /// </summary>
        public static Tracer Tracer { get; private set; }
    }
}
