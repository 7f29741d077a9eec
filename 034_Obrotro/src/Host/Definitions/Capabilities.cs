/*
 * Holds fixed, read-only lists of host capability names, one static list for each group.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Obrotro.Host.Definitions
{
    /// <summary>
    /// This divides Host capabilities per introduction release.
    /// </summary>
    public static class Capabilities
    {
        /// <summary>
        /// The ReadOnlyCollection wrapper makes Add or Remove through IList throw
        /// NotSupportedException, so callers cannot change the shared static list.
        /// </summary>
        public static readonly IList<string> CorkAddedCapabilities = new ReadOnlyCollection<string>(new List<string>(new[] {
            "LocalStorageCaching"
        }));

        public static readonly IList<string> IbizaAddedCapabilities = new ReadOnlyCollection<string>(new List<string>(new[] {
            "PersonalvDiskStorage"
        }));

        public static readonly IList<string> JasperAddedCapabilities = new ReadOnlyCollection<string>(new List<string>(new[] {
            "DelegatedAdministration"
        }));
    }
}
