using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Obrotro.Xaxd.Build
{
    // This attribute tags the assembly as a Obrotro Cloud assembly.
    [AttributeUsage(AttributeTargets.Assembly)]
    internal sealed class ObrotroCloudAssemblyAttribute : Attribute
    {
    }
}
