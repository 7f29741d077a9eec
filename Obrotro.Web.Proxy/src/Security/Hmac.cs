using System;
using System.Security.Cryptography;
using System.Text;

namespace Obrotro.DeliveryServices.Security.Cryptography.Algorithm
{
    /// <summary>
    /// Signs texts with HMAC-SHA256 under its key, so that a text the site handed out (such as an app shortcut's
    /// resource title) can be told from one made up elsewhere: IntegrityProtect gives the Base64 signature.
    /// </summary>
    public class Hmac
    {
        private readonly byte[] key;

        public Hmac(byte[] key)
        {
            this.key = key;
        }

        public string IntegrityProtect(string text)
        {
            using (var hmac = new HMACSHA256(this.key))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }
    }
}
