using System;
using System.Collections.Generic;
using System.Globalization;
using System.Management.Automation;
using Obrotro.ConfigurationLogging.Sdk.Utility;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.DataStore.Commands
{
    /// <summary>
    /// Powershell command to generate all the scripts
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "LogDBSchema")]
    [OutputType(typeof(string))]
    public class GetLogDBSchemaCommand : WcfCmdletBase
    {
        /// <summary>
        /// Per script type, records which of the three inputs must be supplied; a false entry means
        /// that input must be left empty.
        /// </summary>
        private struct RequiredParameters
        {
            public bool DatabaseName;
            public bool ServiceGroupName;
            public bool Sid;
        }
        /// <summary>
        /// Gets or sets the name of the database.
        /// </summary>
        /// <value>The name of the database.</value>
        [Parameter]
        [ValidateLength(1, 128)]
        public string DatabaseName { get; set; }

        /// <summary>
        /// Gets or sets the name of the service group.
        /// </summary>
        /// <value>The name of the service group.</value>
        [Parameter]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        [ValidateLength(1, 64)]
        public string ServiceGroupName {
            get; set;
        }

        /// <summary>
        /// Gets or sets the type of the script.
        /// </summary>
        /// <value>The type of the script.</value>
        [Parameter]
        public ScriptTypes? ScriptType { get; set; }

        /// <summary>
        /// Gets or sets the local database.
        /// </summary>
        /// <value>The local database.</value>
        [Parameter]
        public SwitchParameter LocalDatabase { get; set; }

        /// <summary>
        /// Gets or sets the SID.
        /// </summary>
        /// <value>The SID.</value>
        [Parameter(ValueFromPipeline = true)]
        public string Sid { get; set; }

        /// <summary>
        /// Gets or sets the name of the data store.
        /// </summary>
        /// <value>The name of the data store.</value>
        [Parameter]
        [AllowNull]
        public string DataStore { get; set; }

        /// <summary>
        /// Covers every script type this cmdlet accepts. A ScriptType value with no entry here
        /// makes the lookup in ValidateParameters throw instead of returning a message.
        /// </summary>
        private readonly IDictionary<ScriptTypes?, RequiredParameters> requiredParameters =
           new Dictionary<ScriptTypes?, RequiredParameters>
               {
                   {ScriptTypes.Database, new RequiredParameters {DatabaseName = true, ServiceGroupName = true, Sid = false}},
                   {
                       ScriptTypes.Evict, new RequiredParameters
                                              {
                                                  DatabaseName = true,
                                                  ServiceGroupName = false,
                                                  Sid = true
                                              }
                   },
                   {ScriptTypes.Login, new RequiredParameters {DatabaseName = true, ServiceGroupName = false, Sid = false}},
                   {
                       ScriptTypes.Instance, new RequiredParameters
                                                 {
                                                     DatabaseName = true,
                                                     ServiceGroupName = false,
                                                     Sid = false
                                                 }
                   },
               };

        /// <summary>
        /// Validates the parameters.
        /// </summary>
        /// <returns>Name of any parameter which fails validation, or null</returns>
        protected override string ValidateParameters()
        {
            // The script type defaults to Database, so an omitted -ScriptType is validated against
            // the Database rules and Process can read ScriptType.Value.
            if (!ScriptType.HasValue)
            {
                ScriptType = ScriptTypes.Database;
            }

            var required = requiredParameters[ScriptType];
            // Each required flag must differ from "is empty": a required input must be supplied
            // and a non-required one must be left empty. The Sid rule is enforced only for Evict;
            // for other types Sid is not checked.
            if (required.DatabaseName != String.IsNullOrEmpty(DatabaseName) &&
                required.ServiceGroupName != String.IsNullOrEmpty(ServiceGroupName) &&
                (required.Sid != String.IsNullOrEmpty(Sid) || ScriptType != ScriptTypes.Evict))
            {
                return base.ValidateParameters();
            }
            // Builds a list of the required inputs only, not the ones that were wrongly supplied.
            // For example, Evict gives "{ DatabaseName, Sid }".
            string message = "{ ";

            message += required.DatabaseName ? "DatabaseName, " : String.Empty;
            message += required.ServiceGroupName ? "ServiceGroupName, " : String.Empty;
            message += required.Sid ? "Sid, " : String.Empty;
            // Removes the trailing ", " left by the last entry so the list closes cleanly.
            message = message.TrimEnd(',', ' ');

            message += " }";

            return String.Format(CultureInfo.InvariantCulture,
                                 "The {0} parameter(s) are required for script type {1}", message, ScriptType);
        }

        /// <summary>
        /// Processes this instance.
        /// </summary>
        /// <returns>
        /// The result of the operation
        /// </returns>
        protected override ReturnRecord Process()
        {
            string dbSchema;
            
            // ScriptType is never null here because ValidateParameters fills in the default. The
            // enum name is sent as text, and a missing switch sends false.
            var returnVal = Proxy.GetSchemas(out dbSchema, DatabaseName, ServiceGroupName, ScriptType.Value.ToString(), 
                                              LocalDatabase.IsPresent, Sid, DataStore);
            if (returnVal.IsSuccess)
            {
                WriteObject(dbSchema);
            }

            return returnVal;
        }
    }
}
