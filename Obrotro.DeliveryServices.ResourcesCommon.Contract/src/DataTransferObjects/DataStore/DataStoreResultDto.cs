/*
 * Carries the answer of a data store call in the shape that XML serialization writes.
 */
using System.Xml.Serialization;

namespace Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.DataStore
{
    /// <summary>
    /// The answer of a data store call (application/vnd.obrotro.datastoreresult+xml).
    /// </summary>
    public class DataStoreResultDto
    {
        public string Key { get; set; }

        /// <summary>
        /// Follows XmlSerializer's Specified pattern, so Key is written only when it is non-empty.
        /// XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool KeySpecified
        {
            get { return !string.IsNullOrEmpty(this.Key); }
        }

        public string Data { get; set; }

        public DataStoreResultStatus Status { get; set; }

        public string PostbackUrl { get; set; }

        public string StaTicket { get; set; }
    }
}
