using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.CodeDom.Compiler;
using Obrotro.Xaxd.Wcf.Client.Models;
using Obrotro.Xaxd.Wcf.Client.Core;
using Newtonsoft.Json;
using System.Security;


namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    ///     Update metadata on HypervisorConnections
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BrokerHypervisorConnectionMetadata", DefaultParameterSetName = "ByUid")]
    [OutputType(typeof(HypervisorConnection))]
    [GeneratedCode("SdkGenerator.dll", "7.42.0.0")]
    public class SetBrokerHypervisorConnectionMetadataCommand : LoggingCmdletBase
    {
        #region Parameter properties

        /// <summary>
        ///     <para type="description">
        ///         Uid of the HypervisorConnection to set metadata.
        ///     </para>
        /// </summary>
        [Parameter(
            ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
        [Parameter(
            ParameterSetName="ByUidProperty", Mandatory=true, Position=1, ValueFromPipelineByPropertyName=true)]
        [Parameter(
            ParameterSetName="ByUidMap", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=true)]
        public int HypervisorConnectionId { get; set; }

        /// <summary>
        ///     <para type="description">
        ///         Specify HypervisorConnection.
        ///     </para>
        /// </summary>
        [Parameter(
            ParameterSetName="ByInputObject", Mandatory=true, Position=1, ValueFromPipeline=true)]
        [Parameter(
            ParameterSetName="ByInputObjectMap", Mandatory=true, Position=1, ValueFromPipeline=true)]
        public HypervisorConnection[] InputObject { get; set; }

        /// <summary>
        ///     <para type="description">
        ///         Name of the HypervisorConnection to set metadata.. Must be a combination of 0-9,a-z,A-Z, and space, plus limited special characters (. - _ ~ + (. ) {, } [, ], ( and ) . on succeeding characters.).
        ///     </para>
        /// </summary>
        [Parameter(
            ParameterSetName="ByName", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=true)]
        [Parameter(
            ParameterSetName="ByNameMap", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=true)]
        public string HypervisorConnectionName { get; set; }

        [Parameter(Mandatory=false)]
        public SwitchParameter PassThru { get; set; }

        /// <summary>
        ///     <para type="description">
        ///         The name to remove or set the value of on specified HypervisorConnection(s). Names are case-insensitive and must start with a letter or a number, allowing special characters of underscore, hypen and period after the first character. Names are limited to a maximum of 64 characters.
        ///     </para>
        /// </summary>
        [Parameter(ParameterSetName="ByName", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByUid", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByUidProperty", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByInputObject", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'`")]
        [ValidateLength(0,64)]
        public string Name { get; set; }

        /// <summary>
        ///     <para type="description">
        ///         The value to set against specified name on specified HypervisorConnection(s). Values are limited to a maximum of 1000 characters.
        ///     </para>
        /// </summary>
        [Parameter(ParameterSetName="ByName", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByUid", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByUidProperty", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByInputObject", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [ValidateLength(0,1000)]
        public string Value { get; set; }

        [Parameter(ParameterSetName="ByNameMap", Mandatory=true, ValueFromPipeline=true)]
        [Parameter(ParameterSetName="ByUidMap", Mandatory=true, ValueFromPipeline=true)]
        [Parameter(ParameterSetName="ByInputObjectMap", Mandatory=true, ValueFromPipeline=true)]
        public PSObject Map { get; set; }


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
            
            HypervisorConnection[] hypervisorConnections = null;


                int count;
                Dictionary<string, string> dictionaryMap;
				if(Map == null)
					{
						dictionaryMap = new Dictionary<string, string>();
	
	    				dictionaryMap.Add(Name, Value);
	    			}
	    			else
	    			{
						dictionaryMap = PSObjectToStringDictionaryConverter.Convert(Map);
	    			}
                int[] hypervisorConnectionUids = null;
                if (InputObject != null)
                {
                    hypervisorConnectionUids = new int[InputObject.Length];

                    for (int i = 0; i < InputObject.Length; i++) 
                    {
                         hypervisorConnectionUids[i] = InputObject[i].Uid;
                    }
                }
                else if (HypervisorConnectionId != default(int))
                {
                    hypervisorConnectionUids = new int[] {HypervisorConnectionId};
                }


                if(hypervisorConnectionUids == null)
                {
                
	                rr = proxy.SetChbHypervisorConnectionMetadataByName(out count, out hypervisorConnections, SnapIn.Version, dictionaryMap, HypervisorConnectionName, !(bool)PassThru, loggingId: LoggingId);
	            }
	            else
	            {
	            
	                rr = proxy.SetChbHypervisorConnectionMetadataByUniqueId(out count, out hypervisorConnections, SnapIn.Version, dictionaryMap, hypervisorConnectionUids, !(bool)PassThru, loggingId: LoggingId);
	            }


				if(rr.IsSuccess)
				{
                    if (hypervisorConnections != null)
                    {
                        WriteObject(hypervisorConnections, true);
                    }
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
