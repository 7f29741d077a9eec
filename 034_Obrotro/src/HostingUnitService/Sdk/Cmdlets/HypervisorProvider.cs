using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Provider;
using System.Security;
using System.Text.RegularExpressions;
using Obrotro.Fma.Sdk.ServiceCore.DesktopStudio;
using Obrotro.Fma.Sdk.Utilities;
using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Cmdlets.Utility;
using Obrotro.Host.Sdk.Utility;
using Obrotro.HostingUnitService.Sdk.Commands;
using Obrotro.Fma.Sdk.Encryption;
using PathContainerType = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.PathContainerType;

namespace Obrotro.HostingUnitService.Sdk.Cmdlets
{
    // These attributes pair each provider cmdlet with the parameter class that the matching
    // DynamicParameters override further down returns. New-Item and Set-Item each appear twice,
    // once for connection parameters and once for hosting-unit parameters, because those overrides
    // choose the class by the container the path points into.
    [Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.DynamicParameters(typeof(HypervisorProvider.AdminCmdletParameters), UsageDescription = "Used for specifying the admin address of this cmdlet", ProviderCmdlet = Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.ProviderCmdlet.GetChildItemByName)]
    [Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.DynamicParameters(typeof(HypervisorProvider.AdminCmdletParameters), UsageDescription = "Used for specifying the admin address of this cmdlet", ProviderCmdlet = Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.ProviderCmdlet.GetChildItem)]
    [Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.DynamicParameters(typeof(HypervisorProvider.AdminCmdletParameters), UsageDescription = "Used for specifying the admin address of this cmdlet", ProviderCmdlet = Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.ProviderCmdlet.GetItem)]
    [Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.DynamicParameters(typeof(HypervisorProvider.AdminCmdletParameters), UsageDescription = "Used for specifying the admin address of this cmdlet", ProviderCmdlet = Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.ProviderCmdlet.TestPath)]
    [Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.DynamicParameters(typeof(HypervisorProvider.NewConnectionItemCmdletParameters), UsageDescription = "Used for specifying hypervisor credentials and the admin address of this cmdlet", ProviderCmdlet = Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.ProviderCmdlet.NewItem, OutputType = new[] { typeof(HypervisorConnection) })]
    [Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.DynamicParameters(typeof(HypervisorProvider.NewHostingUnitItemCmdletParameters), UsageDescription = "Used for specifying connection details and the admin address of this cmdlet", ProviderCmdlet = Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.ProviderCmdlet.NewItem, OutputType = new[] { typeof(HostingUnit) })]
    [Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.DynamicParameters(typeof(HypervisorProvider.SetConnectionItemCmdletParameters), UsageDescription = "Used for specifying the admin address of this cmdlet", ProviderCmdlet = Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.ProviderCmdlet.SetItem, OutputType = new[] { typeof(HypervisorConnection) })]
    [Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.DynamicParameters(typeof(HypervisorProvider.SetHostingUnitItemCmdletParameters), UsageDescription = "Used for specifying the admin address of this cmdlet", ProviderCmdlet = Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.ProviderCmdlet.SetItem, OutputType = new[] { typeof(HostingUnit) })]
    [Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.DynamicParameters(typeof(HypervisorProvider.LoggingAdminCmdletParameters), UsageDescription = "Used for specifying the logging id and admin address of this cmdlet", ProviderCmdlet = Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.ProviderCmdlet.RemoveItem)]
    [Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.DynamicParameters(typeof(HypervisorProvider.LoggingAdminCmdletParameters), UsageDescription = "Used for specifying the logging id and admin address of this cmdlet", ProviderCmdlet = Obrotro.Fma.Sdk.ServiceCore.DesktopStudio.ProviderCmdlet.RenameItem)]
    [CmdletProvider("Obrotro.Hypervisor", ProviderCapabilities.None)]
    [OutputType(new[] { typeof(HostingUnit), typeof(HypervisorConnection), typeof(HypervisorObject), typeof(string) }, ProviderCmdlet = "Get-ChildItem")]
    [OutputType(new[] { typeof(HostingUnit), typeof(HypervisorConnection), typeof(HypervisorObject), typeof(string) }, ProviderCmdlet = "Get-Item")]
    [OutputType(new[] { typeof(HostingUnit), typeof(HypervisorConnection) }, ProviderCmdlet = "New-Item")]
    [OutputType(new[] { typeof(HostingUnit), typeof(HypervisorConnection) }, ProviderCmdlet = "Rename-Item")]
    [OutputType(new[] { typeof(HostingUnit), typeof(HypervisorConnection) }, ProviderCmdlet = "Set-Item")]
    [OutputType(new[] { typeof(void) }, ProviderCmdlet = "Remove-Item")]
    public class HypervisorProvider : NavigationCmdletProvider
    {
        /// <summary>Name of the drive provided by this snapin.</summary>
        private const string DriveName = "XDHyp";

        /// <summary>The description of the drive provided by this snapin.</summary>
        private const string DriveDescription = "XenDesktop Hypervisor Drive";

        /// <summary>The root of the drive provided by this snapin.</summary>
        private const string DefaultDriveRoot = "XDHyp:\\";

        // Accumulates every object found during a recursive Get-ChildItem. GetChildItems assigns a
        // new list before the walk starts, and GetChildItemsRecursively appends to it, so it only
        // holds meaningful data during that one call.
        private IList<object> childObjects;

        // While true, GetHypervisorItemContents writes a failing lookup as a plain error instead
        // of a terminating one, so one unreadable branch does not end the whole recursive listing.
        // GetChildItems sets it from its recurse argument and clears it in its finally block.
        private bool getChildItemsRecursively;

        // True only while GetItem runs. GetHypervisorItem turns a failed service lookup into a
        // terminating error only when this is set; ItemExists and IsItemContainer share the same
        // lookup path but then just get a null item back.
        private bool getItemCmdletCall;

        /// <summary>
        /// Gets the root of the provided drive
        /// </summary>
        private string DriveRoot
        {
            // Falls back to the default root constant when the provider runs without a bound
            // drive, so the path helpers that take a root always receive a non-null value.
            get { return (PSDriveInfo == null) ? DefaultDriveRoot : PSDriveInfo.Root; }
        }

        /// <summary>
        /// Gets an easy-to-use object with which to manipulate the PowerShell snapin drive from the rest of the provider.
        /// Needs to be HypervisorDriveInfo instead of PSDriveInfo so that we have a place to store our in-memory HypervisorConnection objects.
        /// </summary>
        private HypervisorDriveInfo HypervisorDriveInfo
        {
            // The result can still be null when neither PSDriveInfo nor the first registered drive
            // is a HypervisorDriveInfo; every caller in this class checks for null before using
            // it.
            get 
            {
                // PowerShell can call InitializeDefaultDrives which takes care of initializing the PSDriveInfo so it's guaranteed to be /something/ in most 
                // cases. In some other cases the provider is started without InitializeDefaultDrives being called,
                // so the drive and the PSDriveInfo can be null. For that reason, an extra check against the Drives collection is made to make sure we
                // get the right HypervisorDriveInfo.
                return (PSDriveInfo == null) && (this.ProviderInfo.Drives != null) && (this.ProviderInfo.Drives.Count > 0) ? (this.ProviderInfo.Drives[0] as HypervisorDriveInfo) : (PSDriveInfo as HypervisorDriveInfo);
            }
        }

        #region GetTree
        // Handles Get-ChildItem. A non-recursive call lists one level through the private
        // GetChildItems; a recursive call walks the whole subtree into childObjects first and then
        // writes all of it. Each result is written with a provider path and a container flag so it
        // can be piped to further provider cmdlets.
        protected override void GetChildItems(string path, bool recurse)
        {
            try
            {
                // Set before any lookup so that GetHypervisorItemContents, deep inside the walk,
                // already sees that errors should not be terminating.
                this.getChildItemsRecursively = recurse;

                this.VerboseWriter("GetChildItems, the path is " + path + " and recurse value is " + recurse);

                object[] objects;

                if (recurse)
                {
                    // A new list is created on each recursive call so that objects from an earlier
                    // Get-ChildItem in the same provider instance are never written again.
                    this.childObjects = new List<object>();
                    this.GetChildItemsRecursively(path);

                    objects = this.childObjects.ToArray();
                }
                else
                {
                    objects = this.GetChildItems(path);
                }
                
                // An invalid path yields null and a leaf yields an empty array; both write
                // nothing, and the finally block still resets the recursion flag.
                if ((objects == null) || (objects.Length == 0))
                {
                    return;
                }

                this.VerboseWriter("Got the items!");

                // Starts as true and is only changed by HypervisorObject items, so plain strings
                // such as the drive's two container names are written as containers.
                var isContainer = true;

                string childPath;
                foreach (object item in objects)
                {
                    // If the object is a HypervisorObject then it knows whether or not it's a container, so we can set our bool.
                    var expando = item as HypervisorObject;
                    if (expando != null)
                    {
                        isContainer = expando.IsContainer;
                        childPath = expando.FullPath;
                    }
                    else
                    {
                        // Otherwise, sometimes we're just returning an item name (such as from Get-ChildItem connections) and so we should
                        // stringify the item, and use that to construct child path.
                        var stringableItem = item.ToString();
                        // For a string item the child path is built by plain concatenation; for
                        // example path XDHyp:\Connections with item text C1 gives
                        // XDHyp:\Connections\C1.
                        childPath = path + "\\" + stringableItem;
                    }
                   
                    // Using the given name from the "stringableItem" or the one generated at HypervisorObject construction
                    // make sure we output it so it can be piped to things like Get-ChildItem etc.
                    this.WriteDisplayableItem(item, childPath, isContainer);
                }
            }
            finally
            {
                // Runs even when a terminating error was thrown, so a later non-recursive call in
                // the same instance does not inherit the tolerant error handling.
                this.getChildItemsRecursively = false;
                VerboseWriter("GetChildItems End");
            }      
        }
        #endregion
        #region Children
        // Get-ChildItem only accepts the admin address parameter set; recurse does not change
        // which parameters are offered.
        protected override object GetChildItemsDynamicParameters(string path, bool recurse)
        {
            return new AdminCmdletParameters();
        }
        #endregion

        #region Names
        // Handles the name-only listing used by things like tab completion and Get-ChildItem
        // -Name. It reuses the one-level lookup of the private GetChildItems, but writes each
        // child's FullName string (or ToString text) rather than the object, always at its full
        // provider path.
        protected override void GetChildNames(string path, ReturnContainers returnContainers)
        {
            this.VerboseWriter("GetChildNames, the path is " + path + " and returnContainers is " + returnContainers);

            // The same private lookup as Get-ChildItem is used, so names only appear for paths
            // that GetChildItems accepts.
            var children = this.GetChildItems(path);

            if ((children == null) || (children.Length == 0))
            {
                return;
            }

            this.VerboseWriter("Got the child items to get the names of!");

            var isContainer = true;

            foreach (object child in children)
            {
                string childName, childPath;
                var hypervisorObject = child as HypervisorObject;
                if (hypervisorObject != null)
                {
                    isContainer = hypervisorObject.IsContainer;
                    // FullName is what is written as the item, while FullPath is the location it
                    // is written under.
                    childName = hypervisorObject.FullName;
                    childPath = hypervisorObject.FullPath;
                }
                else
                {
                    childName = child.ToString();
                    childPath = path + "\\" + childName;
                }

                // Only the name string goes into the pipeline; callers that need the object must
                // use GetChildItems instead.
                this.WriteDisplayableItem(childName, childPath, isContainer);
            }

            VerboseWriter("GetChildNames End");
        }

        protected override object GetChildNamesDynamicParameters(string path)
        {
            return new AdminCmdletParameters();
        }
        #endregion
        // Resolves one level of children for a provider path. The drive root yields the two fixed
        // container names; a path with one part lists all connections or all hosting units; a path
        // with two or more parts treats the second part as a connection or hosting unit name or
        // uid and asks the service for the contents below it. Returns null for an invalid path or
        // an unexpected part count.
        private object[] GetChildItems(string path)
        {
            this.VerboseWriter("GetChildItems!");
            if (this.PathIsDrive(path))
            {
                this.VerboseWriter("Path is the drive!");
                // The drive root has exactly these two fixed children; they are plain strings, so
                // callers build their child paths from the text.
                return new[] { "Connections", "HostingUnits" };
            }

            // Tab autocompletion can attempt to call GetChildItems on incompletely
            // entered paths, which may not be valid. We should check if the path is valid before trying to use it.
            PathContainerType type = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ValidatePathContainer(path, this.DriveRoot);

            if (type == PathContainerType.Unknown)
            {
                this.VerboseWriter("The path is invalid, therefore no children.");
                return null;
            }

            // Anything that validated but is not under Connections is handled as a hosting-unit
            // path from here on.
            var isConnectionPath = type == PathContainerType.Connections;
            var pathParts = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.StripDriveAndSplitPath(path, this.DriveRoot);
            this.VerboseWriter("There are " + pathParts.Length + " path parts, when the path is split on \\.");

            // For example a path below XDHyp:\Connections\C1 splits into Connections, C1 and
            // further parts, so part one is always the connection or hosting unit being browsed
            // into.
            if (pathParts.Length >= 2)
            {
                if (isConnectionPath)
                {
                    // return the contents of the connection 
                    this.VerboseWriter("Get the contents of Connection: " + pathParts[1]);
                    // item is false here, so the call returns the children at that hypervisor path
                    // rather than the item itself.
                    return this.GetConnectionItemOrContents(pathParts[1], path, false);
                }

                this.VerboseWriter("Get the contents of HostingUnit: " + pathParts[1]);
                return this.GetHostingUnitItemOrContents(pathParts[1], path, false);
            }

