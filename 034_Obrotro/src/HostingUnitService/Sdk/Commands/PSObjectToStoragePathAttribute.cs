/*
 * Replaces a PowerShell object that wraps a HypervisorObject with that object's FullPath, so it
 * can bind to a storage path parameter. The 'as' cast also accepts subclasses, and every other
 * input, including an unwrapped HypervisorObject, is returned unchanged.
 */
namespace Obrotro.HostingUnitService.Sdk.Commands
{
    using Obrotro.Host.Sdk;
    using System;
    using System.Management.Automation;

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field), CLSCompliant(false)]
    public sealed class PSObjectToStoragePathAttribute : ArgumentTransformationAttribute
    {
        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {
            PSObject psobject = inputData as PSObject;
            if (psobject != null)
            {
                HypervisorObject baseObject = psobject.BaseObject as HypervisorObject;
                if (baseObject == null)
                {
                    return inputData;
                }
                return baseObject.FullPath;
            }
            return inputData;
        }
    }
}
