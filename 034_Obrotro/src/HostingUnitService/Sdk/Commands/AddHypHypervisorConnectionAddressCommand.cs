/*
 * Adds the HypervisorAddress parameter to a hypervisor connection by supplying the two update
 * hooks that the HypervisorConnectionListCmdlet base class calls from its Process method. The base
 * class picks the hook: the local one when the connection is found on the mounted drive, otherwise
 * the server one through the proxy.
 */
using System.Management.Automation;
using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Cmdlets.Utility;
using Obrotro.Host.Sdk.Utility;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    /// <summary>
    /// This class adds an address to an exist hypervisor connection
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "HypHypervisorConnectionAddress")]
    [OutputType(typeof(HypervisorConnection))]
    public class AddHypHypervisorConnectionAddressCommand : HypervisorConnectionListCmdlet
    {
        /// <summary>
        /// Picks the proxy call by isUid: connectionId is sent only when the path part parsed as a
        /// uid, otherwise connectionName is sent.
        /// </summary>
        protected override Fma.Sdk.Utilities.Tuple2<ReturnRecord, HypervisorConnection> UpdateServerConnection(string connectionName, bool isUid, System.Guid connectionId)
        {
            HypervisorConnection hypervisorReturn;
            ReturnRecord returnRecord;
            if (!isUid)
            {
                VerboseWriter("Adding address for hypervisorConnection name " + connectionName);
                returnRecord = Proxy.AddAddressToHypervisorConnectionName(out hypervisorReturn, connectionName, HypervisorAddress, LoggingId);
            }
            else
            {
                VerboseWriter("Adding address for hypervisorConnection id " + connectionId);
                returnRecord = Proxy.AddAddressToHypervisorConnectionId(out hypervisorReturn, connectionId, HypervisorAddress, LoggingId);
            }

            // Pairs the record with the out value so the base class can write the connection and
            // then check the status.
            return new Fma.Sdk.Utilities.Tuple2<ReturnRecord, HypervisorConnection>(returnRecord, hypervisorReturn);
        }

        /// <summary>
        /// Updates the drive's own connection data, not the server's; the base class calls this
        /// only after finding the connection on that drive.
        /// </summary>
        protected override Fma.Sdk.Utilities.Tuple2<ReturnRecord, HypervisorConnection> UpdateLocalConnection(string connectionName, HypervisorDriveInfo sessionData, bool isUid, System.Guid connectionId)
        {
            Fma.Sdk.Utilities.Tuple2<ReturnRecord, HypervisorConnection> returnResult;

            if (!isUid)
            {
                VerboseWriter("Adding address for hypervisorConnection name");
                returnResult = sessionData.AddHypervisorAddressToConnectionName(connectionName, HypervisorAddress);
            }
            else
            {
                VerboseWriter("Adding address for hypervisorConnection id");
                returnResult = sessionData.AddHypervisorAddressToConnectionUid(connectionId, HypervisorAddress);
            }

            return returnResult;
        }
    }
}
