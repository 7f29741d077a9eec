using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.CodeDom.Compiler;


namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    ///     Remove metadata from Icons.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BrokerIconMetadata", DefaultParameterSetName="ByUid")]
    [GeneratedCode("SdkGenerator.dll", "7.42.0.0")]
    public class RemoveBrokerIconMetadataCommand : LoggingCmdletBase
    {
        #region Parameter properties
        /// <summary>
        ///     <para type="description">
        ///         Specify Icon.
        ///     </para>
        /// </summary>
        [Parameter(
            ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
        public Icon[] InputObject { get; set; }

        private string valueMetadataName;

        /// <summary>
        ///     <para type="description">
        ///         The name of the metadata to be removed from specified Icon(s).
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

                List<int> iconUids = new List<int>();


                if (InputObject != null)
                {
                    foreach (Icon obj in InputObject)
                    {
                        if (obj.Uid != default(int))
                        {
                            iconUids.Add(obj.Uid);
                        }
                    }
                }


                if(iconUids.Count > 0)
                {
                    rr = proxy.RemoveChbIconMetadataByUniqueId(out count, SnapIn.Version, valueMetadataName, iconUids.ToArray(), loggingId: LoggingId);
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
