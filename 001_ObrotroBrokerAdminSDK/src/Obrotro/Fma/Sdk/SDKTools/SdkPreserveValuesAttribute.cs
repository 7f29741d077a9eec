using System;

namespace Obrotro.Fma.Sdk.SDKTools.Sdk.AutoGeneration
{
    /// <summary>
    /// Marks an enumeration whose member values are stored and must keep their numbers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum, AllowMultiple = false)]
    public sealed class SdkPreserveValuesAttribute : Attribute
    {
    }
}
