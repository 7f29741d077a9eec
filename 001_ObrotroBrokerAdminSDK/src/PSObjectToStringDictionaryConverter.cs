/*
 * Converts a PowerShell-wrapped dictionary into a Dictionary<string, string>, trying three input
 * shapes in turn.
 */
namespace Obrotro.Broker.Admin.SDK
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Management.Automation;

	/// <summary>
	/// Converts a PowerShell object holding a dictionary or hash table into a string dictionary.
	/// </summary>
	public static class PSObjectToStringDictionaryConverter
	{
		public static Dictionary<string, string> Convert(PSObject inputData)
		{
			// An exact Dictionary<string, string> is returned as the same instance, not copied.
			Dictionary<string, string> result = inputData.BaseObject as Dictionary<string, string>;
			if (result == null)
			{
				IDictionary<string, string> dictionary = inputData.BaseObject as IDictionary<string, string>;
				if (dictionary != null)
				{
					result = new Dictionary<string, string>(dictionary);
				}
				else
				{
					Hashtable table = inputData.BaseObject as Hashtable;
					if (table != null)
					{
						result = new Dictionary<string, string>();
						foreach (DictionaryEntry entry in table)
						{
							// Either cast throws InvalidCastException on a non-string key or
							// value.
							result[(string)entry.Key] = (string)entry.Value;
						}
					}
				}
			}
			// Null when the base object matches none of the three shapes.
			return result;
		}
	}
}
