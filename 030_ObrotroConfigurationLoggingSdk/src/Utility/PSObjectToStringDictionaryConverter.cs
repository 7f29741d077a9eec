using System;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;

namespace Obrotro.ConfigurationLogging.Sdk.Utility
{
    /// <summary>
    /// Converts a PowerShell object holding a dictionary or hashtable into a string dictionary
    /// </summary>
    public static class PSObjectToStringDictionaryConverter
    {

        /// <summary>
        /// Returns null when the base object is not one of the three supported types; the input
        /// itself must not be null.
        /// </summary>
        public static Dictionary<string, string> Convert(PSObject inputData)
        {
            // The PowerShell may pass in Hashtable or Dictionary object
            // Convert the input to the concrete class of Dictionary<String, String>
            Dictionary<string, string> convertedData = inputData.BaseObject as Dictionary<string, string>;
            if (convertedData == null)
            {
                IDictionary<string, string> dictionary = inputData.BaseObject as IDictionary<string, string>;
                if (dictionary != null)
                {
                    // Copies the entries so the result is a concrete Dictionary, even when the
                    // input is another IDictionary implementation.
                    convertedData = new Dictionary<string, string>(dictionary);
                }
                else
                {
                    Hashtable hashtable = inputData.BaseObject as Hashtable;
                    if (hashtable != null)
                    {
                        convertedData = new Dictionary<string, string>();
                        foreach (DictionaryEntry entry in hashtable)
                        {
                            // Non-string keys or values throw an InvalidCastException; a later key
                            // overwrites an equal earlier one.
                            convertedData[(string)entry.Key] = (string)entry.Value;
                        }
                    }
                }
            }
            return convertedData;
        }
    }
}