            // A path that is neither the drive nor has at least one part has no children.
            if (pathParts.Length != 1)
            {
                return null;
            }

            if (isConnectionPath)
            {
                // Return all the connections 
                this.VerboseWriter("Get all Connections");
                return this.GetConnections();
            }

            this.VerboseWriter("Get all HostingUnits");
            return this.GetHostingUnits();
        }

        // Walks the tree depth first, adding each item to childObjects before descending into it,
        // so the written output lists a parent before its children. HypervisorObjects that are not
        // containers are leaves; strings and container objects are recursed into using their
        // FullName or text as the next path segment.
        private void GetChildItemsRecursively(string path)
        {
            this.VerboseWriter("Recursing to get children!");
            var thisObject = this.GetChildItems(path);

            if (thisObject == null)
            {
                return;
            }

            foreach (var item in thisObject)
            {
                // Added before the leaf check below, so leaves are still part of the output even
                // though the walk does not descend into them.
                this.childObjects.Add(item);

                var childPath = item.ToString();

                var expando = item as HypervisorObject;
                if (expando != null)
                {
                    // FullName, not FullPath, is appended to the current path to form the next
                    // path to list.
                    childPath = expando.FullName;

                    if (!expando.IsContainer)
                    {
                        continue;
                    }
                }

                // Using the given name from the "itemName" or the one generated at HypervisorObject construction
                // we can generate child entries and recurse.
                if (!string.IsNullOrEmpty(childPath))
                {
                    // The drive root already ends with its separator, so XDHyp:\ plus Connections
                    // gives XDHyp:\Connections; below the root a backslash is inserted, as in
                    // XDHyp:\Connections plus \ plus C1.
                    if (this.PathIsDrive(path))
                    {
                        this.GetChildItemsRecursively(path + childPath);
                    }
                    else
                    {
                        this.GetChildItemsRecursively(path + "\\" + childPath);
                    }
                }
            }
        }

        // Lists connections known to the service and appends the in-memory connections held by the
        // drive, so persisted ones come first in the result.
        private HypervisorConnection[] GetConnections()
        {
            this.VerboseWriter("GetConnections");
            HypervisorConnection[] hypervisorConnections;
            var connection = new WcfConnection(this);
            var result = connection.Proxy.GetAllHypervisorConnections(out hypervisorConnections);

            // A database that is not configured is not reported, so the in-memory connections can
            // still be listed; any other failure is written but does not stop the method.
            if (!result.Matches(HostStatus.Success) && !result.Matches(ReturnCode.DatabaseNotConfigured))
            {
                this.WriteError(CreateErrorRecordForReturnRecord(result));
            }

            var driveInfo = this.HypervisorDriveInfo;
            if (driveInfo != null)
            {
                // In-memory connections exist only for the current drive object and are not
                // visible to other sessions.
                hypervisorConnections = hypervisorConnections.Concat(driveInfo.GetAllHypervisorConnections()).ToArray();
            }

            return hypervisorConnections;
        }

        // Lists all hosting units from the service and, on success, rewrites their hypervisor
        // paths into provider paths below XDHyp:\Connections so the paths can be used directly
        // with this drive.
        private HostingUnit[] GetHostingUnits()
        {
            HostingUnit[] hostingUnitArray;
            var connection = new WcfConnection(this);
            var result = connection.Proxy.GetAllHostingUnits(out hostingUnitArray);
            
            this.VerboseWriter("GetHostingUnits");

            if (!result.Matches(HostStatus.Success))
            {
                WriteError(CreateErrorRecordForReturnRecord(result));
            }
            else
            {
                // The list holds the same HostingUnit references as the array, so the path
                // rewrites done through it show up in the returned array.
                var hostingUnits = hostingUnitArray.ToList();

                hostingUnits.ForEach(x =>
                {
                    PrefixPathWithProviderConnectionLocation(x);
                });
            }

            return hostingUnitArray;
        }

        #region Drives

        // Creates the default drive and passes it through NewDrive, so the drive PowerShell
        // registers is the HypervisorDriveInfo that can hold in-memory connections.
        protected override Collection<PSDriveInfo> InitializeDefaultDrives()
        {
            this.VerboseWriter("Initialize default drives.");

            var drive = new PSDriveInfo(DriveName, this.ProviderInfo, DefaultDriveRoot, DriveDescription, null);
            var newDrive = this.NewDrive(drive);

            return new Collection<PSDriveInfo> { newDrive };
        }

        // Rejects a null drive or empty root with a written error and a null result. When the
        // provider has no bound drive yet, the given drive is wrapped in a new
        // HypervisorDriveInfo; otherwise the already bound PSDriveInfo is returned instead of the
        // one passed in.
        protected override PSDriveInfo NewDrive(PSDriveInfo drive)
        {
            this.VerboseWriter("Creating a new drive.");

            if (drive == null)
            {
                this.WriteError(SdkErrorRecord.CreateErrorRecord(new ArgumentNullException("drive"), HostStatus.InvalidPath, ErrorCategory.InvalidArgument, null));
                return null;
            }

            if (string.IsNullOrEmpty(drive.Root))
            {
                this.WriteError(SdkErrorRecord.CreateErrorRecord(new ArgumentException("drive.Root"), HostStatus.InvalidPath, ErrorCategory.InvalidArgument, drive));
                return null;
            }

            // The wrapping only happens here, which is why the HypervisorDriveInfo property can
            // cast PSDriveInfo or the first registered drive.
            if (this.PSDriveInfo == null)
            {
                return new HypervisorDriveInfo(drive);
            }

            return this.PSDriveInfo;
        }

        // Only guards against null; the actual removal is left to the base provider.
        protected override PSDriveInfo RemoveDrive(PSDriveInfo drive)
        {
            this.VerboseWriter("Removing a drive.");

            if (drive == null)
            {
                this.WriteError(SdkErrorRecord.CreateErrorRecord(new ArgumentNullException("drive"), HostStatus.InvalidPath, ErrorCategory.InvalidArgument, null));
                return null;
            }

            return base.RemoveDrive(drive);
        }

        // Turns a service ReturnRecord into a PowerShell ErrorRecord whose text comes from the
        // return code and status code string tables.
        private static ErrorRecord CreateErrorRecordForReturnRecord(ReturnRecord result)
        {
            return new SdkErrorRecord(result, StringTable.ReturnCodeTable, StringTable.StatusCodeTable);
        }

        #endregion

        #region New Item

        // Handles New-Item. The path is split into a container and the new item's name; an unknown
        // container or a name failing ValidateNameChars ends the pipeline with a terminating
        // error. The container then decides whether a hypervisor connection or a hosting unit is
        // created, and on success the new object is written at the requested path as a container.
        protected override void NewItem(string path, string itemTypeName, object newItemValue)
        {
            VerboseWriter("New item cmdlet");

            // remove the trailing 'alias'path\**
            string name;
            // name receives the last segment of the path, the item to create, while the return
            // value says which container it belongs to.
            PathContainerType containerType = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ValidateItemPathForModifyOperation(path, this.DriveRoot, out name);
            
            if (containerType == PathContainerType.Unknown)
            {
                VerboseWriter("The path is invalid.");
                
                var errorRecord = CreateErrorRecordForReturnRecord(ReturnRecord.CreateRecord(HostStatus.InputPathInvalid));

                // The error is written and then thrown as terminating; ThrowTerminatingError does
                // not return, so execution never reaches the code below for an invalid path.
                WriteError(errorRecord);

                // ReSharper disable LocalizableElement
                ThrowTerminatingError(errorRecord);
                // ReSharper restore LocalizableElement
            }

            // The name is checked only after the path, so an invalid path is reported even when
            // the name would also fail.
            if (!Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ValidateNameChars(name))
            {
                VerboseWriter("The name has invalid characters or is of wrong length.");

                var errorRecord = CreateErrorRecordForReturnRecord(ReturnRecord.CreateRecord(HostStatus.InputNameInvalid));

                WriteError(errorRecord);

                // ReSharper disable LocalizableElement
                ThrowTerminatingError(errorRecord);
                // ReSharper restore LocalizableElement
            }

            VerboseWriter("The path is " + path);
            VerboseWriter("The itemTypeName is " + itemTypeName);
            VerboseWriter("The newItemValue is " + newItemValue);

            object returnObject;
            ReturnRecord result;

            if (containerType == PathContainerType.Connections)
            {
                HypervisorConnection hypervisorConnection;
                result = this.CreateHypervisorConnection(name, out hypervisorConnection);
                returnObject = hypervisorConnection;
            }
            else
            {
                HostingUnit hostingUnit;
                result = this.CreateHostingUnit(name, out hostingUnit);
                returnObject = hostingUnit;
            }

            if (result.Matches(HostStatus.Success))
            {
                // The requested path, not a path taken from the returned object, is what the new
                // item is written under.
                this.WriteDisplayableItem(returnObject, path, true);
            }
            else
            {
                var errorRecord = CreateErrorRecordForReturnRecord(result);
                WriteError(errorRecord);
                ThrowTerminatingError(errorRecord);
            }
        }

        // Chooses the parameter class by the container in the path. Anything not under
        // Connections, including an unknown path, gets the hosting-unit parameters.
        protected override object NewItemDynamicParameters(string path, string itemTypeName, object newItemValue)
        {
            var pathContainer = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ValidatePathContainer(path, this.DriveRoot);

            return pathContainer == PathContainerType.Connections ? new NewConnectionItemCmdletParameters() : (object)new NewHostingUnitItemCmdletParameters();
        }

        // Resolves a PowerShell path, which may be relative or contain wildcards, to a provider
        // path. Only the first match is used; if nothing matches, indexing the empty collection
        // throws.
        private string GetFullPath(string path, PathIntrinsics pathIntrinsics)
        {
            ProviderInfo provider;
            Collection<string> matches;
            matches = pathIntrinsics.GetResolvedProviderPathFromPSPath(path, out provider);
            this.VerboseWriter("The ResolvedProviderPath from PSPath of path " + path + "is " + matches[0]);

            return matches[0];
        }

        // Checks the New-Item connection parameters in a fixed order and returns the first
        // failure. Plugin id and Custom type must be given together, a credential object excludes
        // the separate user name and password fields, at least one address is required, and
        // without a credential object a user name plus one password form are required.
        private ReturnRecord ValidateNewConnectionParameters()
        {
            this.VerboseWriter("Validating the HypervisorConnection item parameters");
            var parameters = this.DynamicParameters as NewConnectionItemCmdletParameters;
            if (parameters == null)
            {
                this.VerboseWriter("None of the mandatory parameters have been specified.");
                return ReturnRecord.CreateRecord(HostStatus.MandatoryParameterSetMissing);
            }

            // For example PluginId with any connection type other than Custom fails, and Custom
            // without a PluginId fails with the same status.
            if (parameters.PluginId != null)
            {
                if (parameters.ConnectionType != ConnectionType.Custom)
                {
                    this.VerboseWriter("Plugin id is supplied but connection Type is not custom.");
                    return ReturnRecord.CreateRecord(HostStatus.CustomHypervisorConnectionInvalidParameterSet);
                }
            }
            else
            {
                if (parameters.ConnectionType == ConnectionType.Custom)
                {
                    this.VerboseWriter("Plugin id is not supplied and connection Type is custom.");
                    return ReturnRecord.CreateRecord(HostStatus.CustomHypervisorConnectionInvalidParameterSet);
                }
            }

            // Mixing a credential object with any of the separate user name or password fields is
            // rejected before the address is even checked.
            if (parameters.HypervisorCredential != null)
            {
                if ((parameters.UserName != null) || (parameters.SecurePassword != null) || (parameters.Password != null))
                {
                    this.VerboseWriter("The credential object is supplied so manual credentials cannot be supplied.");
                    return ReturnRecord.CreateRecord(HostStatus.InvalidParameterCredentialSet);
                }
            }
            else
            {
                if ((parameters.SecurePassword != null) && (parameters.Password != null))
                {
                    this.VerboseWriter("Either securePassword should be supplied or Password, not both.");
                    return ReturnRecord.CreateRecord(HostStatus.InvalidParameterCredentialSet);
                }
            }

            // Mandatory is already set on HypervisorAddress, but this still rejects an empty
            // array.
            if ((parameters.HypervisorAddress == null) || (parameters.HypervisorAddress.Length == 0))
            {
                this.VerboseWriter("Address is Mandatory parameter and has not been supplied.");
                return ReturnRecord.CreateRecord(HostStatus.MandatoryParameterSetMissing);
            }

            // For example UserName given with neither Password nor SecurePassword returns
            // MandatoryParameterSetMissing.
            if (parameters.HypervisorCredential == null)
            {
                if ((parameters.UserName == null) || ((parameters.Password == null) && (parameters.SecurePassword == null)))
                {
                    this.VerboseWriter("The credential object is not supplied so manual credentials should be supplied.");
                    return ReturnRecord.CreateRecord(HostStatus.MandatoryParameterSetMissing);
                }
            }

            return ReturnRecord.CreateRecord(HostStatus.Success);
        }

