namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    /// <summary>
    /// Contains dynamic logic for the cmdlets that create a new object of the given type.  It provides the delegate and only needs to be provided the proxy call for implementation.
    /// </summary>
    /// <typeparam name="TObject">the type of object to be created</typeparam>
    public abstract class NewCmdletBase<TObject> : BaseCmdletBase where TObject : class
    {
        /// <summary>
        /// Gets or sets the Proxy Call prototype so our commands gets the correct refit client side serialization contracts.
        /// </summary>
        protected ProxyNewMethod ProxyCall { get; set; }

        /// <summary>
        /// Create the appopriate set of parameters, and call the registered proxy method.
        /// </summary>
        /// <param name="newObject">Return the newly-created object back to the caller</param>
        /// <param name="values">the parameters to call the proxy method with</param>
        /// <param name="notUsedJustPassNull">No params, so passes in null</param>
        /// <param name="loggingId">logging task Guid</param>
        /// <returns>The status of the call</returns>
        protected virtual ReturnRecord MakeProxyCall(out TObject newObject, Dictionary<string, object> values, object notUsedJustPassNull, Guid? loggingId)
        {
            return this.ProxyCall(out newObject, values, notUsedJustPassNull, loggingId);
        }

        #region Behavior
        /// <summary>
        /// Create the parameters in order and make the proxy call.  Output the new object if requested.
        /// </summary>
        /// <returns>the record of the operation and the status code</returns>
        protected override ReturnRecord Process()
        {
            TObject newObject;
            // The parameter values are collected anew for each pipeline record, so each input
            // record creates its own object in a separate call.
            ReturnRecord status = this.MakeProxyCall(out newObject, this.CollectParameters(), null, this.LoggingId);

            if (status.IsSuccess)
            {
                // On success the object is written to the pipeline without needing a PassThru
                // switch. A null result is dropped by WriteObject.
                this.WriteObject(newObject);
            }

            // A failed status is handed back to ProcessRecord, which turns it into a terminating
            // error.
            return status;
        }
        #endregion

        /// <summary>
        /// the same prototype as the GeneralCreate method from IDelegatedAdminContract
        /// </summary>
        /// <param name="newObject">the object we've created, if all worked</param>
        /// <param name="values">key, value pair arguments to the create method</param>
        /// <param name="notUsedJustPassNull">this is handled by each implementing function</param>
        /// <param name="loggingId">logging task Guid</param>
        /// <returns>the record of the operation and the status code</returns>
        protected delegate ReturnRecord ProxyNewMethod(out TObject newObject, Dictionary<string, object> values, object notUsedJustPassNull, Guid? loggingId);
    }
}
