/*
 * Lists the versions known for one product code as separate strings. The proxy fills the array
 * through an out parameter. On success, each entry goes through the base WriteObject, which skips
 * nulls and applies client-side time conversion. The record is returned so that failures become
 * terminating errors.
 */
namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    using System.Management.Automation;

    [Cmdlet(VerbsCommon.Get, "ConfigProductVersion")]
    [OutputTypeAttribute(typeof(Site))]
    public class GetConfigProductVersionCommand : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets the ProductCode.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true)]
        [ValidateLength(1, 64)]
        public string ProductCode { get; set; }

        /// <summary>
        /// Outputs the product version
        /// </summary>
        /// <returns>
        /// The <see cref="ReturnRecord"/>.
        /// </returns>
        protected override ReturnRecord Process()
        {
            string[] productVersion;
            ReturnRecord result = this.Proxy.GetProductVersion(
                                                                    out productVersion,
                                                                    this.ProductCode);

            if (result.IsSuccess)
            {
                // An empty array succeeds with no output.
                foreach (string version in productVersion)
                {
                    this.WriteObject(version);
                }
            }

            return result;
        }
    }
}
