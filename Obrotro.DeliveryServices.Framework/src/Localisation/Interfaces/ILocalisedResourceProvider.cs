namespace Obrotro.DeliveryServices.Localisation.Interfaces
{
    /// <summary>
    /// Supplies localised texts. No part in the build calls a member of it yet.
    /// </summary>
    public interface ILocalisedResourceProvider
    {
    }
}