        // Requires a non-empty network path list, a non-empty storage path list, and a connection
        // identified by a non-empty name or by a uid other than Guid.Empty.
        private ReturnRecord ValidateNewHostingUnitParameters()
        {
            this.VerboseWriter("Validating the HostingUnit item parameters");
            var parameters = this.DynamicParameters as NewHostingUnitItemCmdletParameters;
            if (parameters == null)
            {
                this.VerboseWriter("None of the mandatory parameters have been specified.");
                return ReturnRecord.CreateRecord(HostStatus.MandatoryParameterSetMissing);
            }

            // all these params are mandatory for the new hosting unit op.
            if ((parameters.NetworkPath == null || parameters.NetworkPath.Length == 0) ||
                (parameters.StoragePath == null || parameters.StoragePath.Length == 0) ||
                (string.IsNullOrEmpty(parameters.HypervisorConnectionName) && parameters.HypervisorConnectionUid == Guid.Empty))
            {
                this.VerboseWriter("Not all the mandatory parameters have been specified.");
                return ReturnRecord.CreateRecord(HostStatus.MandatoryParameterSetMissing);
            }

            return ReturnRecord.CreateRecord(HostStatus.Success);
        }

        // Creates a hosting unit in a fixed sequence: validate parameters, escape the supplied
        // paths, default the root to the current location, refuse an in-memory connection, confirm
        // the connection is available, resolve the paths to provider paths, strip them to
        // hypervisor paths, then ask the service to create the unit by connection name or uid. The
        // resulting unit's paths are rewritten into drive paths before it is returned.
        private ReturnRecord CreateHostingUnit(string name, out HostingUnit hostingUnit)
        {
            var result = this.ValidateNewHostingUnitParameters();
            if (!result.Matches(HostStatus.Success))
            {
                hostingUnit = null;
                return result;
            }

            var parameters = this.DynamicParameters as NewHostingUnitItemCmdletParameters;
            this.VerboseWriter("Creating a HostingUnit.");
            this.VerboseWriter("The hostingUnit parameters ");
            this.VerboseWriter("The connectionName is " + parameters.HypervisorConnectionName);
            this.VerboseWriter("The connectionUid is " + parameters.HypervisorConnectionUid);
            this.VerboseWriter("The root path is " + parameters.RootPath);

            this.VerboseWriter("The storage paths are: ");
            Array.ForEach(parameters.StoragePath, x => this.VerboseWriter("\t" + x));

            this.VerboseWriter("The network paths are: ");
            Array.ForEach(parameters.NetworkPath, x => this.VerboseWriter("\t" + x));

            this.VerboseWriter("The no vm tagging is " + parameters.NoVmTagging);
            this.VerboseWriter("The use local storage caching is " + parameters.UseLocalStorageCaching);

            if (parameters.PersonalvDiskStoragePath != null)
            {
                this.VerboseWriter("The pvd storage paths are: ");
                Array.ForEach(parameters.PersonalvDiskStoragePath, x => this.VerboseWriter("\t" + x));
            }

            // Every supplied path is escaped before it is resolved below, so characters that the
            // name escaping covers reach path resolution in escaped form.
            var localRootPath = ProviderHelper.HclEscapeName(parameters.RootPath);
            var localStoragePath = parameters.StoragePath.Select(x => ProviderHelper.HclEscapeName(x)).ToArray();
            var localNetworkPath = parameters.NetworkPath.Select(x => ProviderHelper.HclEscapeName(x)).ToArray();
            var connectionName = parameters.HypervisorConnectionName;
            var uid = parameters.HypervisorConnectionUid;
            // The personal disk storage list is optional; an absent list becomes an empty array so
            // the later resolution and conversion loops do nothing.
            var pvdLocalStoragePath = parameters.PersonalvDiskStoragePath != null ? (parameters.PersonalvDiskStoragePath.Select(x => ProviderHelper.HclEscapeName(x)).ToArray()) : (new string[0]);

            // With no root path given, the drive's current location becomes the root of the new
            // hosting unit.
            if (string.IsNullOrEmpty(localRootPath))
            {
                localRootPath = this.PSDriveInfo.CurrentLocation;
            }

            if (this.SessionState != null)
            {
                var psDriveInfo = this.HypervisorDriveInfo;
                // The in-memory check is by connection name only; a connection identified only by
                // uid is not looked up here.
                var connCheck = (psDriveInfo != null) ? psDriveInfo.GetHypervisorConnectionByName(parameters.HypervisorConnectionName) : null;

                // If we can find this in a virtual connection then there's no value in creating a new HU because we will lose the in-memory stuff.
                if (connCheck != null)
                {
                    this.VerboseWriter("Supplied connection is virtual, must use a persistent connection.");
                    hostingUnit = null;
                    return ReturnRecord.CreateRecord(HostStatus.HypervisorConnectionForHostingUnitIsVirtual);
                }
            }

            // The default root constant, not DriveRoot, is what ExtractHypervisorPath strips from
            // the resolved paths below.
            var hypervisorDrive = DefaultDriveRoot;

            var host = new WcfConnection(this);
            this.VerboseWriter("Checking connection is available");
            // Checked before any path resolution, and a failure ends the pipeline, so no hosting
            // unit is requested against an unavailable connection.
            result = host.Proxy.CheckHypervisorConnectionIsAvailable(connectionName, uid);
            
            if (!result.Matches(ReturnCode.Success))
            {
                var errorRecord = CreateErrorRecordForReturnRecord(result);
                WriteError(errorRecord);

                // ReSharper disable LocalizableElement
                ThrowTerminatingError(errorRecord);
                // ReSharper restore LocalizableElement
            }

            // Path resolution needs session state; without it the escaped text is passed on
            // unchanged.
            if (this.SessionState != null)
            {
                var pathIntrinsics = this.SessionState.Path;
                localRootPath = this.GetFullPath(localRootPath, pathIntrinsics);
                localStoragePath = localStoragePath.Select(x => this.GetFullPath(x, pathIntrinsics)).ToArray();
                pvdLocalStoragePath = pvdLocalStoragePath.Select(x => this.GetFullPath(x, pathIntrinsics)).ToArray();
                localNetworkPath = localNetworkPath.Select(x => this.GetFullPath(x, pathIntrinsics)).ToArray();
            }

            // Turns each provider path into the path the hypervisor understands, for use by the
            // service.
            var providerRootPath = HostingUnitServiceSdkHelper.ExtractHypervisorPath(localRootPath, hypervisorDrive);
            var providerStoragePath = new string[localStoragePath.Length];
            // ToArray gives a separate array of the right length that the loop below then
            // overwrites entry by entry.
            var providerPvdStoragePath = pvdLocalStoragePath.ToArray();
            var providerNetworkPath = new string[localNetworkPath.Length];
            for (var n = 0; n < localStoragePath.Length; n++)
            {
                providerStoragePath[n] = HostingUnitServiceSdkHelper.ExtractHypervisorPath(localStoragePath[n], hypervisorDrive);
                this.VerboseWriter("The storagePath is " + providerStoragePath[n]);
            }

            for (var n = 0; n < pvdLocalStoragePath.Length; n++)
            {
                providerPvdStoragePath[n] = HostingUnitServiceSdkHelper.ExtractHypervisorPath(pvdLocalStoragePath[n], hypervisorDrive);
                this.VerboseWriter("The pvd storagePath is " + providerPvdStoragePath[n]);
            }

            for (var n = 0; n < localNetworkPath.Length; n++)
            {
                providerNetworkPath[n] = HostingUnitServiceSdkHelper.ExtractHypervisorPath(localNetworkPath[n], hypervisorDrive);
                this.VerboseWriter("The networkPath is " + providerNetworkPath[n]);
            }

            this.VerboseWriter("The root path is " + providerRootPath);

            // When both a connection name and a uid are given, the name wins and the uid is
            // ignored.
            if (!string.IsNullOrEmpty(connectionName))
            {
                // NoVmTagging is inverted here, so the service receives true when tagging should
                // happen.
                result = host.Proxy.NewHostingUnitForConnectionName(out hostingUnit, name, connectionName, providerRootPath, providerNetworkPath, !parameters.NoVmTagging, parameters.UseLocalStorageCaching, providerStoragePath, providerPvdStoragePath, parameters.LoggingId);
            }
            else
            {
                result = host.Proxy.NewHostingUnitForConnectionId(out hostingUnit, name, uid, providerRootPath, providerNetworkPath, !parameters.NoVmTagging, parameters.UseLocalStorageCaching, providerStoragePath, providerPvdStoragePath, parameters.LoggingId);
            }

            // Runs on success and failure alike; a null hosting unit from a failed call is ignored
            // by the prefix method.
            this.PrefixPathWithProviderConnectionLocation(hostingUnit);
            return result;
        }

        // Creates a hypervisor connection. After validation the metadata and credentials are
        // normalised, a name already used by an in-memory connection is refused, and the service
        // is asked to create the connection. When Persist is not set, the connection is also
        // stored in the drive's memory together with its password.
        private ReturnRecord CreateHypervisorConnection(string name, out HypervisorConnection hypervisorConnection)
        {
            var result = this.ValidateNewConnectionParameters();
            if (!result.Matches(HostStatus.Success))
            {
                hypervisorConnection = null;
                return result;
            }

            var parameters = this.DynamicParameters as NewConnectionItemCmdletParameters;

            // Keys and values are both turned into strings, so @{a=1} becomes a with value 1; a
            // null Metadata gives an empty dictionary. Two keys with the same text, such as the
            // number 1 and the string 1, make ToDictionary throw.
            var metadata = (parameters.Metadata ?? new Hashtable()).Keys
                                                  .Cast<object>()
                                                  .ToDictionary(x => x.ToString(),
                                                                x => parameters.Metadata[x].ToString());

            this.VerboseWriter("Creating a HypervisorConnection.");
            this.VerboseWriter("The hypervisorConnection parameters ");
            this.VerboseWriter("The username is " + parameters.UserName);
            // Passwords are only logged as set or unset, never by value.
            this.VerboseWriter("The password is " + (((parameters.Password != null) && (parameters.Password.Length != 0)) ? "set" : "unset"));
            this.VerboseWriter("The secure password is " + (((parameters.SecurePassword != null) && (parameters.SecurePassword.Length != 0)) ? "set" : "unset"));
            this.VerboseWriter("The credential is " + parameters.HypervisorCredential);
            this.VerboseWriter("The address is " + parameters.HypervisorAddress);
            this.VerboseWriter("The plugin id is " + parameters.PluginId);
            this.VerboseWriter("The Persist flag is " + parameters.Persist);
            this.VerboseWriter("The Scope is " + ((parameters.Scope != null) ? string.Join(",", parameters.Scope) : "not set"));
            this.VerboseWriter("The hyp connection type is " + parameters.ConnectionType);
            this.VerboseWriter("The metadata is " + ((parameters.Metadata != null) 
                ? string.Join(",", metadata.Select(entry => entry.Key + "->" + entry.Value).ToArray()) 
                : "not set"));

            if (this.SessionState != null)
            {
                var psDriveInfo = this.HypervisorDriveInfo;
                // The check is only against in-memory connections; a clash with a persisted
                // connection is left to the service.
                var connCheck = (psDriveInfo != null) ? psDriveInfo.GetHypervisorConnectionByName(name) : null;

                // If a connection with this name already exists in-memory then we can't create a database connection instead.
                if (connCheck != null)
                {
                    this.VerboseWriter("Connection with the same name already exists.");
                    hypervisorConnection = null;
                    return ReturnRecord.CreateRecord(HostStatus.HypervisorConnectionDuplicateObjectExists);
                }
            }

            string userName;
            SecureString password;

            if (parameters.HypervisorCredential != null)
            {
                userName = parameters.HypervisorCredential.UserName;
                // A user name with a leading backslash, such as \admin, is sent without it, as
                // admin.
                if (userName.StartsWith("\\", StringComparison.OrdinalIgnoreCase))
                {
                    userName = userName.Remove(0, 1);
                }

                SecureString hvPassword = parameters.HypervisorCredential.Password;
                password = hvPassword;

                this.VerboseWriter("The username is  " + userName);
                this.VerboseWriter("The password is set");
            }
            else
            {
                userName = parameters.UserName;

                // An empty SecurePassword counts as not supplied, and the plain Password is copied
                // character by character into a new SecureString instead.
                if ((parameters.SecurePassword != null) && (parameters.SecurePassword.Length != 0))
                {
                    password = parameters.SecurePassword;
                }
                else
                {
                    password = new SecureString();
                    string password1 = parameters.Password;
                    foreach (var c in password1)
                    {
                        password.AppendChar(c);
                    }
                }
            }

            // The plain-text buffer exists only for the service call and is disposed when the
            // using block ends.
            using (var passwordContainer = SecretStringBuffer.FromSecureString(password))
            {
                var host = new WcfConnection(this);
                result = host.Proxy.NewHypervisorConnection(
                    out hypervisorConnection,
                    name,
                    userName,
                    passwordContainer.Password,
                    parameters.ConnectionType,
                    parameters.HypervisorAddress,
                    parameters.PluginId,
                    parameters.Persist,
                    parameters.Scope,
                    metadata,
                    parameters.LoggingId);
            }

            this.VerboseWriter("HypervisorConnection object creation status: " + result);

            // For a non-persisted connection, success and the two database errors are all
            // accepted; if a drive is available the connection is cached with its password and the
            // result becomes success. Without session state or a drive the service result is
            // returned unchanged.
            if (!parameters.Persist)
            {
                if (result.Matches(HostStatus.Success) ||
                    result.Matches(ReturnCode.DatabaseNotConfigured) ||
                    result.Matches(ReturnCode.DataStoreException))
                {
                    if (this.SessionState != null)
                    {
                        var psDriveInfo = this.HypervisorDriveInfo;
                        if (psDriveInfo != null)
                        {
                            this.VerboseWriter("Adding HypervisorConnection object to session cache.");
                            psDriveInfo.NewHypervisorConnection(hypervisorConnection, password);
                            result = ReturnRecord.CreateRecord(HostStatus.Success);
                        }
                    }
                }
            }

            return result;
        }

