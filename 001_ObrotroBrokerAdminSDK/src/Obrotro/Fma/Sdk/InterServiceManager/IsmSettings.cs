using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Obrotro.Fma.Sdk.InterServiceManager
{
    /// <summary>
    /// How the services of a site trust each other.
    /// </summary>
    public enum IsmType
    {
        IsmOnPrem,
        IsmCloud
    }

    /// <summary>
    /// The inter-service manager settings of this machine.
    /// </summary>
    public class IsmSettings
    {
        public IsmType IsmType { get; private set; }

        /// <summary>
        /// Reads the settings afresh; null when the machine has none (an on-premises site).
        /// </summary>
        public static IsmSettings GetIgnoreCache()
        {
            IsmType ismType;
            string value = MachineSettings.Read("InterServiceManager", "IsmType");
            return Enum.TryParse(value, true, out ismType) ? new IsmSettings { IsmType = ismType } : null;
        }
    }

    /// <summary>
    /// A machine setting: the environment variable Obrotro_{key}_{name}, else on Windows the value
    /// {name} of HKLM\SOFTWARE\Obrotro\{key}.
    /// </summary>
    internal static class MachineSettings
    {
        internal static string Read(string key, string name)
        {
            string value = Environment.GetEnvironmentVariable("Obrotro_" + key + "_" + name);
            if (string.IsNullOrEmpty(value) && RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                using (RegistryKey settingsKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Obrotro\" + key))
                {
                    value = settingsKey?.GetValue(name)?.ToString();
                }
            }

            return string.IsNullOrEmpty(value) ? null : value;
        }
    }
}
