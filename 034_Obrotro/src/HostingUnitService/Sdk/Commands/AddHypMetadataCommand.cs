using System;
using System.Collections.Generic;
using System.Management.Automation;
using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Utility;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    /// <summary>
    /// Add metadata cmdlet.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "HypMetadata"),
     OutputType(typeof(Metadata))]
    public class AddHypMetadataCommand : UpdateMetadataCmdlet
    {
        /// <summary>
        /// Gets or sets the metadata property.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true), ValidateNotNull, ValidateLength(1, 64)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        public string Property
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the metadata value.
        /// </summary>
        [Parameter(Position = 2, Mandatory = true), ValidateLength(1, 1000)]
        public string Value
        {
            get; set;
        }

        #region Metadata Logic

        /// <summary>
        /// Update Server's connection metadata information.
        /// </summary>
        /// <param name="connectionName"> the connection name</param>
        /// <param name="connectionId"> the connection ID</param>
        /// <param name="metadata">The metadata pairs to be updated.</param>
        /// <returns>The record which contains the return values of the call Service.SetHypHypervisorConnectionMetadata. </returns>
        protected override ReturnRecord UpdateServerConnectionMetadata(string connectionName, Guid connectionId, out Dictionary<string, string> metadata)
        {
            // The service call is given a single-element ID array and a one-pair dictionary built
            // from Property and Value; the false argument is passed through unchanged to the
            // service.
            return Proxy.SetHypHypervisorConnectionMetadata(out metadata, new[] { connectionId }, connectionName, new Dictionary<string, string>() { { Property, Value } }, false, LoggingId);
        }

        /// <summary>
        /// Update the Local's connection metadata information.
        /// </summary>
        /// <param name="connectionName"> the connection name</param>
        /// <param name="connectionId"> the connection Id</param>
        /// <param name="useId"> the useId flag 
        ///   <para>If true, we use ID to get HypervisorConnection, otherwise we use Name.</para>
        /// </param>
        /// <param name="sessionData">the ConnectionFileDriveInfo user cache data</param>
        /// <param name="metadata">The metadata pairs to be updated.</param>
        /// <returns>The record which contains the return values of the call sessionData.AddMetadataToConnectionName. </returns>
        protected override ReturnRecord UpdateLocalConnectionMetadata(string connectionName, Guid connectionId, bool useId, HypervisorDriveInfo sessionData, out Dictionary<string, string> metadata)
        {
            Metadata metadatum;
            // A local drive session looks up the connection by name unless the path part parsed as
            // a GUID, in which case it looks it up by UID.
            var result = !useId ? sessionData.AddMetadataToConnectionName(connectionName, Property, Value, out metadatum) : sessionData.AddMetadataToConnectionUid(connectionId, Property, Value, out metadatum);
            // A null metadatum yields null metadata rather than an empty dictionary, so callers
            // must handle null output.
            metadata = metadatum == null ? null : new Dictionary<string, string> { { metadatum.Property, metadatum.Value } };
            return result;
        }

        /// <summary>
        /// Update the hosting unit's metadata information.
        /// </summary>
        /// <param name="hostingUnitName"> the hosting unit Name</param>
        /// <param name="hostingUnitId"> the hosting unit Id</param>
        /// <param name="metadata">The metadata pairs to be updated.</param>
        /// <returns>The record which contains the return values of the call Service.SetHypHostingUnitMetadata. </returns>
        protected override ReturnRecord UpdateHostingUnitMetadata(string hostingUnitName, Guid hostingUnitId, out Dictionary<string, string> metadata)
        {
            // Mirrors the connection call, but targets a hosting unit: one ID and a single
            // Property/Value pair.
            return Proxy.SetHypHostingUnitMetadata(out metadata, new[] { hostingUnitId }, hostingUnitName, new Dictionary<string, string>() { { Property, Value } }, false, LoggingId);
        }

        #endregion
    }
}
