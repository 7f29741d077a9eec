/*
 * Registers the delegated administration cmdlets as a PowerShell snap-in with a fixed name,
 * description and vendor, and finds its formatting and type files at load time instead of listing
 * them.
 */
namespace Obrotro.DelegatedAdmin.Sdk
{
    using System.Management.Automation;
    using System.Reflection;
    using System.IO;

    public class DelegatedAdminSnapIn : PSSnapIn
    {
        public override string Name         { get { return "Obrotro.DelegatedAdmin.Admin.V1"; } }
        public override string Description  { get { return "This Snapin is for managing Delegated Administration"; } }
        public override string Vendor       { get { return "Obrotro Systems, Inc."; } }

        /// <summary>
        /// Returns every matching ps1xml file in the folder the executing assembly was loaded from,
        /// so adding or removing such a file there changes what is loaded without a code change.
        /// </summary>
        public override string[] Formats    { get { return Directory.GetFiles(GetInstalledDirectory(), "*.Format.ps1xml"); } }
        public override string[] Types      { get { return Directory.GetFiles(GetInstalledDirectory(), "*.Types.ps1xml"); } }

        private static string GetInstalledDirectory()
        {
            var currentAssembly = Assembly.GetExecutingAssembly();
            var fi = new FileInfo(currentAssembly.Location);
            return fi.DirectoryName;
        }
    }
}
