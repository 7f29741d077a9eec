/*
 * Cmdlet that fetches the VM object list for one hypervisor connection and writes each object to
 * the pipeline. The base class supplies the connection and its password. The password is unwrapped
 * into a disposable buffer that lives only for the proxy call.
 */
using System.Management.Automation;
using System.Security;

using Obrotro.Fma.Sdk.Utilities;

using Obrotro.Host.Sdk;
using Obrotro.Fma.Sdk.Encryption;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    [Cmdlet(VerbsCommon.Get, "HypVMMacAddress")]
    [OutputType(new System.Type[] { typeof(HypervisorVMObject) })]
    public class GetHypVMMacAddressCommand : Obrotro.HostingUnitService.Sdk.Commands.ConnectionBasedCmdlet 
    {

        protected override ReturnRecord PerformWork(HypervisorConnection hypervisorConnection, SecureString password)
        {
            ReturnRecord record = null;
            HypervisorVMObject[] hypObjects = null;
            using (var sPassword = SecretStringBuffer.FromSecureString(password))
            {
                record = this.Proxy.GetHypervisorVmObjectList(out hypObjects, hypervisorConnection, sPassword == null ? null : sPassword.Password); 
            }
            this.VerboseWriter("The GetConfigurationDataForItem operation returned result " + record);

            // Objects are written one at a time only on success with a non-null array. Otherwise
            // nothing is written and only the record goes back.
            if (record.Matches(HostStatus.Success) && (hypObjects != null))
            {
                foreach (HypervisorVMObject vmObject in hypObjects)
                {
                    WriteObject(vmObject);
                }
            }
            return record;
        }
    }
}
