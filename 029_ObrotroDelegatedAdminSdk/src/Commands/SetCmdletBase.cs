namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using System.ServiceModel;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    /// <summary>
    /// Base class for the Set-* commands that modify existing objects.
    /// </summary>
    /// <typeparam name="TObject">Specifies what kind of object we are operating on for this particular version of Set-*.</typeparam>
    public abstract class SetCmdletBase<TObject> : BaseCmdletBase where TObject : class
    {
        #region Behavior

        /// <summary>
        /// Gets or sets a value indicating whether to pass the changed objects down the pipeline. If true, they do, otherwise nothing is written.
        /// </summary>
        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru { get; set; }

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
        /// Gets the property to be used to SdkObjectReference's unified treatment
        /// </summary>
        protected virtual Array IdPropertyInternal
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Create the appopriate set of remaining parameters, and call the registered proxy method.
        /// </summary>
        /// <param name="newObjects">Return the modified objects back to the caller</param>
        /// <param name="refs">the objects to be modified</param>
        /// <param name="values">the parameters and values to change</param>
        /// <param name="notUsedJustPassNull">uses the default behavior</param>
        /// <param name="passThru">returns the changed objects</param>
        /// <param name="loggingId">logging task Guid</param>
        /// <returns>The status of the call</returns>
        protected virtual ReturnRecord MakeProxyCall(out TObject[] newObjects, SdkObjectReference[] refs, Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, Guid? loggingId)
        {
            return this.ProxyCall(out newObjects, refs, values, notUsedJustPassNull, passThru, loggingId);
        }
        #endregion

        /// <summary>
        /// Gets or sets the Proxy Call prototype so our commands gets the correct refit client side serialization contracts.
        /// </summary>
        protected ProxySetMethod ProxyCall { get; set; }

        /// <summary>
        /// Gets or sets the objects to be changed by server (one or more), after they are determined by the derived class.
        /// </summary>
        protected List<SdkObjectReference> ObjectsToModify { get; private set; }
        #region Behavior

        /// <summary>
        /// Validate params, if any to prepare.
        /// </summary>
        protected override void BeginProcessing()
        {
            base.BeginProcessing();
            // The list is created once per command, after the connection opens, and it accumulates
            // targets from every pipeline record until EndProcessing.
            this.ObjectsToModify = new List<SdkObjectReference>();
        }

        /// <summary>
        /// Copy the input objects references (either ByInputObject, ByName, or Id), which are to be modified, to list
        /// We assume that the InputObject or Name parameter is valid.
        /// </summary>
        /// <returns> returns the ReturnRecord</returns>
        protected override ReturnRecord Process()
        {
            // one or more names were specified
            if (this.NamePropertyInternal != null)
            {
                // Names, ids and input objects are all appended to the same list, so targets
                // supplied through more than one route each get a reference; duplicates are not
                // removed.
                foreach (string name in from x in this.NamePropertyInternal where x != null select x)
                {
                    this.ObjectsToModify.Add(new SdkObjectReference() { Name = name });
                }
            }

            // one or more ids were specified. 
            if (this.IdPropertyInternal != null)
            {
                foreach (object id in from x in this.IdPropertyInternal.Cast<object>() where x != null select x)
                {
                    this.ObjectsToModify.Add(new SdkObjectReference() { UniqueId = id });
                }
            }

            // also use the InputObject parameter if it was bound
            object inputObject; 
            if (this.MyInvocation.BoundParameters.TryGetValue("InputObject", out inputObject) && inputObject != null)
            {
                // This cast assumes the bound InputObject is a TObject array; any other bound type
                // throws InvalidCastException, which ProcessRecord reports as ExceptionThrown.
                foreach (TObject o in (TObject[])inputObject)
                {
                    // make sure the object is valid before we accept it
                    // again, assuming that InputObject's mandatory checks will catch null InputObject conditions
                    SdkObjectReference @ref = this.CreateSdkObjectReference(o);
                    if (@ref != null)
                    {
                        this.ObjectsToModify.Add(@ref);
                    }
                }
            }

            return ReturnRecord.CreateRecord(ReturnCode.Success);
        }

        /// <summary>
        /// This is where the processing happens -- the prototype that the proxy has must match our delegate
        /// </summary>
        protected override void EndProcessing()
        {
            try
            {
                // All targets go to the server in a single call. An empty list is still sent, for
                // example when all supplied names were null.
                SdkObjectReference[] targetRefs = this.ObjectsToModify.ToArray();
                // Parameter values are collected here, after every record has been bound, so the
                // values bound last are the ones sent for all targets.
                Dictionary<string, object> parameterValues = this.CollectParameters();

                TObject[] newObjects;
                ReturnRecord status = this.MakeProxyCall(out newObjects, targetRefs, parameterValues, null, this.PassThru, this.LoggingId);

                // Objects returned by the server are written only on success and only with
                // -PassThru, and they are written before any failure is raised.
                if (status.IsSuccess && this.PassThru && newObjects != null)
                {
                    foreach (TObject o in newObjects)
                    {
                        this.WriteObject(o);
                    }
                }

                if (!status.IsSuccess)
                {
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

            // base.EndProcessing runs only when no terminating error was thrown above.
            base.EndProcessing();
        }
        #endregion

        /// <summary>
        /// the same prototype as the GeneralSet method from IDelegatedAdminContract
        /// </summary>
        /// <param name="newObjects">the modified objects</param>
        /// <param name="refs">What we are trying to change</param>
        /// <param name="values">Our various arguments</param>
        /// <param name="notUsedJustPassNull">No longer used, but there to facilitate evolution of the contract</param>
        /// <param name="passThru">If true, the implementing class should try to return the modified objects</param>
        /// <param name="loggingId">logging task Guid</param>
        /// <returns>the record of the operation and the status code</returns>
        protected delegate ReturnRecord ProxySetMethod(out TObject[] newObjects, SdkObjectReference[] refs, Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, Guid? loggingId);
    }
}
