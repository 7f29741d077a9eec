/*
 * Copies a SecureString into a pinned byte array as UTF-16 little-endian text, then zeroes and
 * frees the unmanaged copy made along the way.
 */
namespace Obrotro.Broker.Admin.SDK.SupportClasses
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    public static class SqlAuthentication
    {
        public static byte[] PasswordToNetworkForm(SecureString securePassword, ref GCHandle passwordPin)
        {
            byte[] passwordBinary = null;

            // A null password returns null and leaves passwordPin untouched.
            if (securePassword != null)
            {
                IntPtr systemPassword = Marshal.SecureStringToGlobalAllocUnicode(securePassword);

                try
                {
                    passwordBinary = new byte[securePassword.Length * 2];

                    // Pinned before any byte is written, so the collector cannot move the array
                    // while it holds the password; the caller owns the handle and must free it.
                    passwordPin = GCHandle.Alloc(passwordBinary, GCHandleType.Pinned);

                    // Two bytes per character, low byte first: "ab" becomes 61 00 62 00.
                    for (int byteIdx = 0; byteIdx < passwordBinary.Length; byteIdx += 2)
                    {
                        short s = Marshal.ReadInt16(systemPassword, byteIdx);

                        passwordBinary[byteIdx] = (byte)s;
                        passwordBinary[byteIdx + 1] = (byte)(s >> 8);
                    }
                }
                finally
                {
                    Marshal.ZeroFreeGlobalAllocUnicode(systemPassword);
                    systemPassword = System.IntPtr.Zero;
                }
            }

            return passwordBinary;
        }
    }
}
