namespace Obrotro.Fma.Sdk.Platform.Abstractions
{
    using System.Security.Principal;

    /// <summary>
    /// Builds the Windows account and SID objects that SidHelper translates between names and SIDs.
    /// Both types work on Windows only; on other systems they throw PlatformNotSupportedException.
    /// </summary>
    public static class NTAccountSidFactory
    {
        public static NTAccount BuildNTAccount(string name)
        {
            return new NTAccount(name);
        }

        public static SecurityIdentifier BuildSecurityIdentifier(string sddlForm)
        {
            return new SecurityIdentifier(sddlForm);
        }
    }
}
