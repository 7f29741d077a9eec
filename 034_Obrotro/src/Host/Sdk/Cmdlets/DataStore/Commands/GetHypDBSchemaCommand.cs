namespace Obrotro.Host.Sdk.Cmdlets.DataStore.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Management.Automation;

    using Obrotro.Host.Sdk.Utility;

    /// <summary>
    /// This commandlet is used to Get the schema scripts
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "HypDBSchema")]
    [OutputType(typeof(string))]
    public class GetHypDBSchemaCommand : WcfCmdletBase
    {
        /// <summary>
        /// A list which specified which parameters are required for
        /// a given set of ScriptTypes.
        /// </summary>
        private readonly IDictionary<ScriptTypes?, RequiredParameters> requiredParameters =
            new Dictionary<ScriptTypes?, RequiredParameters>
                {
                    { 
                        ScriptTypes.Database, 
                        new RequiredParameters { DatabaseName = true, ServiceGroupName = true, Sid = false } 
                    },
                    { 
                        ScriptTypes.Evict, 
                        new RequiredParameters { DatabaseName = true, ServiceGroupName = false, Sid = true } 
                    },
                    { 
                        ScriptTypes.Login, 
                        new RequiredParameters { DatabaseName = true, ServiceGroupName = false, Sid = false } 
                    },
                    { 
                        ScriptTypes.Instance, 
                        new RequiredParameters { DatabaseName = true, ServiceGroupName = false, Sid = false } 
                    },
                };

        /// <summary>
        /// Gets or sets the name of the database for which you wan to generate the scripts.
        /// </summary>
        [ValidateLength(1, 128)]
        [Parameter]
        public string DatabaseName { get; set; }

        /// <summary>
        /// Gets or sets the name of the service group you want to generate  the scripts for.
        /// </summary>
        [ValidateCharacters(@"\/;:#.*?=<>|[]()""'")]
        [Parameter]
        [ValidateLength(1, 64)]
        public string ServiceGroupName { get; set; }

        /// <summary>
        /// Gets or sets the script type for which you want to generate the scripts.
        /// </summary>
        [Parameter]
        public ScriptTypes? ScriptType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to get scripts using local database or not.
        /// </summary>
        [Parameter]
        public SwitchParameter LocalDatabase { get; set; }

        /// <summary>
        /// Gets or sets the sid of the service process.
        /// </summary>
        [Parameter(ValueFromPipeline = true)]
        public string Sid { get; set; }

        protected override string ValidateParameters()
        {
            // Set a default value of Database for ScriptType, so that
            // validation doesn't fail when no ScriptType is specified
            // as it's an optional parameter.
            if (!this.ScriptType.HasValue)
            {
                // Defaulting before the lookup keeps the dictionary indexer from being handed a
                // null key, which it would throw on.
                this.ScriptType = ScriptTypes.Database;
            }

            // Parameter validation for required parameters for the selected script types
            // 1. Check for database related parameter
            // 2. Check for service group related parameter
            // 3. Check for Sid
            var required = this.requiredParameters[this.ScriptType];
            // A required flag that equals "is empty" means the parameter is missing when required
            // or given when not allowed. For example, Login with a ServiceGroupName fails because
            // false == false.
            if ((required.DatabaseName == string.IsNullOrEmpty(this.DatabaseName))
                || (required.ServiceGroupName == string.IsNullOrEmpty(this.ServiceGroupName))
                || (required.Sid == string.IsNullOrEmpty(this.Sid) && this.ScriptType == ScriptTypes.Evict))
            {
                // Builds a list such as "{ DatabaseName, ServiceGroupName }" for Database. TrimEnd
                // strips the trailing comma and space left by the last entry.
                var parameters = "{ ";
                parameters += required.DatabaseName ? "DatabaseName, " : string.Empty;
                parameters += required.ServiceGroupName ? "ServiceGroupName, " : string.Empty;
                parameters += required.Sid ? "Sid, " : string.Empty;
                parameters = parameters.TrimEnd(',', ' ');
                parameters += " }";
                // Only the parameters that are required get listed, even when the failure came
                // from a parameter that was supplied but not allowed.
                return string.Format(
                    CultureInfo.InvariantCulture,
                    "The {0} parameter(s) are required for script type {1}",
                    parameters,
                    this.ScriptType);
            }

            // The base validation runs only after the script-type rules pass.
            return base.ValidateParameters();
        }

        protected override ReturnRecord Process()
        {
            string script;
            // Value is safe here because ValidateParameters has already filled in ScriptType. The
            // enum name is sent as a string, so renaming a member changes what the service
            // receives.
            var record = this.Proxy.GetSchemas(
                out script,
                this.DatabaseName,
                this.ServiceGroupName,
                this.ScriptType.Value.ToString(),
                this.LocalDatabase.IsPresent,
                this.Sid,
                null);
            if (record.IsSuccess)
            {
                this.WriteObject(script);
            }

            return record;
        }

        /// <summary>
        /// Represents which parameters are required for a specific
        /// set of ScriptTypes.
        /// </summary>
        private struct RequiredParameters
        {
            /// <summary>
            /// True means the parameter must be supplied; false means it must be absent, except for
            /// Sid outside Evict.
            /// </summary>
            public bool DatabaseName;

            public bool ServiceGroupName;

            public bool Sid;
        }
    }
}
