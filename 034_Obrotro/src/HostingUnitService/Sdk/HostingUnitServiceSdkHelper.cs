/*
 * Path and name helpers shared by the hosting unit cmdlets. Three methods forward straight to
 * ProviderHelper. The others classify a provider path by its first component after the drive root
 * (Connections or HostingUnits, ignoring case), take an entity name from the second component,
 * rebuild a location prefix from the first two components, and check names and brace-wrapped
 * GUIDs.
 */
using System;

using Obrotro.Host.Sdk.Cmdlets.Utility;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
   internal static class HostingUnitServiceSdkHelper
    {
        internal const string ProviderId = "Obrotro.Hypervisor";
        internal const string DefaultDriveRoot = @"XDHyp:\";
        internal const string PathSeparator = @"\";
        internal const string HypPathSeparator = "/";
        internal const string ConnectionsString = "Connections";
        internal const string HostingUnitsString = "HostingUnits";

        /// <summary>
        /// Valid means no components below the drive root; Unknown covers any other first component
        /// or a wrong depth.
        /// </summary>
        internal enum PathContainerType
       {
           Connections, 
           HostingUnits, 
           Valid, 
           Unknown
       }

       internal static string RemoveDriveRootFromPath(string path, string driveRoot)
       {
           return ProviderHelper.RemoveDriveRootFromPath(path, driveRoot);
       }

       internal static string[] StripDriveAndSplitPath(string path, string driveRoot)
        {
            return ProviderHelper.StripDriveAndSplitPath(path, driveRoot);
        }

        internal static string ExtractHypervisorPath(string path, string driveInfoRoot)
        {
            return ProviderHelper.ExtractHypervisorPath (path, driveInfoRoot);
        }

        //this function keeps the drive root and the first two path elements to provide the provider location for the object in the snapin
        internal static string ExtractProviderLocationPrefix(string path, string driveInfoRoot)
        {
            var components = StripDriveAndSplitPath(path, driveInfoRoot);
            if (components.Length <= 2) return path;
            return driveInfoRoot + components[0] + PathSeparator + components[1];

        }


        
        internal static bool ValidateNameChars(string name)
        {
            //use same length check as string property
            if (name.Length > 64)
            {
                return false;
            }

           var invalidChars = (@"\/;:#.*?=<>|[]()" + "\"" + "'{}").ToCharArray();
            if (String.IsNullOrEmpty(name) || string.IsNullOrEmpty(name.Trim()))
            {
                return false;
            }
            if (name.IndexOfAny(invalidChars) >= 0)
            {
                return false;
            }
            return true;
        }

        internal static PathContainerType ValidatePathContainer(string path, string driveRoot)
        {
            // Only the first component counts: Connections\x\y gives Connections at any depth.
            var elements = StripDriveAndSplitPath(path, driveRoot);
            if (elements.Length >= 1)
            {
                if (elements[0].Equals(ConnectionsString, StringComparison.OrdinalIgnoreCase))
                {
                    return PathContainerType.Connections;
                }

                if (elements[0].Equals(HostingUnitsString, StringComparison.OrdinalIgnoreCase))
                {
                    return PathContainerType.HostingUnits;
                }

                return PathContainerType.Unknown;
            }
            return PathContainerType.Valid;
        }

        //expects pathPart to be of the form {<uid>} where uid is a valid Guid
        internal static bool TryGetUidFromPathPart(string pathPart, out Guid uid)
        {
            uid = Guid.Empty;
            // "{6f1c2a3e-0b4d-4e5f-9a8b-7c6d5e4f3a2b}" parses and returns true. "{abc}" and "{}"
            // fail Guid parsing, leaving Guid.Empty and false. A part lacking either brace returns
            // false without parsing.
            if(pathPart.StartsWith("{", StringComparison.OrdinalIgnoreCase) && 
                pathPart.EndsWith("}", StringComparison.OrdinalIgnoreCase))
                {
                    var guidString = pathPart.Substring(1, pathPart.Length-2);
                    try 
                    {
                        uid = new Guid(guidString);
                        return true;
                    }
                    catch (FormatException)
                    {
                        uid = Guid.Empty;
                    }
                }
            return false;
        }
        internal static PathContainerType ValidateItemPathForModifyOperation(string path, string driveRoot, out string entityId)
        {
            entityId = string.Empty;
            var elements = StripDriveAndSplitPath(path, driveRoot);
            // Only paths exactly two components deep pass. For Connections\conn1, the result is
            // Connections with entityId conn1.
            if (elements.Length != 2)
            {
                return PathContainerType.Unknown;
            }

            entityId = elements[1];

            return ValidatePathContainer(path, driveRoot);
        }

        /// <summary>
        /// Validates the path for Hypervisor Item type (not ours) - Path should be /<hypconnection>/<hyp object path> e.g. TestHyp/DataCenter/vm23
        /// </summary>
        internal static PathContainerType ValidateHypervisorItemPath(string path, string driveRoot, out string entityId)
        {
            var elements = StripDriveAndSplitPath(path, driveRoot);
            // At least three components are needed. The second becomes entityId and the first
            // picks the container, so Connections\TestHyp\DataCenter gives Connections with
            // entityId TestHyp.
            if (elements.Length <= 2)
            {
                entityId = string.Empty;
                return PathContainerType.Unknown;
            }

            entityId = elements[1];

            return ValidatePathContainer(path, driveRoot);
        }
    }
}
