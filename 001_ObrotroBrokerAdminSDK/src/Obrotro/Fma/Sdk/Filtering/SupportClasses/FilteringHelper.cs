using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using System.Text;
using System.Runtime.Serialization;

namespace Obrotro.Fma.Sdk.Filtering {

    public static class FilteringHelper {
        /// <summary>
        /// Returns ether the value of the given cmdlet parameter, or the supplied default
        /// value if it was not specified
        /// </summary>
        public static T GetParameter<T> (this PSCmdlet cmdlet, string name, T defaultValue) {
            object paramVal;
            if (cmdlet.MyInvocation.BoundParameters.TryGetValue (name, out paramVal)) {
                // Throws InvalidCastException when the bound value is not a T; an unbound
                // parameter returns defaultValue even if the property has another value.
                return (T) paramVal;
            } // else
            return defaultValue;
        }

        /// <summary>
        /// Returns TRUE if a SwitchParameter is present and FALSE otherwise
        /// </summary>
        public static bool GetSwitchParameter (this PSCmdlet cmdlet, string name) {
            object paramVal;
            if (cmdlet.MyInvocation.BoundParameters.TryGetValue (name, out paramVal)) {
                var sparam = (SwitchParameter) paramVal;
                return sparam.ToBool ();
            }
            return false;
        }

        /// <summary>
        /// Returns the standard PowerShell cmdlet name without the dash (e.g. GetTag)
        /// </summary>
        public static string RemoteOperationName (PSCmdlet cmdlet) {
            // For example Get-Tag becomes GetTag.
            return cmdlet.MyInvocation.MyCommand.Name.Replace ("-", "");
        }

        /// <summary>
        /// Returns the <see cref="CmdletAttribute"/> VerbName for the cmdlet
        /// </summary>
        public static string CmdletVerb (this Cmdlet cmdlet) {
            var attr = (CmdletAttribute) Attribute.GetCustomAttribute (cmdlet.GetType (), typeof (CmdletAttribute));
            if (attr == null) {
                throw new InvalidOperationException ("Cannot find CmdletAttribute");
            }
            return attr.VerbName;
        }

        /// <summary>
        /// Determines the filtering cmdlet parameters that were provided and returns a name-value dictionary of the 
        /// parameters and their values to send to the remote system.
        /// 
        /// Note that while date parameters are serialized as System.DateTime in .NET, the remote system expects any DateTime values to be in
        /// Utc time.  This method deals with this by converting any filtering parameters and variables into UTC time.  There is a caveat here
        /// need to deal with cases like "-Filter '$CreateDate -lt $(get-date)'".  The filter string does not get changed by this conversion.
        /// For these cases, the places where the filter string gets passed to the remote end need to convert the filter string to Utc explicitly.
        /// </summary>
        public static Dictionary<string, object> GetParameters (this PSCmdlet cmdlet) {
            Dictionary<string, object> ret = new Dictionary<string, object> (StringComparer.OrdinalIgnoreCase);
            Type type = cmdlet.GetType ();
            foreach (KeyValuePair<string, object> parameter in cmdlet.MyInvocation.BoundParameters) {
                var prop = GetNearestProperty (type, parameter.Key);
                if (prop != null) {
                    Attribute attr = Attribute.GetCustomAttribute (prop, typeof (FilterParameterAttribute));
                    // Bound parameters without FilterParameterAttribute, such as paging or common
                    // parameters, are never forwarded.
                    if (attr != null) {
                        ret[parameter.Key] = parameter.Value;
                    }
                }
            }
            // Only dictionary values are converted; DateTime values inside arrays or other objects
            // keep their Kind.
            ToUniversalTime (ret);
            return ret;
        }

        private static PropertyInfo GetNearestProperty (this Type type, string name) {
            return GetNearestProperty (type, name, BindingFlags.Public | BindingFlags.Instance);
        }

        private static PropertyInfo GetNearestProperty (this Type type, string name, BindingFlags flags) {
            // DeclaredOnly plus walking the base types returns the most derived declaration first,
            // so a property hidden with "new" in a subclass doesn't make GetProperty throw
            // AmbiguousMatchException.
            flags |= BindingFlags.DeclaredOnly;
            while (type != null) {
                var info = type.GetProperty (name, flags);
                if (info != null) {
                    return info;
                }
                type = type.BaseType;
            }
            return null;
        }

