using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Obrotro.Configuration.Sdk
{
    /// <summary>
    /// Status codes returned by the configuration service.
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ConfigurationStatus", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Configuration.DataModel")]
    public enum ConfigurationStatus : int
    {
        [EnumMember]
        Success = 0,
        [EnumMember]
        ObjectToUpdateDoesNotExist = 1,
        [EnumMember]
        ServiceGroupWithSameUidExistsForDifferentServiceGroupNameOrSameUidExistsForDifferentServiceGroupNameOrServiceType = 2, // UID reused for a different name and/or service/product type
        [EnumMember]
        ServiceAlreadyRegistered = 3, // The service is already registered to a different service group (with the same type)
        [EnumMember]
        ServiceGroupOfSameTypeAlreadyExists = 4, // A service group with the same name and service/product type already exists
        [EnumMember]
        ServiceInstanceObjectNotFound = 5,
        [EnumMember]
        ServiceGroupObjectNotFound = 6, // A service group with the given ruid/name could not be found
        [EnumMember]
        FeatureTableNotSet = 7, // A feature table is not set on the Service Group
        [EnumMember]
        InvalidProductCode = 8,
        [EnumMember]
        InvalidProductVersion = 9,
        [EnumMember]
        InvalidProductEdition = 10,
        [EnumMember]
        InvalidLicensingModel = 11,
        [EnumMember]
        InvalidSignature = 12,
        [EnumMember]
        InvalidFeatureTable = 13,
        [EnumMember]
        InvalidXml = 14,
        [EnumMember]
        SingleFileRequired = 15,
        [EnumMember]
        InvalidPath = 16,
        [EnumMember]
        InvalidRegistrationArguments = 17,
    }
}
