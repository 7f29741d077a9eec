/*
 * Asks the proxy for the enabled features and writes each name to the pipeline. The returned
 * record goes back to the base ProcessRecord, which raises a terminating error when the call
 * failed.
 */
namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    using System.Management.Automation;

    [Cmdlet(VerbsCommon.Get, "ConfigEnabledFeature")]
    [OutputTypeAttribute(typeof(string))]
    public class GetConfigEnabledFeatureCommand : WcfCmdletBase
    {
        /// <summary>
        /// Outputs the enabled features
        /// </summary>
        /// <returns>
        /// The <see cref="ReturnRecord"/>.
        /// </returns>
        protected override ReturnRecord Process()
        {
            string[] enabledFeatures;
            ReturnRecord result = this.Proxy.GetEnabledFeature(out enabledFeatures);

            if (result.IsSuccess)
            {
                // Names are written only after a successful call, and each one is written
                // separately. The base WriteObject drops null entries.
                foreach (string enabledFeature in enabledFeatures)
                {
                    this.WriteObject(enabledFeature);
                }
            }

            return result;
        }
    }
}
