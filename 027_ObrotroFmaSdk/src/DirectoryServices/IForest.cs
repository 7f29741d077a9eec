namespace Obrotro.Fma.Sdk.DirectoryServices
{
    /// <summary>
    /// Abstraction to System.DirectoryServices.ActiveDirectory.Forest
    /// </summary>
    public interface IForest
    {
        /// <summary>
        /// Forest abstraction exposing its name and a global catalog.
        /// </summary>
        string Name { get; }
        IGlobalCatalog FindGlobalCatalog();
    }
}
