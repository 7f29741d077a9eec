using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Text;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// A validation attribute that allows specifying a set of characters that are invalid in argument values.  The defined
    /// set is used to efficiently eliminate strings users may attempt to pass that would cause strange errors in other
    /// scenarios (i.e. UNC paths with other than valid computer characters).
    /// </summary>
    /// <remarks>
    /// In the absence of definitive documentation and/or IntelliSense, the below reference was invaluable if more
    /// characters need to be disallowed in the future:
    ///     http://msdn.microsoft.com/en-us/library/aa365247(VS.85).aspx
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ValidateCharactersAttribute : ValidateArgumentsAttribute
    {
        public string InvalidCharacters { get; private set; }

        public ValidateCharactersAttribute(string invalidCharacters)
        {
            this.InvalidCharacters = invalidCharacters;
        }

        /// <summary>
        /// A null argument passes without checks, matching the length attribute's null handling.
        /// </summary>
        protected override void Validate(object arguments, EngineIntrinsics engineIntrinsics)
        {
            if (arguments == null)
            {
                return;
            }

            // can either pass a single string or a collection of strings; handle both
            string inputAsString = arguments as string;
            if (inputAsString != null)
            {
                this.ValidateString(inputAsString);
            }
            else
            {
                // Only string collections are accepted; a collection of other types fails binding
                // below.
                ICollection<string> inputAsStringCollection = arguments as ICollection<string>;
                if (inputAsStringCollection != null)
                {
                    foreach (string entry in inputAsStringCollection)
                    {
                        this.ValidateString(entry);
                    }
                }
                else
                {
                    throw new ParameterBindingException("ValidateCharactersAttribute: unsupported argument type.");
                }
            }
        }

        private void ValidateString(string arguments)
        {
            // A single disallowed character anywhere in the string rejects the whole argument.
            if (arguments.IndexOfAny(this.InvalidCharacters.ToCharArray()) >= 0)
            {
                // build a string indicating which characters the user can't use
                string printableInvalidCharacters = FilterPrintableAsciiCharacters(this.InvalidCharacters);
                string errorString = "The string contains illegal characters: ";
                string joiningClause = String.Empty;
                // If filtering removed anything, the set holds control or non-ASCII characters,
                // which are summarised as control characters rather than printed.
                if (!String.Equals(printableInvalidCharacters, this.InvalidCharacters))
                {
                    errorString += "all ASCII control characters are disallowed ";
                    joiningClause = "and ";
                }
                // When the set holds only non-printable characters, the message names no specific
                // characters.
                if (!String.IsNullOrEmpty(printableInvalidCharacters))
                {
                    errorString += joiningClause + "the following characters are invalid: " + printableInvalidCharacters;
                }
                throw new ParameterBindingException(errorString);
            }
        }

        /// <summary>
        /// Filters the printable ASCII characters from a given string, i.e. strip the [0x00, 0x1F] range and characters above 0x7F.
        /// </summary>
        private static string FilterPrintableAsciiCharacters(string originalString)
        {
            StringBuilder printableCharacters = new StringBuilder();
            foreach (char currentCharacter in originalString)
            {
                int characterCode = Convert.ToInt32(currentCharacter);
                // Keeps codes 32 to 127 inclusive, so DEL (127) is kept and listed as-is although
                // it is a control character.
                if ((characterCode > 31) && (characterCode <= 127))
                {
                    printableCharacters.Append(currentCharacter);
                }
            }
            return printableCharacters.ToString();
        }
    }
}
