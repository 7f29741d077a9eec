/*
 * Checks target type names against a fixed set of forbidden characters. It throws
 * ArgumentException naming the first bad character it finds.
 */
using System;
using System.Globalization;

namespace Obrotro.ConfigurationLogging.Shared
{
    public static class NameValidator
    {
        public const string InvalidTargetTypeCharacters = " \\/;:#.*?=<>|[]()\"'";
        
        public static void ValidateTargetTypes(string[] targetTypes)
        {
            // A null array passes. Elements are checked in order, so the first invalid entry
            // throws and later ones go unchecked.
            if (targetTypes != null)
            {
                foreach (string targetType in targetTypes)
                {
                    ValidateTargetType(targetType);
                }
            }
        }

        public static void ValidateTargetType(string targetType)
        {
            int index = targetType.IndexOfAny(InvalidTargetTypeCharacters.ToCharArray());
            if (index != -1)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Target Type '{0}' contains invalid character '{1}'", targetType, targetType[index].ToString()));
            }
        }
    }
}
