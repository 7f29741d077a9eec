namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System.IO;
    using System.Linq;
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Cmdlets;

    [Cmdlet(VerbsData.Import, "AdminRoleConfiguration")]
    public class ImportAdminRoleConfigurationCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Gets or sets the path.
        /// </summary>
        /// <value>
        /// The path of the role configuration file to import.
        /// </value>
        [Parameter(Mandatory = true, ParameterSetName = "Path", Position = 1)]
        [Alias("PSPath")]
        public string Path { get; set; }

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        /// <value>
        /// The content to be imported.
        /// </value>
        [Parameter(Mandatory = true, ParameterSetName = "Content", ValueFromPipeline = true)]
        public string Content { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether pre-defined roles and scopes should be overriden.
        /// </summary>
        /// <value>
        ///   <c>true</c> if import should proceed even if Obrotro only-supplied roles and scopes will be overriden.
        /// </value>
        [Parameter(Mandatory = false)]
        public SwitchParameter Force { get; set; }

        protected override ReturnRecord Process()
        {
            // The Content set reads from the pipeline, while the Path set reads the file text into
            // Content so a single import call serves both.
            if (this.ParameterSetName.Equals("Path"))
            {
                // try to resolve as a path first
                ProviderInfo pInfo;
                // The path may contain wildcards, so it must resolve to exactly one file.
                var paths = SessionState.Path.GetResolvedProviderPathFromPSPath(this.Path, out pInfo);
                if (paths.Count == 0)
                {
                    return ReturnRecord.CreateRecord(DelegatedAdminStatus.InvalidPath);
                }

                if (paths.Count > 1)
                {
                    return ReturnRecord.CreateRecord(DelegatedAdminStatus.SingleFileRequired);
                }
                else
                {
                    this.Content = File.ReadAllText(paths.First());
                }
            }

            // Force is passed so the service may overwrite pre-defined roles and scopes; without
            // it such an import is left to the service to refuse.
            return this.Proxy.ImportRoleConfiguration(this.Content, this.Force.ToBool(), this.LoggingId);
        }
    }
}
