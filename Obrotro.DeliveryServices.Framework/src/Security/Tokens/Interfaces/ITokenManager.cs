namespace Obrotro.DeliveryServices.Security.Tokens.Interfaces
{
    /// <summary>
    /// Issues and reads the tokens of the delivery services. No part in the build calls a member of it yet.
    /// </summary>
    public interface ITokenManager
    {
    }
}
