namespace Obrotro.DelegatedAdmin.Sdk
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SdkObjectReference", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.DelegatedAdmin.DataModel")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Role[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Role))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Administrator))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Right[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Right))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PermissionGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Permission))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SdkObjectReference[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScopeReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Administrator[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Scope[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DelegatedAdminStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SdkTypeSize))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReturnRecord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Service))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScopeReference[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RoleConfiguration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReturnCode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Scope))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScriptTypes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceInstance[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceInstance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Metadata[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Metadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(string[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(object[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Guid[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Version))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Version[]))]
    public class SdkObjectReference
    {
        private string NameField;
        private object UniqueIdField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public object UniqueId
        {
            get
            {
                return this.UniqueIdField;
            }
            set
            {
                this.UniqueIdField = value;
            }
        }
    }
}

namespace Obrotro.DelegatedAdmin.Sdk
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReturnRecord", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class ReturnRecord
    {
        private string[] FormatItemsField;
        
        private Dictionary<string, string> OtherDataField;
        
        private string ReturnTypeField;
        
        private string ReturnValueField;

        /// <summary>
        /// Retrieves the status of the return record
        /// </summary>
        public bool IsSuccess
        {
            get
            {
                return this.Matches(ReturnCode.Success);
            }
        }


        /// <summary>
        /// Utility method to generate a Return Record based on the supplied
        /// error code or status
        /// </summary>
        /// <param name="code">Enum based return code</param>
        /// <returns>A new return record based on provided error code</returns>
        public static ReturnRecord CreateRecord(Enum code)
        {
            return new ReturnRecord() { ReturnType = code.GetType().ToString(), ReturnValue = code.ToString() };
        }

        /// <summary>
        /// Checks whether the return record represents the error code provided
        /// </summary>
        /// <param name="code">Enum based return code</param>
        public bool Matches(System.Enum code)
        {
            string compae = "." + code.GetType().Name;
            return this.ReturnValue == code.ToString() && (this.ReturnType.EndsWith(compae, StringComparison.Ordinal) || this.ReturnValue == ReturnCode.Success.ToString());
        }

        /// <summary>
        /// Arguments to be replaced to obtain the formatted error message.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] FormatItems
        {
            get
            {
                return this.FormatItemsField;
            }
            set
            {
                this.FormatItemsField = value;
            }
        }

        /// <summary>
        /// Additional data pertaining to the error message which may be of use to the caller.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dictionary<string, string> OtherData
        {
            get
            {
                return this.OtherDataField;
            }
            set
            {
                this.OtherDataField = value;
            }
        }

        /// <summary>
        /// Namespace of the enum containing the error code. Typically of the form
        /// &quot;Obrotro.&lt;Service Name&gt;.&lt;Interface Name&gt;&quot;
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReturnType
        {
            get
            {
                return this.ReturnTypeField;
            }
            set
            {
                this.ReturnTypeField = value;
            }
        }

        /// <summary>
        /// Error code returned from the operation.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReturnValue
        {
            get
            {
                return this.ReturnValueField;
            }
            set
            {
                this.ReturnValueField = value;
            }
        }
    }
}

namespace Obrotro.DelegatedAdmin.Sdk.Utility
{
    using System;
    using System.ComponentModel;
    
    using Obrotro.Diagnostics;
    using Obrotro.Diagnostics.Trace;
    using Obrotro.Fma.Sdk.Utilities;
    
    /// <summary>
    /// Facilitates logging from the Delegated Administration PowerShell SnapIn project
    /// add utility classes for PowerShell SnapIn
    /// </summary>
    public static class SnapInBaseLog
    {
        [TracingModuleAttribute("DelegatedAdminSnapIn", "77D48DD1-5C24-FA72-D4A8-417456B961A6")]
        [RunInstaller(true)]
        private class SnapInCdfModule : TraceModule
        {
            public SnapInCdfModule() { }
        }

        /// <summary>
        /// Trace source for FMA.
        /// </summary>
        private static LogSourceModule source;

        /// <summary>
        /// Source cannot be null, however instantiating it within the static constructore throws exceptions
        /// Hence this will be lazily instantiate
        /// </summary>
        private static LogSourceModule Source
        {
            get
            {
                if (source == null)
                {
                    LoadSourceModule();
                }
                return source;
            }
        }

