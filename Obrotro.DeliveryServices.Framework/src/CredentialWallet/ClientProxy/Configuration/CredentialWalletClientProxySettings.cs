namespace Obrotro.DeliveryServices.CredentialWallet.ClientProxy.Configuration
{
    /// <summary>
    /// Settings of the client of the credential wallet service. No part in the build reads a member of them yet.
    /// </summary>
    public class CredentialWalletClientProxySettings
    {
    }

    public class CredentialWalletClientSettingsConfigParser
    {
        public CredentialWalletClientProxySettings CreateCredentialWalletClientSettings()
        {
            return new CredentialWalletClientProxySettings();
        }
    }
}
