using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using System.Text;

using Obrotro.Host.Sdk.Utility;

namespace Obrotro.Host.Sdk.Cmdlets
{
    /// <summary>
    /// Static helpers shared by the Get cmdlets: reading bound parameters, collecting filter
    /// variables, converting dates to UTC and trimming output objects to chosen properties.
    /// </summary>
    public static class FilteringHelper
    {
        /// <summary>
        /// Get the parameter value from parameter set.
        /// </summary>
        /// <typeparam name="T">The parameter type</typeparam>
        /// <param name="cmdlet">The powershell cmdlet instance</param>
        /// <param name="name">The name of parameter</param>
        /// <param name="defaultValue">The default value of parameter</param>
        /// <returns>The value of specified parameter, return default value if not exist.</returns>
        public static T GetParameter<T>(PSCmdlet cmdlet, string name, T defaultValue)
        {
            object value;
            //NOTE: Using invocation-bound parameters for dynamic parameters.
            //Otherwise, the user won't won't be able to see the values applied to
            //the DynamicParameter's MyCommand.
            if (cmdlet.MyInvocation.BoundParameters.TryGetValue(name, out value))
                return (T)value;
            return defaultValue;
        }

        /// <summary>
        /// Get the switch parameter value from parameter set.
        /// </summary>
        /// <param name="cmdlet">The powershell cmdlet instance.</param>
        /// <param name="name">The name of parameter.</param>
        /// <returns>The value of specified parameter, return false if not exist.</returns>
        public static bool GetSwitchParameter(PSCmdlet cmdlet, string name)
        {
            object value;
            //NOTE: Using invocation-bound parameters for dynamic parameters.
            //Otherwise, the user won't won't be able to see the values applied to
            //the DynamicParameter's MyCommand.
            if (cmdlet.MyInvocation.BoundParameters.TryGetValue(name, out value))
                return ((SwitchParameter)value).ToBool();
            return false;
        }

        public static string RemoteOperationName(PSCmdlet cmdlet)
        {
            // Removes every occurrence of "-Hyp", so for example "Get-HypThing" becomes
            // "GetThing".
            return cmdlet.MyInvocation.MyCommand.Name.Replace("-Hyp", string.Empty);
        }

        public static string CmdletVerb(Cmdlet cmdlet)
        {
            // Only the attribute on the runtime type is looked up, so a cmdlet class without one
            // throws below.
            CmdletAttribute cmdletAttribute = (CmdletAttribute)Attribute.GetCustomAttribute(cmdlet.GetType(), typeof(CmdletAttribute));
            if (cmdletAttribute == null)
                throw new InvalidOperationException("Cannot find CmdletAttribute");
            return cmdletAttribute.VerbName;
        }

        /// <summary>
        /// Gets the cmdlet's parameter values.
        /// These will only include the [FilterParameter] attributes.
        /// </summary>
        /// <remarks>
        /// NOTE: Using invocation-bound parameters for all.
        /// Otherwise, the user won't won't be able to see the values applied to
        /// the DynamicParameter's MyCommand.
        /// </remarks>
        public static Dictionary<string, object> GetParameters(PSCmdlet cmdlet)
        {
            var result = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

            var instanceType = cmdlet.GetType();

            // Get all properties with [FilterParameter] attribute (and any defined by base classes)
            foreach (var keyValue in cmdlet.MyInvocation.BoundParameters)
            {
                // Only bound parameters that map to a public instance property carrying
                // FilterParameterAttribute are kept; the rest are dropped.
                var property = GetNearestProperty(instanceType, keyValue.Key);
                if (property != null)
                {
                    var attribute = Attribute.GetCustomAttribute(property, typeof(FilterParameterAttribute));
                    if (attribute != null)
                        result[keyValue.Key] = keyValue.Value;
                }
            }

            // Local or unspecified DateTime values are sent as UTC so the service compares them in
            // one time zone.
            ToUniversalTime(result);

            return result;
        }

