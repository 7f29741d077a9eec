using System;
using System.Management.Automation;



namespace Obrotro.Configuration.Sdk.Utility
{
    /// <summary>
    /// PowerShell scripts validation attribute class which expects invalid characters, which are defined as string parameter
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ValidateCharactersAttribute : ValidateArgumentsAttribute
    {
        public string InvalidCharacters { get; private set; }

        public ValidateCharactersAttribute(string invalidCharacters)
        {
            InvalidCharacters = invalidCharacters;
        }

        /// <summary>
        /// Performs custom validation on passed arguments.
        /// This method is called by Validate method
        /// </summary>
        /// <param name="arguments">Arguments to be validated</param>
        internal void Validation(Object arguments)
        {
            // A null value passes, so a parameter without a value is accepted.
            if (arguments == null)
            {
                //Do nothing if value is not set
                return;
            }

            // Only strings are checked; any other argument type fails binding and never passes
            // silently.
            if (!(arguments is string))
            {
                throw new ParameterBindingException("ValidateCharactersAttribute: unsupported argument type.");
            }

            // Any single character from InvalidCharacters rejects the value; for example, with
            // invalid characters "<>", the value "a<b" fails.
            if ((arguments as string).IndexOfAny(InvalidCharacters.ToCharArray()) >= 0)
            {
                throw new ParameterBindingException("The string contains illegal characters. The following characters are invalid:" + InvalidCharacters);
            }
        }

        /// <summary>
        /// Validates an argument that was bound to a parameter that is meant to have the current instance of the attribute.
        /// </summary>
        /// <param name="arguments"> The value of the argument to be validated.
        ///</param>
        /// <param name="engineIntrinsics">A System.Management.Automation.EngineIntrinsics object representing the context in which the
        /// parameter is being validated.
        ///</param>
        protected override void Validate(Object arguments, EngineIntrinsics engineIntrinsics)
        {
            // PowerShell calls this during parameter binding, and a ParameterBindingException
            // stops the cmdlet before it runs.
            Validation(arguments);
        }
    }
}
