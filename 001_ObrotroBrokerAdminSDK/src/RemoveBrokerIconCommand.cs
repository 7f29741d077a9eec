using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.CodeDom.Compiler;


namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    ///     Removes an Icon. Note that you cannot remove an Icon if it is associated to an ApplicationGroup or an Admin scope.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BrokerIcon", DefaultParameterSetName="ByUid")]
    [GeneratedCode("SdkGenerator.dll", "7.42.0.0")]
    public class RemoveBrokerIconCommand : LoggingCmdletBase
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
            


                string iconImage = null;
                SdkObjectReference deleteChain = null;
                int count;

                
                List<string> propertyNames = new List<string>();
                List<object> propertyValues = new List<object>();
                

                if (InputObject != null)
                {
                
                    int[] iconUids = new int[InputObject.Length];

                    for (int i2 = 0; i2 < InputObject.Length; i2++) 
                    {
                         iconUids[i2] = InputObject[i2].Uid;
                    }

                    rr = proxy.RemoveChbIconByUniqueId(out count, SnapIn.Version, iconImage, deleteChain, iconUids, propertyNames.ToArray(), propertyValues.ToArray(), loggingId: LoggingId);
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
