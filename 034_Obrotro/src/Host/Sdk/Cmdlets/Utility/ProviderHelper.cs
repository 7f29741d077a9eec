namespace Obrotro.Host.Sdk.Cmdlets.Utility
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Contains common helper methods for mapping between HCL and PowerShell.
    /// </summary>
    /// <remarks>
    /// HCL Supports wildcards, and therefore we escape some characters espicially XD supported wildcard characters.  
    /// This is a port over to C#, from the Module:
    /// Caveat being that the Module deals only with strings, as where this helper also deals with Hypervisor provider paths upto the drive root.
    /// If a powershell drive path is passed in then extraction logic will have to be improved.
    /// </remarks>
    public static class ProviderHelper
    {
        public const string ProviderId = "Obrotro.Hypervisor";
        public const string ProviderFullName = "Obrotro.HostingUnitService.Sdk.Cmdlets.HypervisorProvider";
        public const string DefaultDriveRoot = @"XDHyp:\";
        public const string PathSeparator = @"\";
        public const string HypervisorPathSeparator = @"/";
        public const string ConnectionsString = "Connections";
        public const string HostingUnitsString = "HostingUnits";
        
        private const string HclSlashEscapeCode = @"&#047;";
        private const string HclBackSlashEscapeCode = @"&#092;";
        private const string HclAmpersandEscapeCode = @"&#038;";
        private const string PowershellSlashEscape = @"`/";
        private const string PowershellBackSlashEscape = @"`\";
        private const string PowershellAmpersandEscape = @"`&";
        private const char PowershellEscapeCharacter = '`';
       
        /// <summary>
        ///Always converts hidden HCL characters to powershell escapes that allows powershell to handle streams of data better.
        /// </summary>
        public static string PowerShellEscapeName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }

            string escapedName = name;
            // Order matters only in that each code is replaced independently; the three HCL codes
            // cannot overlap, so any order gives the same result.
            escapedName = escapedName.Replace(HclBackSlashEscapeCode, PowershellBackSlashEscape);
            escapedName = escapedName.Replace(HclSlashEscapeCode, PowershellSlashEscape);
            return escapedName.Replace(HclAmpersandEscapeCode, PowershellAmpersandEscape);
        }

        /// <summary>
        /// Always converts Powershell Internal escapes to HCL characters that must be used internally in HCL to query or modify an object to maintain the correct semantics.
        /// </summary>
        public static string HclEscapeName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }

            string escapedName = name;
            // Mirror of PowerShellEscapeName: turns backtick escapes back into HCL numeric codes,
            // for example "a`/b" becomes "a&#047;b".
            escapedName = escapedName.Replace(PowershellAmpersandEscape, HclAmpersandEscapeCode);
            escapedName = escapedName.Replace(PowershellSlashEscape, HclSlashEscapeCode);
            return escapedName.Replace(PowershellBackSlashEscape, HclBackSlashEscapeCode);
        }

        /// <summary>
        /// This is designed to allow for a shortcut when filtering on namespaces, as it filters based on provider name first.
        /// </summary>
        /// <param name="fullProviderName">The Provider object full name</param>
        public static bool IsHostingUnitProvider(string fullProviderName)
        {
            return !string.IsNullOrEmpty(fullProviderName)
                && fullProviderName.Equals(ProviderFullName, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Removes XDHyp:\ if it exists
        /// </summary>
        public static string RemoveDriveRootFromPath(string path, string driveRoot)
        {
            string result = path ?? string.Empty;
            if (result.StartsWith(driveRoot, System.StringComparison.OrdinalIgnoreCase))
            {
                result = result.Substring(driveRoot.Length);
            }
            return result;
        }

        /// <summary>
        /// Turns unescaped forward slashes into backslashes before stripping the root and
        /// splitting, so both separators are accepted; returns null for null input.
        /// </summary>
        public static string[] StripDriveAndSplitPath(string path, string driveRoot)
        {
            if (path == null)
            {
                return null;
            }

            path = EscapeAwareReplace(path, HypervisorPathSeparator[0], PathSeparator[0]);
            string resultString = RemoveDriveRootFromPath(path, driveRoot);
            return EscapeAwareSplit(resultString, PathSeparator[0]);
        }

        public static string ExtractHypervisorPath(string path, string driveInfoRoot)
        {
            string[] pathNodes = StripDriveAndSplitPath(path, driveInfoRoot);

            if ((pathNodes == null) || (pathNodes.Length <= 2))
            {
                return "/";
            }

            StringBuilder builder = new StringBuilder();
            for(int index = 2; index < pathNodes.Length; index++)
            {
                builder.Append(HypervisorPathSeparator); 
                builder.Append(pathNodes[index]);
            }

            return builder.ToString();
        }

        /// <summary>
        /// A separator preceded by a backtick stays in the current piece. Empty pieces are dropped,
        /// so "\\a\\b" gives ["a","b"]. The backtick itself is kept in the output.
        /// </summary>
        public static string[] EscapeAwareSplit(string source, char splitOn)
        {
            IList<string> valuesCollection = new List<string>();

            StringBuilder currentStringBuilder = new StringBuilder();
            char lastChar = '\0';
            foreach (char inputChar in source.ToCharArray())
            {
                if (lastChar == PowershellEscapeCharacter || inputChar != splitOn)
                {
                    lastChar = inputChar;
                    currentStringBuilder.Append(inputChar);
                    continue;
                }

                if (currentStringBuilder.Length > 0)
                {
                    valuesCollection.Add(currentStringBuilder.ToString());
                    currentStringBuilder = new StringBuilder();
                    // Reset so a backtick that ended the previous piece cannot escape the next
                    // separator.
                    lastChar = '\0';
                }
            }

            if (currentStringBuilder.Length > 0)
            {
                valuesCollection.Add(currentStringBuilder.ToString());
            }

            return valuesCollection.ToArray();
        }

        public static string EscapeAwareReplace(string source, char replace, char with)
        {
            StringBuilder sb = new StringBuilder();
            char lastChar = '\0';
            foreach (char inputChar in source.ToCharArray())
            {
                if (lastChar == PowershellEscapeCharacter || inputChar != replace)
                {
                    lastChar = inputChar;
                    sb.Append(inputChar);
                }
                else
                {
                    // Records the replacement rather than the original character, so a backtick
                    // cannot carry over past a replaced separator.
                    lastChar = with;
                    sb.Append(with);
                }
            }

            return sb.ToString();
        }
    }

}
