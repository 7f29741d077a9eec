namespace Obrotro.DeliveryServices.Security.Claims.Interfaces
{
    /// <summary>
    /// Makes the claims principal of a token. No part in the build calls a member of it yet.
    /// </summary>
    public interface IClaimsPrincipalFactory
    {
    }
}