        /// <summary>
        /// Determines any filtering variables used in the Filtering string and returns a dictionary of the variable names
        /// and values to send to the remote system.
        /// </summary>
        public static Dictionary<string, object> GetFilterVariables (this PSCmdlet cmdlet) {
            Dictionary<string, object> ret = new Dictionary<string, object> (StringComparer.OrdinalIgnoreCase);
            // If no filter was provided, there are no variables
            object filter;
            if (!cmdlet.MyInvocation.BoundParameters.TryGetValue ("Filter", out filter) ||
                string.IsNullOrEmpty (filter.ToString ())) {
                return ret;
            }

            Collection<PSParseError> errors;
            // Parse errors are ignored; whatever tokens were produced are still scanned.
            Collection<PSToken> tokens = PSParser.Tokenize (filter.ToString (), out errors);
            foreach (PSToken token in tokens) {
                // The tokenizer reports $null, $true and $false as variables; they are literals on
                // the remote side, so they are not sent as values.
                if (token.Type == PSTokenType.Variable
                    && !token.Content.Equals ("null", StringComparison.OrdinalIgnoreCase)
                    && !token.Content.Equals ("true", StringComparison.OrdinalIgnoreCase)
                    && !token.Content.Equals ("false", StringComparison.OrdinalIgnoreCase)) {
                    // This is a variable in their filter
                    object val = cmdlet.GetVariableValue (token.Content);
                    val = UnwrapPSObject (val);
                    // OK, a couple of things potentially get hosed here.  
                    // First, are we an array of some kind?  If we are, then we need to build an array of the correct type and declare that, or else
                    // the remoting layer will try to serialize us as an array of System.Object which we don't want
                    if (val != null && val.GetType () == typeof (object[])) {
                        val = MakeExplicitlyTypedArray ((object[]) val);
                    }

                    // Next, are we an array of GUIDs?  
                    // If we are, we need to convert them to strings.  Necessary because GUIDs cannot be serialized as anything other than System.Object
                    Guid[] guids = val as Guid[];
                    // Runs after the array rebuild so an object[] holding only Guids, which
                    // becomes Guid[] above, is also turned into strings.
                    if (guids != null) {
                        val = guids.Select (g => g.ToString ()).ToArray ();
                    }

                    // Finally, if we are not of a type that has a TypeAdapter we don't want to infect the remoting layer by transmitting
                    // domain object types so we just take the ToString.
                    if (val != null && !IsTransferrable (val)) {
                        cmdlet.WriteDebug (string.Format (CultureInfo.InvariantCulture, "Unable to transfer ${0} as type {1}", token.Content, val.GetType ()));
                        val = val.ToString ();
                    }

                    // Keys keep the leading "$" so they match the variable as written in the
                    // filter; the dictionary ignores case, so $a and $A share one entry.
                    ret["$" + token.Content] = val;
                }
                // If this is a date, include it as a marker in case an error happens where it is reasonable to
                // say what the offending date was
                if (token.Type == PSTokenType.String) {
                    DateTime time;
                    if (DateTime.TryParse (token.Content, out time)) {
                        // The "$$date:" prefix keeps these marker entries apart from real variable
                        // names; a date that fails to parse is left out.
                        ret["$$date:" + token.Content] = time;
                    }
                }
            }
            // Date values of variables and date markers are sent as UTC, but the filter text
            // itself is left as it is.
            ToUniversalTime (ret);
            return ret;
        }

        /// <summary>
        /// Although we can declare a parameter as "object[]", when we pass that parameter
        /// over the WS* interface it gets serialized very oddly.  This method takes whatever
        /// object was passed into it and if it is an array of a single type, it declares
        /// an array of that type and populates it explicitly.  
        /// 
        /// This is needed because Client SDK generates different code if the argument
        /// is explicitly declared as an array type.
        /// </summary>
        private static Array MakeExplicitlyTypedArray (object[] source) {
            // Unwrap all PowerShell objects
            source = Array.ConvertAll (source, UnwrapPSObject);
            // The first non-null element fixes the element type; an empty or all-null array yields
            // a string array because string.Empty stands in for the type.
            object type = (Array.Find (source, val => val != null) ?? string.Empty);
            try {
                // Create an array of the type of the first elmeent and populate it.
                // If the type is not compatible, this should throw ArrayTypeMismatchException
                Array ret = Array.CreateInstance (type.GetType (), source.Length);
                // With mixed element types this copy throws, and the catch blocks below fall back
                // to a string array; nulls copy as defaults for value-type arrays.
                source.CopyTo (ret, 0);
                return ret;
            } catch (ArrayTypeMismatchException) {
            } catch (InvalidCastException) {
                // Ignore, and fall through to last case below
            }
            // Otherwise, we just do a ToString() on each value and construct a string array. 
            // This works since the remote end expects simple values for filter variables anyway.
            return Array.ConvertAll (source, val => val == null ? null : val.ToString ());
        }

