using Obrotro.DeliveryServices.Security.Claims.Interfaces;

namespace Obrotro.DeliveryServices.Security.Claims.Abstractions
{
    public class ClaimsPrincipalFactoryBase : IClaimsPrincipalFactory
    {
    }
}
