namespace Obrotro.DeliveryServices.Security.Certificates.Interfaces
{
    /// <summary>
    /// The store of the delivery services' certificates. No part in the build calls a member of it yet.
    /// </summary>
    public interface ICertificateStore
    {
    }
}
