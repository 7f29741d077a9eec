/*
 * Lists products as property bags. The proxy returns one dictionary per product, and each becomes
 * a PSObject whose note properties mirror the dictionary's keys and values, so PowerShell can
 * format and filter them like ordinary objects.
 */
namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    using System.Collections.Generic;
    using System.Management.Automation;

    [Cmdlet(VerbsCommon.Get, "ConfigProduct")]
    [OutputTypeAttribute(typeof(PSObject))]
    public class GetConfigProductCommand : WcfCmdletBase
    {
        /// <summary>
        /// Get list of products
        /// </summary>
        protected override ReturnRecord Process()
        {
            Dictionary<string, object>[] properties;
            ReturnRecord result = this.Proxy.GetProduct(out properties);

            if (result.IsSuccess)
            {
                foreach (Dictionary<string, object> item in properties)
                {
                    var psobject = new PSObject();
                    // A dictionary with keys A and B yields an object with properties A and B, and
                    // each value is stored as given.
                    foreach (KeyValuePair<string, object> pair in item)
                    {
                        psobject.Members.Add(new PSNoteProperty(pair.Key, pair.Value));
                    }

                    this.WriteObject(psobject);
                }
            }

            return result;
        }
    }
}
