using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.CodeDom.Compiler;


namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    ///     Remove metadata from HypervisorConnections.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BrokerHypervisorConnectionMetadata", DefaultParameterSetName="ByUid")]
    [GeneratedCode("SdkGenerator.dll", "7.42.0.0")]
    public class RemoveBrokerHypervisorConnectionMetadataCommand : LoggingCmdletBase
    {
        #region Parameter properties
        /// <summary>
        ///     <para type="description">
        ///         Specify HypervisorConnection.
        ///     </para>
        /// </summary>
        [Parameter(
            ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
        public HypervisorConnection[] InputObject { get; set; }

        private string valueMetadataName;

        /// <summary>
        ///     <para type="description">
        ///         The name of the metadata to be removed from specified HypervisorConnection(s).
        ///     </para>
        /// </summary>
        [Parameter(Mandatory=true)]
        public string Name
        {
            get 
            {
                return valueMetadataName;
            }
            set 
            {
                
                valueMetadataName = value;
                

            }
        }

        #endregion

        #region Cmdlet methods

        /// <summary>
        ///    Processes records from the input pipeline.
        /// </summary>
        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }

        /// <summary>
        ///     Invokes the AdminSDK method which actually does the work.
        /// </summary>
        /// <param name="proxy">The IBrokerAdminService proxy to use.</param>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                
			ReturnRecord rr = ReturnRecord.Success;
            


                int count;

                List<int> hypervisorConnectionUids = new List<int>();
                List<string> hypervisorConnectionNames = new List<string>();


                if (InputObject != null)
                {
                    foreach (HypervisorConnection obj in InputObject)
                    {
                        if (obj.Uid != default(int))
                        {
                            hypervisorConnectionUids.Add(obj.Uid);
                        }
                        else
                        {
                            hypervisorConnectionNames.Add(obj.Name);
                        }
                    }
                }


                foreach(string hypervisorConnectionName in hypervisorConnectionNames)
                {
                    rr = proxy.RemoveChbHypervisorConnectionMetadataByName(out count, SnapIn.Version, valueMetadataName, hypervisorConnectionName, loggingId: LoggingId);
                    if(!rr.IsSuccess)
                    {
                        break;
                    }
                }


                if(rr.IsSuccess && hypervisorConnectionUids.Count > 0)
                {
                    rr = proxy.RemoveChbHypervisorConnectionMetadataByUniqueId(out count, SnapIn.Version, valueMetadataName, hypervisorConnectionUids.ToArray(), loggingId: LoggingId);
                }


				if(!rr.IsSuccess)
				{
					PerformErrorAction(ErrorRecordForReturnRecord(rr));
				}
            }
            catch(PipelineStoppedException)
            {
                // if the pipeline has been stopped, we need to exit immediately and not try to do anything more
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }

        }

        #endregion
    }
}
