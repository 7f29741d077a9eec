/*
 * Checks PowerShell parameter values against a set of forbidden characters given to the
 * attribute's constructor. During binding, PowerShell calls Validate, which hands the value to
 * Validation; that method throws ParameterBindingException to reject it.
 */
namespace Obrotro.DelegatedAdmin.Sdk.Utility
{
    using System;
    using System.Management.Automation;
    
    /// <summary>
    /// PowerShell validation attribute for checking valid characters
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ValidateCharactersAttribute : ValidateArgumentsAttribute
    {
        public ValidateCharactersAttribute(string invalidCharacters)
        {
            InvalidCharacters = invalidCharacters;
        }

        /// <summary>
        /// Characters that used in this validation
        /// </summary>
        public string InvalidCharacters { get; private set; }
        internal void Validation(object arguments)
        {
            // A null value passes without any check.
            if (arguments == null)
            {
                return;
            }

            if (!(arguments is string))
            {
                throw new ParameterBindingException("ValidateCharactersAttribute: unsupported argument type.");
            }

            // Each character of InvalidCharacters is forbidden. With "/\" the value "a/b" matches
            // at index 1 and is rejected.
            if ((arguments as string).IndexOfAny(InvalidCharacters.ToCharArray()) >= 0)
            {
                throw new ParameterBindingException("The string contains illegal characters. The following characters are invalid:" + InvalidCharacters);
            }
        }

        /// <summary>
        /// The engine context is not used.
        /// </summary>
        protected override void Validate(object arguments, EngineIntrinsics engineIntrinsics)
        {
            Validation(arguments);
        }
    }
}
