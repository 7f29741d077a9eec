namespace Obrotro.Host.Sdk.V1
{
    /// <summary>
    /// Describes the status and configuration state of a service instance.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.Utilities.Service")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ServiceStatus : int {
        
        /// <summary>
        /// The service is not running.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stopped = 0,
        
        /// <summary>
        /// Database has not been configured
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBUnconfigured = 1,
        
        /// <summary>
        /// Failed to access configured database
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBRejectedConnection = 2,
        
        /// <summary>
        /// Specified database is not a valid FMA database
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidDBConfigured = 3,
        
        /// <summary>
        /// DB not found on this server
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBNotFound = 4,
        
        /// <summary>
        /// DB doesn't have one or more optional features
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBMissingOptionalFeature = 5,
        
        /// <summary>
        /// DB doesn't have one or more mandatory features
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBMissingMandatoryFeature = 6,
        
        /// <summary>
        /// DB version is newer than the service implements
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBNewerVersionThanService = 7,
        
        /// <summary>
        /// DB version is older than the service implements
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBOlderVersionThanService = 8,
        
        /// <summary>
        /// DB version is currently being changed and we should retry
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBVersionChangeInProgress = 9,
        
        /// <summary>
        /// The service is in normal OK processing mode.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 10,
        
        /// <summary>
        /// Service waiting for condition that indicates failure
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PendingFailure = 11,
        
        /// <summary>
        /// Service is not in a working state and cannot continue
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 12,
        
        /// <summary>
        /// Unable to determine any status.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 13,
        
        /// <summary>
        /// The service is not associated with this site.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceNotInSiteDB = 14,
        
        /// <summary>
        /// The service can't use the database configured in the site because
        /// the connection string is invalid.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidDBConnectionString = 15,
    }
}
