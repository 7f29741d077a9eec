using System.Collections;
using System.Collections.Generic;
using Obrotro.ConfigurationLogging.Shared;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities
{
    /// <summary>
    /// Helper class to convert lookup speccd99.LookupDictionary objects to built-in PowerShell types.
    /// </summary>
    public static class LookupConverter
    {
        /// <summary>
        /// Converts the hashtable to a dictionary.
        /// </summary>
        /// <param name="hashtable">The hashtable.</param>
        /// <returns>Converted dictionary.</returns>
        public static Dictionary<string, string> HashtableToDictionary(Hashtable hashtable)
        {
            // Returns an empty dictionary, never null, when the hashtable is null.
            Dictionary<string, string> returnDictionary = new Dictionary<string, string>();

            if (hashtable != null)
            {
                foreach (DictionaryEntry entry in hashtable)
                {
                    // Keys and values are truncated before they are stored. Two keys that truncate
                    // to the same string make Add throw ArgumentException. A null value stays null
                    // rather than becoming a string.
                    returnDictionary.Add(OperationTextRestrictor.TruncateString(entry.Key.ToString()),
                                         (entry.Value == null ? (string)null : OperationTextRestrictor.TruncateString(entry.Value.ToString())));
                }
            }

            return returnDictionary;
        }

        /// <summary>
        /// Converts a dictionary to a hashtable.
        /// </summary>
        /// <param name="lookup">The dictionary.</param>
        /// <returns>Converted hashtable.</returns>
        public static Hashtable DictionaryToHashtable(IDictionary<string, string> lookup)
        {
            // Returns an empty hashtable, never null, when the input is null.
            Hashtable returnHashtable = new Hashtable();

            if (lookup != null)
            {
                foreach (KeyValuePair<string, string> entry in lookup)
                {
                    // Hashtable.Add throws on a null key. Duplicate keys cannot arise, because the
                    // source is a dictionary.
                    returnHashtable.Add(entry.Key, entry.Value);
                }
            }

            return returnHashtable;
        }
    }
}
