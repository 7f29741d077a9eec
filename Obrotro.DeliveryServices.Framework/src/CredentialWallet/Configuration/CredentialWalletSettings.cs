using Obrotro.DeliveryServices.CredentialWallet.Contract;
using Obrotro.DeliveryServices.ServiceLocator;

namespace Obrotro.DeliveryServices.CredentialWallet.Configuration
{
    /// <summary>
    /// Settings of the credential wallet. No part in the build reads a member of them yet.
    /// </summary>
    public class CredentialWalletSettings
    {
    }

    public class CredentialWalletSettingsConfigurationParser
    {
        public CredentialWalletSettings CreateCredentialWalletSettings()
        {
            return new CredentialWalletSettings();
        }
    }

    /// <summary>
    /// The wallet the web application registers (under "defaultCredentialWallet"), or null when there is none.
    /// </summary>
    public static class CredentialWalletLocator
    {
        public const string DefaultCredentialWalletName = "defaultCredentialWallet";

        public static ICredentialWallet Wallet
        {
            get { return ServiceLocation.GetInstanceOrDefault<ICredentialWallet>(DefaultCredentialWalletName); }
        }
    }
}
