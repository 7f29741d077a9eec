/*
 * Get-ConfigDBSchema cmdlet: ValidateParameters defaults the script type to Database. It then
 * checks DatabaseName, ServiceGroupName and Sid against a per-type table of which ones must be
 * given, and returns an error message on a mismatch instead of running the base check. Process
 * passes the parameters, the script type's name and the LocalDatabase switch to the proxy's
 * GetSchemas with a null data store. It writes the schema text only on success.
 */
using System;
using System.Globalization;
using System.Management.Automation;
using Obrotro.Configuration.Sdk;
using System.Collections.Generic;
using Obrotro.Configuration.Sdk.Utility;

namespace Obrotro.Configuration.Sdk.Cmdlets.DataStore.Commands
{
    [Cmdlet(VerbsCommon.Get, "ConfigDBSchema")]
    [OutputType(typeof(string))]
    public class GetConfigDBSchemaCommand : WcfCmdletBase
    {
        private struct RequiredParameters
        {
            public bool DatabaseName;
            public bool ServiceGroupName;
            public bool Sid;
        }

        /// <summary>
        /// A true flag means the parameter must be supplied, and a false flag means it must be left
        /// null or empty; Sid is held to its flag only for Evict.
        /// </summary>
        private readonly IDictionary<ScriptTypes?, RequiredParameters> requiredParameters = new Dictionary<ScriptTypes?, RequiredParameters>
        {
            { ScriptTypes.Database, new RequiredParameters { DatabaseName = true,  ServiceGroupName = true,  Sid = false } },
            { ScriptTypes.Evict,    new RequiredParameters { DatabaseName = true,  ServiceGroupName = false, Sid = true }  },
            { ScriptTypes.Login,    new RequiredParameters { DatabaseName = true,  ServiceGroupName = false, Sid = false } },
            { ScriptTypes.Instance, new RequiredParameters { DatabaseName = true,  ServiceGroupName = false, Sid = false } },
        };

        [Parameter]
        [ValidateLength(1, 128)]
        public string DatabaseName { get; set; }

        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        [Parameter]
        [ValidateLength(1, 64)]
        public string ServiceGroupName { get; set; }

        [Parameter]
        public ScriptTypes? ScriptType { get; set; }

        [Parameter]
        public SwitchParameter LocalDatabase { get; set; }

        /// <summary>
        /// Sid is passed to GetSchemas for every script type but is checked only when the type is
        /// Evict.
        /// </summary>
        [Parameter(ValueFromPipeline = true)]
        public string Sid { get; set; }

        protected override string ValidateParameters()
        {
            // The default is stored back into the property, not a local, so ScriptType.Value in
            // Process has a value once this has run.
            ScriptType = ScriptType ?? ScriptTypes.Database; // default value

            // In the check below, each test "required != empty" is true exactly when supply
            // matches the flag. For example, Login given a ServiceGroupName gives false != false,
            // so the check fails.
            var requiredParams = requiredParameters[ScriptType];

            // rings bells if there's a mismatch between if a param is required and/or if the param is supplied
            if (!(requiredParams.DatabaseName != string.IsNullOrEmpty(DatabaseName) &&
                requiredParams.ServiceGroupName != string.IsNullOrEmpty(ServiceGroupName) &&
                (requiredParams.Sid != string.IsNullOrEmpty(Sid) || ScriptType != ScriptTypes.Evict)))
            {
                // partial details for error report
                string msg = "{ ";
                msg += (requiredParams.DatabaseName) ? "DatabaseName, " : string.Empty;
                msg += (requiredParams.ServiceGroupName) ? "ServiceGroupName, " : string.Empty;
                msg += (requiredParams.Sid) ? "Sid, " : string.Empty;
                // Drops the separator after the last listed name, so for Evict the text becomes "{
                // DatabaseName, Sid }".
                msg = msg.TrimEnd(new char[]{ ',', ' ' });
                msg += " }";

                return string.Format(CultureInfo.InvariantCulture, "The {0} parameter(s) are required for script type {1}", msg, ScriptType);
            }

            return base.ValidateParameters();
        }

        protected override ReturnRecord Process()
        {
            string schema;
            ReturnRecord result = Proxy.GetSchemas(out schema, DatabaseName, ServiceGroupName, ScriptType.Value.ToString(), LocalDatabase.IsPresent, Sid, null);
            if (result.IsSuccess)
            {
                WriteObject(schema);
            }
            return result;
        }
    }
}
