using System;
using System.Management.Automation;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Runtime.Serialization;
using PowerShellAttribute = System.Management.Automation.PSObject;
using ParamsDictionary = System.Collections.Generic.Dictionary<string, object>;
using System.Globalization;
using Obrotro.ConfigurationLogging.Sdk.Diagnostics;
using PSParser = System.Management.Automation.PSParser;
using System.Collections.ObjectModel;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    /// <summary>
    /// Helper class used by the various filtering cmdlets.
    /// </summary>
    public static class FilteringHelper
    {
        /// <summary>
        /// Gets the value of the specified parameter, assuming the cmdlet is currently running.
        /// </summary>
        /// <typeparam name="T">value type</typeparam>
        /// <param name="cmdlet">Cmdlet instance</param>
        /// <param name="name">Parameter name</param>
        /// <param name="defaultValue">Value to return if parameter is not specified.</param>
        /// <returns>The parameter value or the default value.</returns>
        public static T GetParameter<T>(PSCmdlet cmdlet, string name, T defaultValue)
        {
            object value;
            // Only parameters actually bound on the command line are seen; the property's default
            // never shows here. A value that is not of type T throws InvalidCastException.
            if (cmdlet.MyInvocation.BoundParameters.TryGetValue(name, out value))
                return (T)value;
            return defaultValue;
        }

        /// <summary>
        /// Gets the value of the specified switch parameter, assuming the cmdlet
        /// is currently running.
        /// </summary>
        /// <param name="cmdlet">Cmdlet instance</param>
        /// <param name="name">Parameter name</param>
        /// <returns>Whether the switch is set.</returns>
        public static bool GetSwitchParameter(PSCmdlet cmdlet, string name)
        {
            object value;
            if (cmdlet.MyInvocation.BoundParameters.TryGetValue(name, out value))
                return ((SwitchParameter)value).ToBool();
            return false;
        }

        /// <summary>
        /// Assuming the indicated cmdlet is running, computes the expected remote
        /// Lib/XML API operation name.
        /// </summary>
        /// <param name="cmdlet">Cmdlet instance</param>
        /// <returns>The remote operation name.</returns>
        public static string RemoteOperationName(PSCmdlet cmdlet)
        {
            // Removes every occurrence of "-Log". For example, "Get-LogSite" becomes "GetSite".
            return cmdlet.MyInvocation.MyCommand.Name.Replace("-Log", String.Empty);
        }

        /// <summary>
        /// Assuming the indicated cmdlet is running, looks up the verb used for
        /// it, whether implicit or explicit.
        /// </summary>
        /// <param name="cmdlet">Cmdlet instance</param>
        /// <returns>The cmdlet verb.</returns>
        public static string CmdletVerb(Cmdlet cmdlet)
        {
            // Reads the attribute from the runtime type, so a subclass without its own
            // CmdletAttribute can still inherit the base class's.
            CmdletAttribute attr = (CmdletAttribute)Attribute.GetCustomAttribute(
                cmdlet.GetType(), (typeof(CmdletAttribute)));
            if (attr == null)
            {
                throw new InvalidOperationException("Cannot find CmdletAttribute");
            }
            return attr.VerbName;
        }

        /// <summary>
        /// Given a cmdlet, retrieves the parameter names and their passed-in values
        /// for parameters that are "operation filter parameters" as decorated with the
        /// FilterParameterAttribute.
        /// </summary>
        /// <param name="cmdlet">PowerShell commandlet instance</param>
        /// <returns>All filter parameter names and values.</returns>
        public static ParamsDictionary GetParameters(PSCmdlet cmdlet)
        {
            // Keys are case-insensitive, matching how PowerShell binds parameter names.
            ParamsDictionary parameters = new ParamsDictionary(StringComparer.OrdinalIgnoreCase);
            Type runningType = cmdlet.GetType();

            foreach (var kvp in cmdlet.MyInvocation.BoundParameters)
            {
                // The property name must match the bound key's casing exactly, because the lookup
                // here does not ignore case. Bound keys without a matching property are skipped.
                PropertyInfo pi = runningType.GetNearestProperty(kvp.Key);
                if (pi == null)
                    continue;
                Attribute filterParamAttribute = Attribute.GetCustomAttribute(
                    pi, typeof(FilterParameterAttribute));
                if (null != filterParamAttribute)
                {
                    parameters[kvp.Key] = kvp.Value;
                }
            }

            // All DateTime filter values leave this method in UTC.
            ToUniversalTime(parameters);
            return parameters;
        }

        /// <summary>
        /// Parses the filter string for variables, looks those variables up, and returns
        /// their values by name.  Each name is prefixed with the unique string "$".
        /// String tokens that parse as dates are also considered variables and are prefixed with "$$date:".
        /// </summary>
        /// <param name="cmdlet">Cmdlet instance</param>
        /// <returns>Variables and their values mapped by prefixed name</returns>
        public static ParamsDictionary GetFilterVariables(PSCmdlet cmdlet)
        {
            ParamsDictionary variables = new ParamsDictionary(StringComparer.OrdinalIgnoreCase);

            object val;
            // Returns an empty map when -Filter is absent, or when its string form is empty.
            if (!cmdlet.MyInvocation.BoundParameters.TryGetValue(
                "Filter", out val) || String.IsNullOrEmpty(val.ToString()))
            {
                return variables;
            }

            Collection<PSParseError> parseErrors;
            // Parse errors are ignored, and whatever tokens were produced are still processed.
            var varTokens = PSParser.Tokenize(val.ToString(), out parseErrors);
            foreach (var token in varTokens)
            {
                // Tokens for $null, $true and $false are treated as literals and are never looked
                // up as variables.
                if (token.Type == PSTokenType.Variable &&
                    !token.Content.Equals("null", StringComparison.OrdinalIgnoreCase) &&
                    !token.Content.Equals("true", StringComparison.OrdinalIgnoreCase) &&
                    !token.Content.Equals("false", StringComparison.OrdinalIgnoreCase))
                {
                    // An unset variable gives null, which is stored as null and counts as
                    // transferrable.
                    object varVal = UnwrapPSObject(cmdlet.GetVariableValue(token.Content));
                    // Only a plain object[], such as a PowerShell @(...) literal, is retyped;
                    // arrays that are already typed pass through unchanged.
                    if (varVal != null && varVal.GetType() == typeof(object[]))
                    {
                        varVal = MakeExplicitlyTypedArray((object[])varVal);
                    }
                    // GUID arrays are sent as string arrays. A single Guid is kept as it is.
                    if (varVal is Guid[])
                    {
                        varVal = ((Guid[])varVal)
                            .Select(g => g.ToString())
                            .ToArray();
                    }

                    // varVal is never null here, because null passes IsTransferrable, so the
                    // GetType and ToString calls below are reached only with a value.
                    if (!IsTransferrable(varVal))
                    {
                        ((Cmdlet)cmdlet).WriteDebug(String.Format(CultureInfo.InvariantCulture,
                            "Unable to transfer ${0} as type {1}", token.Content, varVal.GetType()));
                        varVal = varVal.ToString();
                    }

                    // Each key carries the "$" prefix. For example, the token for $x is stored
                    // under "$x".
                    variables["$" + token.Content] = varVal;
                }

                // Every string literal that parses as a date under the current culture is also
                // captured. For example, '2020-01-31' is stored under "$$date:2020-01-31".
                if (token.Type == PSTokenType.String)
                {
                    DateTime realDate;
                    if (DateTime.TryParse(token.Content, out realDate))
                    {
                        variables["$$date:" + token.Content] = realDate;
                    }
                }
            }

            ToUniversalTime(variables);
            return variables;
        }

        /// <summary>
        /// Given a set of values, change any occurrences of DateTimes to their universal time.
        /// </summary>
        /// <param name="values">Value map</param>
        public static void ToUniversalTime(IDictionary<string, object> values)
        {
            if (values != null)
            {
                // Iterates over a snapshot, because the map is changed inside the loop.
                foreach (var kvp in new Dictionary<string, object>(values))
                {
                    // A boxed DateTime unboxes through "as DateTime?"; any other type yields null
                    // and is left alone.
                    DateTime? nonNullTime = kvp.Value as DateTime?;
                    if (nonNullTime != null)
                    {
                        // Both Local and Unspecified values are converted, and Unspecified is
                        // treated as local time.
                        if (nonNullTime.Value.Kind != DateTimeKind.Utc)
                        {
                            values[kvp.Key] = nonNullTime.Value.ToUniversalTime();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Given a set of objects, replaces all objects with a subset (map) of those objects by restricting
        /// the list of properties to the passed in set.
        /// </summary>
        /// <param name="original">The original objects to change.</param>
        /// <param name="properties">The list of properties to subset.</param>
        public static void SubsetProperties(object[] original, string[] properties)
        {
            // Without any requested properties the objects are left untouched.
            if (properties == null || properties.Length == 0)
                return;

            Type currentType = null;
            string typeName = String.Empty;
            List<PropertyInfo> neededProperties = new List<PropertyInfo>();

            // A null array throws here. Null elements are skipped and stay null.
            for (int i = 0; i < original.Length; i++)
            {
                object value = original[i];
                if (value == null)
                    continue;

                Type valueType = value.GetType();
                // Property lookups and the type name are cached per run of same-typed objects.
                // Alternating types rebuild the cache on every change.
                if (valueType != currentType)
                {
                    StringBuilder builder = new StringBuilder(valueType.FullName);
                    builder.Append('#');

                    currentType = valueType;
                    neededProperties.Clear();

                    foreach (string property in properties)
                    {
                        BindingFlags bindingflags = BindingFlags.IgnoreCase |
                            BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;

                        // The match ignores case, but the output uses the property's declared
                        // name. Names that match nothing are silently dropped.
                        PropertyInfo pi = valueType.GetNearestProperty(property, bindingflags);
                        if (pi != null)
                        {
                            if (neededProperties.Count > 0)
                                builder.Append(',');
                            builder.Append(pi.Name);
                            neededProperties.Add(pi);
                        }
                    }

                    // For example, Site with Locale and State requested gives "<full name of
                    // Site>#Locale,State". This lets format files target each specific subset.
                    typeName = builder.ToString();
                }

                // Wrapping keeps the original object reachable while exposing only the note
                // properties added below.
                var copy = new PSObject(new SubsetOfProperties(value));
                foreach (var needed in neededProperties)
                {
                    // Getter exceptions propagate, and elements not yet processed stay
                    // unconverted.
                    var propValue = needed.GetValue(value, null);
                    copy.Properties.Add(new PSNoteProperty(needed.Name, propValue));
                }
                // Inserted first, so formatting picks this name before the wrapper's own type
                // names.
                copy.TypeNames.Insert(0, typeName);

                original[i] = copy;
            }
        }

        /// <summary>
        /// Given a target type and a property name, performs a best-effort search up the inheritance
        /// chain for the property.
        /// </summary>
        /// <param name="type">Type to inspect.</param>
        /// <param name="name">Property name to look for.</param>
        /// <returns>The property found, or null.</returns>
        private static PropertyInfo GetNearestProperty(this Type type, string name)
        {
            return GetNearestProperty(type, name, BindingFlags.Instance | BindingFlags.Public);
        }

        /// <summary>
        /// Given a target type and a property name, performs a best-effort search up the inheritance
        /// chain for the property.
        /// </summary>
        /// <param name="type">Type to inspect.</param>
        /// <param name="name">Property name to look for.</param>
        /// <param name="flags">Additional binding flags, e.g. IgnoreCase.</param>
        /// <returns>The property found, or null.</returns>
        private static PropertyInfo GetNearestProperty(this Type type, string name, BindingFlags flags)
        {
            // DeclaredOnly with the base-type walk returns the most-derived declaration first.
            // This avoids the ambiguous-match errors that hidden properties cause with a flat
            // search.
            flags |= BindingFlags.DeclaredOnly;

            while (type != null)
            {
                PropertyInfo pi = type.GetProperty(name, flags);
                if (pi != null)
                {
                    return pi;
                }

                type = type.BaseType;
            }

            return null;
        }

        /// <summary>
        /// Given an array of objects, transforms each object into object models and then
        /// attempts to return an explicitly typed array.
        /// </summary>
        /// <param name="source">Original array.</param>
        /// <returns>Either a typed array or a string array (ToString on each object).</returns>
        private static Array MakeExplicitlyTypedArray(object[] source)
        {
            // Unwraps every element first, so that a PSObject wrapper does not decide the element
            // type.
            source = Array.ConvertAll(source, UnwrapPSObject);

            // The first non-null element sets the element type. An all-null array becomes a
            // string[].
            object first = Array.Find(source, val => val != null) ?? (object)String.Empty;
            try
            {
                Array copyInto = Array.CreateInstance(first.GetType(), source.Length);
                // If a later element is not of the first element's type, CopyTo throws, and the
                // whole array falls back to strings. For example, [1, "a"] becomes ["1", "a"].
                source.CopyTo(copyInto, 0);
                return copyInto;
            }
            catch (ArrayTypeMismatchException) { }
            catch (InvalidCastException) { }
            return Array.ConvertAll(source, val =>
                null == val ? (string)null : val.ToString());
        }

        /// <summary>
        /// Given an object that is logically of PSObject type, returns the underlying
        /// type, otherwise, return the same object back.
        /// </summary>
        /// <param name="obj">Wrapped object</param>
        /// <returns>Underlying object</returns>
        private static object UnwrapPSObject(object obj)
        {
            PSObject wrapped = obj as PSObject;
            if (wrapped != null)
            {
                // Returns the wrapped base object, not any properties added to the PSObject.
                return wrapped.BaseObject;
            }
            return obj;
        }

        /// <summary>
        /// Given an object, returns whether or not it is of a valid type for transfer, that is
        /// something the service will understand and be able to parse.
        /// </summary>
        /// <param name="val">Object to test.</param>
        /// <returns>Whether or not the object is transferrable.</returns>
        private static bool IsTransferrable(object val)
        {
            if (val == null)
                return true;

            Type baseType = val.GetType();

            // For arrays only the element type is checked. Nested arrays fall through to the
            // attribute check.
            if (baseType.IsArray)
            {
                baseType = baseType.GetElementType();
            }

            // Guid, TimeSpan and enums have no dedicated TypeCode, so they are tested explicitly.
            if (baseType.IsEnum || baseType == typeof(Guid) || baseType == typeof(TimeSpan))
                return true;

            TypeCode code = Type.GetTypeCode(baseType);
            switch (code)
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

                // Decimal falls to this branch and is rejected unless it carries the attribute,
                // along with any other non-primitive type without DataContract.
                default:
                    //Is it a datacontract?
                    Attribute contractAttr = Attribute.GetCustomAttribute(
                        baseType, typeof(DataContractAttribute));
                    return contractAttr != null;
            }
        }
    }
}
