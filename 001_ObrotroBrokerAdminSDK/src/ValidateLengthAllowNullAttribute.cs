/*
 * Checks a parameter value's length within inclusive bounds and lets null through. A lone string
 * is measured by its character count, while a collection is checked entry by entry, each entry
 * measured as a string's length or a nested collection's count. An out-of-range length or an
 * unsupported type throws ParameterBindingException.
 */
using System;
using System.Collections;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Allow null value override to the ValidateLengthAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ValidateLengthAllowNullAttribute : ValidateArgumentsAttribute
    {
        public int MaxLength { get; private set; }
        public int MinLength { get; private set; }

        /// <summary>
        /// Both bounds are inclusive: with (1, 3), lengths 1, 2 and 3 pass, while 0 or 4 throw.
        /// </summary>
        public ValidateLengthAllowNullAttribute(int minLength, int maxLength)
        {
            MaxLength = maxLength;
            MinLength = minLength;
        }

        protected override void Validate(object arguments, EngineIntrinsics engineIntrinsics)
        {
            // Allow empty values.
            if (arguments != null)
            {
                // Try to cast to a collection first.
                var collection = arguments as ICollection;

                // If we failed, do a direct check.
                if (collection == null)
                {
                    this.CheckLength(arguments);
                }
                else
                {
                    // The collection's own count is not checked, only each entry's length, so an
                    // empty collection passes.
                    foreach (var entry in collection)
                    {
                        this.CheckLength(entry);
                    }
                }
            }
        }

        private void CheckLength(object arguments)
        {
            var length = GetLength(arguments);
            if (length < MinLength || length > MaxLength)
            {
                throw new ParameterBindingException("The argument length is not within the required range.");
            }
        }

        private static int GetLength(object o)
        {
            var s = o as string;
            if (s != null)
                return s.Length;

            var a = o as ICollection;
            if (a != null)
                return a.Count;

            // A null entry inside a collection also reaches this throw, since neither cast matches
            // it.
            throw new ParameterBindingException("ValidateLengthAllowNullAttribute: unsupported argument type.");
        }
    }

}
