using System;
using System.Management.Automation;
using System.Security;
using Obrotro.Fma.Sdk.Utilities;
using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Cmdlets.Utility;
using Obrotro.Fma.Sdk.Encryption;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    /// <summary>
    /// GetHypConfigurationObjectForItem Cmdlet.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "HypConfigurationObjectForItem")]
    [OutputType(typeof(VmSnapshotConfigurationObject))]    
    public class GetHypConfigurationObjectForItemCommand : HostingUnitBasedCmdlet
    {
        private ItemConfigurationObject itemConfiguration;

        private string providerLocationPrefix;        

        /// <summary>
        /// Fetches Hypervisor Configuration Data of the item at the specified path.
        /// </summary>
        /// <param name="hypervisorConnection">The connection to the Hypervisor.</param>
        /// <param name="password">The password if a local connection is to be used.</param>
        /// <param name="itemPath">The lookup path of the HostingUnit or item respectively.</param>
        /// <returns>Didecates if the operation was successful.</returns>
        protected override ReturnRecord PerformWork(HypervisorConnection hypervisorConnection, SecureString password, string itemPath)
        {
            // Stored for EndProcessing, which runs after all records and rewrites network paths
            // with this prefix.
            providerLocationPrefix = HostingUnitServiceSdkHelper.ExtractProviderLocationPrefix(LiteralPath, DriveInfoRoot);

            // The item path is escaped before it is sent; the unescaped form is still used for the
            // stop operation in the sibling cmdlet.
            var escapedItemPath = ProviderHelper.HclEscapeName(itemPath);

            ReturnRecord result;
            ItemConfigurationObject itemConfiguration;
            using (var passwordContainer = SecretStringBuffer.FromSecureString(password))
            {
                // A null password (a service-side connection) yields a null container, so null is
                // passed instead of a plain-text password.
                result = Proxy.GetConfigurationObjectForItem(out itemConfiguration, hypervisorConnection, passwordContainer == null ? null : passwordContainer.Password, escapedItemPath);
            }

            // Only the last record's configuration is kept; earlier pipeline inputs are
            // overwritten before EndProcessing writes it.
            this.itemConfiguration = itemConfiguration;
            VerboseWriter("The GetConfigurationDataForItem operation returned result " + result);           
            return result;
        }

        /// <summary>
        /// Writes the fetched configuration data.
        /// </summary>
        protected override void EndProcessing()
        {
            // Non-snapshot configurations become null here, and WriteObject still emits that null.
            var snapshotConfiguration = itemConfiguration as VmSnapshotConfigurationObject;
            if (snapshotConfiguration != null)
            {
                foreach (var networkMapping in snapshotConfiguration.NetworkMappings)
                {
                    var path = networkMapping.Network.NetworkPath;
                    // Slashes are converted to backslashes before the hosting unit root is
                    // stripped, so the later TrimStart must remove both separator kinds.
                    path = path.Replace('/', '\\');
                    if (HostingUnit != null)
                    {
                        // Removes the hosting unit root by length, assuming the network path
                        // begins with that root.
                        path = path.Substring(HostingUnit.RootPath.Length).TrimStart('/');
                    }

                    // E.g. a prefix P and remainder "net1" produce "P\net1".
                    networkMapping.Network.NetworkPath = providerLocationPrefix + '\\' + path.TrimStart('/', '\\');
                }
            }

            WriteObject(snapshotConfiguration);            
        }        
    }
}
