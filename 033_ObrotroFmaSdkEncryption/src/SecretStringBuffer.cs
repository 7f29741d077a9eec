/*
 * Specializes the pinned buffer to characters, which can be filled from a SecureString or by
 * Base64-encoding bytes, and can be read back as a SecureString. A null source yields a buffer
 * that wraps null, whose Password and AsSecureString then return null.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Obrotro.Fma.Sdk.Encryption
{
    public class SecretStringBuffer : SecretBuffer<char>
    {
        public SecretStringBuffer(int size) : base(size) 
        {
            // Nothing else to do here.
        }

        public SecretStringBuffer(char[] inBuffer) : base(inBuffer)
        {
            // Nothing else to do here.
        }

        public static SecretStringBuffer FromSecureString(SecureString ss)
        {
            if (ss  != null)
            {
                // The secret is decrypted into unmanaged memory and copied straight into the char
                // array. The unmanaged copy is then zeroed and freed, so no managed string of it
                // is ever made.
                var bStr = Marshal.SecureStringToGlobalAllocUnicode(ss);
                var sBuffer = new char[ss.Length];
                Marshal.Copy(bStr, sBuffer, 0, ss.Length);
                Marshal.ZeroFreeGlobalAllocUnicode(bStr);
                return new SecretStringBuffer(sBuffer);
            }
            else
            {
                return new SecretStringBuffer(null);
            }
        }

        public static SecretStringBuffer ToBase64EncodedString(byte[] bytes)
        {
            if (bytes != null)
            {
                // Base64 gives 4 characters per 3 bytes, rounded up to a multiple of 4. For
                // example, 5 bytes give 6.67, which truncates to 6 and is padded to 8, while 6
                // bytes give exactly 8.
                double size = (double)bytes.Length * 4d / 3d;
                int intsize = (int)size;
                if (intsize % 4 != 0)
                    intsize = intsize + (4 - intsize % 4);
                var retValue = new SecretStringBuffer(intsize);
                // Encodes directly into the pinned array, so no Base64 string exists.
                Convert.ToBase64CharArray(bytes, 0, bytes.Length, retValue.GetBuffer(), 0);
                return retValue;

            }
            else
                return new SecretStringBuffer(null);

        }
        

        /// <summary>
        /// The secret's characters: the live buffer, as the service calls take it. It can be null.
        /// </summary>
        public char[] Password
        {
            get { return GetBuffer(); }
        }

        public SecureString AsSecureString
        {
            get
            {
                if (GetBuffer()  != null)
                {
                    // Each read builds a new SecureString that the caller owns and should dispose.
                    var ss = new SecureString();
                    foreach (var ch in GetBuffer())
                    {
                        ss.AppendChar(ch);
                    }
                    return ss;
                }
                else return null;
            }
        }
    }
}
