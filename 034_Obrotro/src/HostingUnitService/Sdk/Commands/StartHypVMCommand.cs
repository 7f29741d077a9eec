/*
 * Implements Start-HypVM by overriding PerformWork of HostingUnitBasedCmdlet, so the proxy starts
 * the VM at itemPath on the given connection, with the password taken from a SecretStringBuffer.
 */
using System.Management.Automation;
using System.Security;

using Obrotro.Host.Sdk;
using Obrotro.Fma.Sdk.Utilities;
using Obrotro.Fma.Sdk.Encryption;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    [Cmdlet(VerbsLifecycle.Start, "HypVM")]
    public class StartHypVMCommand : HostingUnitBasedCmdlet
    {
        protected override ReturnRecord PerformWork(HypervisorConnection hypervisorConnection, SecureString password, string itemPath)
        {
            ReturnRecord result;
            // The buffer's password is used only inside the using block, and the buffer is
            // disposed when the call returns. If FromSecureString yields null, a null password is
            // sent.
            using (SecretStringBuffer container = SecretStringBuffer.FromSecureString(password))
            {
                result = Proxy.StartVm(hypervisorConnection, itemPath, container != null ? container.Password : null);
            }
            return result;
        }
    }
}
