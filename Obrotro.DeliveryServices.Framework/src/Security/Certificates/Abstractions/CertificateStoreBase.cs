/*
 * An empty ICertificateStore implementation with no state or behaviour.
 */
using Obrotro.DeliveryServices.Security.Certificates.Interfaces;

namespace Obrotro.DeliveryServices.Security.Certificates.Abstractions
{
    public class CertificateStoreBase : ICertificateStore
    {
    }
}
