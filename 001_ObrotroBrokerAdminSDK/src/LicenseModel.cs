using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Represents the licensing mode that the Catalog was created in 
    /// </summary>
    [DataContract(Name = "LicenseModel", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum LicenseModel
    {
        /// <summary>
        /// Concurrent Use
        /// </summary>
        [EnumMember]
        Concurrent = 0,

        /// <summary>
        /// Per User / Device
        /// </summary>
        [EnumMember]
        UserDevice = 1
    }
}
