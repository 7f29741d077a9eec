/*
 * Turns the object wrapped by a PowerShell PSObject into a string-to-string dictionary. It returns
 * null when the wrapped object is none of the supported types, and throws NullReferenceException
 * when inputData itself is null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;

namespace Obrotro.DelegatedAdmin.Sdk.Utility
{
    public static class PSObjectToStringDictionaryConverter
    {
        public static Dictionary<string, string> Convert(PSObject inputData)
        {
            // An existing Dictionary is returned as it is, not copied, so changes to the result
            // also change the caller's object.
            var data = inputData.BaseObject as Dictionary<string, string>;
            if (data == null)
            {
                var dictionary = inputData.BaseObject as IDictionary<string, string>;
                if (dictionary != null)
                {
                    data = new Dictionary<string, string>(dictionary);
                }
                else
                {
                    // Every Hashtable key and value is cast to string, so a non-string entry
                    // throws InvalidCastException.
                    var hashtable = inputData.BaseObject as Hashtable;
                    if (hashtable != null)
                    {
                        data = new Dictionary<string, string>();
                        foreach (DictionaryEntry de in hashtable)
                        {
                            data[(string)de.Key] = (string)de.Value;
                        }
                    }
                }
            }

            return data;
        }
    }
}
