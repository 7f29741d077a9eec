using System;
using System.Management.Automation;

namespace Obrotro.ConfigurationLogging.Sdk.Utility
{
    /// <summary>
    /// Converts a string to a guid. 
    /// 
    /// Note: For many reasons, PowerShell does not support Guids being passed as either a parameter or in a pipeline as a Guid.
    /// As a result, Guids need to be marked as a String, with the attribute of StringToGuidConverterAttribute. You can then 
    /// use this attribute to convert the string to a Guid.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field), CLSCompliant(false)]
    public sealed class StringToGuidConverterAttribute : ArgumentTransformationAttribute
    {
        /// <summary>
        /// Converts a string value to a Guid value, returning that inputData unmodified if the value can't be converted. 
        /// </summary>
        /// <param name="engineIntrinsics">PowerShell EngineIntrinsics</param>
        /// <param name="inputData">Input as a string</param>
        /// <returns>Converted input as a Guid or the original input if we cannot convert the data.</returns>
        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {
            // If the string is in a PSObject, get the base object.
            object data = (inputData is PSObject) ? (inputData as PSObject).BaseObject : inputData;

            string dataAsString = data as string;

            // If the input is null or empty, return the raw input.
            if (String.IsNullOrEmpty(dataAsString))
            {
                // Non-string input, including a Guid already, also ends here because the cast
                // gives null.
                return inputData;
            }

            try
            {
                // If the input string can be parsed into a Guid we return the guid, otherwise we just return the raw input.
                Guid stringAsGuid = new Guid(dataAsString);
                return stringAsGuid;
            }
            catch (Exception exc)
            {
                // Only parse failures fall back to the raw input; any other exception is rethrown
                // with its stack kept.
                if (exc is FormatException || exc is OverflowException)
                {
                    // The original input is returned unchanged, so later parameter binding reports
                    // the type error.
                    return inputData;
                }

                throw;
            }
        }
    }
}
