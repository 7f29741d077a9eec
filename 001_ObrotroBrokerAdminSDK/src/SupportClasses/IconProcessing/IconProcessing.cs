/*
 * Provides result containers, an icon data type and per-server environment variable expansion.
 * BaseModel collects items and PowerShell error records, and CtxIcon holds raw icon bytes that
 * enter and leave as Base64 text. EnvironmentVariableExpansion replaces %NAME% tokens from the
 * process environment when the server is empty or is the local machine. Otherwise it reads them
 * from the server's HKLM registry, opening each key on first use and caching it, along with every
 * value looked up, until Dispose closes the keys. ReverseEnvironmentVariables does the opposite
 * for a few common folders.
 */
namespace Obrotro.Broker.Admin.SDK.SupportClasses.IconProcessing
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;
    using System.Runtime.InteropServices;
    using System.Text;
    using Obrotro.IconConverter;

    internal class BaseModel<T>
    {
        /// <summary>
        /// Each read returns a new array, so changing it leaves the list untouched.
        /// </summary>
        public T[] Items
        {
            get { return this.itemList.ToArray(); }
        }

        public ErrorRecord[] Errors
        {
            get { return this.errorList.ToArray(); }
        }

        public void Add(T item)
        {
            // Null items are dropped, so Items holds no nulls.
            if (item != null)
            {
                this.itemList.Add(item);
            }
        }

        public void AddRange(IEnumerable<T> items)
        {
            if (items != null)
            {
                foreach (T item in items)
                {
                    this.Add(item);
                }
            }
        }

        public void AddError(string message, string errorId, object target)
        {
            // Records the message as an InvalidOperationException under the InvalidOperation
            // category with the given id and target; nothing is thrown.
            this.errorList.Add(new ErrorRecord(new InvalidOperationException(message), errorId, ErrorCategory.InvalidOperation, target));
        }

        protected List<ErrorRecord> errorList = new List<ErrorRecord>();

        protected List<T> itemList = new List<T>();
    }

    public class CtxIcon
    {
        internal CtxIcon()
        {
        }

        public CtxIcon(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                throw new ArgumentNullException("str");
            }

            // Invalid Base64 makes Convert throw a FormatException; null or empty text is refused
            // before that.
            this.IconData = Convert.FromBase64String(str);
        }

        public CtxIcon(byte[] data)
        {
            // The caller's array itself is stored, so later changes to it show in the icon.
            this.IconData = data ?? throw new ArgumentNullException("data");
        }

        internal byte[] IconData
        {
            get;
            set;
        }

        public string[] IconFormats
        {
            get;
            internal set;
        }

        public string EncodedIconData
        {
            get
            {
                // Encoded on each read: bytes 1, 2, 3 give AQID, and unset data gives null, which
                // ToString also returns.
                if (this.IconData != null)
                {
                    return Convert.ToBase64String(this.IconData);
                }

                return null;
            }
        }

        public override string ToString()
        {
            return this.EncodedIconData;
        }
    }
}

