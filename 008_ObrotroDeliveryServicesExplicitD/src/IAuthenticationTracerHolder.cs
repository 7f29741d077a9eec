using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Logging.Common;

namespace Obrotro.DeliveryServices.Explicit.Delegated.Server.Diagnostics
{
    /// <summary>
    /// Interface for trace holder.
    /// </summary>
    public interface IAuthenticationTracerHolder
    {
        /// <summary>
        /// Tracer for this component.
        /// </summary>
        Tracer AuthenticationTracer { set; get; }
    }
}
