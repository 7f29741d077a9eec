namespace Obrotro.Fma.Sdk.DirectoryServices
{
    /// <summary>
    /// Abstraction to System.DirectoryServices.ActiveDirectory.DirectoryContext.
    /// </summary>
    public interface IDirectoryContext
    {
    }
}
