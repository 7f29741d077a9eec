/*
 * Converts DateTime values to local time, both when passed directly and when held in properties of
 * the objects passed in, and returns one result per input in the same order. Dictionaries are
 * rebuilt as new instances of the same type by ConvertDictionary, which calls back into
 * ToLocalTime for each key and value. Any other object is changed in place through reflection, and
 * its array, dictionary, DateTime and Obrotro-namespace properties are converted in turn. Because
 * of the recursion, nested objects are changed on the same instances the caller holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Obrotro.Configuration.Sdk.Utility
{
    /// <summary>
    /// Utility to convert the time value (DateTime) to local time(support only one level deeper). 
    /// </summary>
    public static class TimeConversion
    {

        /// <summary>
        /// Convert the time value to local time
        /// </summary>
        public static object[] ToLocalTime(params object[] values)
        {
            // A null array comes back as null, not as an empty array.
            if (null == values)
            {
                return values;
            }

            List<object> returnList = new List<object>();
            foreach (object value in values)
            {
                if (null == value)
                {
                    // Null entries keep their slot, so output index i always matches input index
                    // i.
                    returnList.Add(null);
                    continue;
                }
                Type type = value.GetType();

                if (type == typeof(DateTime))
                {
                    DateTime currentTime = (DateTime)value;
                    // DateTime.ToLocalTime depends on Kind: a Utc value is shifted, a Local value
                    // is returned unchanged, and an Unspecified value is treated as UTC.
                    returnList.Add(currentTime.ToLocalTime());
                }
                else if (type == typeof(Nullable<DateTime>))
                {
                    Nullable<DateTime> currentTime = (Nullable<DateTime>)value;
                    returnList.Add(currentTime.HasValue ? currentTime.Value.ToLocalTime() : currentTime);

                }
                else if (type.GetInterface(@"IDictionary") != null)
                {
                    // The dictionary test is a lookup by interface name on the runtime type.
                    IDictionary dictionary = (value as IDictionary);
                    // The original dictionary is left as it was; only the rebuilt copy goes into
                    // the result.
                    IDictionary temp = ConvertDictionary(dictionary, type);
                    returnList.Add(temp);
                }
                else
                {
                    PropertyInfo[] propertyInfos = type.GetProperties();
                    foreach (PropertyInfo propertyInfo in propertyInfos)
                    {
                        Type propertyType = propertyInfo.PropertyType;
                        if (propertyType.IsArray)
                        {
                            Array inputArray = propertyInfo.GetValue(value, null) as Array;
                            if (inputArray != null)
                            {
                                // Each element goes through ToLocalTime on its own, and [0] takes
                                // its single result into a fresh array of the property's element
                                // type.
                                Array outputArray = Array.CreateInstance(propertyInfo.PropertyType.GetElementType(), inputArray.Length);
                                for (int i = 0; i < inputArray.Length; i++)
                                {
                                    outputArray.SetValue(ToLocalTime(inputArray.GetValue(i))[0], i);
                                }

                                propertyInfo.SetValue(value, outputArray, null);
                            }

                        }
                        else if (propertyType.GetInterface(@"IDictionary") != null)
                        {
                            IDictionary inputDictionary = propertyInfo.GetValue(value, null) as IDictionary;
                            IDictionary outputDictionary = ConvertDictionary(inputDictionary, propertyType);
                            if (outputDictionary != null)
                            {
                                propertyInfo.SetValue(value, outputDictionary, null);
                            }

                        }
                        else if (propertyType == typeof(DateTime) || propertyType == typeof(Nullable<DateTime>)
                             || ((propertyType.Namespace != null) && propertyType.Namespace.StartsWith(@"Obrotro.", StringComparison.Ordinal)))
                        {
                            // Types in the Obrotro namespaces are walked recursively, which
                            // changes their properties in place on the shared instance.
                            object convertedValue = ToLocalTime(propertyInfo.GetValue(value, null))[0];
                            // A read-only property is still walked, so a nested Obrotro object it
                            // returns is converted in place even though the property itself is
                            // never reassigned.
                            if (propertyInfo.CanWrite)
                            {
                                propertyInfo.SetValue(value, convertedValue, null);
                            }
                        }
                    }                   
                    // The same instance is returned, now changed, not a copy.
                    returnList.Add(value);

                }
            }

            return returnList.ToArray();
        }

        private static IDictionary ConvertDictionary(IDictionary dictionary, Type dictionaryType)
        {
            if (dictionary != null)
            {
                // The new dictionary is built with the public parameterless constructor of the
                // same concrete type.
                IDictionary temp = dictionaryType.GetConstructor(Type.EmptyTypes).Invoke(null) as IDictionary;
                if (temp != null)
                {
                    foreach (object key in dictionary.Keys)
                    {
                        // recursively check the value is DateTime type or not.
                        if (dictionary[key] != null)
                        {
                            // Keys are converted too, so a DateTime key is stored under its local
                            // value; if two keys convert to the same value, the later one
                            // overwrites the earlier.
                            temp[ToLocalTime(key)[0]] = ToLocalTime(dictionary[key])[0];
                        }
                        else
                        {
                            temp[ToLocalTime(key)[0]] = dictionary[key];
                        }
                    }
                }

                return temp;

            }

            // A null dictionary gives null, and the caller then keeps the property's existing
            // value.
            return null;
        }
    }

}
