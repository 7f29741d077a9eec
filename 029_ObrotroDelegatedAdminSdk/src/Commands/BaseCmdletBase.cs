namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Management.Automation;
    using System.Reflection;
    using Obrotro.DelegatedAdmin.Sdk.Cmdlets;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    /// <summary>
    /// Cmdlet base for all classes that actually implement the commands.  Helps us to extract commonality for our Add/Set/Remove/New-*
    /// </summary>
    public abstract class BaseCmdletBase : LoggingCmdletBase
    {
        #region Behavior
        /// <summary>
        /// Open the connection and register the proxy.
        /// </summary>
        protected override void BeginProcessing()
        {
            // The connection must be open before RegisterWcfProxy runs, because that method reads
            // Proxy; reversing these two calls would bind to a null client.
            base.BeginProcessing();
            this.RegisterWcfProxy();
        }

        /// <summary>
        /// All overrides must provide a method that will register the proxy for use in the commands.
        /// </summary>
        protected abstract void RegisterWcfProxy();
        #endregion

        /// <summary>
        /// Convenience function to find the target property based on the parameter set.  Mainly used for ByInputObject (pos = 0) and 
        /// ById and ByName (pos = 1)
        /// </summary>
        /// <param name="name">the parameter set name</param>
        /// <param name="pos">the position of the parameter</param>
        /// <returns>the PropertyInfo that points to the appropriate property</returns>
        protected PropertyInfo FindPropertyByParameterSet(string name, int pos)
        {
            // When pos is 0, position is ignored and any property in the named set matches. Only
            // the first match from reflection order is returned, and null is returned when there
            // is no match.
            PropertyInfo prop = this.GetType().GetProperties().FirstOrDefault(
                prop1 => prop1.GetCustomAttributes(typeof(ParameterAttribute), true).Cast<ParameterAttribute>().Any(
                    a => (((pos == 0) || pos == a.Position) && name.Equals(a.ParameterSetName, StringComparison.OrdinalIgnoreCase))));

            return prop;
        }

        /// <summary>
        /// This function can be overridden by derived classes to collect the parameters for non-wcf-related parameters.
        /// </summary>
        /// <returns>all our parameters</returns>
        protected virtual Dictionary<string, object> CollectParameters()
        {
            return FilteringHelper.GetParameters(this);
        }

        /// <summary>
        /// Convenience for creating an SdkObjectReference.  Throws an exception for invalid parameter and a NotImplementedException if 
        /// a derived class hasn't handled the type
        /// </summary>
        /// <param name="value">Object to build SdkObjectReference</param>
        /// <returns>Sdk object reference.</returns>
        protected virtual SdkObjectReference CreateSdkObjectReference(object value)
        {
            if (value == null)
            {
                // Values that cannot be referenced raise exceptions instead of returning null, so
                // the null checks done by callers never filter anything out.
                throw new ArgumentNullException("value");
            }

            IReferenceableSdkObject refable = value as IReferenceableSdkObject;
            if (refable != null)
            {
                return refable.GenerateSdkObjectReference();
            }

            throw new NotImplementedException(string.Format(CultureInfo.InvariantCulture, "CreateSdkObjectReference for {0}", value.GetType().FullName));
        }
    }
}