        #endregion

        #region Removal
        // Reports no children exactly once after Remove-Item's dynamic parameters were created,
        // and resets the flag; every other call reports children. This keeps a single Remove-Item
        // from being treated as removing a populated container, while all other cmdlets see every
        // item as possibly having children.
        protected override bool HasChildItems(string path)
        {
            var itemParams = this.DynamicParameters as RemoveItemCmdletParameters;
            if (itemParams != null && itemParams.Removing)
            {
                itemParams.Removing = false;
                return false;
            }

            return true;
        }

        // Handles Remove-Item. After path validation the last segment is parsed as a uid if
        // possible; connections are first removed from the drive's memory and only go to the
        // service when no in-memory copy was found, while hosting units always go to the service.
        // Any failure is written and ends the pipeline.
        protected override void RemoveItem(string path, bool recurse)
        {
            VerboseWriter("Remove item cmdlet");

            // remove the trailing 'alias'path\childname
            string name;
            // Starts as success so that removing an in-memory connection, which makes no service
            // call, is reported as a success.
            ReturnRecord result = ReturnRecord.CreateRecord(HostStatus.Success);
            PathContainerType containerType = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ValidateItemPathForModifyOperation(path, this.DriveRoot, out name);

            if (containerType == PathContainerType.Unknown)
            {
                VerboseWriter("The path is invalid.");
                
                var errorRecord = CreateErrorRecordForReturnRecord(ReturnRecord.CreateRecord(HostStatus.InputPathInvalid));

                WriteError(errorRecord);
                
                // ReSharper disable LocalizableElement
                ThrowTerminatingError(errorRecord);
                // ReSharper restore LocalizableElement
            }

            Guid uid;
            // A segment that parses as a uid selects the by-id calls; anything else is treated as
            // a name.
            var uidValid = HostingUnitServiceSdkHelper.TryGetUidFromPathPart(name, out uid);

            if (containerType == PathContainerType.Connections)
            {
                // LoggingId from these parameters is passed to the service delete call.
                var loggingAdminParams = this.DynamicParameters as LoggingAdminCmdletParameters;

                var psDriveInfo = this.HypervisorDriveInfo;
                var wasVirtual = false;

                VerboseWriter("Removal of a connection");
                if (uidValid)
                {
                    if (psDriveInfo != null)
                    {
                        // Returns true when the connection existed in memory and was removed
                        // there, which skips the service call.
                        wasVirtual = psDriveInfo.RemoveHypervisorConnectionById(uid);
                    }

                    if (!wasVirtual)
                    {
                        var connection = new WcfConnection(this);
                        result = connection.Proxy.DeleteHypervisorConnectionById(uid, loggingAdminParams.LoggingId);
                    }
                }
                else
                {
                    if (psDriveInfo != null)
                    {
                        wasVirtual = psDriveInfo.RemoveHypervisorConnectionByName(name);
                    }

                    if (!wasVirtual)
                    {
                        var connection = new WcfConnection(this);
                        result = connection.Proxy.DeleteHypervisorConnectionByName(name, loggingAdminParams.LoggingId);
                    }
                }
            }
            else
            {
                var loggingAdminParams = this.DynamicParameters as LoggingAdminCmdletParameters;
                VerboseWriter("Removal of a hosting unit");
                if (uidValid)
                {
                    var connection = new WcfConnection(this);
                    result = connection.Proxy.DeleteHostingUnitById(uid, loggingAdminParams.LoggingId);
                }
                else
                {
                    var connection = new WcfConnection(this);
                    result = connection.Proxy.DeleteHostingUnitByName(name, loggingAdminParams.LoggingId);
                }
            }

            if (!result.Matches(HostStatus.Success))
            {
                VerboseWriter("Remove item failed!");
                var errorRecord = CreateErrorRecordForReturnRecord(result);

                WriteError(errorRecord);

                // ReSharper disable LocalizableElement
                ThrowTerminatingError(errorRecord);
                // ReSharper restore LocalizableElement
            }
        }

        // Sets the one-shot Removing flag that HasChildItems reads and clears.
        protected override object RemoveItemDynamicParameters(string path, bool recurse)
        {
            return new RemoveItemCmdletParameters { Removing = true };
        }
        #endregion

        #region Rename
        // Handles Rename-Item. The path and new name are validated as in New-Item, the old item is
        // identified by uid or name, and the rename goes to the connection or hosting-unit helper.
        // On success the renamed object is written at the old path with its last segment replaced.
        protected override void RenameItem(string path, string newName)
        {
            VerboseWriter("Rename item cmdlet");

            // remove the trailing 'alias'path\childname
            string name;
            PathContainerType containerType = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ValidateItemPathForModifyOperation(path, this.DriveRoot, out name);

            if (containerType == PathContainerType.Unknown)
            {
                VerboseWriter("The path is invalid.");
                
                var errorRecord = CreateErrorRecordForReturnRecord(ReturnRecord.CreateRecord(HostStatus.InputPathInvalid));

                WriteError(errorRecord);
                
                // ReSharper disable LocalizableElement
                ThrowTerminatingError(errorRecord);
                // ReSharper restore LocalizableElement
            }

            if (!Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ValidateNameChars(newName))
            {
                VerboseWriter("The new name has invalid characters.");
                
                var errorRecord = CreateErrorRecordForReturnRecord(ReturnRecord.CreateRecord(HostStatus.InputNameInvalid));

                WriteError(errorRecord);
                
                // ReSharper disable LocalizableElement
                ThrowTerminatingError(errorRecord);
                // ReSharper restore LocalizableElement
            }

            Guid uid;
            var uidValid = HostingUnitServiceSdkHelper.TryGetUidFromPathPart(name, out uid);

            object returnObject;
            ReturnRecord result;
            if (containerType == PathContainerType.Connections)
            {
                var loggingAdminParams = this.DynamicParameters as LoggingAdminCmdletParameters;
                // A failed duplicate-name check inside this helper ends the pipeline there instead
                // of returning a result.
                result = this.RenameHypervisorConnection(newName, uidValid, uid, name, loggingAdminParams.LoggingId, out returnObject);
            }
            else
            {
                var loggingAdminParams = this.DynamicParameters as LoggingAdminCmdletParameters;
                result = this.RenameHostingUnit(newName, uidValid, uid, name, loggingAdminParams.LoggingId, out returnObject);
            }

            if (!result.Matches(HostStatus.Success))
            {
                var errorRecord = CreateErrorRecordForReturnRecord(result);
                WriteError(errorRecord);
                
                // ReSharper disable LocalizableElement
                ThrowTerminatingError(errorRecord);
                // ReSharper restore LocalizableElement
            }

            // The written path is derived from the input path, not from the object the service
            // returned.
            var newPath = PathToRenamedObject(path, newName);

            // WriteDisplayableItem returns the same object, which is only used for the log line
            // that follows.
            returnObject = this.WriteDisplayableItem(returnObject, newPath, true);
            this.VerboseWriter("The returnObject name is " + returnObject);
        }

        protected override object RenameItemDynamicParameters(string path, string newName)
        {
            return new LoggingAdminCmdletParameters();
        }

        // Replaces the last path segment with the new name; XDHyp:\Connections\Old with New gives
        // XDHyp:\Connections\New. With no backslash in the path, LastIndexOf gives -1 and the
        // result is just the new name.
        private static string PathToRenamedObject(string originalPath, string newName)
        {
            var lastSeparatorIndex = originalPath.LastIndexOf("\\", StringComparison.OrdinalIgnoreCase);

            var providerPath = originalPath.Substring(0, lastSeparatorIndex + 1);
            providerPath += newName;

            return providerPath;
        }

        // Renames a connection after refusing a new name that already exists in memory or at the
        // service. The rename is applied to the in-memory copy when one is found by uid or name;
        // otherwise it goes to the service. The returned object is whatever the chosen path
        // produced.
        private ReturnRecord RenameHypervisorConnection(string newName, bool isUid, Guid uid, string entityId, Guid? loggingId, out object returnObject)
        {
            var result = ReturnRecord.CreateRecord(HostStatus.Success);
            var driveInfo = this.HypervisorDriveInfo;

            this.VerboseWriter("Rename of a connection");
            HypervisorConnection hypervisorConnection;
            bool wasVirtual = false;

            if (driveInfo != null)
            {
                if (driveInfo.GetHypervisorConnectionByName(newName) != null)
                {
                    this.VerboseWriter("VirtualConnection with same name already exists.");
                    
                    var errorRecord =
                        CreateErrorRecordForReturnRecord(
                            ReturnRecord.CreateRecord(HostStatus.HypervisorConnectionDuplicateNameExists));

                    WriteError(errorRecord);
                    
                    // ReSharper disable LocalizableElement
                    ThrowTerminatingError(errorRecord);
                    // ReSharper restore LocalizableElement
                }
            }

            var host = new WcfConnection(this);
            // Success of this lookup means the new name is already taken; any other result,
            // including not found, lets the rename continue.
            result = host.Proxy.GetHypervisorConnectionByName(out hypervisorConnection, newName);

            if (result.Matches(HostStatus.Success))
            {
                this.VerboseWriter("Connection with the same name already exists.");

                var errorRecord = CreateErrorRecordForReturnRecord(ReturnRecord.CreateRecord(HostStatus.HypervisorConnectionDuplicateNameExists));

                WriteError(errorRecord);

                // ReSharper disable LocalizableElement
                ThrowTerminatingError(errorRecord);
                // ReSharper restore LocalizableElement
            }

            // Reset because the lookup above normally fails, and an in-memory rename makes no
            // service call whose result would replace it.
            result = ReturnRecord.CreateRecord(HostStatus.Success);

            if (isUid)
            {
                if (driveInfo != null)
                {
                    // Returns true when the connection was in memory and was renamed there, which
                    // skips the service call.
                    wasVirtual = driveInfo.RenameHypervisorConnectionById(uid, newName, out hypervisorConnection);
                }

                if (!wasVirtual)
                {
                    this.VerboseWriter("Going to backend.");
                    result = host.Proxy.RenameHypervisorConnectionById(out hypervisorConnection, uid, newName, loggingId);
                }
            }
            else
            {
                if (driveInfo != null)
                {
                    wasVirtual = driveInfo.RenameHypervisorConnectionByName(entityId, newName, out hypervisorConnection);
                }

                if (!wasVirtual)
                {
                    this.VerboseWriter("Renaming at back end.");
                    result = host.Proxy.RenameHypervisorConnectionByName(out hypervisorConnection, entityId, newName, loggingId);
                }
            }

            // Always assigned, because every branch above writes hypervisorConnection through an
            // out argument.
            returnObject = hypervisorConnection;

            return result;
        }

        // Hosting units are only stored at the service, so the rename goes straight to it by uid
        // or name.
        private ReturnRecord RenameHostingUnit(string newName, bool isUid, Guid uid, string entityId, Guid? loggingId, out object returnObject)
        {
            this.VerboseWriter("Rename of a hosting unit");
            ReturnRecord result;
            HostingUnit hostingUnit;
            var connection = new WcfConnection(this);
            result = isUid ? connection.Proxy.RenameHostingUnitById(out hostingUnit, uid, newName, loggingId) : connection.Proxy.RenameHostingUnitByName(out hostingUnit, entityId, newName, loggingId);
            returnObject = hostingUnit;
            return result;
        }

        #endregion
        #region Item Set

        // Handles Set-Item. For a connection, the update goes to the by-name or by-id helper,
        // which may change an in-memory copy. For a hosting unit, the availability of its
        // connection is checked first and a failure ends the pipeline; the update result then has
        // its paths rewritten into drive paths. Success writes the object at the original path;
        // failure is terminating.
        protected override void SetItem(string path, object value)
        {
            VerboseWriter("Set item cmdlet");

            // remove the trailing 'alias'path\childname
            string name;
            PathContainerType containerType = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ValidateItemPathForModifyOperation(path, this.DriveRoot, out name);

            if (containerType == PathContainerType.Unknown)
            {
                VerboseWriter("The path is invalid.");
                
                var errorRecord = CreateErrorRecordForReturnRecord(ReturnRecord.CreateRecord(HostStatus.InputPathInvalid));

                WriteError(errorRecord);
                
                // ReSharper disable LocalizableElement
                ThrowTerminatingError(errorRecord);
                // ReSharper restore LocalizableElement
            }

            Guid uid;
            var uidValid = HostingUnitServiceSdkHelper.TryGetUidFromPathPart(name, out uid);

            ReturnRecord result;
            object returnObject;
            if (containerType == PathContainerType.Connections)
            {
                // The Set-Item connection parameters carry the LoggingId, and the update helpers
                // read the other fields from DynamicParameters again themselves.
                var loggingAdminParams = this.DynamicParameters as SetConnectionItemCmdletParameters;
                HypervisorConnection hypervisorConnection;

                if (!uidValid)
                {
                    this.VerboseWriter("Update connection by name.");
                    result = this.UpdateHypervisorConnectionByName(name, loggingAdminParams.LoggingId, out hypervisorConnection);
                }
                else
                {
                    this.VerboseWriter("Update connection by id.");
                    result = this.UpdateHypervisorConnectionById(uid, loggingAdminParams.LoggingId, out hypervisorConnection);
                }

                returnObject = hypervisorConnection;
            }
            else
            {
                var connCheck = new WcfConnection(this);
                // Exactly one identifier is meaningful: with a uid the name is sent as an empty
                // string, otherwise the uid is sent as Guid.Empty.
                result = connCheck.Proxy.CheckHostingUnitHypervisorConnectionIsAvailable(uidValid ? string.Empty : name,
                                                                                          uidValid
                                                                                              ? uid
                                                                                              : Guid.Empty);

                if (!result.Matches(ReturnCode.Success))
                {
                    this.VerboseWriter("The hostingUnits connection is not available.");
                    var errorRecord = CreateErrorRecordForReturnRecord(result);
                    WriteError(errorRecord);

                    // ReSharper disable LocalizableElement
                    ThrowTerminatingError(errorRecord);
                    // ReSharper restore LocalizableElement
                }

                HostingUnit hostingUnit;
                if (!uidValid)
                {
                    this.VerboseWriter("Update hostingUnit by name.");
                    result = this.UpdateHostingUnitByName(name, out hostingUnit);
                }
                else
                {
                    this.VerboseWriter("Update hostingUnit by Id.");
                    result = this.UpdateHostingUnitById(uid, out hostingUnit);
                }

                // Handles a null result, so it can run before the success check.
                this.PrefixPathWithProviderConnectionLocation(hostingUnit);
                returnObject = hostingUnit;
            }

            if (result.Matches(HostStatus.Success))
            {
                // Written as a container at the path the user gave.
                this.WriteDisplayableItem(returnObject, path, true);
            }
            else
            {
                var errorRecord = CreateErrorRecordForReturnRecord(result);
                WriteError(errorRecord);
                ThrowTerminatingError(errorRecord);
            }
        }

