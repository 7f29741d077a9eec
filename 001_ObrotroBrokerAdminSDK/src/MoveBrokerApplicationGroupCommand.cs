/*
 * Cmdlet that moves one or more application groups into a destination admin folder and can
 * optionally rename them. Groups are given either as objects, including from the pipeline, or by
 * name. Each group becomes an SDK object reference, and all of them go to the service proxy in a
 * single MoveApplicationGroup call. Groups returned by the service are written out, and a failed
 * result or an exception becomes an error record.
 */
using Obrotro.Xaxd.Authentication.Interfaces;
using Obrotro.Xaxd.Wcf.Client.Interfaces;
using Obrotro.Xaxd.Wcf.Client.Models;
using System.Collections.Generic;
using System.Management.Automation;
using System.ServiceModel;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.Move, Nouns.BrokerApplicationGroup, DefaultParameterSetName = ParameterSetNames.ByUid)]
    [OutputType(typeof(ApplicationGroup))]
    public class MoveBrokerApplicationGroupCommand : LoggingCmdletBase
    {
        #region Parameters

        [Parameter(ParameterSetName = ParameterSetNames.ByUid, Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public ApplicationGroup[] InputObject { get; set; }

        [Parameter(ParameterSetName = ParameterSetNames.ByName, Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        public string Name { get; set; }

        /// <summary>
        /// Destination is required in both parameter sets and is turned into a reference when the
        /// call is made.
        /// </summary>
        [Parameter(ParameterSetName = ParameterSetNames.ByName, Mandatory = true, Position = 2)]
        [Parameter(ParameterSetName = ParameterSetNames.ByUid, Mandatory = true, Position = 2)]
        public AdminFolder Destination { get; set; }

        /// <summary>
        /// NewName is optional in both sets; when given, it must be 1 to 64 characters long.
        /// </summary>
        [ValidateNotNullOrEmpty()]
        [ValidateCharacters("")]
        [ValidateLength(1, 64)]
        [Parameter(ParameterSetName = ParameterSetNames.ByName, Mandatory = false)]
        [Parameter(ParameterSetName = ParameterSetNames.ByUid, Mandatory = false)]
        public string NewName { get; set; }

        #endregion

        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                List<SdkObjectReference> inputObjectRefs = new List<SdkObjectReference>();
                // InputObject is only set in the ByUid set; otherwise Name is mandatory, so a
                // single reference is built from the name alone.
                if (InputObject != null)
                {
                    foreach (ApplicationGroup theInputObject in InputObject)
                    {
                        inputObjectRefs.Add(((IReferenceableSdkObject)theInputObject).GenSdkObjectReference());
                    }
                }
                else
                {
                    var theInputObject = new ApplicationGroup(Name);
                    inputObjectRefs.Add(((IReferenceableSdkObject)theInputObject).GenSdkObjectReference());
                }

                // The fourth argument is the negation of PassThru, so it is true when -PassThru is
                // absent. NewName is null when not supplied, and the first out value is discarded.
                ReturnRecord result = proxy.MoveApplicationGroup(out _, out ApplicationGroup[] objects, inputObjectRefs.ToArray(), !(bool)PassThru, NewName, ((IReferenceableSdkObject)Destination).GenSdkObjectReference(), LoggingId, "MoveApplicationGroup");
                if (result.IsSuccess)
                {
                    // objects can be null even on success. The true flag enumerates the array so
                    // that each group is emitted separately.
                    if (objects != null)
                    {
                        WriteObject(objects, true);
                    }
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(result));
                }
            }
            catch (PipelineStoppedException)
            {
                // A stopped pipeline is rethrown so the host ends the pipeline instead of
                // reporting it as a cmdlet error.
                throw;
            }
            catch (System.Exception e)
            {
                // Any other exception, whether from building references or from the proxy call,
                // goes through the cmdlet's error action instead of escaping.
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }

        #region Optional Parameters
        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru { get; set; } = false;
        #endregion
    }
}
