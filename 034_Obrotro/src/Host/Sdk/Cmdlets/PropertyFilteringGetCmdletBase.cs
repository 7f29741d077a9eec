using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Management.Automation;

using Obrotro.Host.Sdk.Utility;

namespace Obrotro.Host.Sdk.Cmdlets
{
    /// <summary>
    /// Base for Get cmdlets whose -Property parameter trims the output to the named properties.
    /// </summary>
    public abstract class PropertyFilteringGetCmdletBase : CommonGetCmdletBase
    {
        /// <summary>
        /// Gets or sets the properties to select from the returned object (Select-Object -Property).
        /// </summary>
        [Parameter]
        public string[] Property { get; set; }


        protected override string[] SubsetOfProperties()
        {
            // Null or empty means no trimming.
            return Property;
        }
    }
}
