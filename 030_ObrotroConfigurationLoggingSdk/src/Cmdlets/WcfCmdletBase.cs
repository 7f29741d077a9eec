/*
 * Base for cmdlets that talk to the configuration logging service. BeginProcessing opens a client.
 * ProcessRecord validates parameters, runs the derived Process, and turns a failed ReturnRecord or
 * any exception into a terminating error. Derived cmdlets reach the service through Proxy, which
 * prefers an injected mock over the real client. Both WriteObject overloads route output through
 * the virtual PerformClientSideConversion, so derived classes can reshape records before they
 * reach the pipeline.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.ServiceModel;
using Obrotro.ConfigurationLogging.Sdk.Utility;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    public abstract class WcfCmdletBase : PSCmdlet
    {
        private string adminAddress = null;
        private SdkBinding? adminBinding = null;
        /// <summary>
        /// When set, these replace base.WriteObject in the two WriteObject overloads; otherwise
        /// output goes straight to PowerShell.
        /// </summary>
        private Action<object> pipelineOperation;
        private Action<object, bool> pipelineOperation2;
        /// <summary>
        /// When non-null, Proxy returns this instead of the real client.
        /// </summary>
        private IConfigurationLoggingService clientMock;

        /// <summary>
        /// Set by OpenConnection. Until then TraceString drops messages, so the AdminAddress and
        /// AdminBinding setters that run during parameter binding, before BeginProcessing, write no
        /// debug output.
        /// </summary>
        private bool isInMainCmdletMethods;
        protected abstract ReturnRecord Process();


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

        protected internal bool StopWriteVerbose
        {
            get;
            set;
        }

        private ConfigurationLoggingServiceClient client;
        protected IConfigurationLoggingService Proxy
        {
            [DebuggerStepThrough]
            get { return this.clientMock ?? this.client; }
        }

        #region Member attribute handling
        public void WriteObject(object sendToPipeline, bool enumerateCollection)
        {
            // There are cases when the collection to be enumerated is null.
            // In such cases rather than enumerating a null collection it's better to pass it directly to PowerShell.
            // This is to avoid some 'bugs' in PowerShell getter code. Passing null collection directly will solve the problem.

            var collectionEnumerator = enumerateCollection ? LanguagePrimitives.GetEnumerator(sendToPipeline) : null;

            // An enumerable value is copied into an object array and converted as a whole.
            // Anything GetEnumerator does not enumerate, null included, is converted as a
            // one-element array and then unwrapped.
            if (collectionEnumerator != null)
            {
                List<object> collection = new List<object>();
                while (collectionEnumerator.MoveNext())
                {
                    collection.Add(collectionEnumerator.Current);
                }
                sendToPipeline = PerformClientSideConversion(collection.ToArray());
            }
            else
            {
                sendToPipeline = PerformClientSideConversion(new[] { sendToPipeline })[0];
            }

            (this.pipelineOperation2 ?? base.WriteObject)(sendToPipeline, enumerateCollection);
        }

        public void WriteObject(object sendToPipeline)
        {
            // A null object is dropped without writing anything.
            if (sendToPipeline != null)
            {
                (this.pipelineOperation ?? base.WriteObject)(PerformClientSideConversion(new[] { sendToPipeline })[0]);
            }
        }

        #endregion

        internal void TraceString(string dbgMessage, params object[] args)
        {
            // Formats with the invariant culture and passes the result to the single-argument
            // overload, which applies the tracing gate.
            TraceString(string.Format(CultureInfo.InvariantCulture, dbgMessage, args));
        }

        internal void TraceString(string dbgMessage)
        {
            if (this.isInMainCmdletMethods)
            {
                this.WriteDebug(dbgMessage);
            }
        }

        protected static ErrorRecord CreateErrorRecordForReturnRecord(ReturnRecord result)
        {
            // Permission and authorization failures get ErrorCategory.PermissionDenied; every
            // other code uses the default category of SdkErrorRecord.
            if (result.Matches(ReturnCode.PermissionDenied) || result.Matches(ReturnCode.AuthorizationError))
            {
                return new SdkErrorRecord(result, StringTable.ReturnCodeTable, StringTable.StatusCodeTable, ErrorCategory.PermissionDenied);
            }
            else
            {
                return new SdkErrorRecord(result, StringTable.ReturnCodeTable, StringTable.StatusCodeTable);
            }
        }

        protected static ErrorRecord ErrorRecordGenerator(AdminConnectionException ex)
        {
            return SdkErrorRecord.CreateErrorRecord(ex, ReturnCode.CommunicationError, ErrorCategory.InvalidOperation);
        }

        protected virtual object[] PerformClientSideConversion(object[] values)
        {
            // Converts times in the array to local time in place and returns that same array,
            // which ExportLogReportHtmlCommand relies on when it casts the result back.
            TimeConversion.ToLocalTime(values);
            return values;
        }

        protected override void BeginProcessing()
        {
            this.OpenConnection(true);
        }

        /// <summary>
        /// Returns whether a client exists afterwards. AdminConnectionException always terminates.
        /// CommunicationException terminates only when terminateOnFailure is true; otherwise client
        /// stays null and the method returns false. Any other exception terminates through
        /// HandleConnectionException. BeginProcessing passes true, so there every failure stops the
        /// cmdlet.
        /// </summary>
        protected virtual bool OpenConnection(bool terminateOnFailure)
        {
            this.isInMainCmdletMethods = true;
            try
            {
                this.client = new ConfigurationLoggingServiceClient(
                    this.adminAddress,
                    this.AdminBinding);
            }
            catch (AdminConnectionException ex)
            {
                this.ThrowTerminatingError(ErrorRecordGenerator(ex));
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

            return this.client != null;
        }

        // The exception handler and the step that creates the client connection are separated for the sake of testability.
        protected void HandleConnectionException(Exception exception)
        {
            // Appends each inner exception message on its own tab-indented line, so outer A with
            // inner B gives "A\r\n\tB". The result is placed, with AdminAddress, into the
            // InvalidAdminServer text.
            string msg = exception.Message;
            Exception tmpEx;
            for (tmpEx = exception.InnerException; tmpEx != null; tmpEx = tmpEx.InnerException)
            {
                msg = msg + "\r\n\t" + tmpEx.Message;
            }

            string errMsg = string.Format(CultureInfo.CurrentUICulture, StringTable.GetStringForCode(ReturnCode.InvalidAdminServer), this.AdminAddress, msg);
            this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(new InvalidOperationException(errMsg, exception), ReturnCode.CommunicationError, ErrorCategory.InvalidOperation));
        }

        /// <summary>
        /// Override this to return a message for an invalid parameter combination; a null or empty
        /// result lets Process run.
        /// </summary>
        protected virtual string ValidateParameters()
        {
            return null;
        }

        protected override void ProcessRecord()
        {
            try
            {
                string errorMsg = this.ValidateParameters();
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(
                        new InvalidOperationException(errorMsg),
                        ReturnCode.InvalidParameterCombination,
                        ErrorCategory.InvalidArgument));
                }

                // Derived cmdlets report failure through the returned record, and
                // CreateErrorRecordForReturnRecord turns any non-success record into a terminating
                // error.
                ReturnRecord result = this.Process();
                if (!result.IsSuccess)
                {
                    this.ThrowTerminatingError(CreateErrorRecordForReturnRecord(result));
                }
            }
            catch (CommunicationException ex)
            {
                // Communication exceptions from Process are reported as CommunicationError, and
                // any other exception as ExceptionThrown.
                this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(ex, ReturnCode.CommunicationError, ErrorCategory.NotSpecified));
            }
            catch (Exception ex)
            {
                this.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(ex, ReturnCode.ExceptionThrown, ErrorCategory.NotSpecified));
            }
        }

        /// <summary>
        /// StopWriteVerbose silences only the verbose stream; the message is always traced through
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
