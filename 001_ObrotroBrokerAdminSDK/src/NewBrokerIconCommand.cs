using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.CodeDom.Compiler;
using System.Security;


namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    ///     Creates a new Icon.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BrokerIcon")]
    [OutputType(typeof(Icon))]
    [GeneratedCode("SdkGenerator.dll", "7.42.0.0")]
    public class NewBrokerIconCommand : LoggingCmdletBase
    {
        #region Parameter properties
        private string valueEncodedIconData;
        private bool setEncodedIconData;

        /// <summary>
        ///     <para type="description">
        ///         Icon toolstring.
        ///     </para>
        /// </summary>
        [Parameter(Mandatory=true, Position=1, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        public string EncodedIconData
        {
            get 
            {
                return valueEncodedIconData;
            }
            set 
            {
                
                valueEncodedIconData = value;
                setEncodedIconData = true;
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


        private void TimeAdjustedWriteObject(Icon[] objects)
        {
            foreach (Icon obj in objects)
            {
                WriteObject(obj);
            }
        }


        /// <summary>
        ///     Invokes the AdminSDK method which actually does the work.
        /// </summary>
        /// <param name="proxy">The IBrokerAdminService proxy to use.</param>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            List<string> propertyNames = null;
            List<object> propertyValues = null;



			try
			{

				propertyNames = new List<string>();
                propertyValues = new List<object>();
				
                if(setEncodedIconData)
                {
                    propertyNames.Add("EncodedIconData");
                    propertyValues.Add(valueEncodedIconData);
                }


                ReturnRecord rr;
                Icon newObject;


                rr = proxy.NewChbIcon(out newObject, SnapIn.Version, propertyNames.ToArray(), propertyValues.ToArray(), loggingId: LoggingId);


                if(rr.IsSuccess)
                {
                    TimeAdjustedWriteObject(new Icon[] {newObject});
                }
                else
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
