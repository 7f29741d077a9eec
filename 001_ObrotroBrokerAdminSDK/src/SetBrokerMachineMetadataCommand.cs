using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Management.Automation;
using System.ServiceModel;

using Obrotro.Broker.Admin.SDK.Utility;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    ///  Sets arbitrary string value that is identified by a key on one or more Machines. 
    /// </summary>
    [Cmdlet(VerbsCommon.Set,"BrokerMachineMetadata",DefaultParameterSetName="ByUid")]
    [OutputType( typeof(Machine) )]
    [GeneratedCode( @"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll" , "7.42.0.0")]
    public class SetBrokerMachineMetadataCommand : LoggingCmdletBase
    {
        #region Input parameters

        [Parameter(ParameterSetName="ByUid",Mandatory=true,Position=1,ValueFromPipeline=true)]
        [Parameter(ParameterSetName="ByUidProperty",Mandatory=true,Position=1,ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByUidMap",Mandatory=true,Position=1,ValueFromPipeline=true,ValueFromPipelineByPropertyName=true)]
        public int MachineId { get; set; }

        [Parameter(ParameterSetName="ByInputObject",Mandatory=true,Position=1,ValueFromPipeline=true)]
        [Parameter(ParameterSetName="ByInputObjectMap",Mandatory=true,Position=1,ValueFromPipeline=true)]
        public Machine[] InputObject { get; set; }

        [Parameter(ParameterSetName="ByName",Mandatory=true,Position=1,ValueFromPipeline=true,ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByNameMap",Mandatory=true,Position=1,ValueFromPipeline=true,ValueFromPipelineByPropertyName=true)]
        public string MachineName { get; set; }

        /// <summary>
        ///  <para>Value indicating whether the operation returns the Machine object as output.</para>
        /// </summary>
        [Parameter(Mandatory=false)]
        public SwitchParameter PassThru { get; set; }

        [Parameter(ParameterSetName="ByUid",Mandatory=true,ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByUidProperty",Mandatory=true,ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByName",Mandatory=true,ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByInputObject",Mandatory=true,ValueFromPipelineByPropertyName=true)]
        [ValidateCharacters(@"\\/;:#.*?=<>|[]()""'`")]
        [ValidateLength(0,64)]
        public string Name { get; set; }

        [Parameter(ParameterSetName="ByUid",Mandatory=true,ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByUidProperty",Mandatory=true,ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByName",Mandatory=true,ValueFromPipelineByPropertyName=true)]
        [Parameter(ParameterSetName="ByInputObject",Mandatory=true,ValueFromPipelineByPropertyName=true)]
        [ValidateLength(0,1000)]
        public string Value { get; set; }

        [Parameter(ParameterSetName="ByNameMap",Mandatory=true,ValueFromPipeline=true)]
        [Parameter(ParameterSetName="ByUidMap",Mandatory=true,ValueFromPipeline=true)]
        [Parameter(ParameterSetName="ByInputObjectMap",Mandatory=true,ValueFromPipeline=true)]
        public PSObject Map { get; set; }

        #endregion



        #region Cmdlet code for interacting with the service


        protected override void DoProcessRecord()
        {
            base.CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord rec = ReturnRecord.Success;
                Machine[] outparam_result_Machines = null;
                int async_handle;
                Dictionary<string,string> MetadataMap;
                if (Map == null) {
                    MetadataMap = new Dictionary<string,string>();
                    MetadataMap.Add(Name, Value);
                } else {
                    MetadataMap = PSObjectToStringDictionaryConverter.Convert(Map);
                }
        
                int[] MachineIds = null;
                if (InputObject != null) {
                    MachineIds = new int[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++) {
                        MachineIds[i] = InputObject[i].Uid;
                    }
                } else if (MachineId != 0) {
                    MachineIds = new int[] {MachineId};
                }
        
                if (MachineIds == null) {
                    rec = proxy.SetChbMachineMetadataByName(out async_handle,out outparam_result_Machines,SnapIn.Version,MetadataMap,MachineName,!PassThru,LoggingId);
                } else {
                    rec = proxy.SetChbMachineMetadataByUniqueId(out async_handle,out outparam_result_Machines,SnapIn.Version,MetadataMap,MachineIds,!PassThru,LoggingId);
                }

                if (rec.IsSuccess)
                {
                    // write output object
                    if (outparam_result_Machines != null) {
                        WriteObject((object[]) outparam_result_Machines, true);
                    }
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(rec));
                }
            }
            catch(PipelineStoppedException) { throw; }
            catch(Exception exception)
            {
                PerformErrorAction(SdkErrorRecordForException(exception));
            }
        }
        #endregion

    }
}