        // Mirrors NewItemDynamicParameters: only a Connections path gets connection parameters,
        // every other path gets hosting-unit parameters.
        protected override object SetItemDynamicParameters(string path, object value)
        {            
            var pathContainer = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ValidatePathContainer(path, this.DriveRoot);

            return pathContainer == PathContainerType.Connections ? new SetConnectionItemCmdletParameters() : (object)new SetHostingUnitItemCmdletParameters();
        }

        // Applies the same credential conflict rules as New-Item, then requires that at least one
        // of the six updatable fields is supplied, since Set-Item with nothing to change is
        // rejected.
        private ReturnRecord ValidateSetConnectionParameters()
        {
            this.VerboseWriter("Validating the HypervisorConnection item parameters");
            var parameters = this.DynamicParameters as SetConnectionItemCmdletParameters;
            if (parameters == null)
            {
                this.VerboseWriter("None of the mandatory parameters have been specified.");
                return ReturnRecord.CreateRecord(HostStatus.MandatoryParameterSetMissing);
            }

            if (parameters.HypervisorCredential != null)
            {
                if ((parameters.UserName != null) || (parameters.SecurePassword != null) || (parameters.Password != null))
                {
                    this.VerboseWriter("The credential object is supplied so manual credentials cannot be supplied.");
                    return ReturnRecord.CreateRecord(HostStatus.InvalidParameterCredentialSet);
                }
            }
            else
            {
                if ((parameters.SecurePassword != null) && (parameters.Password != null))
                {
                    this.VerboseWriter("Either securePassword should be supplied or Password, not both.");
                    return ReturnRecord.CreateRecord(HostStatus.InvalidParameterCredentialSet);
                }
            }

            // For example Set-Item with only LoggingId or an admin address fails here with
            // MandatoryParameterSetMissing.
            if (parameters.HypervisorCredential == null &&
                parameters.UserName == null && 
                parameters.Password == null &&
                parameters.SecurePassword == null &&
                parameters.MaintenanceMode == null &&
                parameters.HypervisorAddress == null)
            {
                this.VerboseWriter("The credential object is not supplied so manual credentials should be supplied.");
                return ReturnRecord.CreateRecord(HostStatus.MandatoryParameterSetMissing);
            }

            this.VerboseWriter("The hypervisorConnection parameters ");
            this.VerboseWriter("The username is " + parameters.UserName);
            this.VerboseWriter("The password is " + (parameters.Password != null ? "set" : "unset"));
            this.VerboseWriter("The maintenance mode is " + (parameters.MaintenanceMode.HasValue ? "set" : "unset"));
            this.VerboseWriter("The secure password is " + parameters.SecurePassword);
            this.VerboseWriter("The credential is " + parameters.HypervisorCredential);
            this.VerboseWriter("The maintenance mode is " + parameters.MaintenanceMode);
            
            return ReturnRecord.CreateRecord(HostStatus.Success);
        }

        // Requires at least one of the three updatable fields and rejects a network path list that
        // was supplied but empty, which is treated differently from an omitted list.
        private ReturnRecord ValidateSetHostingUnitParameters()
        {
            this.VerboseWriter("Validating the HostingUnit item parameters");
            var parameters = this.DynamicParameters as SetHostingUnitItemCmdletParameters;
            if (parameters == null)
            {
                this.VerboseWriter("None of the mandatory parameters have been specified.");
                return ReturnRecord.CreateRecord(HostStatus.MandatoryParameterSetMissing);
            }

            if (parameters.NetworkPath == null && parameters.VmTagging == null && parameters.UseLocalStorageCaching == null)
            {
                this.VerboseWriter("Not all the mandatory parameters have been specified.");
                return ReturnRecord.CreateRecord(HostStatus.MandatoryParameterSetMissing);
            }

            if (parameters.NetworkPath != null && parameters.NetworkPath.Length == 0)
            {
                this.VerboseWriter("NetworkPath parameter was specified, but is empty.");
                return ReturnRecord.CreateRecord(HostStatus.InvalidParameterSet);
            }

            this.VerboseWriter("The hostingUnit parameters ");

            this.VerboseWriter("The network paths are: ");
            if (parameters.NetworkPath != null)
            {
                Array.ForEach(parameters.NetworkPath, x => this.VerboseWriter("\t" + x));
            }
            else
            {
                this.VerboseWriter("{Not Supplied}");
            }

            this.VerboseWriter("The vmtaggingenabled is " + parameters.VmTagging);
            this.VerboseWriter("The useLocalStorageCaching is " + parameters.UseLocalStorageCaching);

            return ReturnRecord.CreateRecord(HostStatus.Success);
        }

        // Updates a hosting unit by name. Each optional setting is sent as a was-supplied flag
        // plus a value, so the service can tell an omitted setting from one set to false; for
        // example -VmTagging $false sends true and false, while omitting it sends false and false.
        private ReturnRecord UpdateHostingUnitByName(string name, out HostingUnit hostingUnit)
        {
            var result = this.ValidateSetHostingUnitParameters();
            if (!result.Matches(HostStatus.Success))
            {
                hostingUnit = null;
                return result;
            }

            string[] networkPaths;
            // The network paths are resolved and converted before the service call; an omitted
            // list becomes an empty array whose was-supplied flag is false.
            this.SetNetworkPaths(out networkPaths);

            var parameters = this.DynamicParameters as SetHostingUnitItemCmdletParameters;
            this.VerboseWriter("Updating a HostingUnit.");

            var vmtagging = false;
            if ((parameters != null) && (parameters.VmTagging != null))
            {
                vmtagging = (bool)parameters.VmTagging;
            }

            var useLocalStorageCaching = false;
            if ((parameters != null) && (parameters.UseLocalStorageCaching != null))
            {
                useLocalStorageCaching = (bool)parameters.UseLocalStorageCaching;
            }

            var host = new WcfConnection(this);
            // The was-supplied flags are taken straight from the nullable parameters, not from the
            // defaulted locals above.
            result = host.Proxy.SetHostingUnitByName(out hostingUnit, name, parameters.NetworkPath != null, networkPaths, parameters.VmTagging != null, vmtagging, parameters.UseLocalStorageCaching != null, useLocalStorageCaching, parameters.LoggingId);

            return result;
        }

        // Same flow as UpdateHostingUnitByName, but the hosting unit is addressed by uid.
        private ReturnRecord UpdateHostingUnitById(Guid id, out HostingUnit hostingUnit)
        {
            var result = this.ValidateSetHostingUnitParameters();
            if (!result.Matches(HostStatus.Success))
            {
                hostingUnit = null;
                return result;
            }

            string[] networkPaths;
            this.SetNetworkPaths(out networkPaths);

            this.VerboseWriter("Updating a HostingUnit.");
            var parameters = this.DynamicParameters as SetHostingUnitItemCmdletParameters;

            var vmtagging = false;
            if ((parameters != null) && (parameters.VmTagging != null))
            {
                vmtagging = (bool)parameters.VmTagging;
            }

            var useLocalStorageCaching = false;
            if ((parameters != null) && (parameters.UseLocalStorageCaching != null))
            {
                useLocalStorageCaching = (bool)parameters.UseLocalStorageCaching;
            }

            var host = new WcfConnection(this);
            result = host.Proxy.SetHostingUnitById(out hostingUnit, id, parameters.NetworkPath != null, networkPaths, parameters.VmTagging != null, vmtagging, parameters.UseLocalStorageCaching != null, useLocalStorageCaching, parameters.LoggingId);

            return result;
        }

        // Updates a connection by uid. After validation, credentials and address are collected
        // once; a connection held in the drive's memory is updated through the service's
        // virtual-connection call and then stored back, while any other connection gets a normal
        // service update including maintenance mode. Each optional value goes with a was-supplied
        // flag.
        private ReturnRecord UpdateHypervisorConnectionById(Guid id, Guid? loggingId, out HypervisorConnection hypervisorConnection)
        {
            hypervisorConnection = null;

            var result = this.ValidateSetConnectionParameters();
            if (!result.Matches(HostStatus.Success))
            {
                return result;
            }

            this.VerboseWriter("Updating a HypervisorConnection.");
            SecureString securePassword;
            string userName;
            // userName and securePassword stay null when not supplied; the null checks in the
            // calls below turn that into not-supplied flags.
            SetCredentials(out userName, out securePassword);

            var hypervisorAddress = SetHypervisorAddress();

            var isVirtual = false;

            if (this.SessionState != null)
            {
                var psDriveInfo = this.HypervisorDriveInfo;
                if (psDriveInfo != null)
                {
                    // check if this is an in-memory (virtual) hypervisor connection
                    var connection = psDriveInfo.GetHypervisorConnectionById(id);

                    // if it's a virtual/in-mem only hypervisorconnection
                    if (connection != null)
                    {
                        isVirtual = true;
                        this.VerboseWriter("Found virtual connection.");
                        // Item1 is the stored connection and Item2 its stored password, which is
                        // used when no new password was supplied.
                        result = this.SetVirtualHypervisorConnection(connection.Item1, connection.Item2, userName,
                                                                     securePassword, hypervisorAddress,
                                                                     out hypervisorConnection);
                        if (result.Matches(HostStatus.Success))
                        {
                            // if the update worked, then update the in-mem object
                            psDriveInfo.SetHypervisorConnectionById(id, hypervisorConnection, securePassword);
                        }
                    }
                }
            }

            // some of the parameters in Set-Item maintanence mode are optional and have to be sent to the service when present
            // to differentiate when they are present but with $false value from when they aren't present.
            if (!isVirtual)
            {
                // getting value for optional parameter maintenance mode
                bool maintenanceMode;

                // Maintenance mode is only read for persisted connections; the in-memory branch
                // above does not use it.
                var maintenanceMode2Set = this.SetMaintenanceMode(out maintenanceMode);
                using (var passwordContainer = SecretStringBuffer.FromSecureString(securePassword))
                {
                    var host = new WcfConnection(this);
                    // Each optional field is sent as a was-supplied flag and a value, so a null
                    // user name, password or address leaves that field unchanged at the service.
                    result = host.Proxy.SetHypervisorConnectionById(
                        out hypervisorConnection,
                        id,
                        userName != null,
                        userName,
                        securePassword != null,
                        passwordContainer.Password,
                        hypervisorAddress != null,
                        hypervisorAddress,
                        maintenanceMode2Set,
                        maintenanceMode,
                        loggingId);
                }
            }

            if (result.Matches(HostStatus.Success))
            {
                this.VerboseWriter("HypervisorConnection object updated successfully.");
            }
            else
            {
                this.VerboseWriter("HypervisorConnection object updating failed with result: " + result);
            }

            return result;
        }

