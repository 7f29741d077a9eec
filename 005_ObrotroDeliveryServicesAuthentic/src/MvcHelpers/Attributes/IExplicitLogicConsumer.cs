using Obrotro.DeliveryServices.Authentication.Explicit.Core.Interfaces;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Core.MvcHelpers.Attributes
{
    /// <summary>
    /// This interface is meant to be implemented in controllers that leverage the auth logic using the
    /// ExplicitLogicConsumer attribute. This enables the attribute to provide the object off of the controller.
    /// </summary>
    public interface IExplicitLogicConsumer
    {
        /// <summary>
        /// The explicit logic to be set on this controller in the action filter.
        /// </summary>
        IExplicit ExplicitLogic { get; set; }
    }
}
