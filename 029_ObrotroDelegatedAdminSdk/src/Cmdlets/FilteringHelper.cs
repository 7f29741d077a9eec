using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Reflection;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets
{
    /// <summary>
    /// Provides helpers for reading cmdlet parameters and filter variables.
    /// </summary>
    public static class FilteringHelper
    {
        /// <summary>
        /// Retrieves a variable that was bound as a parameter at runtime.
        /// </summary>
        /// <typeparam name="T">The variable type.</typeparam>
        /// <param name="cmdlet">The cmdlet in which the bound parameters reside.</param>
        /// <param name="name">The name of the variable.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>The parameter that was bound.</returns>
        public static T GetParameter<T>(PSCmdlet cmdlet, string name, T defaultValue)
        {
            object value;
            if (cmdlet.MyInvocation.BoundParameters.TryGetValue(name, out value))
            {
                // Throws InvalidCastException when the bound value is not a T; the default applies
                // only to unbound parameters.
                return (T)value;
            }

            return defaultValue;
        }

        public static bool GetSwitchParameter(PSCmdlet cmdlet, string name)
        {
            object value;
            if (cmdlet.MyInvocation.BoundParameters.TryGetValue(name, out value))
            {
                return ((SwitchParameter)value).ToBool();
            }
            return false;
        }

        public static string RemoteOperationName(PSCmdlet cmdlet)
        {
            // Example: "Get-AdminRole" becomes "GetRole".
            return cmdlet.MyInvocation.MyCommand.Name.Replace("-Admin", string.Empty);
        }

        public static string CmdletVerb(Cmdlet cmdlet)
        {
            var attr = (CmdletAttribute)Attribute.GetCustomAttribute(cmdlet.GetType(), typeof(CmdletAttribute));
            if (attr == null)
            {
                throw new InvalidOperationException("Cannot find CmdletAttribute");
            }
            return attr.VerbName;
        }

        /// <summary>
        /// Retrieves the named arguments and paramater values passed to the cmdlet on command line.
        /// </summary>
        /// <param name="cmdlet">The cmdlet from which to retrieve the parameters.</param>
        /// <returns>A dictionary of parameter name to parameter value</returns>
        public static Dictionary<string, object> GetParameters(PSCmdlet cmdlet)
        {
            var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var cmdletType = cmdlet.GetType();

            foreach (var item in cmdlet.MyInvocation.BoundParameters)
            {
                // Only parameters whose property carries FilterParameterAttribute are kept; all
                // others are dropped silently.
                var property = cmdletType.GetNearestProperty(item.Key);
                if (property != null)
                {
                    var filterParamAttr = Attribute.GetCustomAttribute(property, typeof(FilterParameterAttribute));
                    if (filterParamAttr != null)
                    {
                        parameters[item.Key] = item.Value;
                    }
                }
            }

            ToUniversalTime(parameters);

            return parameters;
        }

        public static Dictionary<string, object> GetFilterVariables(PSCmdlet cmdlet)
        {
            var results = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

            // Have to use the filter statement to get the variable names because they're not
            // exposed with property wrappers marked with the FilterParameter attribute.
            object filter;
            // An unbound, null-string or empty Filter yields an empty dictionary.
            if (!cmdlet.MyInvocation.BoundParameters.TryGetValue("Filter", out filter) ||
                string.IsNullOrEmpty(filter.ToString()))
            {
                return results;
            }

            // parse the filter with powershell's lexer
            Collection<PSParseError> errors;
            // Parse errors are ignored; whatever tokens were produced are still used.
            Collection<PSToken> tokens = PSParser.Tokenize(filter.ToString(), out errors);

            foreach (PSToken token in tokens)
            {
                // $null, $true and $false are literals rather than session variables, so they are
                // skipped.
                if (token.Type == PSTokenType.Variable &&
                    !token.Content.Equals("null", StringComparison.OrdinalIgnoreCase) &&
                    !token.Content.Equals("true", StringComparison.OrdinalIgnoreCase) &&
                    !token.Content.Equals("false", StringComparison.OrdinalIgnoreCase))
                {
                    object value = UnwrapPSObject(cmdlet.GetVariableValue(token.Content));

                    if (value != null && value.GetType() == typeof(object[]))
                    {
                        // Untyped PowerShell arrays are narrowed to the type of their first
                        // element so they can be serialized.
                        value = MakeExplicitlyTypedArray((object[])value);
                    }

                    if (value is Guid[])
                    {
                        var gvalue = (Guid[])value;
                        // Guid arrays are sent as strings.
                        value = gvalue.Select((g) => g.ToString()).ToArray();
                    }

                    if (!IsTransferrable(value))
                    {
                        cmdlet.WriteDebug(string.Format(CultureInfo.InvariantCulture,
                            "Unable to transfer ${0} as type {1}", token.Content, value.GetType()));
                        // Values that cannot be serialized are sent as their ToString text.
                        value = value.ToString();
                    }

                    results["$" + token.Content] = value;
                }
                if (token.Type == PSTokenType.String)
                {
                    // We don't have enough information here to decide if this value
                    // 'should' be converted. This is simply the best guess.
                    // For example, a string could be '6/31/2000', which looks
                    // like it might convert, but really isn't a date
                    DateTime tryDate;
                    // String literals that parse as dates are also sent under a "$$date:" key,
                    // which uses the current culture. The original string token stays in the
                    // filter.
                    if (DateTime.TryParse(token.Content, out tryDate))
                    {
                        results["$$date:" + token.Content] = tryDate;
                    }
                }
            }

            ToUniversalTime(results);

            return results;
        }


        public static void ToUniversalTime(IDictionary<string, object> values)
        {
            if (values != null)
            {
                // A copy is iterated because writing into the dictionary during enumeration would
                // throw.
                foreach (var item in new Dictionary<string, object>(values))
                {
                    var dateValue = item.Value as DateTime?;
                    if (dateValue.HasValue)
                    {
                        var sourceDate = dateValue.Value;
                        if (sourceDate.Kind != DateTimeKind.Utc)
                        {
                            // Dates of Local or Unspecified kind are both treated as local time
                            // when converted.
                            values[item.Key] = dateValue.Value.ToUniversalTime();
                        }
                    }
                }
            }
        }

        public static void SubsetProperties(Object[] original, string[] properties)
        {
            // input must be valid
            if (properties == null || properties.Length == 0)
            {
                return;
            }

            Type currentType = null;
            string typeName = string.Empty;
            var resultProperties = new List<PropertyInfo>();

            for (int i = 0; i < original.Length; i++)
            {
                var obj = original[i];
                if (obj != null)
                {
                    var getType = obj.GetType();
                    // Property lookup and the type name are cached per run of same-typed objects,
                    // and rebuilt whenever the type changes.
                    if (getType != currentType)
                    {
                        var sb = new System.Text.StringBuilder(getType.FullName);
                        sb.Append('#');
                        currentType = getType;

                        resultProperties.Clear();
                        foreach (var inputProperty in properties)
                        {
                            const BindingFlags flags = BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                            var prop = getType.GetNearestProperty(inputProperty, flags);
                            if (prop != null)
                            {
                                if (resultProperties.Count > 0)
                                {
                                    sb.Append(',');
                                }
                                sb.Append(prop.Name);
                                resultProperties.Add(prop);
                            }
                        }

                        // Example: a Foo.Bar with properties Name and Uid yields
                        // "Foo.Bar#Name,Uid". Requested names that don't match are left out.
                        typeName = sb.ToString();
                    }

                    // move the object into the 'BaseObject' property
                    // so we can access the new properties
                    var psobj = new PSObject(new SubsetOfProperties(obj));

                    // add the requested properties with their values
                    // to the new output.
                    foreach (var prop in resultProperties)
                    {
                        var value = prop.GetValue(obj, null);
                        psobj.Properties.Add(new PSNoteProperty(prop.Name, value));
                    }

                    // override the generic/old type information by
                    // inserting new type info
                    psobj.TypeNames.Insert(0, typeName);

                    // return our new PSObject
                    original[i] = psobj;
                }
            }
        }

        /// <summary>
        /// Gets a property from a type or the nearest of its base types.
        /// </summary>
        /// <param name="type">the type from which to retrieve the property.</param>
        /// <param name="name">The property name to look for.</param>
        /// <returns>The found property or null.</returns>
        private static PropertyInfo GetNearestProperty(this Type type, string name)
        {
            return GetNearestProperty(type, name, BindingFlags.Instance | BindingFlags.Public);
        }

        private static PropertyInfo GetNearestProperty(this Type type, string name, BindingFlags flags)
        {
            // DeclaredOnly together with walking up the base types makes the most-derived
            // declaration win, which avoids AmbiguousMatchException on hidden properties.
            flags |= BindingFlags.DeclaredOnly;
            do
            {
                var result = type.GetProperty(name, flags);
                if (result != null)
                {
                    return result;
                }
                type = type.BaseType;
            } while (type != null);

            return null;
        }

        private static Array MakeExplicitlyTypedArray(object[] source)
        {
            source = Array.ConvertAll(source, UnwrapPSObject);

            // determine the type of the first non-null element of the array
            object firstValue = Array.Find(source, (object val) => val != null) ?? string.Empty;

            try
            {
                // attempt to create an explicitly typed array from the given values.
                Array result = Array.CreateInstance(firstValue.GetType(), source.Length);
                // Mixed element types throw here and fall through to string conversion.
                source.CopyTo(result, 0);
                return result;
            }
            catch (ArrayTypeMismatchException)
            {
            }
            catch (InvalidCastException)
            {
            }

            // Can't convert, box each element back in a string.
            return Array.ConvertAll(source, val => val != null ? val.ToString() : null);
        }

        /// <summary>
        /// If the given object is a PSObject then return the BaseObject, otherwise, return the input.
        /// </summary>
        private static object UnwrapPSObject(object obj)
        {
            var ps = obj as PSObject;
            return ps != null ? ps.BaseObject : obj;
        }

        private static bool IsTransferrable(object val)
        {
            if (val == null)
            {
                return true;
            }

            Type actual = val.GetType();
            if (actual.IsArray)
            {
                // An array counts as transferrable when its declared element type is, so object[]
                // reaches the attribute check.
                actual = actual.GetElementType();
            }

            if (actual.IsEnum || actual == typeof(Guid) || actual == typeof(TimeSpan))
            {
                return true;
            }

            switch (Type.GetTypeCode(actual))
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
                    var dataContractAttr =
                        Attribute.GetCustomAttribute(actual, typeof(DataContractAttribute));
                    // Other types are transferrable only when they carry DataContractAttribute.
                    return dataContractAttr != null;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class FilterParameterAttribute : System.Attribute { }
}
