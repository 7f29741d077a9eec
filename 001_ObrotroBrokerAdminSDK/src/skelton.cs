using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// An SDK object that can produce a reference to itself.
    /// </summary>
    internal interface IReferenceableSdkObject
    {
        /// <summary>
        /// Each implementer builds and returns an SdkObjectReference that points back at itself.
        /// The interface is internal, so only types in this assembly can implement or call it
        /// through the interface. Adding or changing a member here requires every implementer to be
        /// updated, but leaves the public data contracts unchanged.
        /// </summary>
        SdkObjectReference GenSdkObjectReference();
    }

    /// <summary>
    /// Whether leasing is allowed.
    /// </summary>
    [DataContract(Name = "LeasingBehavior", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum LeasingBehavior
    {
        /// <summary>
        /// Leasing is allowed.
        /// </summary>
        [EnumMember]
        Allowed = 0,

        /// <summary>
        /// Leasing is not allowed.
        /// </summary>
        [EnumMember]
        Disallowed = 1,
    }

    /// <summary>
    /// The type of account used to log on to a machine.
    /// </summary>
    [DataContract(Name = "MachineLogOnType", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum MachineLogOnType
    {
        /// <summary>
        /// Active Directory
        /// </summary>
        [EnumMember]
        ActiveDirectory = 0,

        /// <summary>
        /// Local mapped account
        /// </summary>
        [EnumMember]
        LocalMappedAccount = 1,

        /// <summary>
        /// Azure AD
        /// </summary>
        [EnumMember]
        AzureAD = 2,

        /// <summary>
        /// Hybrid Azure AD
        /// </summary>
        [EnumMember]
        HybridAzureAD = 3,
    }
}
