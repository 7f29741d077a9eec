using System.Management.Automation;
using System.Security;
using Obrotro.Fma.Sdk.Utilities;
using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Cmdlets.Utility;
using Obrotro.Fma.Sdk.Encryption;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    /// <summary>
    /// Stop VM cmdlet.
    /// </summary>
    [Cmdlet(VerbsLifecycle.Stop, "HypVM")]
    public class StopHypVMCommand : HostingUnitBasedCmdlet
    {
        /// <summary>
        /// Stops the VM at the specified path.
        /// </summary>
        /// <param name="hypervisorConnection">The connection to the Hypervisor.</param>
        /// <param name="password">The password if a local connection is to be used.</param>
        /// <param name="itemPath">The lookup path of the item to stop.</param>
        /// <returns>Didecates if the operation was successful.</returns>
        protected override ReturnRecord PerformWork(HypervisorConnection hypervisorConnection, SecureString password, string itemPath)
        {
            ReturnRecord result;
            // The plain password exists only inside this using block, and the container is
            // disposed right after the call.
            using (var passwordContainer = SecretStringBuffer.FromSecureString(password))
            {
                // Unlike the configuration cmdlet, the item path is passed unescaped.
                result = Proxy.StopVm(hypervisorConnection, itemPath, passwordContainer == null ? null : passwordContainer.Password);
            }

            return result;
        }
    }
}
