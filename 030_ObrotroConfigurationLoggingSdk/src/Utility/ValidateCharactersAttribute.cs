using System;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

namespace Obrotro.ConfigurationLogging.Sdk.Utility
{
    /// <summary>
    /// A attribute to validate if a string contains invalid charcaters
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ValidateCharactersAttribute : ValidateArgumentsAttribute
    {
        /// <summary>
        /// Construct a ValidateCharactersAttribute object
        /// </summary>
        /// <param name="invalidCharacters">A string containing invalid rule</param>
        public ValidateCharactersAttribute(string invalidCharacters)
        {
            InvalidCharacters = invalidCharacters;
        }

        /// <summary>
        /// Gets the rule for invalid characters
        /// </summary>
        public string InvalidCharacters { get; private set; }

        /// <summary>
        /// validate the arguments according to the InvalidCharacters property
        /// </summary>
        internal void Validation(object arguments)
        {
            // Null passes validation so that optional parameters can be left out.
            if (arguments == null)
            {
                return;
            }

            if (!(arguments is String))
            {
                throw new ParameterBindingException("ValidateCharactersAttribute: unsupported argument type.");
            }

            // Every character of the rule string is forbidden on its own; for example "<>" rejects
            // any string containing either angle bracket.
            if ((arguments as String).IndexOfAny(InvalidCharacters.ToCharArray()) >= 0)
            {
                // The message lists the forbidden characters exactly as given in the rule string.
                throw new ParameterBindingException("The string contains illegal characters. The following characters are invalid:" + InvalidCharacters);
            }
        }

        protected override void Validate(object arguments, EngineIntrinsics engineIntrinsics)
        {
            Validation(arguments);
        }
    }
}