        /// <summary>
        /// PowerShell wraps most primitive types (strings, ints, etc), objects, and arrays, enumerables, and dictionaries.
        /// This little method attempts to unwrap anything that might have been wrapped by PowerShell
        /// </summary>
        private static object UnwrapPSObject (object obj) {
            PSObject psobj = obj as PSObject;
            return psobj == null ? obj : psobj.BaseObject;
        }

        /// <summary>
        /// Returns TRUE if we can transfer the given object type over Remoting without some sort of type adapter.
        /// </summary>
        private static bool IsTransferrable (object val) {
            if (val == null) {
                return true;
            }
            Type type = val.GetType ();
            // For arrays the element type decides, so a string[] is transferable while an array of
            // an unlisted class is not.
            if (type.IsArray) {
                type = type.GetElementType ();
            }
            if (type.IsEnum ||
                type == typeof (Guid) ||
                type == typeof (TimeSpan)) {
                return true;
            }
            // TypeCode.Decimal and TypeCode.Object fall to the DataContract check, so decimal
            // values are sent as their string form.
            switch (Type.GetTypeCode (type)) {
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
                    // Not a primitive type, see if it is a data contract
                    var attr = Attribute.GetCustomAttribute (type, typeof (DataContractAttribute));
                    return attr != null; // return TRUE iff this is a data contract
            }
        }
        
        /// <summary>
        /// Loops through the dictionary and converts any DateTime values found in the values to Utc Time if they are not already
        /// UTC.
        /// </summary>
        public static void ToUniversalTime (IDictionary<string, object> values) {
            if (values == null) {
                return;
            }
            // Iterates over a copy because assigning into the dictionary while enumerating it
            // would throw InvalidOperationException.
            foreach (var kvp in new Dictionary<string, object> (values)) {
                DateTime? time = kvp.Value as DateTime?;
                // Local and Unspecified kinds are both converted; Unspecified is treated as local
                // time, so 10:00 Unspecified on a UTC+2 machine becomes 08:00 Utc.
                if (time != null && time.Value.Kind != DateTimeKind.Utc) {
                    values[kvp.Key] = time.Value.ToUniversalTime ();
                }
            }
        }


        /// <summary>
        /// This helper method converts a set of objects into a new set of objects that only contain the subset
        /// of properties provided.  The remaining properites are present but set to null.
        /// </summary>
        public static void SubsetProperties (this object[] objects, string[] properties) {
            if (properties == null || properties.Length == 0) {
                // Nothing to do
                return;
            }
            Type pstype = null;
            string typeName = string.Empty;
            List<PropertyInfo> props = new List<PropertyInfo> ();
            for (int inx = 0; inx < objects.Length; inx++) {
                object obj = objects[inx];
                if (obj == null) {
                    continue;
                }
                Type objtype = obj.GetType ();
                // Property lookup and the type name are rebuilt only when the type changes from
                // the previous non-null object, so runs of one type reuse them.
                if (objtype != pstype) {
                    // Construct a new type made up of our original type and the properties
                    // we are returning as a comma-delimited string
                    StringBuilder name = new StringBuilder (objtype.FullName);
                    name.Append ('#');
                    pstype = objtype;
                    props.Clear ();
                    foreach (string p in properties) {
                        // IgnoreCase lets user spelling match, while info.Name gives the declared
                        // casing for the note property and type name.
                        PropertyInfo info = GetNearestProperty (objtype, p, BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.IgnoreCase);
                        if (info != null) {
                            if (props.Count > 0) {
                                name.Append (',');
                            }
                            // Only matched names go into the type name, e.g. "Ns.Machine#Name,Id"
                            // for properties "name,id,bogus".
                            name.Append (info.Name);
                            props.Add (info);
                        }
                    }
                    typeName = name.ToString ();
                }
                // Wrapping a SubsetOfProperties marker lets later cmdlets find the full object
                // behind the subset.
                var pso = new PSObject (new SubsetOfProperties (obj));
                foreach (var info in props) {
                    object val = info.GetValue (obj, null);
                    pso.Properties.Add (new PSNoteProperty (info.Name, val));
                }
                // Put first so this subset type name wins over the base type names when choosing
                // formatting.
                pso.TypeNames.Insert (0, typeName);
                // Replaces the entries in place, so the caller's array holds the wrapped objects
                // afterwards; null entries stay null.
                objects[inx] = pso;
            }
        }

    }

    /// <summary>
    /// This class is used to mark PSObjects that have subsetted properties over other 
    /// service objects.  This allows Reflection on the property names to be used by
    /// cmdlets that use the objects as a subcomponent of their input in order to be able to figure our 
    /// what objects to pass along.
    /// </summary>
    public class SubsetOfProperties {
        private readonly object _underlyingObject;

        public SubsetOfProperties (object obj) {
            _underlyingObject = obj;
        }

        public object UnderlyingObject () {
            return _underlyingObject;
        }
    }
}