        // Updates a connection by name, with the same in-memory and service branches as the by-uid
        // version; in the in-memory branch the stored connection object itself is passed back to
        // the drive.
        private ReturnRecord UpdateHypervisorConnectionByName(string name, Guid? loggingId, out HypervisorConnection hypervisorConnection)
        {
            hypervisorConnection = null;

            var result = this.ValidateSetConnectionParameters();
            if (!result.Matches(HostStatus.Success))
            {
                return result;
            }

            this.VerboseWriter("Updating a HypervisorConnection.");

            bool isVirtual = false;

            SecureString securePassword;
            string userName;
            SetCredentials(out userName, out securePassword);

            var hypervisorAddress = SetHypervisorAddress();

            if (this.SessionState != null)
            {
                var psDriveInfo = this.HypervisorDriveInfo;
                if (psDriveInfo != null)
                {
                    // check if this is an in-memory (virtual) hypervisor connection
                    var connection = psDriveInfo.GetHypervisorConnectionByName(name);

                    // if it's a virtual/in-mem only hypervisorconnection 
                    if (connection != null)
                    {
                        // Marks the in-memory branch as taken, so the service update below is
                        // skipped even if that branch failed.
                        isVirtual = true;
                        this.VerboseWriter("Found virtual connection.");
                        result = this.SetVirtualHypervisorConnection(connection.Item1, connection.Item2, userName,
                                                                     securePassword, hypervisorAddress, out hypervisorConnection);
                        if (result.Matches(HostStatus.Success))
                        {
                            // if the update worked, then update the in-mem object
                            psDriveInfo.SetHypervisorConnectionByName(name, connection.Item1, securePassword);
                        }
                    }
                }
            }

            if (!isVirtual)
            {
                // getting value for optional parameter maintenance mode
                bool maintenanceMode;
                // Returns whether MaintenanceMode was given, which the service needs alongside the
                // value.
                var maintenanceMode2Set = this.SetMaintenanceMode(out maintenanceMode);

                using (var passwordContainer = SecretStringBuffer.FromSecureString(securePassword))
                {
                    var host = new WcfConnection(this);
                    result = host.Proxy.SetHypervisorConnectionByName(
                        out hypervisorConnection,
                        name,
                        userName != null,
                        userName,
                        securePassword != null,
                        passwordContainer.Password,
                        hypervisorAddress != null,
                        hypervisorAddress,
                        maintenanceMode2Set,
                        maintenanceMode,
                        loggingId);
                }
            }

            if (result.Matches(HostStatus.Success))
            {
                this.VerboseWriter("HypervisorConnection object updated successfully.");
            }
            else
            {
                this.VerboseWriter("HypervisorConnection object updating failed with result: " + result);
            }

            return result;
        }

        // Gives the maintenance mode value, or false when it is absent, and returns whether it was
        // supplied, so an explicit $false can be told apart from an omitted parameter.
        private bool SetMaintenanceMode(out bool maintenanceMode)
        {
            var parameters = this.DynamicParameters as SetConnectionItemCmdletParameters;

            if (parameters.MaintenanceMode != null)
            {
                maintenanceMode = (bool)parameters.MaintenanceMode;
            }
            else
            {
                maintenanceMode = false;
            }

            // scenario where maintenance mode is supplied with $false value, maintenance mode 
            // is a optional parameter and this pattern let us know when it was supplied and when it wasn't
            return (parameters.MaintenanceMode != null);
        }

        // Picks the credentials for an update in order of precedence: the credential object, then
        // SecurePassword, then plain Password. A plain Password is turned into a SecureString
        // through a buffer that is disposed right after. When none is given, the password is null
        // and means unchanged.
        private void SetCredentials(out string userName, out SecureString password)
        {
            var parameters = this.DynamicParameters as SetConnectionItemCmdletParameters;

            if (parameters.HypervisorCredential != null)
            {
                userName = parameters.HypervisorCredential.UserName;
                // A leading backslash is stripped from the credential's user name, as in
                // CreateHypervisorConnection.
                if (userName.StartsWith("\\", StringComparison.OrdinalIgnoreCase))
                {
                    userName = userName.Remove(0, 1);
                }

                SecureString hvPassword = parameters.HypervisorCredential.Password;
                password = hvPassword;

                this.VerboseWriter("The username is  " + userName + " and is set in the HypervisorCredential parameter");
                this.VerboseWriter("The password is set in the HypervisorCredential parameter.");
            }
            else
            {
                userName = parameters.UserName;

                if (parameters.SecurePassword != null)
                {
                    this.VerboseWriter("The password is set in the SecurePassword parameter.");
                    password = parameters.SecurePassword;
                }
                else if (parameters.Password != null)
                {
                    this.VerboseWriter("The password is set in the Password parameter.");
                    using (var container = new SecretStringBuffer(parameters.Password.ToCharArray()))
                    {
                        password = container.AsSecureString;
                    }
                }
                else
                {
                    password = null;
                }
            }
        }

        // Copies the supplied addresses into a new array and logs each one. Returns null when the
        // parameter was omitted, which callers turn into a not-supplied flag.
        private string[] SetHypervisorAddress()
        {
            string[] hypervisorAddress = null;
            var parameters = this.DynamicParameters as SetConnectionItemCmdletParameters;

            if (parameters.HypervisorAddress != null)
            {
                hypervisorAddress = new string[parameters.HypervisorAddress.Length];
                int n = 0;
                foreach (var address in parameters.HypervisorAddress)
                {
                    this.VerboseWriter("One of the entries for the hypervisorAddress is  " + address);
                    hypervisorAddress[n] = address;
                    n++;
                }
                this.VerboseWriter("The hypervisorAddress parameter has been set.");
            }

            return hypervisorAddress;
        }

        // Turns each supplied network path into a hypervisor path: it is resolved to a provider
        // path when session state exists, stripped of the default drive root, and then escaped. An
        // omitted parameter yields an empty array.
        private void SetNetworkPaths(out string[] networkPaths)
        {
            var parameters = this.DynamicParameters as SetHostingUnitItemCmdletParameters;
            if (parameters.NetworkPath != null)
            {
                networkPaths = new string[parameters.NetworkPath.Length];
                var hypervisorDrive = DefaultDriveRoot;
                for (int n = 0; n < parameters.NetworkPath.Length; n++)
                {
                    if (this.SessionState != null)
                    {
                        var pathIntrinsics = this.SessionState.Path;
                        ProviderInfo provider;
                        var matches = pathIntrinsics.GetResolvedProviderPathFromPSPath(parameters.NetworkPath[n], out provider);
                        networkPaths[n] = matches[0];
                    }

                    // The order here is resolve, strip, escape, whereas CreateHostingUnit escapes
                    // first and strips last.
                    networkPaths[n] = ProviderHelper.HclEscapeName(HostingUnitServiceSdkHelper.ExtractHypervisorPath(networkPaths[n], hypervisorDrive));
                }
            }
            else
            {
                networkPaths = new string[0];
            }
        }

        // Updates an in-memory connection through the service. The user name and address are
        // changed on the passed connection object itself before the call, and the new password is
        // used when given, otherwise the stored one. On success the same object is returned as the
        // updated connection.
        private ReturnRecord SetVirtualHypervisorConnection(HypervisorConnection connection, SecureString connPassword, string userName, SecureString password, string[] hypervisorAddress, out HypervisorConnection hypervisorConnection)
        {
            hypervisorConnection = null;
            SecretStringBuffer container = null;
            ReturnRecord result;

            try
            {
                // A supplied password takes precedence over the stored one; the buffer holds
                // whichever is chosen.
                container = 
                    (password == null)
                        ? SecretStringBuffer.FromSecureString(connPassword)
                        : SecretStringBuffer.FromSecureString(password);

                if (userName != null)
                {
                    connection.UserName = userName;
                }

                if (hypervisorAddress != null)
                {
                    connection.HypervisorAddress = hypervisorAddress;
                }

                var host = new WcfConnection(this);
                result = host.Proxy.SetVirtualHypervisorConnection(connection, container.Password);
            }
            finally
            {
                // Disposed even when the service call throws, so the plain-text buffer does not
                // outlive the call.
                if (container != null)
                {
                    container.Dispose();
                }
            }

            if (result.Matches(HostStatus.Success))
            {
                hypervisorConnection = connection;
            }

            return result;
        }

        #endregion

        #region Get Contents

        // Writes the item to the pipeline and returns it, so a caller can use the write as an
        // expression.
        private object WriteDisplayableItem(object item, string path, bool isContainer)
        {
            this.WriteItemObject(item, path, isContainer);
            return item;
        }

        // Returns the last segment after the drive root is removed; XDHyp:\Connections\C1 gives
        // C1. The drive root itself is returned whole, which GetParentPath uses to detect that it
        // has no parent.
        protected override string GetChildName(string path)
        {
            if (this.PathIsDrive(path))
            {
                return path;
            }

            var pathParts = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.StripDriveAndSplitPath(path, this.DriveRoot);
            return pathParts[pathParts.Length - 1];
        }

        // Drops the child name and one separator from the end; XDHyp:\Connections\C1 gives
        // XDHyp:\Connections. When the child name is the whole path, as for the drive root, the
        // result is empty.
        protected override string GetParentPath(string path, string root)
        {
            var childName = this.GetChildName(path);

            // this means that "path" has no parent - it is the root.
            if (childName.Length == path.Length)
            {
                return string.Empty;
            }

            var parentPath = path.Substring(0, path.Length - (childName.Length + 1));

            return parentPath;
        }

        // Joins a parent and child with exactly one backslash. Forward slashes in the parent
        // become backslashes, outside escapes, and leading backslashes are trimmed from the child;
        // XDHyp:/Connections with \C1 gives XDHyp:\Connections\C1. An empty parent yields just the
        // trimmed child.
        protected override string MakePath(string parent, string child)
        {
            // A child that already starts with the drive root is a whole path. GetChildName gives the
            // root as its own child, and PowerShell on Unix, which separates with '/', then joins it
            // to ".." when it makes the root relative to itself.
            if (child.StartsWith(this.DriveRoot, StringComparison.OrdinalIgnoreCase))
            {
                return child;
            }

            var parentFixed = ProviderHelper.EscapeAwareReplace(parent, '/', '\\');

            var returnPath = parentFixed;
            if (!string.IsNullOrEmpty(returnPath) && !returnPath.EndsWith("\\", StringComparison.OrdinalIgnoreCase))
            {
                returnPath += '\\';
            }

            returnPath += child.TrimStart("\\".ToCharArray());

            return returnPath;
        }

        // Handles Get-Item: looks up the single object at the path and writes it, with its
        // container flag, under the requested path. Nothing is written when the lookup yields
        // null.
        protected override void GetItem(string path)
        {
            this.VerboseWriter("GetItem ");

            try
            {
                // Set before the lookup so that a failed hypervisor item lookup ends the pipeline
                // with the service's error.
                this.getItemCmdletCall = true;
                var thisObject = this.GetItemAtPath(path);

                if (thisObject != null)
                {
                    // Only a HypervisorObject can report itself as a leaf; every other object,
                    // including connections and hosting units, is a container.
                    var isContainer = IsObjectContainer(thisObject);
                    this.WriteDisplayableItem(thisObject, path, isContainer);
                }
            }
            finally
            {
                this.getItemCmdletCall = false;
                VerboseWriter("GetItem end.");
            }
        }

        // Get-Item only takes the admin address parameters.
        protected override object GetItemDynamicParameters(string path)
        {
            return new AdminCmdletParameters();
        }

        #endregion

        #region Container Check
        // Uses the same lookup as Get-Item; a path that finds nothing still reports true, because
        // IsObjectContainer treats null as a container.
        protected override bool IsItemContainer(string path)
        {
            this.VerboseWriter("IsItemContainer entry");
            var thisObject = this.GetItemAtPath(path);
            return IsObjectContainer(thisObject);
        }
        #endregion

        #region ItemSwitch

        // Handles Test-Path and existence checks by other cmdlets: an empty path writes an error
        // and returns false, otherwise the item exists exactly when GetItemAtPath returns
        // something.
        protected override bool ItemExists(string path)
        {
            this.VerboseWriter("ItemExists check, path to check is '" + path + "'");

            // This can be null when we're getting ItemExists for a drive (during init?)
            if (string.IsNullOrEmpty(path))
            {
                this.WriteError(SdkErrorRecord.CreateErrorRecord(new ArgumentNullException("path"), HostStatus.InvalidPath, ErrorCategory.InvalidArgument, path));
                return false;
            }

            // Otherwise try get the whole thing for return testing
            var thisObject = GetItemAtPath(path);
            if (thisObject == null)
            {
                this.VerboseWriter("Item does not exist!");
                return false;
            }

            this.VerboseWriter("Item exists!");
            return true;
        }

        // Test-Path and other existence checks accept only the admin address parameters.
        protected override object ItemExistsDynamicParameters(string path)
        {
            return new AdminCmdletParameters();
        }

        // Rejects an empty path, any empty segment after an escape-aware split on backslashes, and
        // any path whose container cannot be identified. For example a doubled separator produces
        // an empty segment and fails.
        protected override bool IsValidPath(string path)
        {
            this.VerboseWriter("IsValidPath, the path is " + path);

            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            var pathDirs = ProviderHelper.EscapeAwareSplit(path, '\\');

            if (pathDirs.Any(pathDir => pathDir.Length == 0))
            {
                return false;
            }

            var actual = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ValidatePathContainer(path, this.DriveRoot);
            if (actual == PathContainerType.Unknown)
            {
                this.VerboseWriter("Path is invalid ");
                return false;
            }

            return true;
        }

        // Escapes the three naming fields for PowerShell display; callers set FullPath first so
        // the new path is escaped too.
        private static void PowershellEscapeHypervisorObject(HypervisorObject obj)
        {
            obj.Name = ProviderHelper.PowerShellEscapeName(obj.Name);
            obj.FullName = ProviderHelper.PowerShellEscapeName(obj.FullName);
            obj.FullPath = ProviderHelper.PowerShellEscapeName(obj.FullPath);
        }

        // Defaults to true, so null and every object that is not a HypervisorObject count as
        // containers.
        private static bool IsObjectContainer(object obj)
        {
            var isContainer = true;

            if (obj != null)
            {
                var expando = obj as HypervisorObject;
                if (expando != null)
                {
                    isContainer = expando.IsContainer;
                }
            }

            return isContainer;
        }

        // Suppresses only the PowerShell verbose stream; VerboseWriter still sends every message
        // to the trace log.
        public bool StopWriteVerbose { get; set; }

