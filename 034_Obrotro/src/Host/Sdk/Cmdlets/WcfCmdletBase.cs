using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management.Automation;
using System.ServiceModel;
using Obrotro.Host.Sdk.Utility;

namespace Obrotro.Host.Sdk.Cmdlets
{
    /// <summary>
    /// Base Cmdlet class encapsulating the setting of the WCF endpoint and securit credentials.
    /// </summary>
    public abstract class WcfCmdletBase : PSCmdlet
    {
        private string adminAddress;
        private SdkBinding? adminBinding;
        private bool isInMainCmdletMethods;
        /// <summary>
        /// Stays null if construction fails and the failure is not terminating. OpenConnection
        /// reports this through its return value.
        /// </summary>
        private SdkHostingUnitServiceClient client;
        private Action<object> pipelineOperation;
        private Action<object,bool> pipelineOperation2;
        /// <summary>
        /// When set, this takes precedence over the real client in Proxy.
        /// </summary>
        private ISdkHostingUnitService clientMock;

        /// <summary>
        /// The main processing routine to be implemented by any derived objects.
        /// </summary>
        protected abstract ReturnRecord Process();

        /// <summary>
        /// AdminServer address for communication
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
                // TraceString writes nothing until OpenConnection sets isInMainCmdletMethods, so
                // values bound before BeginProcessing are not traced.
                this.TraceString("setting admin server address to '{0}'", value);
                this.adminAddress = value;
            }
        }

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
        /// Prevent write verbose output being sent to the SDK host components.
        /// </summary>
        protected internal bool StopWriteVerbose { get; set; }

        /// <summary>
        /// Return the active proxy instance.
        /// </summary>
        protected ISdkHostingUnitService Proxy
        {
            // Null until OpenConnection creates a client or InterceptProxy supplies one.
            [DebuggerStepThrough]
            get { return this.clientMock ?? this.client; }
        }

        /// <summary>
        /// Set the proxy to use (typically a mock object in Unit Test applications).
        /// </summary>
        /// <param name="clientMock"></param>
        public void InterceptProxy(ISdkHostingUnitService clientMock)
        {
            this.clientMock = clientMock;
        }

        /// <summary>
        /// Set the parameter to the call to WriteObject (typically for Unit Testing.
        /// </summary>
        /// <param name="pipeline"></param>
        [Conditional("DEBUG")]
        public void InterceptPipeline(Action<object> pipeline)
        {
            // Because of Conditional("DEBUG"), calls to this are removed from callers built
            // without DEBUG. The field then stays null and base.WriteObject is used.
            this.pipelineOperation = pipeline;
        }

        /// <summary>
        /// Set the parameters to the alternate call to WriteObject (typically for Unit Testing.
        /// </summary>
        /// <param name="pipeline"></param>
        [Conditional("DEBUG")]
        public void InterceptPipeline2(Action<object, bool> pipeline)
        {
            this.pipelineOperation2 = pipeline;
        }

        /// <summary>
        /// Send the object to the PowerShell host.
        /// </summary>
        /// <param name="sendToPipeline">The object to send.</param>
        /// <param name="enumerateCollection">Is the object a collection.</param>
        public new void WriteObject(object sendToPipeline, bool enumerateCollection)
        {
            // GetEnumerator returns null for values that are not enumerable, so such values fall
            // through to the single-object branch.
            var enumerator = (enumerateCollection) ? LanguagePrimitives.GetEnumerator(sendToPipeline) : null;
            if (enumerator != null)
            {
                // Not used in any of the current cmdlets
                var values = new List<object>();
                while (enumerator.MoveNext())
                {
                    values.Add(enumerator.Current);
                }
                // The collection is copied into an array so that conversion runs once over all
                // elements. The host then enumerates the converted array.
                sendToPipeline = this.PerformClientSideConversion(values.ToArray());
            }
            else
            {
                // A single object is wrapped in a one-element array for conversion and then
                // unwrapped.
                sendToPipeline = this.PerformClientSideConversion(new [] { sendToPipeline })[0];
            }
           (this.pipelineOperation2 ?? base.WriteObject).Invoke(sendToPipeline, enumerateCollection);
        }

        /// <summary>
        /// Send the object to the PowerShell host.
        /// </summary>
        /// <param name="sendToPipeline"></param>
        public new void WriteObject(object sendToPipeline)
        {
            // Null objects are dropped rather than written, so callers may pass a null result
            // without checking it.
            if (sendToPipeline != null)
            {
                (this.pipelineOperation ?? base.WriteObject).Invoke(this.PerformClientSideConversion(new[] { sendToPipeline })[0]);
            }
        }

        /// <summary>
        /// Trace the debug string.
        /// </summary>
        /// <param name="dbgMessage">The string to display in debug mode.</param>
        /// <param name="args">The string format parameters.</param>
        /// <devdoc>This function uses format information.</devdoc>
        internal void TraceString(string dbgMessage, params object[] args)
        {
            // The invariant culture keeps trace text the same regardless of the user's locale.
            this.TraceString(string.Format(System.Globalization.CultureInfo.InvariantCulture, dbgMessage, args));
        }

        /// <summary>
        /// Write the debug string to the shell.
        /// </summary>
        /// <param name="dbgMessage">The string to display in debug mode.</param>
        internal void TraceString(string dbgMessage)
        {
            if (this.isInMainCmdletMethods)
            {
                WriteDebug(dbgMessage);
            }
        }

        /// <summary>
        /// Create an error record from the service return record.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        protected static ErrorRecord CreateErrorRecordForReturnRecord(ReturnRecord result)
        {
            // Permission and authorization failures get the PermissionDenied category. All other
            // codes use the record's default category.
            if ((result.Matches(ReturnCode.PermissionDenied)) || (result.Matches(ReturnCode.AuthorizationError)))
            {
                return new SdkErrorRecord(result, StringTable.ReturnCodeTable, StringTable.StatusCodeTable, ErrorCategory.PermissionDenied);
            }
            return new SdkErrorRecord(result, StringTable.ReturnCodeTable, StringTable.StatusCodeTable);
        }

        /// <summary>
        /// Create a return record given the proxy return record.
        /// </summary>
        /// <param name="ex">The proxy status record.</param>
        protected static ErrorRecord ErrorRecordGenerator(AdminConnectionException ex)
        {
            return SdkErrorRecord.CreateErrorRecord(ex, ReturnCode.CommunicationError, ErrorCategory.InvalidOperation);
        }

        /// <summary>
        /// Change the format of the objects to better match the client environment.
        /// </summary>
        /// <param name="values">The object or objects being returned from the SDK.</param>
        /// <returns>The converted object(s).</returns>
        protected virtual object[] PerformClientSideConversion(object[] values)
        {
            // The times are converted in place, and the same array is returned.
            TimeConversion.ToLocalTime(values);
            return values;
        }
        
        /// <summary>
        /// Entry point for the PowerShell pipeline.
        /// </summary>
        protected override void BeginProcessing()
        {
            // we need to connect to the server as early as possible since we rely on this infrastructure
            // being complete throughout the cmdlet process
            this.OpenConnection(terminateOnFailure: true);
        }

        /// <summary>
        /// Set up the communications service.
        /// </summary>
        /// <returns>true if connection open success.</returns>
        protected virtual bool OpenConnection(bool terminateOnFailure)
        {
            // This is set before connecting, so TraceString output is written from this point on.
            this.isInMainCmdletMethods = true;

            try
            {
                // An AdminConnectionException always terminates. A CommunicationException
                // terminates only when terminateOnFailure is true. Any other exception always
                // terminates. The specific catch clauses must stay ahead of the general Exception
                // clause.
                this.client = new SdkHostingUnitServiceClient(this.adminAddress, this.adminBinding);
            }
            catch (AdminConnectionException excep)
            {
                // the user credentials supplied were invalid, or we were denied access for some other reason
                this.ThrowTerminatingError(ErrorRecordGenerator(excep));
            }
            catch (CommunicationException ex)
            {
                if (terminateOnFailure)
                {
                    this.HandleConnectionException(ex);
                }
            }
            catch (Exception ex)
            {
                this.HandleConnectionException(ex);
            }

            // Returns false when a communication failure was swallowed because terminateOnFailure
            // was false.
            return !(this.client == null);
        }

        /// <summary>
        /// Report a user-facing exception.
        /// </summary>
        /// <param name="exception">The WcfException exception thrown.</param>
        protected void HandleConnectionException(Exception exception)
        {
            // Inner exception messages are flattened onto new indented lines. For example, outer
            // "A" with inner "B" becomes "A\r\n\tB".
            var formattedException = exception.Message;
            var innerException = exception.InnerException;
            while (innerException != null)
            {
                formattedException += "\r\n\t" + innerException.Message;
                innerException = innerException.InnerException;
            }
            // The table string receives the admin address and the flattened message as its format
            // arguments.
            var invalidMessage = string.Format(System.Globalization.CultureInfo.CurrentUICulture, StringTable.GetStringForCode(ReturnCode.InvalidAdminServer),
                this.adminAddress, formattedException);
            this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(new InvalidOperationException(invalidMessage, exception), ReturnCode.CommunicationError, ErrorCategory.InvalidOperation));
        }

        /// <summary>
        /// Validating the cmdlet parameters before executing the cmdlet.
        /// </summary>
        protected virtual string ValidateParameters()
        {
            return null;
        }

        /// <summary>
        /// This routine is called to process input objects.
        /// </summary>
        protected override void ProcessRecord()
        {
            try
            {
                // A non-empty message terminates the cmdlet before Process runs, so no service
                // call is made.
                var validationErrorMessage = this.ValidateParameters();
                if (!string.IsNullOrEmpty(validationErrorMessage))
                {
                    this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(new InvalidOperationException(validationErrorMessage), ReturnCode.InvalidParameterCombination, ErrorCategory.InvalidArgument));
                }

                var result = this.Process();
                if (!result.IsSuccess)
                {
                    this.ThrowTerminatingError(CreateErrorRecordForReturnRecord(result));
                }
            }
            catch (CommunicationException comEx)
            {
                // the user credentials supplied were invalid, or we were denied access for some other reason
                this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(comEx, ReturnCode.CommunicationError, ErrorCategory.NotSpecified));
            }
            catch (Exception ex)
            {
                // something else failed in this round trip
                this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(ex, ReturnCode.ExceptionThrown, ErrorCategory.NotSpecified));
            }
        }

        /// <summary>
        /// StopWriteVerbose only suppresses host output. The message is still sent to
        /// SnapInBaseLog.
        /// </summary>
        protected void VerboseWriter(string message)
        {
            if (!this.StopWriteVerbose)
            {
                this.WriteVerbose(message);
            }
            SnapInBaseLog.TraceMsg("{0}", message);
        }
    }
}
