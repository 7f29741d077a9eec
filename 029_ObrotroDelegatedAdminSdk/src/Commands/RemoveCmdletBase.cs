namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using System.ServiceModel;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    /// <summary>
    /// Base class for remove cmd-lets.
    /// </summary>
    public abstract class RemoveCmdletBase : BaseCmdletBase
    {
        /// <summary>
        /// Gets the property to be used to SdkObjectReference's unified treatment
        /// </summary>
        protected virtual string[] NamePropertyInternal
        {
            get
            {
                return null;
            }
        }
        
        /// <summary>
        /// Gets the Id property to be used for commands that have both Name and Id property sets.
        /// </summary>
        protected virtual Array IdPropertyInternal
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Create the appropriate set of parameters for the remove command, and call the proxy.  Performance adjustment: we don't need to 
        /// return the modified objects, so don't need to have multiple interfaces and implementation for Process and ProcessRecord and can use delegates to call
        /// the proper proxy method.
        /// </summary>
        /// <param name="refs">References to the objects to remove.</param>
        /// <param name="loggingId">logging task Guid</param>
        /// <returns>the status of the call</returns>
        protected virtual ReturnRecord MakeProxyCall(SdkObjectReference[] refs, Guid? loggingId)
        {
            return this.ProxyCall(refs, loggingId);
        }
        #region Behavior
        /// <summary>
        /// Gets or sets the Proxy Call prototype so our commands gets the correct refit client side serialization contracts.
        /// </summary>
        protected ProxyRemoveMethod ProxyCall { get; set; }

        /// <summary>
        /// Gets or sets the objects to be removed by server (one or more)
        /// </summary>
        protected List<SdkObjectReference> ObjectsToDelete
        {
            get; 
            private set;
        }

        /// <summary>
        /// Initialize the list of objects to remove.
        /// </summary>
        protected override void BeginProcessing()
        {
            base.BeginProcessing();
            // The list lives for the whole command. ProcessRecord only fills it, and the server is
            // called once, in EndProcessing.
            this.ObjectsToDelete = new List<SdkObjectReference>();
        }

        /// <summary>
        /// Copy the input objects references (either ByInputObject or ById), which are to be deleted, to list.
        /// We assume that the InputObject or Name parameter is valid.
        /// </summary>
        /// <returns> returns the ReturnRecord</returns>
        protected override ReturnRecord Process()
        {
            // one or more names were specified
            if (this.NamePropertyInternal != null)
            {
                // Names and ids are added in the order they appear, and repeated values are all
                // kept, so the server may receive duplicate references.
                foreach (string name in from x in this.NamePropertyInternal where x != null select x)
                {
                    this.ObjectsToDelete.Add(new SdkObjectReference() { Name = name });
                }
            }

            // one or more ids were specified. 
            if (this.IdPropertyInternal != null)
            {
                foreach (object id in from x in this.IdPropertyInternal.Cast<object>() where x != null select x)
                {
                    this.ObjectsToDelete.Add(new SdkObjectReference() { UniqueId = id });
                }
            }

            // also use the InputObject parameter if it was bound
            object inputObject;
            if (this.MyInvocation.BoundParameters.TryGetValue("InputObject", out inputObject) && inputObject != null)
            {
                // The value is treated as an untyped Array, so input of any element type is
                // accepted, and CreateSdkObjectReference throws for elements that do not implement
                // IReferenceableSdkObject.
                foreach (object o in (Array)inputObject)
                {
                    // make sure the object is valid before we accept it
                    // again, assuming that InputObject's mandatory checks will catch null InputObject conditions
                    SdkObjectReference @ref = this.CreateSdkObjectReference(o);
                    if (@ref != null)
                    {
                        this.ObjectsToDelete.Add(@ref);
                    }
                }
            }

            return ReturnRecord.CreateRecord(ReturnCode.Success);
        }

        /// <summary>
        /// This is where the processing happens -- the collected objects are removed.
        /// </summary>
        protected override void EndProcessing()
        {
            try
            {
                // Every collected target is removed in one batched call. With no targets an empty
                // array is still sent to the server.
                ReturnRecord status = this.MakeProxyCall(this.ObjectsToDelete.ToArray(), this.LoggingId);

                if (!status.IsSuccess)
                {
                    // A failure is reported for the whole batch; this code cannot tell which
                    // objects, if any, were removed before it happened.
                    this.ThrowTerminatingError(CreateErrorRecordForReturnRecord(status));
                }
            }
            catch (CommunicationException exception)
            {
                this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(exception, ReturnCode.CommunicationError, ErrorCategory.NotSpecified));
            }
            catch (Exception exception)
            {
                this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(exception, ReturnCode.ExceptionThrown, ErrorCategory.NotSpecified));
            }

            base.EndProcessing();
        }

        #endregion

        /// <summary>
        /// Remove proxy call delegate.
        /// </summary>
        /// <param name="refs">References to the SDK objects to remove.</param>
        /// <param name="loggingId">logging task Guid</param>
        /// <returns>Return record return record from logic engine</returns>
        protected delegate ReturnRecord ProxyRemoveMethod(SdkObjectReference[] refs, Guid? loggingId);
    }
}
