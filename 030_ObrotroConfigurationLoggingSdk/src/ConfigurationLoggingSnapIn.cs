using System.Management.Automation;
using System.IO;
using System.Reflection;

namespace Obrotro.ConfigurationLogging.Sdk
{
    /// <summary>
    /// PowerShell SnapIn for Configuration Logging.
    /// </summary>
    public class ConfigurationLoggingSnapIn : PSSnapIn
    {
        /// <summary>
        /// Gets the Name for this snap in.
        /// </summary>
        public override string Name
        {
            // PowerShell registers the snap-in under this name, so changing it breaks existing
            // Add-PSSnapin calls.
            get { return "Obrotro.ConfigurationLogging.Admin.V1"; }
        }

        /// <summary>
        /// Gets the Description for this snap in.
        /// </summary>
        public override string Description
        {
            get { return "This Snapin is for managing configuration logging"; }
        }

        /// <summary>
        /// Gets the Vendor for this snap in.
        /// </summary>
        public override string Vendor
        {
            get { return "Obrotro Systems, Inc."; }
        }

        /// <summary>
        /// Gets the formatting files associtated with this snap in.
        /// </summary>
        public override string[] Formats
        {
            // Format files are found by naming convention in the assembly's own folder. Any
            // matching file placed there is loaded.
            get { return Directory.GetFiles(GetInstalledDirectory(), "*.Format.ps1xml"); }
        }

        /// <summary>
        /// Gets the types files associtated with this snap in.
        /// </summary>
        public override string[] Types
        {
            // Type extension files are discovered the same way as the format files.
            get { return Directory.GetFiles(GetInstalledDirectory(), "*.Types.ps1xml"); }
        }

        /// <summary>
        /// Gets the directory in which the sdk assemblies are installed.
        /// </summary>
        /// <returns>The installation directory.</returns>
        private static string GetInstalledDirectory()
        {
            // Location gives the loaded assembly's path on disk, so the folder follows wherever
            // the DLL is installed.
            Assembly assembly = Assembly.GetExecutingAssembly();
            FileInfo info = new FileInfo(assembly.Location);
            return info.DirectoryName;
        }
    }
}
