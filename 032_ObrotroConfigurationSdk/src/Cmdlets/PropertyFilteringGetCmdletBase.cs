/*
 * Adds a -Property parameter and hands its array to the base class as the property subset, which
 * is null when the parameter is omitted.
 */
using System.Management.Automation;

namespace Obrotro.Configuration.Sdk.Cmdlets
{
    public abstract class PropertyFilteringGetCmdletBase : CommonGetCmdletBase
    {
        [Parameter]
        public string[] Property { get; set; }

        protected override string[] SubsetOfProperties()
        {
            return Property;
        }
    }
}
