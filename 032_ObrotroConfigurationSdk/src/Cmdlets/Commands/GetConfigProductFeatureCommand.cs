/*
 * Lists the features defined for one product code. Process makes one proxy call and, only when it
 * reports success, writes each feature name separately, so downstream commands receive strings
 * rather than an array. The unchanged record then goes to the base ProcessRecord, which raises
 * failures as terminating errors.
 */
namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    using System.Management.Automation;

    [Cmdlet(VerbsCommon.Get, "ConfigProductFeature")]
    [OutputTypeAttribute(typeof(string))]
    public class GetConfigProductFeatureCommand : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets the ProductCode.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true)]
        [ValidateLength(1, 64)]
        public string ProductCode { get; set; }

        /// <summary>
        /// Outputs the product features
        /// </summary>
        /// <returns>
        /// The <see cref="ReturnRecord"/>.
        /// </returns>
        protected override ReturnRecord Process()
        {
            string[] featureList;
            ReturnRecord result = this.Proxy.GetProductFeature(
                                                                    out featureList,
                                                                    this.ProductCode);

            if (result.IsSuccess)
            {
                // An empty list succeeds with no output.
                foreach (string feature in featureList)
                {
                    this.WriteObject(feature);
                }
            }

            return result;
        }
    }
}
