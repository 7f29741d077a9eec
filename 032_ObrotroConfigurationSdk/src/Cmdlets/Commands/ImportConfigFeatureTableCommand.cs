/*
 * Sends a feature table to the server for import. The text comes either from the Content
 * parameter, which can be piped in, or from a file named by Path, which is resolved through the
 * PowerShell provider and read before the single proxy call. Path problems come back as failed
 * records, which the base class raises as terminating errors.
 */
namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Management.Automation;
    using System.Globalization;
    using System.IO;
    using Obrotro.Configuration.Sdk.Utility;

    [Cmdlet(VerbsData.Import, "ConfigFeatureTable")]
    [OutputTypeAttribute(typeof(void))]
    public class ImportConfigFeatureTableCommand : WcfCmdletBase
    {
        [Parameter(ParameterSetName = "Path", Position = 1, Mandatory = true)]
        [Alias("PSPath")]
        public string Path { get; set; }

        /// <summary>
        /// Content
        /// </summary>
        [ValidateNotNullOrEmpty]
        [Parameter(ParameterSetName = "Content", ValueFromPipeline = true, Mandatory = true)]
        public string Content { get; set; }

        /// <summary>
        /// Gets or sets LoggingId.
        /// </summary>
        [Parameter]
        public Guid? LoggingId { get; set; }

        protected override ReturnRecord Process()
        {
            string content = this.Content;
            // ParameterSetName shows which of the two mandatory inputs was bound. In the Content
            // set this block is skipped and the text is used as is.
            if (this.ParameterSetName.Equals("Path"))
            {
                try
                {
                    ProviderInfo provider;
                    // Wildcards are expanded here, so a pattern matching two files gives
                    // SingleFileRequired and neither file is imported.
                    Collection<string> paths = SessionState.Path.GetResolvedProviderPathFromPSPath(this.Path, out provider);

                    if (paths.Count == 0)
                    {
                        return ReturnRecord.CreateRecord(ConfigurationStatus.InvalidPath);
                    }

                    if (paths.Count > 1)
                    {
                        return ReturnRecord.CreateRecord(ConfigurationStatus.SingleFileRequired);
                    }

                    // Read the file
                    content = File.ReadAllText(paths.First());
                }
                catch (IOException)
                {
                    // IOException also covers its subclasses, such as a missing file or directory
                    // during the read, and is reported as InvalidPath rather than as an exception.
                    return ReturnRecord.CreateRecord(ConfigurationStatus.InvalidPath);
                }
                catch (Exception ex)
                {
                    this.ThrowTerminatingError(
                        SdkErrorRecord.CreateErrorRecord(
                            new Exception(string.Format(CultureInfo.InvariantCulture, "An unexpected exception has occurred: {0}", ex)), 
                            ReturnCode.ExceptionThrown));
                }
            }

            // LoggingId is optional and is passed as null when not given.
            ReturnRecord import = this.Proxy.Import(content, this.LoggingId);
            return import;
        }
    }
}
