/*
 * Converts DateTime values to local time, for values given directly and for values held inside
 * objects, arrays and dictionaries. ToLocalTime returns a new array that lines up position by
 * position with its input. Plain DateTime values are replaced, and dictionaries are rebuilt as new
 * instances of their own type. Any other object has its public properties rewritten through
 * reflection and is returned as the same instance. ConvertDictionary and ToLocalTime call each
 * other to convert keys and values at any depth.
 */
namespace Obrotro.Host.Sdk.Utility
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;

    public static class TimeConversion
    {
        public static object[] ToLocalTime(params object[] values)
        {
            if (values == null)
            {
                // A null array is returned as null rather than as an empty array.
                return values;
            }

            var results = new List<object>();

            foreach (var value in values)
            {
                if (value == null)
                {
                    // Null entries are kept, so result[i] still matches values[i].
                    results.Add(null);
                    continue;
                }

                Type type = value.GetType();

                //Simple type
                if (type == typeof (DateTime))
                {
                    var time = (DateTime) value;
                    results.Add(time.ToLocalTime());
                    continue;
                }
                if (type == typeof (DateTime?))
                {
                    var time = (DateTime?) value;
                    results.Add(time.HasValue ? time.Value.ToLocalTime() : (DateTime?) null);
                    continue;
                }

                //Dictionary
                if (type.GetInterface("IDictionary") != null)
                {
                    // The original dictionary is not changed. A new one of the same type, built by
                    // ConvertDictionary, takes its place in the results.
                    var dictionary = value as IDictionary;
                    IDictionary newDictionary = ConvertDictionary(dictionary, type);

                    results.Add(newDictionary);
                    continue;
                }

                //Custom type
                foreach (var property in type.GetProperties())
                {
                    Type propertyType = property.PropertyType;
                    if (propertyType.IsArray )
                    {
                        //Array
                        var propertyValue = property.GetValue(value, null) as Array;
                        if (propertyValue == null)
                        {
                            // A null array property is left as it is.
                            continue;
                        }

                        // Converts each element through a one-item call and takes [0]. For
                        // example, a DateTime[] holding two UTC times becomes a new DateTime[2]
                        // holding both as local times, and that array is assigned back to the
                        // property.
                        Array newArray = Array.CreateInstance(property.PropertyType.GetElementType(), propertyValue.Length);
                        for (int i = 0; i < propertyValue.Length; i++)
                        {
                            newArray.SetValue(TimeConversion.ToLocalTime(propertyValue.GetValue(i))[0], i);
                        }
                        property.SetValue(value, newArray, null);

                        continue;
                    }

                    //Dictionary-based property
                    if (propertyType.GetInterface("IDictionary") != null)
                    {
                        var dictionary = property.GetValue(value, null) as IDictionary;
                        IDictionary newDictionary = ConvertDictionary(dictionary, propertyType);

                        // A null dictionary property stays null.
                        if (newDictionary != null)
                        {
                            property.SetValue(value, newDictionary, null);
                        }

                        continue;
                    }

                    if (propertyType == typeof(DateTime) || propertyType == typeof(DateTime?))
                    {
                        //Date-time Property
                        if (property.CanWrite)
                        {
                            // GetValue boxes the value. A boxed DateTime takes the DateTime
                            // branch, and a null DateTime? takes the null branch. Read-only date
                            // properties keep their original value.
                            property.SetValue(value, ToLocalTime(property.GetValue(value, null))[0], null);
                        }
                        continue;
                    }
                    
                    // Recursion only enters types in "Obrotro." namespaces, so framework types
                    // such as string or Guid are not walked. Other properties are left alone.
                    if ( propertyType.Namespace != null && propertyType.Namespace.StartsWith("Obrotro.", StringComparison.Ordinal))
                    {
                        //Recursive property handling for Obrotro classes
                        object convertedValue = ToLocalTime(property.GetValue(value, null))[0];
                        // For class-typed values, the recursive call has already changed the
                        // nested object in place, so its dates are converted even when this
                        // property has no setter.
                        if (property.CanWrite)
                        {
                            property.SetValue(value, convertedValue, null);
                        }
                        continue;
                    }
                }

                // The same instance is added after its changes in place. Properties of any other
                // type, such as strings, Guids or lists, are not touched.
                results.Add(value);
            }

            return results.ToArray();
        }

        /// <summary>
        /// Returns null for a null input. Otherwise it builds a new dictionary through
        /// dictionaryType's parameterless constructor and converts both keys and values. It writes
        /// through the indexer, so two keys that convert to equal values leave only the later
        /// entry.
        /// </summary>
        private static IDictionary ConvertDictionary(IDictionary dictionary, Type dictionaryType)
        {
            if (dictionary != null)
            {
                // If the constructed object is not an IDictionary, the method returns null without
                // copying anything.
                IDictionary newDictionary = dictionaryType.GetConstructor(Type.EmptyTypes).Invoke(null) as IDictionary;

                if (newDictionary != null)
                {
                    foreach (var key in dictionary.Keys)
                    {
                        if (dictionary[key] != null)
                        {
                            newDictionary[ToLocalTime(key)[0]] = ToLocalTime(dictionary[key])[0];
                            continue;
                        }

                        newDictionary[ToLocalTime(key)[0]] = dictionary[key];
                    }
                }
                return newDictionary;
            }

            return null;
        }
    }
}