        /// <summary>
        /// Used to indicate the entry and exit of methods.
        /// </summary>
        /// <param name="traceMessage">Message string</param>
        /// <param name="args">String format args</param>
        public static void TraceEntryExit(string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                Source.LogCdfTrace(Category.Entryexit, SeverityLevel.Debug, traceMessage, args);
            }
        }

        /// <summary>
        /// Used to indicate debug and diagnostic information
        /// </summary>
        /// <param name="traceMessage">Message string</param>
        /// <param name="args">String format args</param>
        public static void TraceMsg(string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                Source.LogCdfTrace(Category.Msg, SeverityLevel.Info, traceMessage, args);
            }
        }

        /// <summary>
        /// Used to indicate debug and diagnostic information
        /// </summary>
        /// <param name="logLevel">SeverityLevel for logging</param>
        /// <param name="traceMessage">Message string</param>
        /// <param name="args">String format args</param>
        public static void TraceMsg(SeverityLevel logLevel, string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                Source.LogCdfTrace(Category.Msg, logLevel, traceMessage, args);
            }
        }

        /// <summary>
        /// Use to indicate error messages, especially those that might indicate internal errors requiring investigation.
        /// </summary>
        /// <param name="traceMessage">Message string.</param>
        /// <param name="args">String format args.</param>
        public static void TraceErr(string traceMessage, params object[] args)
        {
            if (Source != null)
            {
                Source.LogCdfTrace(Category.Error, SeverityLevel.Info, traceMessage, args);
            }
        }

        /// <summary>
        /// Used internally to create an instance of the LogSourceModule in a lazy manner
        /// </summary>
        private static void LoadSourceModule()
        {
            lock (lockObject)
            {
                if (!initialized)
                {
                    try
                    {
                        source = new LogSourceModule("DelegatedAdminSnapIn", typeof(SnapInCdfModule));
                    }
                    finally
                    {
                        initialized = true;
                    }
                }
            }
        }

        private static readonly object lockObject = new object();
        private static bool initialized = false;
    }
}

