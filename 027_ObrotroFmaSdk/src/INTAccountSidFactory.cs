using System.Security.Principal;

namespace Obrotro.Fma.Sdk
{
    /// <summary>
    /// Factory for creating instances of <see cref="INTAccount"/> and <see cref="ISecurityIdentifier"/>.
    /// </summary>
    public interface INTAccountSidFactory
    {
        /// <summary>
        /// Builds accounts and SIDs through an abstraction so lookups can be faked in tests.
        /// </summary>
        INTAccount BuildNTAccount(string name);
        INTAccount BuildNTAccount(string domainName, string name);
        ISecurityIdentifier BuildSecurityIdentifier(string sddlForm);
        ISecurityIdentifier BuildSecurityIdentifier(WellKnownSidType sidType, ISecurityIdentifier domainSid);
    }
}
