/*
 * The data stored under a wallet index: the encrypted password bytes.
 */
namespace Obrotro.DeliveryServices.CredentialWallet.Contract
{
    public class Entry
    {
        public byte[] EncryptedPassword { get; set; }
    }
}