namespace Obrotro.DelegatedAdmin.Sdk._Generated_.Core.g.Resources
{
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ReturnCode {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReturnCode() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrotro.DelegatedAdmin.Sdk._Generated_.Core.g.Resources.ReturnCode", typeof(ReturnCode).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to __Unknown__.
        /// </summary>
        internal static string __Unknown__ {
            get {
                return ResourceManager.GetString("__Unknown__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active Directory account resolution failed.
        /// </summary>
        internal static string ActiveDirectoryAccountResolutionFailed {
            get {
                return ResourceManager.GetString("ActiveDirectoryAccountResolutionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authorization error.
        /// </summary>
        internal static string AuthorizationError {
            get {
                return ResourceManager.GetString("AuthorizationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication error.
        /// </summary>
        internal static string CommunicationError {
            get {
                return ResourceManager.GetString("CommunicationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration logging error: {0}.
        /// </summary>
        internal static string ConfigurationLoggingError {
            get {
                return ResourceManager.GetString("ConfigurationLoggingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to find an administration service with name {0}.
        /// </summary>
        internal static string ControllerNameLookupFailed {
            get {
                return ResourceManager.GetString("ControllerNameLookupFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not query Delegated Administration Service database. Please verify that the database is running and can be connected to..
        /// </summary>
        internal static string CouldNotQueryDatabase {
            get {
                return ResourceManager.GetString("CouldNotQueryDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection details for the database are already configured. Please verify the database configuration..
        /// </summary>
        internal static string DatabaseConnectionDetailsAlreadyConfigured {
            get {
                return ResourceManager.GetString("DatabaseConnectionDetailsAlreadyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database error.
        /// </summary>
        internal static string DatabaseError {
            get {
                return ResourceManager.GetString("DatabaseError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database or connection details are not configured. Please verify the underlying database configuration..
        /// </summary>
        internal static string DatabaseNotConfigured {
            get {
                return ResourceManager.GetString("DatabaseNotConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not query Delegated Administration Service database. Please verify that the database is running and can be connected to..
        /// </summary>
        internal static string DataStoreException {
            get {
                return ResourceManager.GetString("DataStoreException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specified {0} object already exists in the Delegated Administration database.
        /// </summary>
        internal static string DuplicateObject {
            get {
                return ResourceManager.GetString("DuplicateObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An exception was thrown.
        /// </summary>
        internal static string ExceptionThrown {
            get {
                return ResourceManager.GetString("ExceptionThrown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to retrieve schema.
        /// </summary>
        internal static string GetSchemasFailed {
            get {
                return ResourceManager.GetString("GetSchemasFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incompatible Service Group UID specified: {0}.
        /// </summary>
        internal static string IncompatibleServiceGroupUid {
            get {
                return ResourceManager.GetString("IncompatibleServiceGroupUid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot find a valid administration service..
        /// </summary>
        internal static string InvalidAdminServer {
            get {
                return ResourceManager.GetString("InvalidAdminServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to specify a valid database.
        /// </summary>
        internal static string InvalidDBConnectionString {
            get {
                return ResourceManager.GetString("InvalidDBConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Filter parameter..
        /// </summary>
        internal static string InvalidFilter {
            get {
                return ResourceManager.GetString("InvalidFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The parameters specified conflict with each other. Please verify  that you specified a valid parameter combination and try again..
        /// </summary>
        internal static string InvalidParameterCombination {
            get {
                return ResourceManager.GetString("InvalidParameterCombination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid port number {0} specified.
        /// </summary>
        internal static string InvalidPortNumber {
            get {
                return ResourceManager.GetString("InvalidPortNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operations that purge cannot be run asynchronously..
        /// </summary>
        internal static string InvalidPurgeAndAsynchronous {
            get {
                return ResourceManager.GetString("InvalidPurgeAndAsynchronous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified script is invalid.
        /// </summary>
        internal static string InvalidWorkflow {
            get {
                return ResourceManager.GetString("InvalidWorkflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified workflow host &apos;{0}&apos; is invalid.
        /// </summary>
        internal static string InvalidWorkflowHost {
            get {
                return ResourceManager.GetString("InvalidWorkflowHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workflow is in invalid state..
        /// </summary>
        internal static string InvalidWorkflowState {
            get {
                return ResourceManager.GetString("InvalidWorkflowState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to purge job PowerShell jobs.
        /// </summary>
        internal static string JobPurgeFailed {
            get {
                return ResourceManager.GetString("JobPurgeFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LargestReturnCode.
        /// </summary>
        internal static string LargestReturnCode {
            get {
                return ResourceManager.GetString("LargestReturnCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database connection details are not configured. Please verify the database configuration..
        /// </summary>
        internal static string NoDBConnections {
            get {
                return ResourceManager.GetString("NoDBConnections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No operation was performed..
        /// </summary>
        internal static string NoOp {
            get {
                return ResourceManager.GetString("NoOp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No administration service is available..
        /// </summary>
        internal static string NoSuitableServiceInstance {
            get {
                return ResourceManager.GetString("NoSuitableServiceInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specified object not found.
        /// </summary>
        internal static string ObjectNotFound {
            get {
                return ResourceManager.GetString("ObjectNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation has been cancelled..
        /// </summary>
        internal static string OperationCanceled {
            get {
                return ResourceManager.GetString("OperationCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partial Data.
        /// </summary>
        internal static string PartialData {
            get {
                return ResourceManager.GetString("PartialData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some or all data may be missing..
        /// </summary>
        internal static string PartialDataDetail {
            get {
                return ResourceManager.GetString("PartialDataDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partial data returned. Some or all data in this return may be missing..
        /// </summary>
        internal static string PartialDataReturned {
            get {
                return ResourceManager.GetString("PartialDataReturned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permission denied.
        /// </summary>
        internal static string PermissionDenied {
            get {
                return ResourceManager.GetString("PermissionDenied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scope not found.
        /// </summary>
        internal static string ScopeNotFound {
            get {
                return ResourceManager.GetString("ScopeNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Success.
        /// </summary>
        internal static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database type &apos;{0}&apos; is not supported..
        /// </summary>
        internal static string UnknownDataStore {
            get {
                return ResourceManager.GetString("UnknownDataStore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specified object is unknown.
        /// </summary>
        internal static string UnknownObject {
            get {
                return ResourceManager.GetString("UnknownObject", resourceCulture);
            }
        }
    }
}

namespace Obrotro.DelegatedAdmin.Sdk
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Service", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class Service
    {
        private string[] ActiveSiteServicesField;
        private ServiceState CurrentStateField;
        private string DNSNameField;
        private string DatabaseUserNameField;
        private System.DateTime LastActivityTimeField;
        private System.DateTime LastStartTimeField;
        private string MachineNameField;
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        private string OSTypeField;
        private string OSVersionField;
        private string SIDField;
        private System.Guid ServiceHostIdField;
        private string ServiceVersionField;
        private int UidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ActiveSiteServices
        {
            get
            {
                return this.ActiveSiteServicesField;
            }
            set
            {
                this.ActiveSiteServicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServiceState CurrentState
        {
            get
            {
                return this.CurrentStateField;
            }
            set
            {
                this.CurrentStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DNSName
        {
            get
            {
                return this.DNSNameField;
            }
            set
            {
                this.DNSNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DatabaseUserName
        {
            get
            {
                return this.DatabaseUserNameField;
            }
            set
            {
                this.DatabaseUserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastActivityTime
        {
            get
            {
                return this.LastActivityTimeField;
            }
            set
            {
                this.LastActivityTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastStartTime
        {
            get
            {
                return this.LastStartTimeField;
            }
            set
            {
                this.LastStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MachineName
        {
            get
            {
                return this.MachineNameField;
            }
            set
            {
                this.MachineNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap
        {
            get
            {
                return this.MetadataMapField;
            }
            set
            {
                this.MetadataMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OSType
        {
            get
            {
                return this.OSTypeField;
            }
            set
            {
                this.OSTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OSVersion
        {
            get
            {
                return this.OSVersionField;
            }
            set
            {
                this.OSVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SID
        {
            get
            {
                return this.SIDField;
            }
            set
            {
                this.SIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceHostId
        {
            get
            {
                return this.ServiceHostIdField;
            }
            set
            {
                this.ServiceHostIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceVersion
        {
            get
            {
                return this.ServiceVersionField;
            }
            set
            {
                this.ServiceVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Uid
        {
            get
            {
                return this.UidField;
            }
            set
            {
                this.UidField = value;
            }
        }
    }
}

namespace Obrotro.DelegatedAdmin.Sdk
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScopeReference", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class ScopeReference
    {
        private System.Guid ScopeIdField;
        private string ScopeNameField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid ScopeId
        {
            get
            {
                return this.ScopeIdField;
            }
            set
            {
                this.ScopeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ScopeName
        {
            get
            {
                return this.ScopeNameField;
            }
            set
            {
                this.ScopeNameField = value;
            }
        }
    }
}

namespace Obrotro.DelegatedAdmin.Sdk
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceInstance", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class ServiceInstance
    {
        private string AddressField;
        private string BindingField;
        private string InterfaceTypeField;
        private Metadata[] MetadataField;
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        private string ServiceAccountField;
        private string ServiceAccountSidField;
        private string ServiceGroupNameField;
        private System.Guid ServiceGroupUidField;
        private System.Guid ServiceInstanceUidField;
        private string ServiceTypeField;
        private int VersionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address
        {
            get
            {
                return this.AddressField;
            }
            set
            {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Binding
        {
            get
            {
                return this.BindingField;
            }
            set
            {
                this.BindingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterfaceType
        {
            get
            {
                return this.InterfaceTypeField;
            }
            set
            {
                this.InterfaceTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Metadata[] Metadata
        {
            get
            {
                return this.MetadataField;
            }
            set
            {
                this.MetadataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap
        {
            get
            {
                return this.MetadataMapField;
            }
            set
            {
                this.MetadataMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceAccount
        {
            get
            {
                return this.ServiceAccountField;
            }
            set
            {
                this.ServiceAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceAccountSid
        {
            get
            {
                return this.ServiceAccountSidField;
            }
            set
            {
                this.ServiceAccountSidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceGroupName
        {
            get
            {
                return this.ServiceGroupNameField;
            }
            set
            {
                this.ServiceGroupNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceGroupUid
        {
            get
            {
                return this.ServiceGroupUidField;
            }
            set
            {
                this.ServiceGroupUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceInstanceUid
        {
            get
            {
                return this.ServiceInstanceUidField;
            }
            set
            {
                this.ServiceInstanceUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceType
        {
            get
            {
                return this.ServiceTypeField;
            }
            set
            {
                this.ServiceTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Version
        {
            get
            {
                return this.VersionField;
            }
            set
            {
                this.VersionField = value;
            }
        }
    }
}

namespace Obrotro.DelegatedAdmin.Sdk
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Metadata", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class Metadata
    {
        private string PropertyField;
        private string ValueField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Property
        {
            get
            {
                return this.PropertyField;
            }
            set
            {
                this.PropertyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                this.ValueField = value;
            }
        }
    }
}

namespace Obrotro.DelegatedAdmin.Sdk.Utility
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    
    using System.Management.Automation;

    /// <summary>
    /// Utility class for handling the localization of times returned by administrator and scope services.
    /// </summary>
    /// <remarks>
    /// Automatic unboxing of PSObject objects is handled by PowerShell. This utility class
    /// does not implement this behavior explicitly.
    /// </remarks>
    public static class TimeConversion
    {
        /// <summary>
        /// Localize all the time fields in the specified values.
        /// </summary>
        public static object[] ToLocalTime(params object[] values)
        {
            if (values == null)
            {
                return values;
            }

            List<object> convertedValues = new List<object>();

            foreach (object value in values)
            {
                if (value == null)
                {
                    convertedValues.Add(null);
                }
                else
                {
                    Type type = value.GetType();
                    if (type == typeof(DateTime))
                    {
                        DateTime time = (DateTime)value;
                        convertedValues.Add(time.ToLocalTime());
                    }
                    else if (type == typeof(DateTime?))
                    {
                        DateTime? time = (DateTime?)value;
                        convertedValues.Add(time.HasValue ? (DateTime?)time.Value.ToLocalTime() : time);
                    }
                    else if (type.GetInterface("IDictionary") != null)
                    {
                        IDictionary dictionary = value as IDictionary;
                        IDictionary convertedDictionary = ConvertDictionary(dictionary, type);
                        convertedValues.Add(convertedDictionary);
                    }
                    else
                    {
                        // Operate recursively on all the fields that are
                        //  - DateTime? or DateTime 
                        //  - Arrays of DateTime
                        //  - Dictionaries whose value types are DateTime objects
                        //  - From within the Obrotro code namespace.
                        foreach (System.Reflection.PropertyInfo prop in type.GetProperties())
                            {
                                Type fieldType = prop.PropertyType;
                                if (fieldType.IsArray)
                                {
                                    Array array = prop.GetValue(value, null) as Array;
                                    if (array != null)
                                    {
                                        Array convertedArray = Array.CreateInstance(prop.PropertyType.GetElementType(), array.Length);
                                        for (int i = 0; i < array.Length; ++i)
                                        {
                                            convertedArray.SetValue(ToLocalTime(array.GetValue(i))[0], i);
                                        }
                                        prop.SetValue(value, convertedArray, null);
                                    }
                                }
                                else if(fieldType.GetInterface("IDictionary") != null)
                                {
                                    IDictionary dictionary = prop.GetValue(value, null) as IDictionary;
                                    IDictionary convertedDictionary = ConvertDictionary(dictionary, fieldType);
                                    if (convertedDictionary != null)
                                    {
                                        prop.SetValue(value, convertedDictionary, null);
                                    }
                                }
                                else if (fieldType == typeof(DateTime)
                                    || fieldType == typeof(DateTime?)
                                    || (fieldType.Namespace != null && fieldType.Namespace.StartsWith("Obrotro.", StringComparison.Ordinal)))
                                {
                                    object convertedValue = ToLocalTime(prop.GetValue(value, null))[0];
                                    if (prop.CanWrite)
                                    {
                                        prop.SetValue(value, convertedValue, null);
                                    }
                                }
                            }

                        convertedValues.Add(value);
                    }
                }
            }
            return convertedValues.ToArray();
        }

        private static IDictionary ConvertDictionary(IDictionary dictionary, Type dictionaryType)
        {
            if (dictionary != null)
            {
                IDictionary convertedDictionary = dictionaryType.GetConstructor(Type.EmptyTypes).Invoke(null) as IDictionary;
                if (convertedDictionary != null)
                {
                    foreach (Object key in dictionary.Keys)
                    {
                        if (dictionary[key] != null)
                        {
                            convertedDictionary[ToLocalTime(key)[0]] = ToLocalTime(dictionary[key])[0];
                        }
                        else
                        {
                            convertedDictionary[ToLocalTime(key)[0]] = dictionary[key];
                        }
                    }
                }
                return convertedDictionary;
            }
            return null;
        }
    }
}