        public static Dictionary<string, object> GetFilterVariables(PSCmdlet cmdlet)
        {
            //Create an empty best-guess value for Filter if not set
            var result = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

            // NOTE: Using invocation-bound parameters for Filter.
            // Otherwise, the user won't won't be able to see the Filter applied to
            // the DynamicParameter's MyCommand.
            object value;
            // An unbound or empty Filter yields an empty dictionary, not null.
            if (!cmdlet.MyInvocation.BoundParameters.TryGetValue("Filter", out value) || string.IsNullOrEmpty(value.ToString()))
                return result;

            Collection<PSParseError> errors;
            // Parse errors are ignored, so a malformed filter still yields whatever tokens were
            // recognised.
            var tokens = PSParser.Tokenize(value.ToString(), out errors);

            foreach (var token in tokens)
            {
                if (token.Type == PSTokenType.Variable)
                {
                    // $null, $true and $false are literals in the filter, not caller variables, so
                    // they are skipped.
                    if (!token.Content.Equals("null", StringComparison.OrdinalIgnoreCase) &&
                        !token.Content.Equals("true", StringComparison.OrdinalIgnoreCase) &&
                        !token.Content.Equals("false", StringComparison.OrdinalIgnoreCase))
                    {
                        var val = UnwrapPSObject(cmdlet.GetVariableValue(token.Content));
                        if (val != null)
                        {
                            var valType = val.GetType();
                            // An untyped object[] is retyped from its first non-null element so it
                            // can be sent as a typed array.
                            if (valType == typeof(object[]))
                                val = MakeExplicitlyTypedArray((object[])val);
                        }

                        Guid[] g = val as Guid[];
                        // Guid arrays are sent as string arrays.
                        if (g != null)
                            val = g.Select(g2 => g2.ToString()).ToArray();

                        // Anything the service cannot transfer is sent as its ToString() text, and
                        // a debug line records the fallback.
                        if (!IsTransferrable(val))
                        {
                            cmdlet.WriteDebug(string.Format(CultureInfo.InvariantCulture, "Unable to transfer ${0} as type {1}", token.Content, val.GetType()));
                            val = val.ToString();
                        }

                        // Keys keep the "$" prefix so they match the variable tokens in the filter
                        // text.
                        result["$" + token.Content] = val;
                    }
                }
                else if (token.Type == PSTokenType.String)
                {
                    //See if this is a datetime
                    DateTime dt;
                    // Every string literal that parses as a date under the current culture is also
                    // sent as a DateTime keyed "$$date:" plus the literal text.
                    if (DateTime.TryParse(token.Content, out dt))
                    {
                        result["$$date:" + token.Content] = dt;
                    }
                }
            }

            ToUniversalTime(result);

            return result;
        }
        /// <summary>
        /// Rewrites non-UTC DateTime values in place; null input does nothing.
        /// </summary>
        public static void ToUniversalTime(IDictionary<string, object> values)
        {
            if (values != null)
            {
                //Make a copy of the values as we will be modifying it
                foreach (var kvp in new Dictionary<string, object>(values))
                {
                    //Unfortunately, its a shame we have to box DateTime to a Nullable<DateTime>
                    Nullable<DateTime> dt = kvp.Value as Nullable<DateTime>;
                    // Unspecified Kind is treated as local time by ToUniversalTime.
                    if (dt.HasValue && dt.Value.Kind != DateTimeKind.Utc)
                        values[kvp.Key] = dt.Value.ToUniversalTime();
                }
            }
        }

        //Accepts and mutates an array of object to be subset of original properties.
        public static void SubsetProperties(object[] original, string[] properties)
        {
            //Nothing to do if no requested specific sub-properties of original
            if (properties == null || properties.Length == 0)
                return;

            Type lastType = null;
            string combinedTypeName = string.Empty;
            List<PropertyInfo> propertiesToMigrate = new List<PropertyInfo>();

            //Iterate through original
            for (int i = 0; i < original.Length; i++)
            {
                object obj = original[i];

                //Nothing to do if null
                if (obj == null)
                    continue;

                Type thisType = obj.GetType();

                //Based on the type of this entry, build a Subset type name
                //Cache this combined type name so we don't have rebuild it for each entry.
                if (thisType != lastType)
                {
                    StringBuilder combinedTypeNameBuilder = new StringBuilder(thisType.FullName);
                    combinedTypeNameBuilder.Append('#');
                    lastType = thisType;
                    propertiesToMigrate.Clear();

                    foreach (var propName in properties)
                    {
                        BindingFlags flags = BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                        // Names match case-insensitively, and requested names the type lacks are
                        // silently dropped.
                        PropertyInfo fi = GetNearestProperty(thisType, propName, flags);
                        if (fi != null)
                        {
                            if (propertiesToMigrate.Count > 0)
                                combinedTypeNameBuilder.Append(',');
                            combinedTypeNameBuilder.Append(fi.Name);
                            propertiesToMigrate.Add(fi);
                        }
                    }
                    // For example, type A.B with properties Name and Id gives the type name
                    // "A.B#Name,Id".
                    combinedTypeName = combinedTypeNameBuilder.ToString();
                }

                //Build a PSObject around the original object
                //Note: We use an embedded type otherwise .NET just does a shallow overlay,
                //so the object retains its original type.
                PSObject psObj = new PSObject(new SubsetOfProperties(obj));
                foreach (PropertyInfo fi in propertiesToMigrate)
                {
                    //Migrate the selected properties to become PowerShell NoteProperties
                    object ofi = fi.GetValue(obj, null);
                    psObj.Properties.Add(new PSNoteProperty(fi.Name, ofi));
                }
                //Add our custom typename decorator
                psObj.TypeNames.Insert(0, combinedTypeName);

                //Mutate original
                original[i] = psObj;
           }
        }

