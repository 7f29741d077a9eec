/*
 * Fetches the licensing models for one product code and writes each model name to the pipeline as
 * its own string. The proxy's ReturnRecord is handed back unchanged, so the base ProcessRecord
 * turns a failed lookup into a terminating error, and nothing has been output by then.
 */
namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    using System.Management.Automation;

    [Cmdlet(VerbsCommon.Get, "ConfigLicensingModel")]
    [OutputTypeAttribute(typeof(string))]
    public class GetConfigLicensingModelCommand : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets the ProductCode.
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateLength(1, 64)]
        public string ProductCode { get; set; }

        /// <summary>
        /// Outputs the licensing model
        /// </summary>
        /// <returns>
        /// The <see cref="ReturnRecord"/>.
        /// </returns>
        protected override ReturnRecord Process()
        {
            string[] licensingModels;
            // ProductCode is mandatory and has already passed the 1 to 64 character length check
            // during binding, so it is never empty here.
            ReturnRecord result = this.Proxy.GetLicensingModel(
                                                                    out licensingModels,
                                                                    this.ProductCode);

            if (result.IsSuccess)
            {
                foreach (string licensingModel in licensingModels)
                {
                    this.WriteObject(licensingModel);
                }
            }

            return result;
        }
    }
}
