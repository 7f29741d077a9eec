using System.Management.Automation;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    /// <summary>
    /// Extends the base Get cmdlet type to include property subset filtering
    /// behavior.
    /// </summary>
    public abstract class PropertyFilteringGetCmdletBase : CommonGetCmdletBase
    {
        /// <summary>
        /// [-Property property1[,property2]]: Limits the objects returned by this cmdlet
        /// to containing only the specified list of properties.
        /// </summary>
        [Parameter]
        public string[] Property { get; set; }

        /// <summary>
        /// Returns the optionally specified properties that should be subsetted in output
        /// from this cmdlet.
        /// </summary>
        /// <returns>All properties for output or null.</returns>
        protected override string[] SubsetOfProperties()
        {
            // Null or empty means output is not trimmed to a subset.
            return this.Property;
        }
    }
}
