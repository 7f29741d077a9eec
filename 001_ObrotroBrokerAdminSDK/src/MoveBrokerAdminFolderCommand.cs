/*
 * Moves one or more admin folders under a destination folder in a single service call, optionally
 * giving them a new name. Targets come either from piped AdminFolder objects (ByUid) or from one
 * folder name (ByName). Both kinds are turned into SdkObjectReference values. Folder objects are
 * written only if the service returns them; they are requested by the PassThru switch. Failures
 * become error records.
 */
using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [System.Management.Automation.Cmdlet("Move", "BrokerAdminFolder", DefaultParameterSetName = "ByUid")]
    [System.Management.Automation.OutputType(typeof(Obrotro.Broker.Admin.SDK.AdminFolder))]
    public class MoveBrokerAdminFolderCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Bound only in ByUid, where it is mandatory and accepts pipeline input. When it is set,
        /// Name plays no part in the call.
        /// </summary>
        [System.Management.Automation.Parameter(ParameterSetName = "ByUid", Mandatory = true, ValueFromPipelineByPropertyName = false, ValueFromPipeline = true, Position = 1)]
        public Obrotro.Broker.Admin.SDK.AdminFolder[] InputObject
        {
            get;
            set;
        }
        /// <summary>
        /// The ByName target, which can bind from a piped object's Name property. It is wrapped in
        /// a new AdminFolder built from this name before being referenced.
        /// </summary>
        [System.Management.Automation.Parameter(ParameterSetName = "ByName", Mandatory = true, ValueFromPipelineByPropertyName = true, ValueFromPipeline = false, Position = 1)]
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// Mandatory in both sets. Its single reference is the destination for every target folder
        /// in the call.
        /// </summary>
        [System.Management.Automation.Parameter(ParameterSetName = "ByName", Mandatory = true, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, Position = 2)]
        [System.Management.Automation.Parameter(ParameterSetName = "ByUid", Mandatory = true, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, Position = 2)]
        public Obrotro.Broker.Admin.SDK.AdminFolder Destination
        {
            get;
            set;
        }
        /// <summary>
        /// Optional. When given, it must be 1 to 64 characters and not empty. When omitted, null is
        /// passed to the service.
        /// </summary>
        [System.Management.Automation.Parameter(ParameterSetName = "ByName", ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, Mandatory = false)]
        [System.Management.Automation.Parameter(ParameterSetName = "ByUid", ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, Mandatory = false)]
        [ValidateCharacters("")]
        [System.Management.Automation.ValidateNotNullOrEmpty]
        [System.Management.Automation.ValidateLength(1, 64)]
        public string NewName
        {
            get;
            set;
        }

        /// <summary>
        /// The service receives the negation of this switch, so PassThru off sends true and
        /// PassThru on sends false.
        /// </summary>
        [System.Management.Automation.Parameter(ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, Mandatory = false)]
        public System.Management.Automation.SwitchParameter PassThru
        {
            get;
            set;
        } = false;

        protected override void DoProcessRecord()
        {
            CallProxy();
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                System.Collections.Generic.List<Obrotro.Broker.Admin.SDK.SdkObjectReference> objectsId = new System.Collections.Generic.List<Obrotro.Broker.Admin.SDK.SdkObjectReference>();
                // InputObject is null only when ByName was bound. In that case exactly one
                // reference is built from Name.
                if (InputObject != null)
                {
                    foreach (Obrotro.Broker.Admin.SDK.AdminFolder targetId in InputObject)
                    {
                        objectsId.Add(targetId.GenSdkObjectReference());
                    }
                }
                else
                {
                    Obrotro.Broker.Admin.SDK.AdminFolder targetId = new Obrotro.Broker.Admin.SDK.AdminFolder(this.Name);
                    objectsId.Add(targetId.GenSdkObjectReference());
                }

                // All targets go in one request together with the destination reference, the new
                // name and the logging id.
                Obrotro.Broker.Admin.SDK.ReturnRecord record = proxy.MoveAdminFolder(out int numRemoved, out Obrotro.Broker.Admin.SDK.AdminFolder[] obj, objectsId.ToArray(), !PassThru, NewName, Destination.GenSdkObjectReference(), LoggingId, "MoveAdminFolder");

                if (record.IsSuccess)
                {
                    // A null array is skipped, so nothing is written when the service returns no
                    // folders.
                    if (obj != null)
                    {
                        // Passing true enumerates the array, so each folder reaches the pipeline
                        // as a separate object.
                        WriteObject(obj, true);
                    }
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(record));
                }
            }
            catch (System.Management.Automation.PipelineStoppedException)
            {
                // Rethrown so that a stopped pipeline is not reported as an SDK error.
                throw;
            }
            catch (System.Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