        // Every message goes to the trace log, whether or not it is also written as verbose
        // output.
        private void VerboseWriter(string message)
        {
            if (!this.StopWriteVerbose)
            {
                this.WriteVerbose(message);
            }

            Obrotro.Host.Sdk.Utility.SnapInBaseLog.TraceMsg("{0}", message);
        }

        #endregion
        #region Private Helpers

        // Finds the single object at a provider path. The escaped path is checked for the drive
        // root, which returns the drive info; otherwise the part count decides: one part returns
        // the container name, two parts fetch a connection or hosting unit, and more parts fetch
        // the hypervisor item below it. Returns null for an invalid path or an item that is not
        // found.
        private object GetItemAtPath(string path)
        {
            this.VerboseWriter("GetItemAtPath");
            object thisObject = null;
            var deletedChar = path;
            deletedChar = ProviderHelper.HclEscapeName(deletedChar);

            // Ask for drive - give full drive contents back
            if (this.PathIsDrive(deletedChar))
            {
                this.VerboseWriter("The path is the drive!");
                return this.PSDriveInfo;
            }

            var pathParts = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.StripDriveAndSplitPath(deletedChar, this.DriveRoot);
            this.VerboseWriter("There are " + pathParts.Length + " path parts, when the path is split on \\.");

            var containerType = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ValidatePathContainer(deletedChar, this.DriveRoot);
            if (containerType == PathContainerType.Unknown)
            {
                this.VerboseWriter("Path is invalid ");
                return null;
            }

            var isConnectionPath = containerType == PathContainerType.Connections;

            switch (pathParts.Length)
            {
                case 1:
                    // The container name string itself, such as Connections, stands for the
                    // container item.
                    thisObject = pathParts[0];
                    break;
                case 2:
                    if (isConnectionPath)
                    {
                        // Item1 is null when the connection is not found, which leads to null and
                        // a false ItemExists.
                        thisObject = this.GetHypervisorConnection(pathParts[1]).Item1;
                    }
                    else
                    {
                        thisObject = this.GetHostingUnit(pathParts[1]);
                    }
                    break;
                default:
                    this.VerboseWriter("Getting connection item or hosting unit item with name: " + pathParts[1]);

                    var nvHypervisorObject = isConnectionPath
                                                 ? this.GetConnectionItemOrContents(pathParts[1], deletedChar, true)
                                                 : this.GetHostingUnitItemOrContents(pathParts[1], deletedChar, true);
                    if (nvHypervisorObject != null)
                    {
                        // With item set to true the helpers return a one-element array, whose
                        // element may be null.
                        thisObject = nvHypervisorObject[0];
                    }
                    break;
            }

            return thisObject;
        }

        // Looks up a hosting unit by uid when the segment parses as one, otherwise by name. Not
        // found counts as a normal outcome and yields a null unit; any other failure ends the
        // pipeline. Found units get their paths rewritten into drive paths.
        private HostingUnit GetHostingUnit(string pathPart)
        {
            Guid uid;
            HostingUnit hostingUnit;
            ReturnRecord result;

            if (HostingUnitServiceSdkHelper.TryGetUidFromPathPart(pathPart, out uid))
            {
                this.VerboseWriter("GetHostingUnitById " + uid);
                var connection = new WcfConnection(this);
                result = connection.Proxy.GetHostingUnitByUid(out hostingUnit, uid);
            }
            else
            {
                this.VerboseWriter("GetHostingUnitByName " + pathPart);
                var connection = new WcfConnection(this);
                result = connection.Proxy.GetHostingUnitByName(out hostingUnit, pathPart);
            }

            if (result.Matches(HostStatus.Success) || result.Matches(HostStatus.HostingUnitObjectNotFound))
            {
                this.PrefixPathWithProviderConnectionLocation(hostingUnit);
                return hostingUnit;
            }
            
            var errorRecord = CreateErrorRecordForReturnRecord(result);
            WriteError(errorRecord);

            // ReSharper disable LocalizableElement
            ThrowTerminatingError(errorRecord);
            // ReSharper restore LocalizableElement
            return null;
        }

        // Rewrites every path on a hosting unit from hypervisor form into a drive path below its
        // connection. With connection C1 and root path /dc/cluster the root becomes
        // XDHyp:\Connections\C1\dc\cluster, since both slash kinds become backslashes. Network,
        // storage and personal disk lists are replaced by new objects and null lists become empty
        // arrays.
        private void PrefixPathWithProviderConnectionLocation(HostingUnit hostingUnit)
        {
            this.VerboseWriter(" Modifying hostingUnit path prefix. ");
            if (hostingUnit == null)
            {
                return;
            }

            const string PathSeparatorRegEx = @"[\\/]";
            // Relies on the hosting unit carrying its connection; the drive path uses the
            // connection's name, not its uid.
            var connPrefix = this.DriveRoot + "Connections\\" + hostingUnit.HypervisorConnection.HypervisorConnectionName;

            // hyp path into hlx path
            hostingUnit.RootPath = connPrefix + Regex.Replace(hostingUnit.RootPath, PathSeparatorRegEx, "\\");
            hostingUnit.NetworkPath = connPrefix + Regex.Replace(hostingUnit.NetworkPath, PathSeparatorRegEx, "\\");
            // The new Network objects copy only the id and the rewritten path; any other fields of
            // the originals are not carried over.
            hostingUnit.PermittedNetworks =
                (hostingUnit.PermittedNetworks ?? new Network[0])
                    .Select(n => new Network
                                     {
                                         NetworkId = n.NetworkId,
                                         NetworkPath = connPrefix + Regex.Replace(n.NetworkPath, PathSeparatorRegEx, "\\"),
                                     }).ToArray();

            // Storage entries keep their id and Superseded flag alongside the rewritten path.
            hostingUnit.Storage =
                (hostingUnit.Storage ?? new Storage[0])
                    .Select(s => new Storage
                                    {
                                        StorageId = s.StorageId,
                                        StoragePath = connPrefix + Regex.Replace(s.StoragePath, PathSeparatorRegEx, "\\"),
                                        Superseded = s.Superseded,
                                    }).ToArray();

            hostingUnit.PersonalvDiskStorage =
                (hostingUnit.PersonalvDiskStorage ?? new Storage[0])
                    .Select(s => new Storage
                                     {
                                         StorageId = s.StorageId,
                                         StoragePath = connPrefix + Regex.Replace(s.StoragePath, PathSeparatorRegEx, "\\"),
                                         Superseded = s.Superseded,
                                     }).ToArray();
        }

        // Looks up a connection by uid or name, checking the drive's in-memory connections first
        // and then the service. An in-memory hit returns the stored password as Item2; a service
        // result always has a null password. Not found gives a tuple with a null connection; any
        // other service failure ends the pipeline.
        private Tuple2<HypervisorConnection, SecureString> GetHypervisorConnection(string pathPart)
        {
            Guid uid;
            HypervisorConnection hypervisorConnection;
            ReturnRecord result;

            if (HostingUnitServiceSdkHelper.TryGetUidFromPathPart(pathPart, out uid))
            {
                this.VerboseWriter("GetConnectionById " + uid);

                var psDriveInfo = this.HypervisorDriveInfo;
                if (psDriveInfo != null)
                {
                    var sessionConnection = psDriveInfo.GetHypervisorConnectionById(uid);
                    // The by-uid lookup also requires a non-null connection in the tuple, while
                    // the by-name lookup below only requires the tuple itself.
                    if (sessionConnection != null && sessionConnection.Item1 != null)
                    {
                        return sessionConnection;
                    }
                }

                var connection = new WcfConnection(this);
                result = connection.Proxy.GetHypervisorConnectionByUid(out hypervisorConnection, uid);
            }
            else
            {
                this.VerboseWriter("GetConnectionByName " + pathPart);

                var psDriveInfo = this.HypervisorDriveInfo;
                if (psDriveInfo != null)
                {
                    var sessionConnection = psDriveInfo.GetHypervisorConnectionByName(pathPart);
                    if (sessionConnection != null)
                    {
                        return sessionConnection;
                    }
                }

                var connection = new WcfConnection(this);
                result = connection.Proxy.GetHypervisorConnectionByName(out hypervisorConnection, pathPart);
            }

            if (result.Matches(HostStatus.Success) || result.Matches(HostStatus.HypervisorConnectionObjectNotFound))
            {
                return new Tuple2<HypervisorConnection, SecureString>(hypervisorConnection, null);
            }
             
            var errorRecord = CreateErrorRecordForReturnRecord(result);
            WriteError(errorRecord);
            
            // ReSharper disable LocalizableElement
            ThrowTerminatingError(errorRecord);
            // ReSharper restore LocalizableElement
            return null;
        }

        // True when removing the drive root leaves nothing, which is the case for the root path
        // itself.
        private bool PathIsDrive(string path)
        {
            var resultIsDrive = string.IsNullOrEmpty(Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.RemoveDriveRootFromPath(path, this.DriveRoot));

            return resultIsDrive;
        }

        // Gets the hypervisor item or its contents at a path below a connection, using the stored
        // password of an in-memory connection when there is one. Each result gets a FullPath built
        // from the caller's provider path prefix and its hypervisor path, and is escaped for
        // PowerShell. Returns null when the connection does not exist.
        private HypervisorObject[] GetConnectionItemOrContents(string nameOrId, string path, bool item)
        {
            this.VerboseWriter("GetConnectionItemOrContents for path " + path);
            var connection = this.GetHypervisorConnection(nameOrId);

            var hypervisorConnection = connection.Item1;
            var password = connection.Item2;

            if (hypervisorConnection == null)
            {
                return null;
            }

            // cleanedPath is the hypervisor path under the connection; currentPathPrefix is the
            // drive path the results are placed under.
            var cleanedPath = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ExtractHypervisorPath(path, this.DriveRoot);
            var currentPathPrefix = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ExtractProviderLocationPrefix(path, this.DriveRoot);

            HypervisorObject[] returnObjects;
            if (item)
            {
                var returnObject = this.GetHypervisorItem(cleanedPath, hypervisorConnection, password);
                returnObjects = new[] { returnObject };
            }
            else
            {
                returnObjects = this.GetHypervisorItemContents(cleanedPath, hypervisorConnection, password);
            }
            
            if (returnObjects != null)
            {
                var childObjects = returnObjects.ToList();

                childObjects.ForEach(x =>
                {
                    if (x != null)
                    {
                        // Both slash kinds in the object's hypervisor path become backslashes
                        // before being appended to the prefix.
                        x.FullPath = currentPathPrefix + Regex.Replace(x.ObjectPath, "[\\\\/]", "\\");
                        PowershellEscapeHypervisorObject(x);
                    }
                });
            }

            return returnObjects;
        }

        // Gets the hypervisor item or its contents at a path below a hosting unit. The unit's root
        // path is prepended to the requested sub-path, so browsing a hosting unit shows only the
        // tree below its root, and each result's FullPath is made relative to that root again. No
        // password is passed to the service here.
        private HypervisorObject[] GetHostingUnitItemOrContents(string nameOrId, string path, bool item)
        {
            this.VerboseWriter("GetHostingUnitItemOrContents for path " + path);

            var hostingUnit = this.GetHostingUnit(nameOrId);
            if (hostingUnit == null)
            {
                return null;
            }

            var connection = hostingUnit.HypervisorConnection;
            SecureString password = null;
            var cleanedPath = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ExtractHypervisorPath(path, this.DriveRoot);
            // The root path was already rewritten into drive form by GetHostingUnit, so this turns
            // it back into a hypervisor path.
            var hypRootPath = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ExtractHypervisorPath(hostingUnit.RootPath, this.DriveRoot);
            var currentPathPrefix = Obrotro.HostingUnitService.Sdk.Commands.HostingUnitServiceSdkHelper.ExtractProviderLocationPrefix(path, this.DriveRoot);
            cleanedPath = hypRootPath + cleanedPath;
            // Joining the root and the sub-path can double the slash, as /dc/ plus /cl gives
            // /dc//cl; this collapses it to /dc/cl.
            cleanedPath = cleanedPath.Replace("//", "/");

            this.VerboseWriter("GetHostingUnitItemOrContents for Hypervisor path " + cleanedPath);

            HypervisorObject[] returnObjects;
            if (item)
            {
                var returnObject = this.GetHypervisorItem(cleanedPath, connection, password);
                returnObjects = new[] { returnObject };
            }
            else
            {
                returnObjects = this.GetHypervisorItemContents(cleanedPath, connection, password);
            }
            
            if (returnObjects != null)
            {
                var childObjects = returnObjects.ToList();

                childObjects.ForEach(x =>
                {
                    if (x != null)
                    {
                        // Removes the root from the object's path so the result reads relative to
                        // the hosting unit; with root /dc, /dc/cl becomes /cl. A root of just / is
                        // left in place because removing it would strip every separator.
                        var relativePath = string.Equals(hypRootPath, "/", StringComparison.OrdinalIgnoreCase)
                                               ? x.ObjectPath
                                               : x.ObjectPath.Replace(hypRootPath, string.Empty);
                        
                        x.FullPath = currentPathPrefix + Regex.Replace(relativePath, "[\\\\/]", "\\");
                        PowershellEscapeHypervisorObject(x);
                    }
                });
            }

            return returnObjects;
        }

