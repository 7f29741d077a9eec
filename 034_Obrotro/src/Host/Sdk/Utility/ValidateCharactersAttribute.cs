/*
 * PowerShell parameter validation that rejects a string argument containing any character from the
 * list given to the attribute. The engine calls Validate, which passes the argument to Validation.
 * Validation is internal, so code in the same assembly can also run the check directly.
 */
namespace Obrotro.Host.Sdk.Utility
{
    using System;
    using System.Management.Automation;

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class ValidateCharactersAttribute : ValidateArgumentsAttribute
    {
        public ValidateCharactersAttribute(string invalidCharacters)
        {
            InvalidCharacters = invalidCharacters;
        }

        public string InvalidCharacters { get; private set; }

        internal void Validation(object arguments)
        {
            // Null passes without a check, but a non-string argument is rejected.
            if (arguments == null)
                return;

            if (!(arguments is string))
                throw new ParameterBindingException("ValidateCharactersAttribute: unsupported argument type.");

            // For example, with InvalidCharacters "\/", the argument "a/b" is found at index 1 and
            // rejected.
            if ((arguments as string).IndexOfAny(InvalidCharacters.ToCharArray()) >= 0)
                throw new ParameterBindingException("The string contains illegal characters. The following characters are invalid:" + InvalidCharacters);
        }

        protected override void Validate(object arguments, EngineIntrinsics engineIntrinsics)
        {
            Validation(arguments);
        }
    }
}
