/*
 * Registers the snap-in with PowerShell. It gives a fixed name, description and vendor, and finds
 * its format and type files by scanning the folder that holds the executing assembly.
 */
namespace Obrotro.Host.Sdk
{
    using System.IO;
    using System.Management.Automation;
    using System.Reflection;

    public class HostSnapIn : PSSnapIn
    {
        public override string Name
        {
            get 
            {
                return "Obrotro.Host.Admin.V2";
            }
        }

        public override string Description
        {
            get
            {
                return "Manages Hosts, and Hypervisor Connections";
            }
        }

        public override string Vendor
        {
            get
            {
                return "Obrotro Systems, Inc.";
            }
        }

        public override string[] Formats
        {
            get
            {
                // Rescans the folder each time the property is read; Directory.GetFiles does not
                // promise any order for the matches.
                return Directory.GetFiles(GetInstalledDirectory(), "*.Format.ps1xml");
            }
        }

        public override string[] Types
        {
            get
            {
                return Directory.GetFiles(GetInstalledDirectory(), "*.Types.ps1xml");
            }
        }

        /// <summary>
        /// Uses the assembly's Location, so the ps1xml files must sit beside the loaded assembly
        /// file.
        /// </summary>
        private static string GetInstalledDirectory()
        {
            Assembly snapinAssembly = Assembly.GetExecutingAssembly();
            FileInfo fileInfo = new FileInfo(snapinAssembly.Location);
            return fileInfo.DirectoryName;
        }

    }
}