        /// <summary>
        /// Gets the nearest declared property from the inheritance hierarchy. 
        /// 1st instance in list and first property return by GetProperty is used.
        /// </summary>
        /// <param name="type"> The type.</param>
        /// <param name="name">The name.</param>
        /// <returns>The best matching property.
        /// </returns>
        private static PropertyInfo GetNearestProperty(this Type type, string name)
        {
            return GetNearestProperty(type, name, BindingFlags.Instance | BindingFlags.Public);
        }

        /// <summary>
        /// DeclaredOnly with a walk up the base chain returns the most derived declaration and
        /// avoids AmbiguousMatchException when a property is hidden with new.
        /// </summary>
        private static PropertyInfo GetNearestProperty(this Type type, string name, BindingFlags flags)
        {
            flags |= BindingFlags.DeclaredOnly;

            for (; type != null; type = type.BaseType)
            {
                PropertyInfo info = type.GetProperty(name, flags);
                if (info != null)
                    return info;
            }
            return null;
        }

        /// <summary>
        /// Builds an array typed after the first non-null element; an all-null array becomes
        /// string[].
        /// </summary>
        private static Array MakeExplicitlyTypedArray(object[] source)
        {
            //unwrap psobject in the source array
            source = Array.ConvertAll(source, UnwrapPSObject);
            object firstNonNull = Array.Find(source, val => null != val) ?? string.Empty;
            //emptystring will be convereted to type string[]
            //other types T will have T[]
            //may not throws exception when source contains mixture of IntPtr and GUID
            try
            {
                var retArray = Array.CreateInstance(firstNonNull.GetType(), source.Length);
                // Elements of another type make CopyTo throw, and the code then falls back to
                // strings.
                source.CopyTo(retArray, 0); //use first non-null as type hint
                return retArray;
            }
            catch (ArrayTypeMismatchException)
            {
            }
            catch (InvalidCastException)
            {
            }
            // Mixed element types become a string array, with nulls kept as null.
            return Array.ConvertAll(source, val => (null != val ? val.ToString() : null)); //slow way
        }

        private static object UnwrapPSObject(object obj)
        {
            var pso = obj as PSObject;
            return pso != null ? pso.BaseObject : obj;
        }

        /// <summary>
        /// Filter value with valid sdk types.
        /// According to SdkSerializer in FMA, valid transferrable types are:
        /// 1. the core types (e.g. Float, String)
        /// 2. the direct BCL derived types (GUIDFactory, DateTime, TimeSpan, DateTimeOffset) 
        /// 3. Enumeration 
        /// 4. Array of core/BCL derived types
        /// 5. Data contract type
        /// </summary>
        /// <param name="val">The object to be filtered (e.g. filter variables, properties)</param>
        /// <returns>True if val is transferrable, otherwise return false.</returns>
        private static bool IsTransferrable(object val)
        {
            if (val == null)
                return true;

            var valueType = val.GetType();
            if (valueType.IsArray)
                valueType = valueType.GetElementType();

            if (valueType.IsEnum || valueType == typeof(Guid) || valueType == typeof(TimeSpan))
                return true;

            switch (Type.GetTypeCode(valueType))
            {
                case TypeCode.Boolean:
                case TypeCode.Char:
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.DateTime:
                case TypeCode.String:
                    return true;
                default:
                    // Other types count only if they carry DataContractAttribute.
                    var dataContract = Attribute.GetCustomAttribute(valueType, typeof(System.Runtime.Serialization.DataContractAttribute));
                    return (dataContract != null);
            }
        }
    }


    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class FilterParameterAttribute: Attribute
    {
        /// <summary>
        /// Standard host specification type for the FMA filter parameters.
        /// </summary>
        public FilterParameterAttribute()
        {
        }
    }
}
