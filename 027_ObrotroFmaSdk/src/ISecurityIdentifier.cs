namespace Obrotro.Fma.Sdk
{
    /// <summary>
    /// Abstraction to System.Security.Principal.SecurityIdentifier.
    /// </summary>
    public interface ISecurityIdentifier : IIdentityReference
    {
    }
}
