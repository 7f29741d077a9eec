/*
 * Converts DateTime values to local time, whether passed directly or found in dictionaries,
 * arrays, and properties whose types are DateTime or come from an "Obrotro." namespace.
 * ToLocalTime handles each input value and calls itself for nested values, while ConvertDictionary
 * builds a same-typed dictionary and sends each key and value back through ToLocalTime. Objects
 * are changed in place through their properties and returned as the same instance, while DateTime
 * values and dictionaries come back as new values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Obrotro.ConfigurationLogging.Sdk.Utility
{
    /// <summary>
    /// Helper methods for converting the UTC times in returned objects into local times.
    /// </summary>
    public static class TimeConversion
    {
        /// <summary>
        /// Converts DateTime in ConfigurationLoggingSDK Datamodel objects in an objects array to local time.
        /// </summary>
        /// <param name="values">The input object array</param>
        /// <returns>The converted object array</returns>
        public static object[] ToLocalTime(params object[] values)
        {
            // A null array is returned as null rather than as an empty array.
            if (values == null)
            {
                return values;
            }

            List<object> results = new List<object>();
            foreach (object value in values)
            {
                // Null elements keep their position, so the result lines up with the input index
                // by index; the recursive calls rely on this when they read element [0].
                if (value == null)
                {
                    results.Add(null);
                }
                else
                {
                    Type valueType = value.GetType();
                    if (valueType == typeof(DateTime))
                    {
                        DateTime date = (DateTime)value;
                        // DateTime.ToLocalTime treats Unspecified kind as UTC and leaves Local
                        // kind unchanged; for example, 12:00 UTC becomes 14:00 in a UTC+2 zone.
                        results.Add(date.ToLocalTime());
                    }
                    else if (valueType == typeof(DateTime?))
                    {
                        DateTime? date = (DateTime?)value;
                        results.Add(date.HasValue ? date.Value.ToLocalTime() : date);
                    }
                    else if (valueType.GetInterface("IDictionary") != null)
                    {
                        IDictionary dictionary = value as IDictionary;
                        IDictionary localDictionary = ConvertDictionary(dictionary, valueType);
                        results.Add(localDictionary);
                    }
                    else
                    {
                        /*
                         * All the properties with DateTime / NullableDateTime values in the model objects
                         * are in the Obrotro.* namespace, so the namespaces of the property types are checked
                         * instead of the actual properties.
                         */
                        foreach (PropertyInfo info in valueType.GetProperties())
                        {
                            // The checks run in order: arrays first, then dictionaries, then
                            // DateTime or "Obrotro." types; properties of any other type are not
                            // touched.
                            var prop = info.PropertyType;
                            if (prop.IsArray)
                            {
                                var arrayValue = info.GetValue(value, null) as Array;
                                if (arrayValue != null)
                                {
                                    // A new array of the declared element type is filled element
                                    // by element and then assigned back to the property.
                                    Array localArrayValue = Array.CreateInstance(info.PropertyType.GetElementType(), arrayValue.Length);

                                    for (int i = 0; i < arrayValue.Length; ++i)
                                    {
                                        localArrayValue.SetValue((ToLocalTime(arrayValue.GetValue(i))[0]), i);
                                    }
                                    info.SetValue(value, localArrayValue, null);
                                }   
                            }
                            else if (prop.GetInterface("IDictionary") != null)
                            {
                                IDictionary dictionary = info.GetValue(value, null) as IDictionary;
                                IDictionary localDictionary = ConvertDictionary(dictionary, prop);

                                if (localDictionary != null)
                                {
                                    info.SetValue(value, localDictionary, null);
                                }
                            }
                            else if (prop == typeof(DateTime) || prop == typeof(DateTime?) ||
                                    (prop.Namespace != null && prop.Namespace.StartsWith("Obrotro.", StringComparison.Ordinal)))
                            {
                                // For an "Obrotro." type, the nested object is converted in place
                                // during this call, so the change takes effect even when the
                                // property cannot be written back.
                                object convertedValue = ToLocalTime(info.GetValue(value, null))[0];
                                if (info.CanWrite)
                                {
                                    info.SetValue(value, convertedValue, null);
                                }
                            }
                        }
                        // The original instance is returned, now holding the converted values.
                        results.Add(value);
                    }
                }
            }

            return results.ToArray();
        }

        private static IDictionary ConvertDictionary(IDictionary dictionary, Type dictionaryType)
        {
            if (dictionary != null)
            {
                // The copy is built from the parameterless constructor of the runtime type; if the
                // result is not an IDictionary, null is returned and the caller keeps the
                // original.
                IDictionary localDictionary = dictionaryType.GetConstructor(Type.EmptyTypes).Invoke(null) as IDictionary;

                if (localDictionary != null)
                {
                    foreach (object key in dictionary.Keys)
                    {
                        if (dictionary[key] != null)
                        {
                            // Keys are converted as well, so DateTime keys become local times; if
                            // two keys convert to the same value, the later one overwrites the
                            // earlier one.
                            localDictionary[ToLocalTime(key)[0]] = ToLocalTime(dictionary[key])[0];
                        }
                        else
                        {
                            // Null values are copied as they are, and only the key is converted.
                            localDictionary[ToLocalTime(key)[0]] = dictionary[key];
                        }
                    }
                }

                return localDictionary;
            }

            return null;
        }
    }
}
