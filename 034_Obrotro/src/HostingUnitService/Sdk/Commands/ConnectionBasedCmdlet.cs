using System;
using System.Linq;
using System.Management.Automation;
using System.Security;
using Obrotro.Fma.Sdk.Utilities;
using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Cmdlets;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    /// <summary>
    /// Cmdlet which handles connection based paths.
    /// </summary>
    public abstract class ConnectionBasedCmdlet : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets the LiteralPath parameter.
        /// </summary>
        [PSObjectToLiteralPath]
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true), ValidateNotNull]
        public string LiteralPath
        {
            get; set;
        }

        /// <summary>
        /// The cmdlet ends by doing what it needs to do with the discovered connection.
        /// </summary>
        /// <param name="hypervisorConnection">The discovered connection.</param>
        /// <param name="password">(For local connections only) The password to be used for talking to the hypervisor.</param>
        /// <returns>A ReturnRecord indicating the final result of the cmdlet.</returns>
        protected abstract ReturnRecord PerformWork(HypervisorConnection hypervisorConnection, SecureString password);

        /// <summary>
        /// Process HypervisorConnection related Cmdlet calls.
        /// </summary>
        /// <returns>ReturnRecord instance</returns>
        protected override ReturnRecord Process()
        {
            var result = ReturnRecord.CreateRecord(HostStatus.Success);

            //Check provider path is valid (if one exists for us to use)
            var driveRoot = "XDHyp:\\";
            //pull hypervisor drive for use in path validation
            ProviderInfo providerInfo = null;
            // Without a session state, the default drive root is kept and LiteralPath is used
            // unresolved, which leaves only the service lookup available.
            if (SessionState != null)
            {
                driveRoot = CurrentProviderLocation("Obrotro.Hypervisor").Drive.Root;
                // Only the first resolved path is used; any further matches from wildcard
                // resolution are ignored.
                LiteralPath = GetResolvedProviderPathFromPSPath(LiteralPath, out providerInfo)[0];
            }

            //main code flow for determining path-based connection methods is:
            //  Check LiteralPath
            //  Check LiteralPath begins with drive root
            //    yes? remove drive root
            //  LiteralPath starts with 'Connections\'?
            //    yes? remove Connections\
            //    no? return error.
            string connOrUid;
            // connOrUid receives the part after the Connections container, either a connection
            // name or a GUID string.
            var validationResult = HostingUnitServiceSdkHelper.ValidateItemPathForModifyOperation(LiteralPath, driveRoot, out connOrUid);
            if (validationResult != HostingUnitServiceSdkHelper.PathContainerType.Connections)
            {
                VerboseWriter("The path is invalid and cannot point to a HostingUnits container.");
                return ReturnRecord.CreateRecord(HostStatus.InputConnectionsPathInvalid);
            }

            //Regardless of what type of search we do, we may have a Guid as connOrUid
            Guid connUid;
            // When the part parses as a GUID, both the local and the service lookups search by
            // UID; otherwise they search by name.
            var useIdSearch = HostingUnitServiceSdkHelper.TryGetUidFromPathPart(connOrUid, out connUid);

            //We need to do a variety of checks in order to discover the connection.

            HypervisorConnection hypervisorConnection = null;
            // The password stays null unless a local drive session supplies one, so service-side
            // connections always reach PerformWork with a null password.
            SecureString password = null;

            //pull hypervisor drive for use in path validation
            var performSearch = true;
            if (SessionState != null)
            {
                if (providerInfo != null)
                {
                    //search for HypervisorConnection
                    var hypervisorDrive = providerInfo.Drives.Where(x => x.Root == driveRoot).FirstOrDefault() as HypervisorDriveInfo;

                    //If /Connections exists, check for virtual connections
                    var result2 = !useIdSearch ? hypervisorDrive != null ? hypervisorDrive.GetHypervisorConnectionByName(connOrUid) : null
                                               : hypervisorDrive != null ? hypervisorDrive.GetHypervisorConnectionById(connUid) : null;
                    if (result2 != null)
                    {
                        // A local hit skips the service call, so result keeps its initial Success
                        // value.
                        performSearch = false;
                        hypervisorConnection = result2.Item1;
                        password = result2.Item2;
                    }
                }
            }

            if (performSearch)
            {
                //Else, ask the service for the connection
                result = useIdSearch ? Proxy.GetHypervisorConnectionByUid(out hypervisorConnection, connUid) : Proxy.GetHypervisorConnectionByName(out hypervisorConnection, connOrUid);
            }

            // Checking for null as well as status covers a service that reports success without
            // returning a connection.
            if (!result.Matches(HostStatus.Success) || hypervisorConnection == null)
            {
                return ReturnRecord.CreateRecord(HostStatus.HypervisorConnectionObjectNotFound);
            }

            return PerformWork(hypervisorConnection, password);
        }
    }
}
