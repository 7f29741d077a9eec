namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets.DataStore.Commands
{
	using System;
	using System.Management.Automation;
	using System.Globalization;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    [Cmdlet(VerbsCommon.Get, "AdminDBSchema")]
    [OutputType(typeof(string))]
    public class GetAdminDBSchemaCommand : WcfCmdletBase
    {
		[Parameter, ValidateLength(1, 128)]
        public string DatabaseName { get; set; }

        [Parameter, ValidateLength(1, 64),
			ValidateCharacters("\\/;:#.*?=<>|[]()\"'")]
        public string ServiceGroupName { get; set; }

		/// <summary>
		/// Return database, evict etc.
		/// </summary>
		[Parameter]
        public ScriptTypes? ScriptType { get; set; }

		/// <summary>
		/// Create the local database instead of the central database.
		/// </summary>
		[Parameter]
        public SwitchParameter LocalDatabase { get; set; }

		/// <summary>
		/// Provide the SID of the existing cd database, if you wish to create sp_DANEvictAdmins stored procedure
		/// to evict admin logins and users on it.
		/// </summary>
		[Parameter(ValueFromPipeline = true)]
        public string Sid { get; set; }

        /// <summary>
        /// Ensures that ScriptType is not null, and that there is sufficient information to construct the request script.
        /// </summary>
        protected override string ValidateParameters()
        {
            ScriptType = ScriptType ?? ScriptTypes.Database;

            // The table holds only Database, Evict, Login and Instance, so any other ScriptType
            // value makes this lookup throw.
            RequiredParameters parameterPresence = this.requiredParameters[this.ScriptType];

            // The Sid comparison is made only for Evict; other script types do not check Sid.
            if ((parameterPresence.DatabaseName != string.IsNullOrEmpty(this.DatabaseName))
             && (parameterPresence.ServiceGroupName != string.IsNullOrEmpty(this.ServiceGroupName))
             && ((parameterPresence.Sid != string.IsNullOrEmpty(this.Sid)) || (this.ScriptType != ScriptTypes.Evict)))
            {
                return base.ValidateParameters();
            }

            // Lists the names the table marks as required and trims the trailing ", ". For Evict
            // this gives "{ DatabaseName, Sid }".
            var parameterDescriptionBuilder = new StringBuilder("{ ")
                .Append(parameterPresence.DatabaseName ? "DatabaseName, " : string.Empty)
                .Append(parameterPresence.ServiceGroupName ? "ServiceGroupName, " : string.Empty)
                .Append(parameterPresence.Sid ? "Sid, " : string.Empty)
                .ToString().TrimEnd(',', ' ') + " }";

            // A non-null string is the validation error. Null from the base check means the
            // parameters are accepted.
            return string.Format(
                CultureInfo.InvariantCulture,
                "The {0} parameter(s) are required for script type {1}",
                parameterDescriptionBuilder,
                this.ScriptType);
        }

        protected override ReturnRecord Process()
        {
            string schema;
            // ScriptType.Value depends on the default that ValidateParameters applied; a null
            // ScriptType here would throw. The enum name is sent as a string, and the data store
            // is null.
            ReturnRecord result = Proxy.GetSchemas(
                out schema,
                DatabaseName,
                ServiceGroupName,
                ScriptType.Value.ToString(),
                LocalDatabase.IsPresent,
                Sid,
                null);
            if (result.IsSuccess)
            {
                WriteObject(schema);
            }
            return result;
        }

        /// <summary>
        /// Required flags for each script type. Any change here changes both the acceptance check
        /// and the error text.
        /// </summary>
        private readonly IDictionary<ScriptTypes?, RequiredParameters> requiredParameters =
            new Dictionary<ScriptTypes?, RequiredParameters>
            {
                { ScriptTypes.Database, new RequiredParameters { DatabaseName = true, ServiceGroupName = true, Sid = false } },
                { ScriptTypes.Evict, new RequiredParameters { DatabaseName = true, ServiceGroupName = false, Sid = true } },
                { ScriptTypes.Login, new RequiredParameters { DatabaseName = true, ServiceGroupName = false, Sid = false } },
                { ScriptTypes.Instance, new RequiredParameters { DatabaseName = true, ServiceGroupName = false, Sid = false } },
            };

        /// <summary>
        /// A value-type record of which parameters a script type needs.
        /// </summary>
        private struct RequiredParameters
        {
            public bool DatabaseName;
            public bool ServiceGroupName;
            public bool Sid;
        }
    }
}
