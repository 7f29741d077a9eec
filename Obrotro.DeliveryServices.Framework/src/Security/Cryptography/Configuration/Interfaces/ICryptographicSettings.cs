namespace Obrotro.DeliveryServices.Security.Cryptography.Configuration.Interfaces
{
    /// <summary>
    /// The cryptographic settings the certificate manager works with. No part reads a member of them yet.
    /// </summary>
    public interface ICryptographicSettings
    {
    }
}
