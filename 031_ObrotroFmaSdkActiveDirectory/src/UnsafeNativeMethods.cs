using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;

namespace Obrotro.Fma.Sdk.ActiveDirectory
{
    /// <summary>
    /// The Windows security calls the provider makes directly.
    /// </summary>
    internal static class UnsafeNativeMethods
    {
        private const int NameFullyQualifiedDN = 1;
        private const int SidTypeUser = 1;

        /// <summary>
        /// This computer's distinguished name in Active Directory, or null when it can't be had.
        /// </summary>
        internal static string ComputerDN
        {
            get
            {
                uint size = 1024;
                var name = new StringBuilder((int)size);
                return GetComputerObjectName(NameFullyQualifiedDN, name, ref size) ? name.ToString() : null;
            }
        }

        /// <summary>
        /// Looks the account up; isUser tells whether it is a user account (not a group, computer or alias).
        /// </summary>
        /// <returns>True on success and false on failure</returns>
        internal static bool IsUserAccount(SecurityIdentifier sid, out bool isUser)
        {
            var binarySid = new byte[sid.BinaryLength];
            sid.GetBinaryForm(binarySid, 0);
            uint nameLength = 256, domainLength = 256;
            var name = new StringBuilder((int)nameLength);
            var domain = new StringBuilder((int)domainLength);
            int use;
            bool found = LookupAccountSid(null, binarySid, name, ref nameLength, domain, ref domainLength, out use);
            isUser = found && use == SidTypeUser;
            return found;
        }

        [DllImport("secur32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetComputerObjectNameW", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool GetComputerObjectName(int nameFormat, StringBuilder name, ref uint size);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, EntryPoint = "LookupAccountSidW", SetLastError = true)]
        private static extern bool LookupAccountSid(string systemName, byte[] sid, StringBuilder name, ref uint nameLength, StringBuilder domain, ref uint domainLength, out int use);
    }
}
