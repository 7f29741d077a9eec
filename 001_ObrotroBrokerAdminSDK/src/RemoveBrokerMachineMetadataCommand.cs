using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ServiceModel;

using Obrotro.Broker.Admin.SDK.Utility;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    ///  Remove a piece of Machine metadata.
    ///  If the name is non-existent, it will just cause a no-op.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove,"BrokerMachineMetadata",DefaultParameterSetName="ByUid")]
    [GeneratedCode( @"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll" , "7.42.0.0")]
    public class RemoveBrokerMachineMetadataCommand : LoggingCmdletBase
    {
        #region Input parameters

        [Parameter(ParameterSetName="ByUid",Mandatory=true,Position=1,ValueFromPipeline=true)]
        public Machine[] InputObject { get; set; }

        [Parameter(Mandatory=true)]
        public string Name
        {
            get { return  valueMetadataName; }
            set { valueMetadataName = value; }
        }

        #endregion



        #region Cmdlet code for interacting with the service

        private string valueMetadataName;


        protected override void DoProcessRecord()
        {
            base.CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord rec = ReturnRecord.Success;
                int async_handle;
                List<int> machines = new List<int>();
                List<string> machineNames = new List<string>();
                if (InputObject != null) {
                    foreach (Machine item in InputObject) {
                        if (item.Uid != 0) {
                            machines.Add(item.Uid);
                        } else {
                            machineNames.Add(item.MachineName);
                        }
                    }
                }
        
                foreach (string name in machineNames)
                {
                    // make service call with inputs
                    rec = proxy.RemoveChbMachineMetadataByName(out async_handle,SnapIn.Version,valueMetadataName,name,LoggingId);
                    if (!rec.IsSuccess) {
                        break;
                    }
                }
        
                if (rec.IsSuccess && machines.Count > 0) {
                    // make service call with inputs
    
                    rec = proxy.RemoveChbMachineMetadataByUniqueId(out async_handle,SnapIn.Version,valueMetadataName,machines.ToArray(),LoggingId);
                }
        
                if (!rec.IsSuccess)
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
