/*
 * Registers the cmdlets as a PowerShell snap-in with a fixed name, description and vendor. It
 * finds its formatting and type files by scanning the folder that holds this assembly.
 */
using System.IO;
using System.Management.Automation;
using System.Reflection;


namespace Obrotro.Configuration.Sdk
{
    public class ConfigurationSnapIn : PSSnapIn
    {
        public override string Name
        {
            get { return "Obrotro.Configuration.Admin.V2"; }
        }

        public override string Description
        {
            get { return "Stores service configuration information."; }
        }

        public override string Vendor
        {
            get { return "Obrotro Systems, Inc."; }
        }

        public override string[] Formats
        {
            // Picks up every file in that folder ending in .Format.ps1xml, and scans the folder
            // again each time the property is read.
            get { return Directory.GetFiles(GetInstalledDirectory(), "*.Format.ps1xml"); }
        }

        public override string[] Types
        {
            get { return Directory.GetFiles(GetInstalledDirectory(), "*.Types.ps1xml"); }
        }

        /// <summary>
        /// Specify the directory where the cmdlets are stored, so that they can find any other configuration files stored alongside.
        /// </summary>
        private static string GetInstalledDirectory()
        {
            // Uses the assembly's file location, so the ps1xml files must sit beside this DLL.
            var assembly = Assembly.GetExecutingAssembly();
            var info = new FileInfo(assembly.Location);
            return info.DirectoryName;
        }
    }
}
