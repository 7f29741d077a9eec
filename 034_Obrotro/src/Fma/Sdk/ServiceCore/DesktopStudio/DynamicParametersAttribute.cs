using System;

namespace Obrotro.Fma.Sdk.ServiceCore.DesktopStudio
{
    //Description: Hooks a v5 cmdlet to use v2 provider to create a dynamic parameter filter
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class DynamicParametersAttribute : Attribute
    {
        /// <summary>
        /// AllowMultiple lets one cmdlet class carry several parameter providers.
        /// </summary>
        public DynamicParametersAttribute(Type parametersType)
        {
            ParametersType = parametersType;
        }

        public Type ParametersType { get; private set; }
        
        // Required output type for provider
        public Type[] OutputType { get; set; }

        public string UsageDescription { get; set; }

        public ProviderCmdlet ProviderCmdlet { get; set; }
    }
}
