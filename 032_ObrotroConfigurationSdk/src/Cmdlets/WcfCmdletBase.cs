namespace Obrotro.Configuration.Sdk.Cmdlets
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Management.Automation;
    using System.ServiceModel;
    using Obrotro.Configuration.Sdk.Utility;

    using SdkBinding = Obrotro.Configuration.Sdk.Utility.SdkBinding;


    /// <summary>
    /// Implements functionality common to all cmdlets, including logging, error handling and 
    /// accounting for parameters shared by all cmdlets.
    /// </summary>
    public abstract class WcfCmdletBase : PSCmdlet
    {
        /// <summary>
        /// The admin address.
        /// </summary>
        private string adminAddress;

        /// <summary>
        /// The admin binding.
        /// </summary>
        private SdkBinding? adminBinding;

        /// <summary>
        /// The is in main cmdlet methods.
        /// </summary>
        private bool isInMainCmdletMethods;

        /// <summary>
        /// The client.
        /// </summary>
        /// <remarks>
        /// This variable is private because WCF cmdlets should use the data
        /// member client when invoking operations on the admin proxy. This 
        /// data member refers to the real proxy or a mocked proxy depending
        /// upon which one was injected.
        /// </remarks>
        private ConfigurationContractClient client;

        /// <summary>
        /// The write object operation against simple PSObjects.
        /// </summary>
        private Action<object> pipelineOperation;

        /// <summary>
        /// The write object operation against enumerable objects.
        /// </summary>
        private Action<object, bool> pipelineOperation2;

        /// <summary>
        /// Used to inject the mocked client.
        /// </summary>
        private IConfigurationContract clientMock;


        #region Public Methods and Operators

        /// <summary>
        /// Gets or sets the admin server address.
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
        /// Gets or sets the admin binding.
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
        /// Gets or sets whether verbose logging is occurring.  
        /// </summary>
        protected internal bool StopWriteVerbose { get; set; }

        /// <summary>
        /// Gets the active proxy being used by the WCF cmdlet.
        /// </summary>
        protected IConfigurationContract Proxy
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // An injected mock takes precedence over the real client, so cmdlet code must go
                // through this property rather than the client field.
                return this.clientMock ?? this.client;
            }
        }


        /// <summary>
        /// Write an object or an enumeration of objects to the output stream
        /// </summary>
        /// <param name="sendToPipeline"></param>
        /// <param name="enumerateCollection">Determines whether an array of objects should be enumerated when output
        /// as part of an ObjectStream or the entire array should be sent to the pipeline</param>
        public void WriteObject(object sendToPipeline, bool enumerateCollection)
        {
            // Only when enumeration is requested is the value unrolled; a null enumerator means
            // the value is not enumerable and it is converted as a single item.
            IEnumerator enumerator = enumerateCollection ? LanguagePrimitives.GetEnumerator(sendToPipeline) : null;
            if (enumerator != null)
            {
                var list = new List<object>();
                while (enumerator.MoveNext())
                {
                    list.Add(enumerator.Current);
                }

                // The whole collection is materialised first so client-side conversion sees every
                // element in one call, then the converted array is handed on.
                sendToPipeline = this.PerformClientSideConversion(list.ToArray());
            }
            else
            {
                sendToPipeline = this.PerformClientSideConversion(new[] { sendToPipeline })[0];
            }

            (this.pipelineOperation2 ?? new Action<object, bool>(base.WriteObject))(sendToPipeline, enumerateCollection);
        }

        /// <summary>
        /// Write an object to the output stream
        /// </summary>
        /// <param name="sendToPipeline">The object to be sent to the pipeline</param>
        public void WriteObject(object sendToPipeline)
        {
            // Null values are dropped here and never reach the pipeline; the two-argument overload
            // has no such check.
            if (sendToPipeline == null)
            {
                return;
            }

            (this.pipelineOperation ?? new Action<object>(base.WriteObject))(this.PerformClientSideConversion(new[] { sendToPipeline })[0]);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Invokes the Trace method using string.Format with the current culture.
        /// </summary>
        /// <param name="dbgMessage">format string</param>
        /// <param name="args">
        /// replacement arguments
        /// </param>
        internal void TraceString(string dbgMessage, params object[] args)
        {
            this.TraceString(string.Format(CultureInfo.InvariantCulture, dbgMessage, args));
        }

        /// <summary>
        /// Invokes the Trace method on the command line process' app trace.
        /// </summary>
        /// <param name="dbgMessage">
        /// the message
        /// </param>
        internal void TraceString(string dbgMessage)
        {
            // Debug output is suppressed until OpenConnection has run, because property setters
            // can trace while PowerShell is still binding parameters.
            if (!this.isInMainCmdletMethods)
            {
                return;
            }

            this.WriteDebug(dbgMessage);
        }

        /// <summary>
        /// Creates a SdkErrorRecord instance based on the specified return record.
        /// </summary>
        /// <param name="result">
        /// the result
        /// </param>
        /// <returns>
        /// The <see cref="ErrorRecord"/>.
        /// </returns>
        protected static ErrorRecord CreateErrorRecordForReturnRecord(ReturnRecord result)
        {
            // Permission and authorization failures get the PermissionDenied category; every other
            // failure code falls back to the default category chosen by SdkErrorRecord.
            if (result.Matches(ReturnCode.PermissionDenied) || result.Matches(ReturnCode.AuthorizationError))
            {
                // Use "PermissionDenied" as the error category
                return new SdkErrorRecord(
                        result,
                        StringTable.ReturnCodeTable,
                        StringTable.StatusCodeTable,
                        ErrorCategory.PermissionDenied);
            }

            return new SdkErrorRecord(result, StringTable.ReturnCodeTable, StringTable.StatusCodeTable);
        }

        /// <summary>
        /// Creates powershell specific ErrorRecord object from AdminConnectionException.
        /// </summary>
        /// <param name="ex">
        /// The ex.
        /// </param>
        /// <returns>
        /// The <see cref="ErrorRecord"/>.
        /// </returns>
        protected static ErrorRecord ErrorRecordGenerator(AdminConnectionException ex)
        {
            return SdkErrorRecord.CreateErrorRecord(ex, ReturnCode.CommunicationError, ErrorCategory.InvalidOperation);
        }

        /// <summary>
        /// Performs any conversions required on the client-side, such as converting
        /// times returned by the server to the time zone in effect on the client.
        /// </summary>
        /// <param name="values">
        /// The objects to convert.
        /// </param>
        /// <returns>
        /// The converted objects.
        /// </returns>
        protected virtual object[] PerformClientSideConversion(object[] values)
        {
            // Values are converted in place, so the same array is returned to the caller.
            TimeConversion.ToLocalTime(values);
            return values;
        }

        /// <summary>
        /// The begin processing.
        /// </summary>
        protected override void BeginProcessing()
        {
            // Each cmdlet needs a proxy before ProcessRecord, and a failure here is always
            // terminating.
            this.OpenConnection(true);
        }

        /// <summary>
        /// Opens a connection to the admin server.
        /// </summary>
        /// <param name="terminateOnFailure">
        /// If true, signal a terminating error if a connection cannot be opened, otherwise
        /// let the cmdlet manage error handling directly.
        /// </param>
        /// <returns>
        /// True if connection is opened; false otherwise.
        /// </returns>
        protected virtual bool OpenConnection(bool terminateOnFailure)
        {     
            // Set first so tracing works for the rest of the cmdlet's lifetime, even if the
            // connection fails.
            this.isInMainCmdletMethods = true;

            try
            {
                this.client = new ConfigurationContractClient(this.adminAddress, this.adminBinding);
            }
            catch (AdminConnectionException ex)
            {
                this.ThrowTerminatingError(ErrorRecordGenerator(ex));
            }
            catch (CommunicationException e)
            {
                // With terminateOnFailure false, a communication failure leaves the client null
                // and the method returns false so the caller can handle it.
                if (terminateOnFailure)
                {
                    this.HandleConnectionException(e);
                }
            }
            catch (Exception e)
            {
                // Any other exception is terminating whatever terminateOnFailure says.
                this.HandleConnectionException(e);
            }

            return this.client != null;
        }

        /// <summary>
        /// Takes the appropriate action when an exception occurs while initializing
        /// the proxy. All exceptions are delegated to this method.
        /// </summary>
        /// <param name="exception">The exception that occurred.</param>
        protected void HandleConnectionException(Exception exception)
        {
            string causedByErrMsg = exception.Message;
            // Every inner exception message is appended on its own indented line, so the full
            // cause chain appears in the single error text.
            for (Exception originalException = exception.InnerException; originalException != null; originalException = originalException.InnerException)
            {
                causedByErrMsg += "\r\n\t" + originalException.Message;
            }
            // The format string from the table receives the admin address as {0} and the joined
            // cause chain as {1}.
            string invalidServerErrorMsg = string.Format(CultureInfo.CurrentUICulture, StringTable.GetStringForCode(ReturnCode.InvalidAdminServer), this.adminAddress, causedByErrMsg);
            this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(new InvalidOperationException(invalidServerErrorMsg, exception), ReturnCode.CommunicationError, ErrorCategory.InvalidOperation));
        }

        /// <summary>
        /// Validate the parameters passed to the cmdlet.
        /// </summary>
        /// <returns>
        /// If an error occurs, this returns a string which represents the failure, otherwise, null.
        /// </returns>
        protected virtual string ValidateParameters()
        {
            return null;
        }

        /// <summary>
        /// Performs the work of the cmdlet.
        /// </summary>
        /// <returns>
        /// The <see cref="ReturnRecord"/>.
        /// </returns>
        protected abstract ReturnRecord Process();

        /// <summary>
        /// Handles processing of a record. It directs all derived classes to call a Process method, and catches commonly thrown exceptions.
        /// </summary>
        protected override void ProcessRecord()
        {
            try
            {
                string validationResult = this.ValidateParameters();
                // A null or empty string means the parameters are valid; any other text becomes a
                // terminating InvalidArgument error.
                if (!string.IsNullOrEmpty(validationResult))
                {
                    this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(new InvalidOperationException(validationResult), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument));
                }

                ReturnRecord result = this.Process();
                // A failed return record is turned into a terminating error, so derived Process
                // methods report failure by returning it rather than throwing.
                if (!result.IsSuccess)
                {
                    this.ThrowTerminatingError(CreateErrorRecordForReturnRecord(result));
                }
            }
            catch (CommunicationException ex)
            {
                this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(ex, ReturnCode.CommunicationError));
            }
            catch (Exception ex)
            {
                this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(ex, ReturnCode.ExceptionThrown));
            }
        }

        /// <summary>
        /// Writes to PowerShell and the SnapIn trace.
        /// </summary>
        /// <param name="message">The message to write.</param>
        protected void VerboseWriter(string message)
        {
            // StopWriteVerbose only silences PowerShell output; the message is always written to
            // the snap-in trace.
            if (!this.StopWriteVerbose)
            {
                this.WriteVerbose(message);
            }

            SnapInBaseLog.TraceMsg("{0}", message);
        }

        #endregion
    }
}
