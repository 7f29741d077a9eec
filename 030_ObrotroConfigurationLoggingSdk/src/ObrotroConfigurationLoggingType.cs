using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Management.Automation;
using System.Runtime.Serialization;
using Obrotro.Fma.Sdk.Dal;

namespace Obrotro.ConfigurationLogging.Sdk
{
    /// <summary>
    /// Enum representing the possible Configuration Logging status
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ConfigurationLoggingStatus", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.DataModel")]
    public enum ConfigurationLoggingStatus
    {
        /// <summary>
        /// Operation succeeded
        /// </summary>
        [EnumMember]
        Success = 0,

        /// <summary>
        /// Error value to keep us from using 0 as a default value in our code
        /// </summary>
        [EnumMember]
        DoNotUse = 37,

        /// <summary>
        /// Unknown high level operation
        /// </summary>
        [EnumMember]
        UnknownHighLevelOperationInternal = 38,

        /// <summary>
        /// Unknown low level operation
        /// </summary>
        [EnumMember]
        UnknownLowLevelOperationInternal = 39,

        /// <summary>
        /// Unexpected database error
        /// </summary>
        [EnumMember]
        UnexpectedDatabaseError = 40,

        /// <summary>
        /// Unknown high level operation
        /// </summary>
        [EnumMember]
        UnknownHighLevelOperation = 41,

        /// <summary>
        /// Unknown low level operation
        /// </summary>
        [EnumMember]
        UnknownLowLevelOperation = 42,

        /// <summary>
        /// Unknown operation detail
        /// </summary>
        [EnumMember]
        UnknownOperationDetail = 43,

        /// <summary>
        /// User impersonation failed
        /// </summary>
        [EnumMember]
        UserImpersonationFailed = 44,

        /// <summary>
        /// User login failed
        /// </summary>
        [EnumMember]
        UserLoginFailed = 45,

        /// <summary>
        /// Failed to create a Report File Directory
        /// </summary>
        [EnumMember]
        ReportFileOrDirectoryCreationFailed = 46,

        /// <summary>
        /// Failed to Generate the report file
        /// </summary>
        [EnumMember]
        ReportFileGenerationFailed = 47,

        /// <summary>
        /// Changing Logging DB because some lowLevel Admin operations are still in flight
        /// </summary>
        [EnumMember]
        LoggingDBConnectionChangeNotPermitted = 48,

        /// <summary>
        /// Operation to turn off Mandatory Logging is not permitted
        /// </summary>
        [EnumMember]
        MandatoryLoggingNotPermitted = 49,
    }

    /// <summary>
    /// Database type
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DatabaseType", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.Dal")]
    public enum DatabaseType
    {
        /// <summary>
        /// SQL server
        /// </summary>                                                                                                                                            
        [EnumMember]
        SqlServer = 0,
    }
}
