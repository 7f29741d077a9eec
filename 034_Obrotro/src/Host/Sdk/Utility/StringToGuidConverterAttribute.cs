/*
 * Lets a PowerShell parameter accept a GUID written as text. A string that parses becomes a Guid,
 * and any other input is passed on unchanged to normal binding.
 */
namespace Obrotro.Host.Sdk.Utility
{
    using System;
    using System.Management.Automation;

    [CLSCompliant(false)]
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class StringToGuidConverterAttribute : ArgumentTransformationAttribute
    {
        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {
            var psObject = inputData as PSObject;
            // Unwraps a PSObject, so a string wrapped by the pipeline is still recognised.
            object value = psObject == null ? inputData : psObject.BaseObject ;
            string stringValue = value as string;
            // Null, empty and non-string input are returned as the original inputData, wrapper
            // included.
            if (string.IsNullOrEmpty(stringValue))
                return inputData;
            
            try
            {
                var newGuid = new Guid(stringValue);
                return newGuid;
            }
            catch (Exception e)
            {
                // Only format and overflow errors mean "not a GUID". Any other exception is
                // rethrown.
                if (e is FormatException || e is OverflowException)
                    return inputData;
                
                throw;
            }
        }
    }
}
