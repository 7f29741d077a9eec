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
    ///  Remove an existing relationships between 2 existing objects or deletes objects that are no longer needed.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove,"BrokerMachine",DefaultParameterSetName="ByUid")]
    [GeneratedCode( @"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll" , "7.42.0.0")]
    public class RemoveBrokerMachineCommand : LoggingCmdletBase
    {
        #region Input parameters

        /// <summary>
        /// <para>The object that you are removing relationships from.</para>
        /// </summary>
        [Parameter(ParameterSetName="ByUid",Mandatory=true,Position=1,ValueFromPipeline=true)]
        public Machine[] InputObject { get; set; }

#pragma warning disable 1591
        /// <summary>
        ///  <para>If set, then the operation is performed even if other objects refer to the object being removed.</para>
        /// </summary>
        [Parameter(Mandatory=false)]
        public SwitchParameter Force { get; set; }
#pragma warning restore 1591

        /// <summary>
        /// <para>The name of the machine that you are removing relationships from.</para>
        /// </summary>
        [Parameter(ParameterSetName="ByName",Mandatory=true,Position=1,ValueFromPipelineByPropertyName=true)]
        public string MachineName { get; set; }

        [Parameter(Mandatory=false,ValueFromPipeline=true)]
        public DesktopGroup DesktopGroup
        {
            get { return  valueDesktopGroup; }
            set { valueDesktopGroup = value; setDesktopGroup = true; }
        }

        #endregion



        #region Cmdlet code for interacting with the service

        private DesktopGroup valueDesktopGroup;
        private bool setDesktopGroup;


        protected override void DoProcessRecord()
        {
            base.CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord rec = ReturnRecord.Success;
                string relationship = null;
                SdkObjectReference target = null;
                int async_handle;
                var headerNames = new List<string>();
                var headerValues = new List<Object>();

                if (setDesktopGroup) {
                    if (relationship != null) {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }

                    relationship = "MachinesInDesktopGroup";

                    target = valueDesktopGroup == null ? null : ((IReferenceableSdkObject)valueDesktopGroup).GenSdkObjectReference();
                }

                if (InputObject != null)
                {
                    int[] input_idsByUniqueId = new int[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++) {
                        input_idsByUniqueId[i] = InputObject[i].Uid;
                    }
                    // make service call with inputs

                    rec = proxy.RemoveChbMachineByUniqueId(out async_handle,SnapIn.Version,relationship,target,input_idsByUniqueId,headerNames.ToArray(),headerValues.ToArray(),Force,LoggingId);
                } else {
                    // make service call with inputs

                    rec = proxy.RemoveChbMachineByName(out async_handle,SnapIn.Version,relationship,target,MachineName,headerNames.ToArray(),headerValues.ToArray(),Force,LoggingId);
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
