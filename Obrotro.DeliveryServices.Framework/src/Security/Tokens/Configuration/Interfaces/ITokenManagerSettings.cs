namespace Obrotro.DeliveryServices.Security.Tokens.Configuration.Interfaces
{
    /// <summary>
    /// Settings of the token manager. No part in the build reads a member of them yet.
    /// </summary>
    public interface ITokenManagerSettings
    {
    }
}
