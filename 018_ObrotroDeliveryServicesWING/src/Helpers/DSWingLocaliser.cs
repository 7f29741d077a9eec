/*
 * Builds the text for the WING configuration errors by filling resource format strings with the
 * section name and, for parsing errors, a description of the exception. DSWingLogger and
 * WingConfigurationParser both call these methods, so the message logged for a failure matches the
 * one thrown.
 */
using System;
using System.Linq;
using Obrotro.DeliveryServices.WING.Properties;

namespace Obrotro.DeliveryServices.WING.Helpers
{
    public static class DSWingLocaliser
    {
        public static string MissingWingConfigurationSection(string sectionName)
        {
            string format = Resources.MissingWingConfigurationSection;
            return string.Format(format, sectionName);
        }

        public static string InvalidWingConfigurationSection(string sectionName)
        {
            string format = Resources.InvalidWingConfigurationSection;
            return string.Format(format, sectionName);
        }

        /// <summary>
        /// Gives the section name and the exception's message as format arguments 0 and 1. A null
        /// exception throws NullReferenceException when Message is read.
        /// </summary>
        public static string WingConfigurationParsingError(string sectionName, Exception exception)
        {
            string format = Resources.WingConfigurationParsingError;

            string description = exception.Message;
            if (exception is com.obrotro.wi.config.ConfigurationException)
            {
                description = CreateDescription((com.obrotro.wi.config.ConfigurationException) exception);
            }
            return string.Format(format, sectionName, description);
        }

        private static string CreateDescription(com.obrotro.wi.config.ConfigurationException exception)
        {
            if (exception == null)
            {
                return string.Empty;
            }
            return exception.Message;
        }

        /// <summary>
        /// No objects gives an empty string, and one object is returned without brackets. Example:
        /// ["a", null, 3] gives "[a,,3]".
        /// </summary>
        private static string CreateArgumentsString(object[] objects)
        {
            if (objects == null || objects.Length == 0)
            {
                return string.Empty;
            }
            if (objects.Length == 1)
            {
                return ToStringSafe(objects[0]);
            }
            string[] stringified = objects.Select(obj => ToStringSafe(obj)).ToArray();
            return "[" + string.Join(",", stringified) + "]";
        }

        private static string ToStringSafe(object obj)
        {
            if (obj == null)
            {
                return string.Empty;
            }
            return obj.ToString();
        }
    }
}
