using System;
using System.Management.Automation;

namespace Obrotro.Configuration.Sdk.Utility
{
    /// <summary>
    /// Converts strings to guids.
    /// 
    /// Used when people pass in things like:
    /// Assert-GuidEqual a415b3b1-875a-498d-9dda-5132c261df2a a415b3b1-875a-498d-9dda-5132c261df2a
    /// which fails if -expected is taken as a string rather than a guid.
    /// </summary>
    [AttributeUsageAttribute(AttributeTargets.Field | AttributeTargets.Property)]
    [CLSCompliant(false)]
    public sealed class StringToGuidConverterAttribute : ArgumentTransformationAttribute
    {
        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {
            // if entering the cmdlet as an object we'll have a PS object - unwrap it
            var pso = inputData as PSObject;
            var obj = pso != null ? pso.BaseObject : inputData;

            var str = obj as string;

            // Null, empty and non-string input is returned as is for normal binding.
            if (string.IsNullOrEmpty(str))
            {
                return inputData;
            }

            try
            {
                var n = new System.Guid(str);
                return n;
            }
            catch (Exception ex)
            {
                // Strings that are not valid guids are passed through unchanged.
                if (ex is System.FormatException || ex is System.OverflowException)
                {
                    return inputData;
                }

                throw;
            }
        }
    }
}
