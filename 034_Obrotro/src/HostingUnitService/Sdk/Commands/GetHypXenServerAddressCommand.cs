/*
 * Cmdlet that lists every address of a XenServer connection and writes each one as a string.
 * Connections of any other type are turned away with HypervisorConnectionNotXenServer before the
 * proxy is called, so no password buffer is created for them.
 */
using System;
using System.Management.Automation;
using System.Security;

using Obrotro.Fma.Sdk.Utilities;

using Obrotro.Host.Sdk;
using Obrotro.Fma.Sdk.Encryption;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    [Cmdlet(VerbsCommon.Get, "HypXenServerAddress")]
    [OutputType(new System.Type[] { typeof(string) })]
    public class GetHypXenServerAddressCommand : Obrotro.HostingUnitService.Sdk.Commands.ConnectionBasedCmdlet
    {

        protected override ReturnRecord PerformWork(HypervisorConnection hypervisorConnection, 
                                                  SecureString password)
        {
            if (hypervisorConnection.ConnectionType != ConnectionType.XenServer)
            {
                return ReturnRecord.CreateRecord(HostStatus.HypervisorConnectionNotXenServer);
            }
 
            ReturnRecord record = null;
            String[] addresses = null;
            using (var sPassword = SecretStringBuffer.FromSecureString(password))
            {
                record = this.Proxy.GetAllXenServerAddresses(out addresses, hypervisorConnection, sPassword == null ? null : sPassword.Password);
            }
            // On success, each address goes to the pipeline in the order the proxy returned them.
            // A failing record is returned without any output.
            if (record.Matches(HostStatus.Success))
            {
                foreach (string address in addresses)
                {
                    WriteObject(address);
                }
            }
            return record;
        }

    }
}
