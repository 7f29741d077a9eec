namespace Obrotro.Fma.Sdk
{
    /// <summary>
    /// Abstraction to System.Security.Principal.NTAccount.
    /// </summary>
    public interface INTAccount : IIdentityReference
    {
    }
}
