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
    ///  Adds relationships between machines and other existing objects.
    /// </summary>
    [Cmdlet(VerbsCommon.Add,"BrokerMachine",DefaultParameterSetName="ByUid")]
    [GeneratedCode( @"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll" , "7.42.0.0")]
    public class AddBrokerMachineCommand : LoggingCmdletBase
    {
        #region Input parameters

        /// <summary>
        /// <para>The object that you are adding relationships to.</para>
        /// </summary>
        [Parameter(ParameterSetName="ByUid",Mandatory=true,Position=1,ValueFromPipeline=true)]
        public Machine[] InputObject { get; set; }

        /// <summary>
        /// <para>The name of the machine that you are adding relationships to.</para>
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

                if (relationship == null) {
                    ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.NoRelationshipSpecified, ErrorCategory.InvalidArgument, null, null));
                }

                if (InputObject != null)
                {
                    int[] input_idsByUniqueId = new int[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++) {
                        input_idsByUniqueId[i] = InputObject[i].Uid;
                    }
                    // make service call with inputs

                    rec = proxy.AddChbMachineByUniqueId(out async_handle,SnapIn.Version,relationship,target,input_idsByUniqueId,headerNames.ToArray(),headerValues.ToArray(),LoggingId);
                } else {
                    // make service call with inputs

                    rec = proxy.AddChbMachineByName(out async_handle,SnapIn.Version,relationship,target,MachineName,headerNames.ToArray(),headerValues.ToArray(),LoggingId);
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
