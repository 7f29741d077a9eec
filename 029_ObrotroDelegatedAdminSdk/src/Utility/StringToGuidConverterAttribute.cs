namespace Obrotro.DelegatedAdmin.Sdk.Utility
{
    using System;
    using System.Management.Automation;

    /// <summary>
    /// PowerShell argument transformation that converts string arguments to Guids.
    /// </summary>
    [CLSCompliant(false)]
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class StringToGuidConverterAttribute : ArgumentTransformationAttribute
    {
        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {
            PSObject inputObj = inputData as PSObject;
            // A string can arrive wrapped in a PSObject, so the base object is used for the string
            // test.
            Object baseObject = (inputObj == null) ? inputData : inputObj.BaseObject;
            string strg = baseObject as string;
            
            // Null, empty and non-string input is returned unchanged and left to PowerShell's own
            // binding.
            if (string.IsNullOrEmpty(strg))
            {
                return inputData;
            }

            // PowerShell doesn't do last chance parsing on string to guid,
            // so we must do it for our users.

            try
            {
                Guid guid = new Guid(strg);
                return guid; // an opportunity to convert to Guid
            }
            catch (Exception E)
            {
                // Only parse failures fall back to the original input. Any other exception
                // propagates.
                if ((E is FormatException) || (E is OverflowException))
                {
                    return inputData;
                }
                else
                {
                    throw;
                }
            }
        }
    }
}
