namespace Obrotro.DeliveryServices.Localisation.Interfaces
{
    /// <summary>
    /// Makes localisers over a resource provider. No part in the build calls a member of it yet.
    /// </summary>
    public interface ILocaliserFactory
    {
    }
}
