namespace Obrotro.Fma.Sdk.ServiceCore.DesktopStudio
{
    using System;

    /// <summary>
    /// Dynamic parameters attribute used to add parameters that are only known at run time
    /// For AdminService, this is driven by the different administration types at run time
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class DynamicParametersAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the DynamicParametersAttribute class.
        /// </summary>
        /// <param name="parametersType">The type for the dynamic parameters to be used in call sections</param>
        public DynamicParametersAttribute(Type parametersType)
        {
            // Only the type is fixed at construction; the other values are set through named
            // arguments.
            this.ParametersType = parametersType;
        }

        /// <summary>
        /// Gets the type to use for the dynamic parameters
        /// </summary>
        public Type ParametersType { get; private set; }

        /// <summary>
        /// Gets or sets the output type.
        /// </summary>
        public Type[] OutputType { get; set; }

        /// <summary>
        /// Gets or sets the description string for the usage of this cmdlet which may need to include
        /// some hard-coded data returned through the dynamic parameters 
        /// </summary>
        public string UsageDescription { get; set; }

        /// <summary>
        /// Gets or sets the PowerShell provider cmdlet for which this parameter class applies
        /// </summary>
        public ProviderCmdlet ProviderCmdlet { get; set; }
    }
}
