/*
 * GenerateNewKeyData makes random key data, which EncryptString and DecryptString split into
 * cipher and MAC halves. DecryptString checks the MAC before decrypting and turns malformed,
 * truncated or altered input into null.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Obrotro.DeliveryServices.Security.Cryptography.Algorithms
{
    /// <summary>
    /// Encrypts strings with AES-256-CBC and authenticates them with HMAC-SHA256 (encrypt, then MAC). The key
    /// data is 64 bytes: the cipher key, then the MAC key. Cipher text is Base64 of IV + encrypted bytes + MAC.
    /// </summary>
    public static class SymmetricCipher
    {
        /// <summary>
        /// The 32-byte keys give AES-256 and a 256-bit HMAC key; the IV is one AES block and the
        /// MAC is the whole SHA-256 output.
        /// </summary>
        private const int KeySize = 32;
        private const int IvSize = 16;
        private const int MacSize = 32;

        public static byte[] GenerateNewKeyData()
        {
            var keyData = new byte[KeySize * 2];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(keyData);
            }

            return keyData;
        }

        /// <summary>Encrypts the text; urlSafe gives Base64 with '-' and '_' and no padding.</summary>
        public static string EncryptString(string plainText, byte[] keyData, bool urlSafe)
        {
            if (plainText == null) throw new ArgumentNullException("plainText");
            CheckKey(keyData);
            using (var aes = Aes.Create())
            {
                aes.Key = keyData.Take(KeySize).ToArray();
                // A fresh random IV on each call makes equal plain texts encrypt to different
                // outputs.
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(plainText);
                byte[] cipher;
                using (var encryptor = aes.CreateEncryptor())
                {
                    // With the default PKCS7 padding the cipher part rounds up to whole blocks: 20
                    // UTF-8 bytes give 32, and 16 give 32.
                    cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                }

                byte[] body = aes.IV.Concat(cipher).ToArray();
                // The MAC covers the IV as well as the cipher bytes, so altering either fails the
                // check in DecryptString.
                string text = Convert.ToBase64String(body.Concat(Mac(keyData, body)).ToArray());
                return urlSafe ? text.TrimEnd('=').Replace('+', '-').Replace('/', '_') : text;
            }
        }

        /// <summary>The plain text, or null when the key is wrong or the cipher text damaged.</summary>
        public static string DecryptString(string cipherText, byte[] keyData)
        {
            // This call sits outside the try, so a wrong-sized key throws ArgumentException
            // instead of returning null.
            CheckKey(keyData);
            try
            {
                string text = cipherText.Replace('-', '+').Replace('_', '/');
                // Restores dropped padding: a length of 86 gets (4 - 2) % 4 = 2 '=' signs, and a
                // length of 88 gets none.
                byte[] data = Convert.FromBase64String(text.PadRight(text.Length + (4 - text.Length % 4) % 4, '='));
                // The shortest valid message is 16 IV + 16 (one padded block) + 32 MAC = 64 bytes.
                if (data.Length < IvSize + MacSize + 16)
                {
                    return null;
                }

                byte[] body = data.Take(data.Length - MacSize).ToArray();
                byte[] mac = data.Skip(data.Length - MacSize).ToArray();
                byte[] expected = Mac(keyData, body);
                int difference = 0;
                // ORs the XOR of every byte pair instead of stopping at the first mismatch, so the
                // timing doesn't show where the MACs differ.
                for (int i = 0; i < MacSize; i++)
                {
                    difference |= mac[i] ^ expected[i];
                }

                if (difference != 0)
                {
                    return null;
                }

                using (var aes = Aes.Create())
                {
                    aes.Key = keyData.Take(KeySize).ToArray();
                    aes.IV = body.Take(IvSize).ToArray();
                    using (var decryptor = aes.CreateDecryptor())
                    {
                        // Decrypts from offset IvSize to skip the IV; a padding error surfaces as
                        // CryptographicException and is caught below.
                        return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(body, IvSize, body.Length - IvSize));
                    }
                }
            }
            catch (FormatException)
            {
                return null;
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        public static byte[] FromBase64String(this string text)
        {
            return Convert.FromBase64String(text);
        }

        public static string GetBase64String(this byte[] data)
        {
            return Convert.ToBase64String(data);
        }

        private static byte[] Mac(byte[] keyData, byte[] body)
        {
            using (var hmac = new HMACSHA256(keyData.Skip(KeySize).Take(KeySize).ToArray()))
            {
                return hmac.ComputeHash(body);
            }
        }

        private static void CheckKey(byte[] keyData)
        {
            // Requires exactly 64 bytes, so a bare 32-byte AES key is rejected.
            if (keyData == null || keyData.Length != KeySize * 2)
            {
                throw new ArgumentException("The key data must be " + (KeySize * 2) + " bytes.", "keyData");
            }
        }
    }
}
