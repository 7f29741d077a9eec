// Wire types of IConfigurationLoggingService. The logging records sit in the global namespace, where the
// cmdlets and converters name them (global::HighLevelOperation etc.); the converters turn them into the
// Obrotro.ConfigurationLogging.Shared types. OperationType is the Shared enum itself, which the records carry
// and the converters assign as is.
global using OperationType = Obrotro.ConfigurationLogging.Shared.OperationType;

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

/// <summary>
/// Name and Namespace set the XML names the serializer expects, so they must keep matching the
/// service's contract even if this class is renamed or moved. DataStoreConfiguration below uses a
/// different namespace.
/// </summary>
[DataContract(Name = "HighLevelOperation", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.DataModel")]
public class HighLevelOperation
{
    /// <summary>
    /// No member sets Order or IsRequired, so members are written in alphabetical order and any
    /// element missing from a reply keeps its default value.
    /// </summary>
    [DataMember] public Guid Id { get; set; }
    /// <summary>
    /// These three are nullable, unlike LowLevelOperation.StartTime, so a missing or nil value
    /// arrives as null rather than DateTime.MinValue or false.
    /// </summary>
    [DataMember] public DateTime? StartTime { get; set; }
    [DataMember] public DateTime? EndTime { get; set; }
    [DataMember] public bool? IsSuccessful { get; set; }
    [DataMember] public string AdminMachineIP { get; set; }
    [DataMember] public string User { get; set; }
    [DataMember] public string Text { get; set; }
    [DataMember] public string Source { get; set; }
    [DataMember] public OperationType OperationType { get; set; }
    [DataMember] public string[] TargetTypes { get; set; }
    [DataMember] public Dictionary<string, string> Parameters { get; set; }
    /// <summary>
    /// Child records nest here. Each child also carries HighLevelOperationId, so it can be matched
    /// to its parent when returned alone, as StartLoggingAndAuthorizeLogDeletion does.
    /// </summary>
    [DataMember] public LowLevelOperation[] LowLevelOperations { get; set; }
}

[DataContract(Name = "LowLevelOperation", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.DataModel")]
public class LowLevelOperation
{
    [DataMember] public Guid Id { get; set; }
    [DataMember] public Guid HighLevelOperationId { get; set; }
    /// <summary>
    /// This field is not nullable, so a reply without a start time gives DateTime.MinValue instead
    /// of null.
    /// </summary>
    [DataMember] public DateTime StartTime { get; set; }
    [DataMember] public DateTime? EndTime { get; set; }
    [DataMember] public bool? IsSuccessful { get; set; }
    [DataMember] public string User { get; set; }
    [DataMember] public string AdminMachineIP { get; set; }
    [DataMember] public string Text { get; set; }
    [DataMember] public string Source { get; set; }
    [DataMember] public string SourceSdk { get; set; }
    [DataMember] public OperationType OperationType { get; set; }
    [DataMember] public string[] TargetTypes { get; set; }
    /// <summary>
    /// These are the per-object records of this operation. The contract also offers them by
    /// low-level operation uid through GetOperationDetails.
    /// </summary>
    [DataMember] public OperationDetail[] Details { get; set; }
    [DataMember] public Dictionary<string, string> Parameters { get; set; }
}

[DataContract(Name = "OperationDetail", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.DataModel")]
public class OperationDetail
{
    [DataMember] public string TargetObjectUid { get; set; }
    [DataMember] public string TargetObjectName { get; set; }
    [DataMember] public string TargetObjectType { get; set; }
    [DataMember] public string Text { get; set; }
    [DataMember] public string PropertyName { get; set; }
    [DataMember] public string NewValue { get; set; }
    [DataMember] public string PreviousValue { get; set; }
    [DataMember] public string AddValue { get; set; }
    [DataMember] public string RemoveValue { get; set; }
    [DataMember] public DateTime StartTime { get; set; }
    [DataMember] public DateTime? EndTime { get; set; }
    [DataMember] public bool? IsSuccessful { get; set; }
}

[DataContract(Name = "Site", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.DataModel")]
public class Site
{
    /// <summary>
    /// LoggingLocale and LoggingState are plain strings, matching the locale and state strings that
    /// SetSite sends.
    /// </summary>
    [DataMember] public string LoggingLocale { get; set; }
    [DataMember] public string LoggingState { get; set; }
    /// <summary>
    /// A map missing from the reply arrives as null, not empty, so check it before enumerating.
    /// </summary>
    [DataMember] public Dictionary<string, string> MetadataMap { get; set; }
}

namespace Obrotro.ConfigurationLogging.Sdk
{
    /// <summary>
    /// A data store of the logging service, as Get-LogDataStore writes it.
    /// </summary>
    [DataContract(Name = "DataStoreConfiguration", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class DataStoreConfiguration
    {
        /// <summary>
        /// Filled by GetDataStore, which returns an array of these records.
        /// </summary>
        [DataMember] public string DataStore { get; set; }
        [DataMember] public string ConnectionString { get; set; }
    }
}