namespace Obrotro.Broker.Admin.SDK.SupportClasses.IconProcessing
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using System.Text;
    using Microsoft.Win32;

    public sealed class EnvironmentVariableExpansion : IDisposable
    {
        /// <summary>
        /// Names read from Windows\CurrentVersion under a different value name, e.g. ProgramFiles
        /// from ProgramFilesDir; lookups here ignore case.
        /// </summary>
        private static readonly IDictionary<string, string> SpecialVarMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "CommonProgramFiles", "CommonFilesDir" },
            { "CommonProgramFiles(x86)", @"CommonFilesDir (x86)" },
            { "CommonProgramW6432", "CommonW6432Dir" },
            { "ProgramFiles", "ProgramFilesDir" },
            { @"ProgramFiles(x86)", @"ProgramFilesDir (x86)" },
            { "ProgramW6432", "ProgramW6432Dir" }
        };

        /// <summary>
        /// ReverseEnvironmentVariables tries these in order and the first folder that prefixes a
        /// path wins, so SystemDrive, the broadest, comes last.
        /// </summary>
        private static readonly string[] CommonEnvironmentVariables = { "ProgramFiles", "ProgramFiles(x86)", "CommonProgramFiles", "CommonProgramFiles(x86)", "SystemRoot", "windir", "SystemDrive" };
        private readonly string _server;
        /// <summary>
        /// Values already looked up, keyed case-sensitively, so differently cased names are read
        /// and cached separately.
        /// </summary>
        private readonly Dictionary<string, string> _variables = new Dictionary<string, string>();
        private const string NormalSystemEnvironmentVariableKey = @"SYSTEM\CurrentControlSet\Control\Session Manager\Environment";
        private const string SysRootEnvironmentVariableKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
        private const string SpecialSystemEnvironmentVariableKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion";
        /// <summary>
        /// Each key has a flag beside it, so a failed open, stored as null, is remembered and not
        /// retried.
        /// </summary>
        private bool _remoteHiveSet;
        private RegistryKey _remoteHive;
        private bool _sysEnvVarKeySet;
        private RegistryKey _sysEnvVarKey;
        private bool _sysRootKeySet;
        private RegistryKey _sysRootKey;
        private bool _specialVarKeySet;
        private RegistryKey _specialVarKey;

        public EnvironmentVariableExpansion(string server)
        {
            _server = server;
        }

        public string ExpandEnvironmentVariables(string file)
        {
            if (!file.Contains("%"))
                return file;

            // No server, or the local machine, uses the process environment directly; only a
            // remote server goes through the registry.
            if (string.IsNullOrEmpty(_server) ||
                _server.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                return Environment.ExpandEnvironmentVariables(file);

            var buffer = new StringBuilder();
            int index = 0;

            // Copies text up to each %, then replaces the name up to the next % with its value.
            // Example: %ProgramFiles%\App\a.ico becomes C:\Program Files\App\a.ico if that is the
            // server's ProgramFilesDir value.
            while (index < file.Length)
            {
                int nextEnvVar = file.IndexOf('%', index);

                if (nextEnvVar == -1)
                {
                    buffer.Append(file.Substring(index));
                    return buffer.ToString();
                }

                buffer.Append(file.Substring(index, nextEnvVar - index));
                int nextEnvVarEnd = file.IndexOf('%', nextEnvVar + 1);

                // Any malformed token (no closing %, an empty name as in %%, a name over 255
                // characters or one with whitespace) returns the input unchanged, discarding
                // tokens already replaced.
                if (nextEnvVarEnd == -1)
                    return file;

                string envVar = file.Substring(nextEnvVar + 1, nextEnvVarEnd - nextEnvVar - 1);

                if (string.IsNullOrEmpty(envVar))
                    return file;

                if (envVar.Length > 255)
                    return file;

                foreach (char c in envVar)
                {
                    if (char.IsWhiteSpace(c))
                        return file;
                }

                // Each name is read from the registry once per instance; an unset name is cached
                // as empty text and expands to nothing.
                if (!_variables.TryGetValue(envVar, out string envVarValue))
                {
                    envVarValue = GetRemoteEnvironmentVariable(envVar);
                    _variables[envVar] = envVarValue;
                }

                if (envVarValue != null)
                    buffer.Append(envVarValue);

                index = nextEnvVarEnd + 1;
            }
            return buffer.ToString();
        }

        public string GetEnvironmentVariable(string varName)
        {
            // Only a null or empty server reads the process environment here; unlike
            // ExpandEnvironmentVariables, a server named as the local machine still goes to the
            // registry.
            if (string.IsNullOrEmpty(_server))
                return Environment.GetEnvironmentVariable(varName);

            if (!_variables.TryGetValue(varName, out string envVarValue))
            {
                envVarValue = GetRemoteEnvironmentVariable(varName);
                _variables[varName] = envVarValue;
            }

            return envVarValue;
        }

        public string ReverseEnvironmentVariables(string path)
        {
            foreach (string var in CommonEnvironmentVariables)
            {
                var envVar = GetEnvironmentVariable(var);

                if (!string.IsNullOrEmpty(envVar))
                {
                    // The trailing separator makes the match end on a folder boundary, so
                    // C:\Program Files does not match paths under C:\Program Files (x86).
                    if (!envVar.EndsWith(string.Empty + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                        envVar += Path.DirectorySeparatorChar;

                    // Example: with ProgramFiles at C:\Program Files, C:\Program Files\App\a.ico
                    // becomes %ProgramFiles%\App\a.ico; a path under none of the listed folders is
                    // returned as is.
                    if (path.StartsWith(envVar, StringComparison.OrdinalIgnoreCase))
                        return "%" + var + "%" + Path.DirectorySeparatorChar + path.Substring(envVar.Length);
                }
            }

            return path;
        }

        private string GetRemoteEnvironmentVariable(string varName)
        {
            // Off Windows there is no registry, so every name reads as empty text.
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                return string.Empty;

            // Try variables that are kept in different registry keys
            try
            {
                object tmp;

                bool sysRoot = varName.Equals("SystemRoot", StringComparison.OrdinalIgnoreCase);

                if (sysRoot || varName.Equals("SystemDrive", StringComparison.OrdinalIgnoreCase))
                {
                    if (SysRootKey != null)
                    {
                        // Values are read unexpanded here and below, so %...% references inside a
                        // value stay in the result.
                        tmp = SysRootKey.GetValue("SystemRoot", null, RegistryValueOptions.DoNotExpandEnvironmentNames);

                        if (tmp != null)
                        {
                            string systemRoot = tmp.ToString();
                            // SystemDrive comes from SystemRoot: C:\Windows gives the root C:\
                            // and, with the separator trimmed, C:.
                            return sysRoot ? systemRoot : Path.GetPathRoot(systemRoot).TrimEnd(Path.DirectorySeparatorChar);
                        }
                    }
                }

                // If SystemRoot cannot be read, the lookup falls through to the mapped names and
                // then to the system Environment key.
                if (SpecialVarMap.TryGetValue(varName, out string valueName) && SpecialVarKey != null)
                {
                    tmp = SpecialVarKey.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);

                    if (tmp != null)
                        return tmp.ToString();
                }

                if (SystemEnvironmentVariableKey != null)
                {
                    tmp = SystemEnvironmentVariableKey.GetValue(varName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                    // The system Environment key is the last source; a missing value gives empty
                    // text.
                    return tmp != null
                        ? tmp.ToString()
                        : string.Empty;
                }
            }
            catch (SecurityException)
            {
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }

            // The three caught registry errors and an unopened Environment key end here with empty
            // text.
            return string.Empty;
        }

        private RegistryKey RemoteHive
        {
            get
            {
                // Opens HKLM on the server on first use; later reads get the same key, or null if
                // the open failed.
                if (!_remoteHiveSet)
                    RemoteHive = GetRemoteHive();

                return _remoteHive;
            }

            set
            {
                _remoteHive = value;
                _remoteHiveSet = true;
            }
        }

        private RegistryKey GetRemoteHive()
        {
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                return null;

            try
            {
                // An unreachable server or denied access ends up as a null hive, which makes every
                // subkey null too.
                return RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, _server);
            }
            catch (IOException)
            {
            }
            catch (SecurityException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }

            return null;
        }

        public RegistryKey SystemEnvironmentVariableKey
        {
            get
            {
                if (!_sysEnvVarKeySet)
                    SystemEnvironmentVariableKey = GetSysEnvVarKey();

                return _sysEnvVarKey;
            }

            set
            {
                // A key assigned through this public setter counts as loaded and is closed on
                // Dispose.
                _sysEnvVarKey = value;
                _sysEnvVarKeySet = true;
            }
        }

        private RegistryKey GetSysEnvVarKey()
        {
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                return null;

            try
            {
                return RemoteHive?.OpenSubKey(NormalSystemEnvironmentVariableKey, false);
            }
            catch (SecurityException)
            {
                return null;
            }
        }

        public RegistryKey SysRootKey
        {
            get
            {
                if (!_sysRootKeySet)
                    SysRootKey = GetSysRootKey();

                return _sysRootKey;
            }

            set
            {
                _sysRootKey = value;
                _sysRootKeySet = true;
            }
        }

        private RegistryKey GetSysRootKey()
        {
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                return null;

            try
            {
                return RemoteHive?.OpenSubKey(SysRootEnvironmentVariableKey, false);
            }
            catch (SecurityException)
            {
                return null;
            }
        }

        public RegistryKey SpecialVarKey
        {
            get
            {
                if (!_specialVarKeySet)
                    SpecialVarKey = GetSpecialVarKey();

                return _specialVarKey;
            }

            set
            {
                _specialVarKey = value;
                _specialVarKeySet = true;
            }
        }

        private RegistryKey GetSpecialVarKey()
        {
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                return null;

            try
            {
                return RemoteHive?.OpenSubKey(SpecialSystemEnvironmentVariableKey, false);
            }
            catch (SecurityException)
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the fields, not the lazy properties, so only keys already opened are closed and
        /// none is opened just to close it; subkeys close before the hive.
        /// </summary>
        public void Dispose()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                _specialVarKey?.Close();
                _sysRootKey?.Close();
                _sysEnvVarKey?.Close();
                _remoteHive?.Close();
            }

            GC.SuppressFinalize(this);
        }
    }
}
