/*
 * Extracts icons and their format descriptions through the icon library, and maps a server's local
 * disk paths to UNC share paths. GetServerShares lists the server's shares with NetShareEnum. It
 * reads the returned array of share-info structs at level 2 or, when that is refused, at level 1,
 * and keeps disk shares only. ExpandEnvironmentVariables passes a path to an
 * EnvironmentVariableExpansion bound to the server and used for that one call.
 */
namespace Obrotro.Broker.Admin.SDK.SupportClasses.IconProcessing
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Obrotro.IconConverter;
    using System.Runtime.InteropServices;
    using System.Text;

    // Provides an abstract interface for the NetShare detail, FormatIco.GetIconFormatInfo, and ExtractIcon.FromFile
    // methods of the Obrotro.IconConverter library. Also handles client local path mapping for provided server names.
    internal class IconConverter
    {
        public static IList<byte[]> ExtractIconsFromFile(string fileName) => ExtractIcon.FromFile(fileName);

        /// <summary>
        /// GetIconFormatInfo runs at once; only the ToString projection waits until the result is
        /// enumerated.
        /// </summary>
        public static IEnumerable<string> GetFormats(byte[] ico) =>
            FormatIco.GetIconFormatInfo(ico).Select(format => format.ToString());

        // https://docs.microsoft.com/en-us/windows/desktop/api/lmshare/nf-lmshare-netsharegetinfo
        public static IDictionary<string, string> GetServerShares(string serverName)
        {
            // Builds a map from a local path on the server to the UNC path of its share; a failed
            // call or no entries gives an empty map, not an exception.
            const int ShareInfo1Level = 1;
            const int ShareInfo2Level = 2;

            StringBuilder serverNetbiosName = new StringBuilder(@"\\");
            serverNetbiosName.Append(serverName);

            IntPtr bufPtr = IntPtr.Zero;
            int entriesread = 0;
            int totalentries = 0;
            int resume_handle = 0;
            int shareinfoLevel = ShareInfo2Level;
            var netPathToUNCPath = new Dictionary<string, string>();

            // A preferred length of uint.MaxValue asks for every entry in one buffer, so a single
            // call suffices.
            int ret = NativeMethods.NetShareEnum(serverNetbiosName, shareinfoLevel, ref bufPtr, uint.MaxValue, ref entriesread, ref totalentries, ref resume_handle);
            if (ret == NativeMethods.ERROR_ACCESS_DENIED) // try level 1 before giving up
            {
                // Level 1 has no local path, so after this fallback only drive admin shares such
                // as C$ can be mapped.
                shareinfoLevel = ShareInfo1Level;
                ret = NativeMethods.NetShareEnum(serverNetbiosName, shareinfoLevel, ref bufPtr, uint.MaxValue, ref entriesread, ref totalentries, ref resume_handle);
            }

            if (ret != NativeMethods.ERROR_SUCCESS || entriesread == 0)
                return netPathToUNCPath;

            Type type;

            if (shareinfoLevel == ShareInfo2Level)
                type = typeof(NativeMethods.SHARE_INFO_2);
            else
                type = typeof(NativeMethods.SHARE_INFO_1);

            // Entries lie back to back, so entry i starts at i times the struct size; the struct
            // type must match the level used, or fields would be read at the wrong offsets.
            int typeSize = Marshal.SizeOf(type);

            for (int i = 0; i < entriesread; i++)
            {
                IntPtr pointer = new IntPtr(bufPtr.ToInt64() + (i * typeSize));

                // sift the result
                if (shareinfoLevel == ShareInfo2Level)
                {
                    NativeMethods.SHARE_INFO_2 data = (NativeMethods.SHARE_INFO_2) Marshal.PtrToStructure(pointer, type);
                    // Masking off the special flag leaves the base type, and only disk trees (type
                    // 0) pass, special or not, so print, device and IPC shares are dropped.
                    // Example: D:\Data shared as Data on srv1 maps D:\Data to \\srv1\Data; a later
                    // share of the same path overwrites that entry.
                    if ((data.shi2_type & ~(uint)NativeMethods.SHARE_TYPE.STYPE_SPECIAL) == 0)
                    {
                        netPathToUNCPath[data.shi2_path] = string.Format(CultureInfo.InvariantCulture, @"\\{0}\{1}", serverName, data.shi2_netname);
                    }
                }
                else
                {
                    NativeMethods.SHARE_INFO_1 data = (NativeMethods.SHARE_INFO_1) Marshal.PtrToStructure(pointer, type);
                    // Only two-letter names ending in $ count here, and the path is rebuilt from
                    // the letter: C$ on srv1 maps C:\ to \\srv1\C$.
                    if ((data.shi1_type & ~(uint)NativeMethods.SHARE_TYPE.STYPE_SPECIAL) == 0 &&
                        data.shi1_netname.Length == 2 && data.shi1_netname[1] == '$')
                    {
                        netPathToUNCPath[data.shi1_netname[0] + ":\\"] = string.Format(CultureInfo.InvariantCulture, @"\\{0}\{1}", serverName, data.shi1_netname);
                    }
                }
            }

            return netPathToUNCPath;
        }

        public static string ExpandEnvironmentVariables(string file, string server)
        {
            // The expansion owns the registry keys it opens, so it is disposed after this single
            // call to close them.
            using (var expansion = new EnvironmentVariableExpansion(server))
            {
                return expansion.ExpandEnvironmentVariables(file);
            }
        }

        private static class NativeMethods
        {
            // https://msdn.microsoft.com/en-us/library/windows/desktop/bb968814.aspx
            public const int ERROR_SUCCESS = 0;
            public const int ERROR_ACCESS_DENIED = 5;

            // https://docs.microsoft.com/en-us/windows/desktop/api/lmshare/ns-lmshare-_share_info_1
            [StructLayout(LayoutKind.Sequential)]
            public struct SHARE_INFO_1
            {
                [MarshalAs(UnmanagedType.LPWStr)]
                public string shi1_netname;
                public uint shi1_type;
                [MarshalAs(UnmanagedType.LPWStr)]
                public string shi1_remark;
            }

            // https://docs.microsoft.com/en-us/windows/desktop/api/lmshare/ns-lmshare-_share_info_2
            [StructLayout(LayoutKind.Sequential)]
            public struct SHARE_INFO_2
            {
                [MarshalAs(UnmanagedType.LPWStr)]
                public string shi2_netname;
                public uint shi2_type;
                [MarshalAs(UnmanagedType.LPWStr)]
                public string shi2_remark;
                public int shi2_permissions;
                public int max_uses;
                public int current_uses;
                [MarshalAs(UnmanagedType.LPWStr)]
                public string shi2_path;
                [MarshalAs(UnmanagedType.LPWStr)]
                public string shi2_passwd;
            }

            // https://docs.microsoft.com/en-us/windows/desktop/api/lmshare/ns-lmshare-_share_info_502
            // https://msdn.microsoft.com/en-us/library/cc247147.aspx
            public enum SHARE_TYPE : uint
            {
                STYPE_DISKTREE = 0,
                STYPE_PRINTQ = 1,
                STYPE_DEVICE = 2,
                STYPE_IPC = 3,
                /// <summary>
                /// A flag bit set on top of the base type, which is why the type checks mask it
                /// off.
                /// </summary>
                STYPE_SPECIAL = 0x80000000,
            }

            // https://msdn.microsoft.com/en-us/library/cc247136.aspx
            [DllImport("Netapi32.dll", CharSet = CharSet.Unicode)]
            public static extern int NetShareEnum(
                 StringBuilder ServerName,
                 int level,
                 ref IntPtr bufPtr,
                 uint prefmaxlen,
                 ref int entriesread,
                 ref int totalentries,
                 ref int resume_handle
                 );
        }
    }
}
