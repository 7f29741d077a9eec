namespace Obrotro.DeliveryServices.ConstantsAndEnums.ResourceManagement
{
    /// <summary>What a resources list asks for beyond the resources' launch data: Detailed adds their type,
    /// publisher, images, properties and shortcut.</summary>
    public enum ResourceDetails
    {
        Detailed
    }
}
