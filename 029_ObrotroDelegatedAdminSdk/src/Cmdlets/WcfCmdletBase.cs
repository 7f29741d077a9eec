namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Management.Automation;
    using System.ServiceModel;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    /// <summary>
    /// This is the base class for custom commands.
    /// </summary>    
    public abstract class WcfCmdletBase : PSCmdlet
    {
        private string adminAddress;
        private SdkBinding? adminBinding;
        private bool isInMainCmdletMethods = false;
        private DelegatedAdminContractClient client;
        private Action<object> pipelineOperation;
        private Action<object, bool> pipelineOperation2;
        private IDelegatedAdminContract clientMock;

        /// <summary>
        /// Gets or sets address of admin server.
        /// </summary>
        [Parameter]
        public string AdminAddress
        {
            get
            {
                return this.adminAddress;
            }

            set
            {
                this.TraceString("setting admin server address to '{0}'", value);
                this.adminAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets the mechanism by which we connect to the SDK
        /// </summary>
        public SdkBinding? AdminBinding
        {
            get
            {
                return this.adminBinding;
            }

            set
            {
                this.TraceString("setting admin server binding to '{0}'", value);
                this.adminBinding = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether verbose output is to be written or ignored
        /// </summary>
        protected internal bool StopWriteVerbose { get; set; }

        /// <summary>
        /// Gets the proxy used for communication - mocked or not
        /// </summary>        
        protected IDelegatedAdminContract Proxy
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // A mock, when set, always takes precedence over the real client.
                return this.clientMock ?? this.client;
            }
        }

        /// <summary>
        /// Handle error ReturnRecord from proxy.
        /// </summary>
        /// <param name="result">Error ReturnRecord from proxy.</param>
        /// <returns>The corresponding ErrorRecord.</returns>
        protected static ErrorRecord CreateErrorRecordForReturnRecord(ReturnRecord result)
        {
            // Permission and authorization failures get ErrorCategory.PermissionDenied so callers
            // can tell them apart; everything else uses the record's default category.
            if (result.Matches(ReturnCode.PermissionDenied) || result.Matches(ReturnCode.AuthorizationError))
            {
                return new SdkErrorRecord(result, StringTable.ReturnCodeTable, StringTable.StatusCodeTable, ErrorCategory.PermissionDenied);
            }

            return new SdkErrorRecord(result, StringTable.ReturnCodeTable, StringTable.StatusCodeTable);
        }

        /// <summary>
        /// Create an ErrorRecord from an exception thrown by the DCL
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <returns>Cmdlet error</returns>
        protected static ErrorRecord ErrorRecordGenerator(AdminConnectionException ex)
        {
            return SdkErrorRecord.CreateErrorRecord(ex, ReturnCode.CommunicationError, ErrorCategory.InvalidOperation);
        }

        /// <summary>
        /// This method should handle any client level conversions
        /// </summary>
        /// <param name="values">values to be returned to admin client</param>
        /// <returns>possibly-converted values</returns>
        protected virtual object[] PerformClientSideConversion(object[] values)
        {
            // Conversion works in place on the array, and the same array is returned.
            TimeConversion.ToLocalTime(values);
            return values;
        }
    
        /// <summary>
        /// General initialization of the commands.  Opens proxy.
        /// </summary>
        protected override void BeginProcessing()
        {
            this.OpenConnection(true);
        }
        
        /// <summary>
        /// Open connection after creating client
        /// </summary>
        /// <param name="terminateOnFailure">Indicates if method should throw terminating errors on failure.</param>
        /// <returns>True if the connection is opened and false if it fails on error.</returns>
        protected virtual bool OpenConnection(bool terminateOnFailure)
        {
            // The flag is set before the client is built so that TraceString calls made from here
            // on reach WriteDebug; before this point they are dropped.
            this.isInMainCmdletMethods = true;
            try
            {
                this.client = new DelegatedAdminContractClient(this.adminAddress, this.adminBinding);
            }
            catch (AdminConnectionException error)
            {
                // A connection error from the client constructor always ends the command, whatever
                // terminateOnFailure says.
                this.ThrowTerminatingError(ErrorRecordGenerator(error));
            }
            catch (CommunicationException exception)
            {
                // When terminateOnFailure is false a CommunicationException is swallowed, client
                // stays null and the method returns false, so the caller must check the result.
                if (terminateOnFailure)
                {
                    this.HandleConnectionException(exception);
                }
            }
            catch (Exception exception)
            {
                // Any other exception always terminates the command, even when terminateOnFailure
                // is false.
                this.HandleConnectionException(exception);
            }

            // The return value only reports whether a client object was created; it says nothing
            // about the service being reachable.
            return this.client != null;
        }

        /// <summary>
        /// Handle exceptions that occur when opening communication channel
        /// </summary>
        /// <param name="exception">Exception information.</param>
        protected void HandleConnectionException(Exception exception)
        {
            // The whole inner-exception chain is flattened into one message, one indented line per
            // level, so the root cause shows up in the error text.
            string innerExceptionMessages = exception.Message;
            Exception innerException = exception.InnerException;
            while (innerException != null)
            {
                innerExceptionMessages += "\r\n\t" + innerException.Message;
                innerException = innerException.InnerException;
            }

            // The format string takes the admin address as {0} and the joined messages as {1}; a
            // null address formats as an empty string.
            string message = string.Format(System.Globalization.CultureInfo.CurrentUICulture, StringTable.GetStringForCode(ReturnCode.InvalidAdminServer), this.adminAddress, innerExceptionMessages);
            this.ThrowTerminatingError(
                SdkErrorRecord.CreateErrorRecord(
                    new InvalidOperationException(message, exception), 
                    ReturnCode.CommunicationError, 
                    ErrorCategory.InvalidOperation));
        }

        /// <summary>
        /// This should be overridden by any command that can have invalid parameters reflecting in an error return.
        /// </summary>
        /// <returns>Return null if there's no error in the parameters, otherwise description of the error.</returns>
        protected virtual string ValidateParameters()
        {
            return null;
        }
        
        /// <summary>
        /// Validates the parameters and calls Process.
        /// Any failure is turned into a terminating error.
        /// </summary>
        protected override void ProcessRecord()
        {
            try
            {
                string dataErrors = this.ValidateParameters();
                // Both a null and an empty validation result mean the parameters are valid.
                if (!string.IsNullOrEmpty(dataErrors))
                {
                    this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(new InvalidOperationException(dataErrors), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument));
                }

                // Process runs once for each pipeline input record, not once for the whole
                // command.
                ReturnRecord result = this.Process();

                if (!result.IsSuccess)
                {
                    this.ThrowTerminatingError(CreateErrorRecordForReturnRecord(result));
                }
            }
            catch (CommunicationException exception)
            {
                this.ThrowTerminatingError(
                    SdkErrorRecord.CreateErrorRecord(
                        exception, 
                        ReturnCode.CommunicationError, 
                        ErrorCategory.NotSpecified));
            }
            catch (Exception exception)
            {
                this.ThrowTerminatingError(
                    SdkErrorRecord.CreateErrorRecord(
                        exception, 
                        ReturnCode.ExceptionThrown, 
                        ErrorCategory.NotSpecified));
            }
        }

        /// <summary>
        ///  Indicate that cmdlets that supplied the IList for PowerShell will supply the IEnumerator for the PowerShell pipeline
        /// </summary>
        /// <param name="sendToPipeline">what to send to the PowerShell pipeline</param>
        /// <param name="enumerateCollection">if sendToPipeline implements IList, false if we want to send sendToPipeline itself and true if we want the items in the collection sent individually</param>
        public void WriteObject(object sendToPipeline, bool enumerateCollection)
        {
            // For IList, IEnumerable. IEnumerator, we want to hande it via clientside conversions 
            IEnumerator enumerator = enumerateCollection ? LanguagePrimitives.GetEnumerator(sendToPipeline) : null;
            
            // The enumerator is only requested when enumerateCollection is true, so a collection
            // passed with false is converted and written as a single object.
            if (enumerator != null)
            {
                // Items are copied into an array first because PerformClientSideConversion works
                // on arrays; the converted array is then handed on, and the base writer enumerates
                // it again.
                List<object> localCopy = new List<object>();
                while (enumerator.MoveNext())
                {
                    localCopy.Add(enumerator.Current);
                }

                sendToPipeline = this.PerformClientSideConversion(localCopy.ToArray());
            }
            else
            {
                // For other objects, we just call ClientSeideConversion directly
                sendToPipeline = this.PerformClientSideConversion(new object[] { sendToPipeline })[0];
            }

            // Writing goes through pipelineOperation2 when it is set, otherwise through the
            // standard PSCmdlet.WriteObject.
            Action<object, bool> realAction = this.pipelineOperation2 ?? new Action<object, bool>(base.WriteObject);
            realAction(sendToPipeline, enumerateCollection);
        }

        /// <summary>
        /// Use this function to write objects to the output stream
        /// handles null objects
        /// </summary>
        /// <param name="sendToPipeline">what to send to the PowerShell pipeline</param>
        public void WriteObject(object sendToPipeline)
        {
            // Null objects are dropped silently instead of being written to the pipeline.
            if (sendToPipeline != null)
            {
                Action<object> realAction = this.pipelineOperation ?? new Action<object>(base.WriteObject);
                realAction(this.PerformClientSideConversion(new object[] { sendToPipeline })[0]);
            }
        }

        /// <summary>
        /// Reuse the verbose writer 
        /// does some insuring against erroneous calls outside of the main section
        /// </summary>
        /// <param name="message">what's to be written</param>
        protected void VerboseWriter(string message)
        {
            if (!this.StopWriteVerbose)
            {
                this.WriteVerbose(message);
            }
            
            // The trace log always gets the message, even when verbose output is switched off.
            SnapInBaseLog.TraceMsg("{0}", message);
        }

        /// <summary>
        /// This function is to be overridden by all derived classes.  
        /// It is where all processing is done!
        /// After ProcessRecord* returns, the powershell is responsible for further enumeration
        /// of any output objects that are returned 
        /// </summary>
        /// <returns>return status of command</returns>
        protected abstract ReturnRecord Process();

        /// <summary>
        /// Convenience routine to simplify tracing, enables dev-style debugging and also simplifies all the temporary writings of targeted debug output 
        /// </summary>
        /// <param name="dbgMessage">the message that we want to write</param>
        /// <param name="args">arguments to string.Format</param>
        internal void TraceString(string dbgMessage, params object[] args)
        {
            // The invariant culture keeps debug text the same on every machine, whatever the
            // user's locale.
            this.TraceString(string.Format(CultureInfo.InvariantCulture, dbgMessage, args));
        }

        /// <summary>
        /// Convenience routine to simplify tracing, enables dev-style debugging and also simplifies all the temporary writings of targeted debug output 
        /// </summary>
        /// <param name="dbgMessage">the message that we want to write</param>
        internal void TraceString(string dbgMessage)
        {
            // WriteDebug is only valid once the cmdlet is running, so a trace raised during
            // parameter binding, such as the AdminAddress setter, is dropped.
            if (this.isInMainCmdletMethods)
            {
                this.WriteDebug(dbgMessage);
            }
        }
    }
}
