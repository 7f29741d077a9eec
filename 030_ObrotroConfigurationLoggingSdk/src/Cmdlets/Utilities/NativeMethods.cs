/*
 * Declares the two Win32 imports needed to get a logon token for a user and release it afterwards.
 */
namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Win32 logon calls used by ImpersonationContext (Windows only).
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// The password goes in as an unmanaged Unicode string pointer. On false,
        /// Marshal.GetLastWin32Error gives the cause, and every token returned must reach
        /// CloseHandle.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern bool LogonUser(string lpszUsername, string lpszDomain, IntPtr lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool CloseHandle(IntPtr handle);
    }
}
