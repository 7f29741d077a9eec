using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Obrotro.Diagnostics.Tracing
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Helper class for detecting OS.
    /// </summary>
    public static class Os
    {
        /// <summary>
        /// Determine if Windows
        /// </summary>
        [SupportedOSPlatformGuard("windows")]
        public static bool IsWindows
        {
            get
            {
                return RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
            }
        }

        /// <summary>
        /// Get current thread platform handle
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int GetCurrentThreadId()
        {
            // Off Windows, thread ids come from a raw Linux syscall number, which is architecture
            // specific, so it is only used on x86-64 Linux; elsewhere the managed thread id is used.
            if (!IsWindows)
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux) && RuntimeInformation.ProcessArchitecture == Architecture.X64)
                {
                    return CsvProvider.NativeMethods.syscall(186);
                }
                return System.Environment.CurrentManagedThreadId;
            }
            return CsvProvider.NativeMethods.GetCurrentThreadId();
        }
    }
}
