namespace Obrotro.DeliveryServices.ResourcesCommon.Web.ControllerAspects
{
    /// <summary>
    /// A controller that GatewayFilter tells which configured gateway the request came through (null: none).
    /// </summary>
    public interface IGatewayStateHolder
    {
        GatewayState GatewayState { get; set; }
    }
}
