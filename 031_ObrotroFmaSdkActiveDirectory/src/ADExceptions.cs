namespace Obrotro.Fma.Sdk.ActiveDirectory
{
    using System;
    using System.Globalization;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Exception for AD interop module
    /// </summary>
    public abstract class ADException : Exception
    {
        /// <summary>
        /// The message is formatted with the invariant culture so logged text does not change with
        /// the machine's locale. A brace in the format string that is not a valid placeholder makes
        /// String.Format throw FormatException while the exception is being built.
        /// </summary>
        public ADException(Exception inner, string format, params object[] args)
            : base(String.Format(CultureInfo.InvariantCulture, format, args), inner)
        {
        }

        public ADException(string format, params object[] args)
            : base(String.Format(CultureInfo.InvariantCulture, format, args))
        {
        }
    }

        /// <summary>
        /// Exception when bind to an AD object failed
        /// </summary>
    public class ADBindFailureException : ADException
    {
        /// <summary>
        /// The id is the string that was bound, such as a DN or a "&lt;SID=...&gt;" or
        /// "&lt;GUID=...&gt;" binding string.
        /// </summary>
        public ADBindFailureException(string objectId)
            : base("Failed to bind to AD object: {0}", objectId)
        {
        }

        public ADBindFailureException(string objectId, Exception inner)
            : base(inner, "Failed to bind to AD object: {0}", objectId)
        {
        }
    }

    /// <summary>
    /// Exception when fail to get a specific property on AD object"
    /// </summary>
    public class ADPropertyNotFoundException : ADException
    {
        public ADPropertyNotFoundException(string objectId, string propertyName)
            : base("Property '{0}' not found on AD object '{1}'", propertyName, objectId)
        {
        }
    }

    /// <summary>
    /// Exception when the get value of a specific property is null"
    /// </summary>
    public class ADPropertyNullException : ADException
    {
        public ADPropertyNullException(string objectId, string propertyName)
            : base("Property '{0}' had a null value on AD object '{1}' ", propertyName, objectId)
        {
        }
    }

    /// <summary>
    /// Exception thrown when a COM exception occurs
    /// </summary>
    public class ADObjectCOMException : ADException
    {
        /// <summary>
        /// ErrorCode is the signed HRESULT, and {1:X} prints its 32-bit pattern. For example,
        /// -2147016646 is shown as 8007203A. The ex argument is dereferenced here, so it must not
        /// be null.
        /// </summary>
        public ADObjectCOMException(string objectId, COMException ex)
            : base(ex, "COM error accessing AD object '{0}'. HRESULT='0x{1:X}'", objectId, ex.ErrorCode)
        {
        }
    }

    /// <summary>
    /// Exception when failed to get the Canoncial name of a root level which has no parent object
    /// </summary>
    public class ADFailedToGetParentCanonicalNameException : ADException
    {
        /// <summary>
        /// Thrown when the canonical name has no unescaped '/' after its first character, so no
        /// parent part can be cut from it.
        /// </summary>
        public ADFailedToGetParentCanonicalNameException(string objectId, string objectCanonicalName)
            : base("Failed to get parent canonical name from object id={0} with canonical name={1}", objectId, objectCanonicalName)
        {
        }

        public ADFailedToGetParentCanonicalNameException(string objectId, string objectCanonicalName, Exception inner)
            : base(inner, "Failed to get parent canonical name from object id={0} with canonical name={1}", objectId, objectCanonicalName)
        {
        }
    }

    /// <summary>
    /// Exception when failed to get the local computer AD object DN
    /// </summary>
    public class ADFailedToGetLocalComputerDNException : ADException
    {
        public ADFailedToGetLocalComputerDNException()
            : base("Failed to get the local computer AD object DN")        
        {
        }
    }
}
