/*
 * Implements Remove-HypMetadata by overriding the three metadata update steps of
 * UpdateMetadataCmdlet: one for hosting units, one for connections in the local drive session, and
 * one for connections on the server. Each step removes the single key named by Property, and each
 * sets its metadata out value to null.
 */
namespace Obrotro.HostingUnitService.Sdk.Commands
{
    using Obrotro.Host.Sdk;
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;

    [OutputType(new Type[] { typeof(void) }), Cmdlet("Remove", "HypMetadata")]
    public class RemoveHypMetadataCommand : UpdateMetadataCmdlet
    {
        [Parameter, ValidateNotNull]
        public string Property { get; set; }

        protected override ReturnRecord UpdateHostingUnitMetadata(string hostingUnitName, Guid hostingUnitId, out Dictionary<string, string> metadata)
        {
            metadata = null;
            // The key is sent in a one-entry dictionary with a null value, and the unit is
            // identified by both a one-element uid array and its name. For example, Property
            // "Owner" sends { "Owner": null }.
            return base.Proxy.RemoveHypHostingUnitMetadata(new Guid[] { hostingUnitId }, hostingUnitName, new Dictionary<string, string> { { this.Property, null } }, this.LoggingId);
        }

        protected override ReturnRecord UpdateLocalConnectionMetadata(string connectionName, Guid connectionId, bool useId, HypervisorDriveInfo sessionData, out Dictionary<string, string> metadata)
        {
            ReturnRecord record;
            // useId chooses uid or name lookup in the session data; the other identifier is
            // ignored.
            if (!useId)
            {
                record = sessionData.RemoveMetadataForConnectionName(connectionName, this.Property);
            }
            else
            {
                record = sessionData.RemoveMetadataForConnectionUid(connectionId, this.Property);
            }
            metadata = null;
            return record;
        }

        protected override ReturnRecord UpdateServerConnectionMetadata(string connectionName, Guid connectionId, out Dictionary<string, string> metadata)
        {
            // The same one-key, null-value shape is used for server-side connections.
            metadata = null;
            return base.Proxy.RemoveHypHypervisorConnectionMetadata(new Guid[] { connectionId }, connectionName, new Dictionary<string, string> { { this.Property, null } }, this.LoggingId);
        }
    }
}
