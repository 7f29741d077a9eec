namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets
{
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    /// <summary>
    /// Derived class to alleviate the overhead of certain Glam Gets that will use the Property parameter.
    /// </summary>
    public abstract class PropertyFilteringGetCmdletBase : CommonGetCmdletBase
    {
        /// <summary>
        /// Gets or sets the subset of properties for property-level filtering. These properties are returned from the service
        /// in addition to the standard set of properties associated with the object. The service may return a disjoint set of properties
        /// if the property is not a member of the particular object being queried, for example, and that property does not appear to support
        /// values.
        /// </summary>
        [Parameter]
        public string[] Property { get; set; }

        /// <summary>
        /// Convenience method to design the SubsetOfProperties for those commands that derive from this cmdlet
        /// </summary>
        /// <returns>The subset of the properties that we would like to be returned from the service</returns>
        protected override string[] SubsetOfProperties()
        {
            // When -Property is not given this returns null, and CommonGet then requests all
            // properties.
            return this.Property;
        }
    }
}
