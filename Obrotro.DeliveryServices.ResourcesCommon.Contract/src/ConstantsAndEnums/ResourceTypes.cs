namespace Obrotro.DeliveryServices.ConstantsAndEnums
{
    /// <summary>The types of the store's resources, as a resource's Type names them.</summary>
    public static class ResourceTypes
    {
        public const string Application = "Obrotro.MPS.Application";
        public const string Desktop = "Obrotro.MPS.Desktop";
        public const string Document = "Obrotro.MPS.Document";
    }
}
