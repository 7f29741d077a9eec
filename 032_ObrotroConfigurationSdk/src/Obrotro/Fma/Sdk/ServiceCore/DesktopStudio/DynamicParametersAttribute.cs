using System;
using System.Management.Automation;

namespace Obrotro.Fma.Sdk.ServiceCore.DesktopStudio
{
    /// <summary>
    /// Attribute for setting parameters for a ProviderCmdlet.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class DynamicParametersAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicParametersAttribute"/> class.
        /// </summary>
        /// <param name="parametersType">Type of the parameters.</param>
        public DynamicParametersAttribute(Type parametersType)
        {
            // May be applied several times to one class, giving one parameter set per attribute.
            ParametersType = parametersType;
        }

        /// <summary>
        /// Gets the type of the parameters.
        /// </summary>
        /// <value>
        /// The type of the parameters.
        /// </value>
        public Type ParametersType { get; private set; }

        /// <summary>
        /// Gets the type of the output.
        /// </summary>
        /// <value>
        /// The type of the output.
        /// </value>
        public Type[] OutputType { get; set; }

        /// <summary>
        /// Gets the usage description.
        /// </summary>
        public String UsageDescription { get; set; }

        /// <summary>
        /// Gets or sets the provider cmdlet.
        /// </summary>
        public ProviderCmdlet ProviderCmdlet { get; set; }
    }
}
