/*
 * Queues one machine command per input record and sends the queue once input ends. BeginProcessing
 * empties commandList, DoProcessRecord appends a dictionary built from the bound parameters, and
 * EndProcessing calls CallProxy, which reaches CallProxyLogic. With the Synchronous switch, the
 * whole list goes to one machine in a single call, and each response is written with its data
 * decompressed. Otherwise each queued command gets its own call, and each created MachineCommand
 * is written.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Linq;
using Obrotro.Broker.Config.SDK;
using Obrotro.Fma.Sdk.Utilities;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// NewBrokerMachineCommand.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BrokerMachineCommand")]
    public class NewBrokerMachineCommandCommand : LoggingCmdletBase
    {
        #region Parameters
        /// <summary>
        /// The command category.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        public string Category
        { get; set; }

        /// <summary>
        /// The command name.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        public string CommandName
        { get; set; }

        /// <summary>
        /// The command specific data.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public byte[] CommandData
        { get; set; }

        /// <summary>
        /// The desktop groups to target with the command.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, ParameterSetName="ByUser")]
        public DesktopGroup[] DesktopGroups
        { get; set; }

        /// <summary>
        /// The send trigger flag.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, ParameterSetName="ByMachine")]
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, ParameterSetName="ByUser")]
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, ParameterSetName="BySession")]
        public MachineCommandTrigger? SendTrigger
        { get; set; }

        /// <summary>
        /// Send the command synchronously (no pipeline input).
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = false, ParameterSetName = "Synchronous")]
        public SwitchParameter Synchronous
        { get; set; }

        /// <summary>
        /// The Machine to direct the command to.  Required for Synchronous commands.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName="ByMachine")]
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "Synchronous")]
        public int? MachineUid
        { get; set; }

        /// <summary>
        /// The User to target to.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByUser")]
        public string User
        { get; set; }

        /// <summary>
        /// The Session to target to.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ParameterSetName="BySession")]
        public long? SessionUid
        { get; set; }

        /// <summary>
        /// The command deadline.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, ParameterSetName="ByMachine")]
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, ParameterSetName="ByUser")]
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, ParameterSetName="BySession")]
        public TimeSpan? SendDeadline
        { get; set; }
        #endregion

        #region Overriden Methods
        /// <summary>
        /// BeginProcessing override.
        /// </summary>
        protected override void BeginProcessing() 
        {
	        base.BeginProcessing();
            // Starting empty means only commands queued during this invocation are sent at the
            // end.
            commandList.Clear();
        }

        /// <summary>
        /// DoProcessRecord override
        /// </summary>
        protected override void DoProcessRecord()
        {
            // A build failure is held here and reported after the try, so a bad record loses only
            // its own command and adds nothing to the list.
            ErrorRecord pipelineError = null;
            try 
            {
                WriteCommandDetail("Entered NewBrokerMachineCommandCommand DoProcessRecord");
                // Create a simple dictionary with the properties specified to the cmdlet.

                Dictionary<string, object> command = new Dictionary<string, object>();
                // Every key is written even when its value is null, so each queued dictionary has
                // the same nine keys whichever parameter set is used.
                command["Category"] = Category;
                command["CommandName"] = CommandName;
                // Data is compressed only for synchronous sends, matching the decompression of
                // response data in CallProxyLogic. Other sends carry the bytes as given, and null
                // stays null.
                command["CommandData"] = Synchronous && CommandData != null ? CompressionUtil.Compress(CommandData) : CommandData;
                if (DesktopGroups != null)
                {
                    // Groups are sent as object references. A group that does not implement
                    // IReferenceableSdkObject makes the cast throw, and the catch below turns that
                    // into an error for this record.
                    var targetDesktopGroups = new List<SdkObjectReference>();
                    foreach(var dg in DesktopGroups)
                    {
                        targetDesktopGroups.Add(((IReferenceableSdkObject)dg).GenSdkObjectReference());
                    }
                    command["DesktopGroups"] = targetDesktopGroups.ToArray();
                }
                else
                {
                    // Setting the key to null keeps the key set the same across commands.
                    command["DesktopGroups"] = null;
                }
                command["SendTrigger"] = SendTrigger;
                command["MachineUid"] = MachineUid;
                command["User"] = User;
                command["SessionUid"] = SessionUid;
                command["SendDeadline"] = SendDeadline;
                // Nothing is sent yet; the service is called in EndProcessing.
                commandList.Add(command);
            } 
            catch (Exception e) 
            {
                pipelineError = SdkErrorRecordForException(e);
            }

            if(pipelineError != null)
            {
                PerformErrorAction(pipelineError);
            }
        }
        
        /// <summary>
        /// EndProcessing override.
        /// </summary>
        protected override void EndProcessing() 
        {
            // A single CallProxy covers every queued command, so no output appears until all input
            // has been read.
            CallProxy();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// CallProxyLogic override.
        /// </summary>
        protected override void CallProxyLogic(IBrokerAdminService proxy) 
        {
	        try 
            {
                // With nothing queued, for example when every record failed to build, no call is
                // made and nothing is written.
                if (commandList.Count > 0)
                {
                    if(Synchronous)
                    {
                        MachineSynchronousCommandResponse[] responses;
						// The target machine and the category are the values bound when processing
						// ends, so one machine and one category apply to the whole list.
						// MachineUid is mandatory in the Synchronous set, which .Value relies on.
						ReturnRecord results = proxy.NewChbMachineSynchronousCommand(out responses, MachineUid.Value, Category, commandList.ToArray(), null, LoggingId, "New-BrokerMachineCommand");
                        if (results.IsSuccess) 
                        {
                            // Each response is written on its own, after its data, if any, is
                            // decompressed.
                            foreach(var response in responses)
                            {
                                if(response.CommandResponseData != null)
                                {
                                    response.CommandResponseData = CompressionUtil.Decompress(response.CommandResponseData);
                                }                            
                                WriteObject(response);
                            }
                        }
                        else
                        {
                            // A failed synchronous batch produces one error record, and none of
                            // its responses are written.
                            SdkErrorRecord error = ErrorRecordForReturnRecord(results);
                            PerformErrorAction(error);
                        }
                    }
                    else
                    {        
                        // Each command gets its own call, so a failed return record is reported
                        // for that command alone.
                        foreach(var command in commandList)
                        {
                            // Keys and values come from two enumerations of the same unchanged
                            // dictionary, so parameters[i] names values[i].
                            string[] parameters = command.Where(c => c.Key != "Synchronous").Select(c => c.Key).ToArray();
                            object[] values = command.Where(c => c.Key != "Synchronous").Select(c => c.Value).ToArray();
   					        MachineCommand mc;
                             ReturnRecord results = proxy.NewChbMachineCommand(out mc, parameters, values, LoggingId, "New-BrokerMachineCommand");
                            if (results.IsSuccess) 
                            {
                                WriteObject(mc);
                            }
                            else
                            {
                                SdkErrorRecord error = ErrorRecordForReturnRecord(results);
                                PerformErrorAction(error);
                            }
                        }
                    }
                }
            } 
            catch (PipelineStoppedException) 
            {
	            // If a pipeline is stopped there is no point in doing any more work, just
                // throw this special exception which all cmdlets must rethrow.
                throw;
            } 
            catch (Exception e) 
            {
                // Report an unhandled exception.
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
        /// <summary>
        /// Cleared by BeginProcessing, filled by DoProcessRecord and read by CallProxyLogic. Being
        /// readonly, the same list object lasts for the cmdlet's lifetime.
        /// </summary>
        private readonly List<Dictionary<string, object>> commandList = new List<Dictionary<string, object>>();
        #endregion
    }
}
