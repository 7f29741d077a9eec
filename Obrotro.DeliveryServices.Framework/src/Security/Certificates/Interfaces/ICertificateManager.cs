namespace Obrotro.DeliveryServices.Security.Certificates.Interfaces
{
    /// <summary>
    /// Manages the certificates that sign tokens. No part in the build calls a member of it yet.
    /// </summary>
    public interface ICertificateManager
    {
    }
}
