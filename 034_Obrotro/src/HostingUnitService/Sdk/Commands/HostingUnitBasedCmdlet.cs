using System;
using System.Linq;
using System.Management.Automation;
using System.Security;
using Obrotro.Fma.Sdk.Utilities;
using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Cmdlets;
using Obrotro.Host.Sdk.Cmdlets.Utility;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    /// <summary>
    /// Base cmdlet that handles hosting unit based paths.
    /// </summary>
    public abstract class HostingUnitBasedCmdlet : WcfCmdletBase
    {
        /// <summary>
        /// Gets the secure string password.
        /// </summary>
        protected SecureString Password { get; private set; }

        /// <summary>
        /// Gets the HypervisorConnection.
        /// </summary>
        protected HypervisorConnection HypervisorConnection { get; private set; }

        /// <summary>
        /// Gets the HostingUnit.
        /// </summary>
        protected HostingUnit HostingUnit { get; private set; }

        /// <summary>
        /// Gets the Drive info root path.
        /// </summary>
        protected string DriveInfoRoot { get; private set; }

        /// <summary>
        /// Gets or sets the LiteralPath parameter (hypervisor provider path)
        /// </summary>
        [PSObjectToLiteralPath]
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true)]
        [ValidateNotNull]
        public string LiteralPath
        {
            // Overwritten during Process with the resolved provider path when a session state
            // exists.
            get; set;
        }

        /// <summary>
        /// The cmdlet ends by doing what it needs to do with the discovered connection and hosting unit.
        /// </summary>
        /// <param name="hypervisorConnection">The discovered HypervisorConnection.</param>
        /// <param name="password">(For local connections and hosting units only) The password to be used for talking to the hypervisor.</param>
        /// <param name="itemPath">The itemPath for the hypervisor portion of the path. </param>
        /// <returns>A ReturnRecord indicating the final result of the cmdlet.</returns>
        protected abstract ReturnRecord PerformWork(HypervisorConnection hypervisorConnection, SecureString password, string itemPath);

        /// <summary>
        /// Process HostingUnit related Cmdlet calls.
        /// </summary>
        /// <returns>ReturnRecord instance</returns>
        protected override ReturnRecord Process()
        {
            var result = ReturnRecord.CreateRecord(HostStatus.Success);

            //Check provider path is valid (if one exists for us to use)
            DriveInfoRoot = "XDHyp:\\";
            //pull hypervisor drive for use in path validation
            ProviderInfo providerInfo = null;
            // Same resolution as the connection-based cmdlet; DriveInfoRoot is stored so derived
            // cmdlets can reuse it after Process.
            if (SessionState != null)
            {
                DriveInfoRoot = CurrentProviderLocation("Obrotro.Hypervisor").Drive.Root;
                LiteralPath = GetResolvedProviderPathFromPSPath(LiteralPath, out providerInfo)[0];
            }

            //main code flow for determining path-based connection methods is:
            //  Check LiteralPath
            //  Check LiteralPath begins with drive root
            //    yes? remove drive root
            //  LiteralPath starts with 'Connections\'?
            //    yes? remove Connections\
            //    no? return error.
            string connOrUidPart;
            // Returns which container the path lies under; connOrUidPart is the name or UID
            // segment directly below it.
            var pathType = HostingUnitServiceSdkHelper.ValidateHypervisorItemPath(LiteralPath, DriveInfoRoot, out connOrUidPart);
            if (pathType == HostingUnitServiceSdkHelper.PathContainerType.Unknown)
            {
                VerboseWriter("The path is invalid, must point to a Connections or HostingUnits container.");
                return ReturnRecord.CreateRecord(HostStatus.InputHypervisorItemPathInvalid);
            }

            Guid connUid;
            var useIdSearch = HostingUnitServiceSdkHelper.TryGetUidFromPathPart(connOrUidPart, out connUid);
            // Reset on every record so a password from an earlier pipeline input cannot leak into
            // this one.
            Password = null;
            switch (pathType)
            {
                // Hosting units are looked up only through the service, never in local drive
                // sessions, so Password stays null here.
                case HostingUnitServiceSdkHelper.PathContainerType.HostingUnits:
                    {
                        VerboseWriter("Getting the hostingUnit specified in the path.");

                        HostingUnit hostingUnit;
                        result = useIdSearch ? Proxy.GetHostingUnitByUid(out hostingUnit, connUid) : Proxy.GetHostingUnitByName(out hostingUnit, connOrUidPart);
                        HostingUnit = hostingUnit;
                        if (!result.Matches(HostStatus.Success) || HostingUnit == null)
                        {
                            VerboseWriter("Getting the hostingUnit specified in the path failed with result: " + result.ReturnValue);
                            return ReturnRecord.CreateRecord(HostStatus.InvalidHypervisorItemPath);
                        }
                        // The connection is taken from the hosting unit itself rather than
                        // resolved separately.
                        HypervisorConnection = HostingUnit.HypervisorConnection;

                        break;
                    }
                case HostingUnitServiceSdkHelper.PathContainerType.Connections:
                    {
                        VerboseWriter("Getting the hypervisorConnection specified in the path.");

                        //We need to do a variety of checks in order to discover the connection, the Proxy is handling the legacy connection portion
                        var performSearch = true;
                        if (SessionState != null)
                        {
                            if (providerInfo != null)
                            {
                                //search for HypervisorConnection
                                var hypervisorDrive = providerInfo.Drives.Where(x => x.Root == DriveInfoRoot).FirstOrDefault() as HypervisorDriveInfo;

                                //Look in virtual connections first
                                var result2 = !useIdSearch ? hypervisorDrive != null ? hypervisorDrive.GetHypervisorConnectionByName(connOrUidPart) : null
                                                           : hypervisorDrive != null ? hypervisorDrive.GetHypervisorConnectionById(connUid) : null;
                                // A local session connection takes precedence over any service
                                // connection with the same name or UID.
                                if (result2 != null)
                                {
                                    performSearch = false;
                                    VerboseWriter("Found a virtual connection.");
                                    HypervisorConnection = result2.Item1;
                                    Password = result2.Item2;
                                }
                            }
                        }

                        if (performSearch)
                        {
                            HypervisorConnection connection;
                            result = useIdSearch ? Proxy.GetHypervisorConnectionByUid(out connection, connUid) : Proxy.GetHypervisorConnectionByName(out connection, connOrUidPart);
                            HypervisorConnection = connection;
                        }

                        // When the local lookup succeeded, result is still the initial Success
                        // value, so only the null check is meaningful here.
                        if (!result.Matches(HostStatus.Success) || HypervisorConnection == null)
                        {
                            VerboseWriter("Getting the connection specified in the path failed with result: " + result.ReturnValue);
                            return ReturnRecord.CreateRecord(HostStatus.InvalidHypervisorItemPath);
                        }
                        break;
                    }
            }

            //determine the location for the hypervisor portion of the path
            var itemPath = HostingUnitServiceSdkHelper.ExtractHypervisorPath(LiteralPath, DriveInfoRoot);

            //if HostingUnits folder, prepend hosting unit path onto hypervisor portion of path specified by the user.
            if (pathType == HostingUnitServiceSdkHelper.PathContainerType.HostingUnits)
            {
                // Trimming and rejoining ensures exactly one slash between the parts, e.g. root
                // "a/b/" with item "/vm" becomes "a/b/vm".
                var unitPath = HostingUnit.RootPath.TrimEnd('/');
                itemPath = unitPath + '/' + itemPath.TrimStart('/');
                
            }
            return PerformWork(HypervisorConnection, Password, itemPath);
        }
    }
}