        // Asks the service for the children at a hypervisor path, passing the cmdlet's Force
        // switch. A failure is always written, and ends the pipeline unless a recursive listing is
        // in progress; whatever array the service returned is passed back either way.
        private HypervisorObject[] GetHypervisorItemContents(string hypervisorPath, HypervisorConnection connection, SecureString password)
        {
            var escapedHypervisorPath = ProviderHelper.HclEscapeName(hypervisorPath);

            HypervisorObject[] hypervisorObjects;
            using (var container = SecretStringBuffer.FromSecureString(password))
            {
                this.VerboseWriter("GetHypervisorItemContents for path " + escapedHypervisorPath);

                // Force from the calling cmdlet is passed straight to the service.
                var force = this.Force.ToBool();
                var wcfProxy = new WcfConnection(this);
                var result = wcfProxy.Proxy.GetHypervisorItemContents(out hypervisorObjects, escapedHypervisorPath, connection, container.Password, force);

                if (!result.Matches(HostStatus.Success))
                {
                    var errorRecord = CreateErrorRecordForReturnRecord(result);
                    this.WriteError(errorRecord);

                    if (!getChildItemsRecursively)
                    {
                        // ReSharper disable LocalizableElement
                        this.ThrowTerminatingError(errorRecord);
                        // ReSharper restore LocalizableElement
                    }
                }

                this.VerboseWriter("GetHypervisorItemContents for path end.");
                return hypervisorObjects;
            }
        }

        // Asks the service for one hypervisor item. A failure ends the pipeline only during
        // Get-Item; in every other caller the method quietly returns whatever item the service
        // gave, which may be null.
        private HypervisorObject GetHypervisorItem(string hypervisorPath, HypervisorConnection connection, SecureString password)
        {
            var escapedHypervisorPath = ProviderHelper.HclEscapeName(hypervisorPath);
            using (var container = SecretStringBuffer.FromSecureString(password))
            {
                this.VerboseWriter("GetHypervisorItem for path " + escapedHypervisorPath);

                HypervisorObject item;
                var wcfProxy = new WcfConnection(this);
                var result = wcfProxy.Proxy.GetHypervisorItem(out item, escapedHypervisorPath, connection, container.Password);
                if (!result.Matches(HostStatus.Success) && this.getItemCmdletCall)
                {
                    var errorRecord = CreateErrorRecordForReturnRecord(result);

                    this.WriteError(errorRecord);

                    // ReSharper disable LocalizableElement
                    this.ThrowTerminatingError(errorRecord);
                    // ReSharper restore LocalizableElement
                }

                this.VerboseWriter("GetHypervisorItem for path end.");
                return item;
            }
        }

        // Decides which admin address and binding a service call uses. Values supplied on the
        // current cmdlet win and are also stored on the drive, so they become the default for
        // later cmdlets; otherwise the drive's stored values are reused. Both are null when
        // neither source has them.
        private AdminCmdletParameters GetAdminParameters()
        {
            string adminAddress = null;
            SdkBinding? adminBinding = null;

            var driveInfo = this.HypervisorDriveInfo;
            var parameters = this.DynamicParameters as AdminCmdletParameters;
            // A binding alone counts as supplied, in which case an empty or null address is also
            // stored on the drive.
            if (parameters != null && (!string.IsNullOrEmpty(parameters.AdminAddress) || parameters.AdminBinding != null))
            {
                this.VerboseWriter("Dynamic Parameter for admin address is " + parameters.AdminAddress);
                adminAddress = parameters.AdminAddress;

                this.VerboseWriter("Dynamic Parameter for admin binding is " + parameters.AdminBinding);
                adminBinding = parameters.AdminBinding;

                if (driveInfo != null)
                {
                    driveInfo.AdminAddress = adminAddress;
                    driveInfo.AdminBinding = adminBinding;
                }
            }
            else if (driveInfo != null)
            {
                adminAddress = driveInfo.AdminAddress;
                adminBinding = driveInfo.AdminBinding;
            }

            this.VerboseWriter("The admin address used is " + adminAddress);

            return new AdminCmdletParameters { AdminAddress = adminAddress, AdminBinding = adminBinding };
        }
        #endregion

        // Parameters for New-Item under HostingUnits. NetworkPath and StoragePath are marked
        // mandatory, while the connection may be named by either HypervisorConnectionName or
        // HypervisorConnectionUid; ValidateNewHostingUnitParameters enforces that one of them is
        // given.
        private class NewHostingUnitItemCmdletParameters : LoggingAdminCmdletParameters
        {
            [ValidateNotNull]
            [Parameter]
            public string HypervisorConnectionName { get; set; }
            /// <summary>
            /// Guid.Empty, the default, means no uid was given.
            /// </summary>
            [Parameter]
            [Obrotro.Host.Sdk.Utility.StringToGuidConverter]
            public Guid HypervisorConnectionUid { get; set; }

            [ValidateNotNull]
            [Parameter] 
            public string RootPath { get; set; }
            
            [ValidateNotNull]
            [Parameter(Mandatory = true)] 
            public string[] NetworkPath { get; set; }
            
            /// <summary>
            /// A switch that turns tagging off; CreateHostingUnit negates it for the service.
            /// </summary>
            [Parameter] 
            public SwitchParameter NoVmTagging { get; set; }

            [Parameter] 
            public SwitchParameter UseLocalStorageCaching { get; set; }
            
            [ValidateNotNull]
            [Parameter(Mandatory = true)] 
            public string[] StoragePath { get; set; }

            [ValidateNotNull]
            [Parameter] 
            public string[] PersonalvDiskStoragePath { get; set; }
        }

        // Parameters for New-Item under Connections. A credential object and the separate UserName
        // and Password or SecurePassword fields are alternatives; ValidateNewConnectionParameters
        // enforces which combinations are allowed.
        private class NewConnectionItemCmdletParameters : LoggingAdminCmdletParameters
        {
            [ValidateNotNull]
            [Parameter] 
            public string UserName { get; set; }
            
            [ValidateNotNull]
            [Parameter]
            public string Password { get; set; }
            
            [ValidateNotNull]
            [Parameter]
            public SecureString SecurePassword { get; set; }

            [ValidateNotNull]
            [Parameter]
            [Credential]
            public PSCredential HypervisorCredential { get; set; }
           
            [ValidateNotNull]
            [Parameter(Mandatory = true)] 
            public string[] HypervisorAddress { get; set; }
            
            [Parameter(Mandatory = true)]
            public ConnectionType ConnectionType { get; set; }
            
            /// <summary>
            /// Without this switch the connection is also held in the drive's memory with its
            /// password after creation.
            /// </summary>
            [Parameter]
            public SwitchParameter Persist { get; set; }
            
            [Parameter]
            public string PluginId { get; set; }

            [ValidateNotNull]
            [Parameter(Mandatory = false)] 
            public string[] Scope { get; set; }

            /// <summary>
            /// Only the keys of Metadata are checked against the listed characters; the values are
            /// not.
            /// </summary>
            [ValidateNotNull]
            [ValidateNameCharacters(@"\/;:#.*?=<>|[]()""'")]
            [Parameter(Mandatory = false)]
            public Hashtable Metadata { get; set; }
        }

        // Parameters for Set-Item under Connections. Every field is optional and null means leave
        // that setting unchanged.
        private class SetConnectionItemCmdletParameters : LoggingAdminCmdletParameters
        {
            [ValidateNotNull]
            [Parameter]
            public string UserName { get; set; }

            [ValidateNotNull]
            [Parameter]
            public string Password { get; set; }

            [ValidateNotNull]
            [Parameter]
            public SecureString SecurePassword { get; set; }

            [ValidateNotNull]
            [Parameter]
            [Credential]
            public PSCredential HypervisorCredential { get; set; }

            /// <summary>
            /// Nullable so an omitted parameter can be told apart from an explicit $false.
            /// </summary>
            [Parameter]
            public bool? MaintenanceMode { get; set; }

            [Parameter]
            public string[] HypervisorAddress { get; set; }
        }

        // Parameters for Set-Item under HostingUnits; the nullable flags let an omitted setting be
        // told apart from an explicit $false.
        private class SetHostingUnitItemCmdletParameters : LoggingAdminCmdletParameters
        {
            [ValidateNotNull]
            [Parameter]
            public string[] NetworkPath { get; set; }

            [Parameter]
            public bool? VmTagging { get; set; }

            [Parameter]
            public bool? UseLocalStorageCaching { get; set; }
        }

        // Removing is not a cmdlet parameter; it is set by RemoveItemDynamicParameters and cleared
        // by HasChildItems.
        private class RemoveItemCmdletParameters : LoggingAdminCmdletParameters
        {
            public bool Removing { get; set; }
        }

        // Base parameter set for every cmdlet on this drive. AdminBinding carries no Parameter
        // attribute, so it is only filled in code, from a derived set or from the drive.
        private class AdminCmdletParameters
        {
            [Parameter]
            public string AdminAddress { get; set; }

            public SdkBinding? AdminBinding { get; set; }
        }

        // Adds the optional LoggingId that create, update, rename and remove calls pass to the
        // service.
        private class LoggingAdminCmdletParameters : AdminCmdletParameters
        {
            [Parameter(Mandatory = false)]
            public Guid? LoggingId { get; set; }
        }

        // Validates a Hashtable argument by passing the text of each key to a wrapped
        // ValidateCharactersAttribute built from the same character list. Values are not checked,
        // and an argument that is not a Hashtable fails at the cast.
        [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
        public sealed class ValidateNameCharactersAttribute : ValidateArgumentsAttribute
        {
            private readonly ValidateCharactersAttribute master;

            public ValidateNameCharactersAttribute(string invalidCharacters)
            {
                this.master = new ValidateCharactersAttribute(invalidCharacters);
            }

            public string InvalidCharacters
            {
                get
                {
                    return this.master.InvalidCharacters;
                }
            }

            protected override void Validate(object arguments, EngineIntrinsics engineIntrinsics)
            {
                var hash = (Hashtable)arguments;

                foreach (var key in hash.Keys)
                {
                    this.master.Validation(key.ToString());
                }
            }
        }

        // Wraps one service client for one provider call. The admin parameters are captured once
        // when it is constructed, which can also store them on the drive, and every read of Proxy
        // creates a new client with them. A client that cannot be created ends the pipeline with a
        // communication error.
        private class WcfConnection
        {
            private readonly AdminCmdletParameters adminParams;
            private readonly HypervisorProvider provider;
            private SdkHostingUnitServiceClient client;

            internal WcfConnection(HypervisorProvider provider)
            {
                this.provider = provider;
                // Captured at construction, so a proxy created later uses the admin settings that
                // applied when this object was built.
                this.adminParams = provider.GetAdminParameters();
            }

            internal ISdkHostingUnitService Proxy
            {
                get
                {
                    // A new client is created on every access, so each Proxy read makes its own
                    // connection attempt.
                    this.ConnectionRetrieval();
                    return this.client;
                }
            }

            internal Version ServerVersion
            {
                get
                {
                    return new Version(1, 1, 0, 0);
                }
            }

            /// <summary>
            /// Creates the service client and turns any failure into a terminating error. An
            /// AdminConnectionException is reported with its own message; any other exception is
            /// wrapped with the admin address and every inner exception message. A client that is
            /// still null afterwards is also reported as an error.
            /// </summary>
            private void ConnectionRetrieval()
            {
                try
                {
                    this.client = new SdkHostingUnitServiceClient(this.adminParams.AdminAddress, this.adminParams.AdminBinding);
                }
                catch (AdminConnectionException e)
                {
                    // This exception type is reported with its own message, without the admin
                    // address text used below.
                    this.provider.VerboseWriter("AdminException caught " + e.Message);
                    var error = SdkErrorRecord.CreateErrorRecord(e, ReturnCode.CommunicationError, ErrorCategory.InvalidOperation, null);

                    // ReSharper disable LocalizableElement
                    this.provider.WriteError(error);
                    this.provider.ThrowTerminatingError(error);
                    // ReSharper restore LocalizableElement
                }
                catch (Exception e)
                {
                    var exceptionMessages = e.Message;

                    // Each inner message goes on its own tab-indented line; an outer message A
                    // with inner message B gives A, then a line break and a tab, then B.
                    for (var nc = e.InnerException; nc != null; nc = nc.InnerException)
                    {
                        exceptionMessages += "\r\n\t" + nc.Message;
                    }

                    var message = string.Format(CultureInfo.CurrentUICulture, StringTable.GetStringForCode(ReturnCode.InvalidAdminServer), this.adminParams.AdminAddress, exceptionMessages);

                    var adminAccessEx = new InvalidOperationException(message, e);

                    var error = SdkErrorRecord.CreateErrorRecord(adminAccessEx, ReturnCode.CommunicationError, ErrorCategory.InvalidOperation, null);

                    this.provider.VerboseWriter("Exception caught " + e.Message);

                    // ReSharper disable LocalizableElement
                    this.provider.WriteError(error);
                    this.provider.ThrowTerminatingError(error);
                    // ReSharper restore LocalizableElement
                }

                // Covers a constructor that returned without throwing but left no client; the
                // message uses the invalid port text with the admin address.
                if (this.client == null)
                {
                    this.provider.VerboseWriter("No admin connection created ");

                    var error = SdkErrorRecord.CreateErrorRecord(new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, StringTable.GetStringForCode(ReturnCode.InvalidPortNumber), this.adminParams.AdminAddress)),
                        ReturnCode.CommunicationError, ErrorCategory.InvalidOperation, null);

                    // ReSharper disable LocalizableElement
                    this.provider.WriteError(error);
                    this.provider.ThrowTerminatingError(error);
                    // ReSharper restore LocalizableElement
                }
            }

        }
    }
}
