namespace Obrotro.DeliveryServices.Security.Claims.Specializations.Helpers
{
    using Obrotro.DeliveryServices.Diagnostics;

    /// <summary>
    /// Holds the one tracer for the claims specializations, created once when the class is first
    /// used.
    /// </summary>
    public static class ClaimsSpecializationsTracer
    {
        /// <summary>
        /// The name of the tracer for claims specializations.  
        /// </summary>
        public static readonly string ClaimsSpecializationsTracerName = TracerManager.OBROTRO_PREFIX + "ClaimSpecializations";

        private static readonly Tracer tracer = TracerManager.GetTracer(ClaimsSpecializationsTracerName);

        /// <summary>
        /// The tracer used for these claims specializations.  
        /// </summary>
        public static Tracer Tracer
        {
            get
            {
                return tracer;
            }
        }
    }
}
