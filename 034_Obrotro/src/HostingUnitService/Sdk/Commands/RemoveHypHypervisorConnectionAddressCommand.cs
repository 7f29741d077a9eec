/*
 * Implements Remove-HypHypervisorConnectionAddress by overriding the two update steps of
 * HypervisorConnectionListCmdlet. One step works on connection data held in the local drive
 * session, and the other works on the server through the proxy. Each step removes
 * base.HypervisorAddress, selecting the name or uid form of the call from isUid.
 */
namespace Obrotro.HostingUnitService.Sdk.Commands
{
    using Obrotro.Fma.Sdk.Utilities;
    using Obrotro.Host.Sdk;
    using System;
    using System.Management.Automation;

    [OutputType(new Type[] { typeof(void) }), Cmdlet("Remove", "HypHypervisorConnectionAddress")]
    public class RemoveHypHypervisorConnectionAddressCommand : HypervisorConnectionListCmdlet
    {
        protected override Tuple2<ReturnRecord, HypervisorConnection> UpdateLocalConnection(string connectionName, HypervisorDriveInfo sessionData, bool isUid, Guid connectionId)
        {
            Tuple2<ReturnRecord, HypervisorConnection> tuple2;
            // When isUid is false, connectionId is ignored and the name is used. When it is true,
            // connectionName is ignored.
            if (!isUid)
            {
                this.VerboseWriter("Removing address for hypervisorConnection name");
                tuple2 = sessionData.RemoveHypervisorAddressForConnectionName(connectionName, base.HypervisorAddress);
            }
            else
            {
                this.VerboseWriter("Removing address for hypervisorConnection id");
                tuple2 = sessionData.RemoveHypervisorAddressForConnectionUid(connectionId, base.HypervisorAddress);
            }
            return tuple2;
        }

        protected override Tuple2<ReturnRecord, HypervisorConnection> UpdateServerConnection(string connectionName, bool isUid, Guid connectionId)
        {
            ReturnRecord record;
            HypervisorConnection newConnection;
            if (!isUid)
            {
                this.VerboseWriter("Removing address for hypervisorConnection name");
                record = base.Proxy.RemoveAddressForHypervisorConnectionName(out newConnection, connectionName, base.HypervisorAddress, this.LoggingId);
            }
            else
            {
                this.VerboseWriter("Removing address for hypervisorConnection id");
                record = base.Proxy.RemoveAddressForHypervisorConnectionId(out newConnection, connectionId, base.HypervisorAddress, this.LoggingId);
            }
            // The proxy's out value is packed with the record into the same Tuple2 shape the
            // session call returns in the local step.
            return new Tuple2<ReturnRecord, HypervisorConnection>(record, newConnection);
        }
    }
}
