/*
 * Writes the editions available for the given product code, one string per pipeline item, after a
 * single proxy call. A failed call writes nothing, and its record is returned for the base class
 * to raise as a terminating error.
 */
namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    using System.Management.Automation;

    [Cmdlet(VerbsCommon.Get, "ConfigProductEdition")]
    [OutputTypeAttribute(typeof(string))]
    public class GetConfigProductEditionCommand : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets the ProductCode.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true)]
        [ValidateLength(1, 64)]
        public string ProductCode { get; set; }

        /// <summary>
        /// Process the "Get-ConfigProductEdition" command.
        /// </summary>

        protected override ReturnRecord Process()
        {
            string[] productEdition;
            // ProductCode can be passed positionally and is limited to 1 to 64 characters before
            // this call is made.
            ReturnRecord result = this.Proxy.GetProductEdition(
                                                                    out productEdition,
                                                                    this.ProductCode);

            if (result.IsSuccess)
            {
                foreach (string item in productEdition)
                {
                    this.WriteObject(item);
                }
            }

            return result;
        }
    }
}
