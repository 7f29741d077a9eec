/*
 * Returns the PSObject's base object as a string-to-string dictionary. It returns the same
 * instance when the base object already is one, and a new copy for other generic string
 * dictionaries or a Hashtable. Any other base object gives null.
 */
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;

namespace Obrotro.Host.Sdk.Utility
{
    public static class PSObjectToStringDictionaryConverter
    {
        public static Dictionary<string, string> Convert(PSObject inputData)
        {
            Dictionary<string, string> outputData = inputData.BaseObject as Dictionary<string, string>;
             if (outputData == null)
            {
                var temp = inputData.BaseObject as IDictionary<string, string>;
                if(temp != null)
                {
                    outputData = new Dictionary<string, string>(temp);
                }
                else
                {
                    //NOTE: PowerShell hashtables are not generic dictionaries,
                    //      so they need special handling.
                    Hashtable hashtable = inputData.BaseObject as Hashtable;
                    if(hashtable != null)
                    {
                        outputData = new Dictionary<string, string>();
                        // Each key and value is cast to string, so an entry holding a number
                        // throws InvalidCastException. Null values pass through the cast
                        // unchanged.
                        foreach (DictionaryEntry de in hashtable)
                            outputData[(string)de.Key] = (string)de.Value;
                    }
                }
            }

            return outputData;
        }
    }
}
