using System;
using System.Management.Automation;
using System.ServiceModel;
using Obrotro.Broker.Admin.SDK.Utility;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    ///  Sets the properties of certain machines.
    /// </summary>
    [Cmdlet(VerbsCommon.Set,"BrokerMachine",DefaultParameterSetName="ByUid")]
    [OutputType( typeof(Machine) )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( @"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll" , "7.42.0.0")]
    public class SetBrokerMachineCommand : LoggingCmdletBase
    {
        #region Input parameters

        /// <summary>
        /// <para>The object that you are setting properties on.</para>
        /// </summary>
        [Parameter(ParameterSetName="ByUid",Mandatory=true,Position=1,ValueFromPipeline=true)]
        public Machine[] InputObject { get; set; }

        /// <summary>
        /// <para>The name of the machine that you are setting properties on.</para>
        /// </summary>
        [Parameter(ParameterSetName="ByName",Mandatory=true,Position=1,ValueFromPipelineByPropertyName=true)]
        public string MachineName { get; set; }

        /// <summary>
        ///  <para>Value indicating whether the operation returns the Machine object as output.</para>
        /// </summary>
        [Parameter(Mandatory=false)]
        public SwitchParameter PassThru
        {
            get { return !valSilent; }
            set { valSilent = !value; }
        }

#pragma warning disable 1591
        [Parameter(Mandatory=false)]
        [AllowNull()]
        public string AssignedClientName
        {
            get { return  valueAssignedClientName; }
            set { valueAssignedClientName = value; setAssignedClientName = true; }
        }

        [Parameter(Mandatory=false)]
        [AllowNull()]
        public string AssignedIPAddress
        {
            get { return  valueAssignedIPAddress; }
            set { valueAssignedIPAddress = value; setAssignedIPAddress = true; }
        }

        [Parameter(Mandatory=false)]
        public global::System.Nullable<ColorDepth> ColorDepth
        {
            get { return  valueColorDepth; }
            set { valueColorDepth = value; setColorDepth = true; }
        }

        [Parameter(Mandatory=false)]
        [ValidateLengthAllowNull(0,512)]
        [ValidateCharacters("")]
        public string Description
        {
            get { return  valueDescription; }
            set { valueDescription = value; setDescription = true; }
        }

        [Parameter(Mandatory=false)]
        [ValidateNotNullOrEmpty()]
        public string HostedMachineId
        {
            get { return  valueHostedMachineId; }
            set { valueHostedMachineId = value; setHostedMachineId = true; }
        }

        [Parameter(Mandatory=false)]
        [ValidateNotNull()]
        public global::System.Nullable<int> HypervisorConnectionUid
        {
            get { return  valueHypervisorConnectionUid; }
            set { valueHypervisorConnectionUid = value; setHypervisorConnectionUid = true; }
        }

        [Parameter(Mandatory=false)]
        public global::System.Nullable<int> IconUid
        {
            get { return  valueIconUid; }
            set { valueIconUid = value; setIconUid = true; }
        }

        [Parameter(Mandatory=false)]
        public bool InMaintenanceMode
        {
            get { return  valueInMaintenanceMode; }
            set { valueInMaintenanceMode = value; setInMaintenanceMode = true; }
        }

        [Parameter(Mandatory=false)]
        public bool IsReserved
        {
            get { return  valueIsReserved; }
            set { valueIsReserved = value; setIsReserved = true; }
        }

        [Parameter(Mandatory=false)]
        [ValidateLengthAllowNull(1,255)]
        [ValidateCharacters("")]
        public string PublishedName
        {
            get { return  valuePublishedName; }
            set { valuePublishedName = value; setPublishedName = true; }
        }

        [Parameter(Mandatory=false)]
        public global::System.Nullable<bool> SecureIcaRequired
        {
            get { return  valueSecureIcaRequired; }
            set { valueSecureIcaRequired = value; setSecureIcaRequired = true; }
        }

#pragma warning restore 1591

        #endregion



        #region Cmdlet code for interacting with the service

        private string valueAssignedClientName;
        private bool setAssignedClientName;
        private string valueAssignedIPAddress;
        private bool setAssignedIPAddress;
        private global::System.Nullable<ColorDepth> valueColorDepth;
        private bool setColorDepth;
        private string valueDescription;
        private bool setDescription;
        private string valueHostedMachineId;
        private bool setHostedMachineId;
        private global::System.Nullable<int> valueHypervisorConnectionUid;
        private bool setHypervisorConnectionUid;
        private global::System.Nullable<int> valueIconUid;
        private bool setIconUid;
        private bool valueInMaintenanceMode;
        private bool setInMaintenanceMode;
        private bool valueIsReserved;
        private bool setIsReserved;
        private string valuePublishedName;
        private bool setPublishedName;
        private global::System.Nullable<bool> valueSecureIcaRequired;
        private bool setSecureIcaRequired;


        private bool valSilent = true;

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

                if (InputObject != null) {
                    int[] input_idsByUniqueId = new int[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++) {
                        input_idsByUniqueId[i] = InputObject[i].Uid;
                    }
                    // make service call with inputs

                    rec = proxy.SetChbMachineByUniqueId(out async_handle,out outparam_result_Machines,SnapIn.Version,setAssignedClientName,valueAssignedClientName,setAssignedIPAddress,valueAssignedIPAddress,setColorDepth,valueColorDepth,setDescription,valueDescription,setHostedMachineId,valueHostedMachineId,setHypervisorConnectionUid,valueHypervisorConnectionUid,setIconUid,valueIconUid,setInMaintenanceMode,valueInMaintenanceMode,setIsReserved,valueIsReserved,setPublishedName,valuePublishedName,setSecureIcaRequired,valueSecureIcaRequired, input_idsByUniqueId,valSilent,LoggingId);
                } else {
                    // make service call with inputs

                    rec = proxy.SetChbMachineByName(out async_handle,out outparam_result_Machines,SnapIn.Version,setAssignedClientName,valueAssignedClientName,setAssignedIPAddress,valueAssignedIPAddress,setColorDepth,valueColorDepth,setDescription,valueDescription,setHostedMachineId,valueHostedMachineId,setHypervisorConnectionUid,valueHypervisorConnectionUid,setIconUid,valueIconUid,setInMaintenanceMode,valueInMaintenanceMode,setIsReserved,valueIsReserved,setPublishedName,valuePublishedName,setSecureIcaRequired,valueSecureIcaRequired, MachineName,valSilent,LoggingId);
                }

                if (rec.IsSuccess)
                {
                    // write output object
                    if (outparam_result_Machines != null) {
                        foreach (Machine outobj_Machine in outparam_result_Machines)
                             {
                                 outobj_Machine.LastAssignmentTime = outobj_Machine.LastAssignmentTime?.ToLocalTime();
                                 outobj_Machine.LastConnectionTime = outobj_Machine.LastConnectionTime?.ToLocalTime();
                                 outobj_Machine.LastDeregistrationTime = outobj_Machine.LastDeregistrationTime?.ToLocalTime();
                                 outobj_Machine.LastErrorTime = outobj_Machine.LastErrorTime?.ToLocalTime();
                                 outobj_Machine.LastHostingUpdateTime = outobj_Machine.LastHostingUpdateTime?.ToLocalTime();
                                 outobj_Machine.LastPvdErrorTime = outobj_Machine.LastPvdErrorTime?.ToLocalTime();
                                 outobj_Machine.LastRegistrationTime = outobj_Machine.LastRegistrationTime?.ToLocalTime();
                                 outobj_Machine.PvdEstimatedCompletionTime = outobj_Machine.PvdEstimatedCompletionTime?.ToLocalTime();
                                 outobj_Machine.PvdUpdateStartTime = outobj_Machine.PvdUpdateStartTime?.ToLocalTime();
                                 outobj_Machine.SessionStartTime = outobj_Machine.SessionStartTime?.ToLocalTime();
                                 outobj_Machine.SessionStateChangeTime = outobj_Machine.SessionStateChangeTime?.ToLocalTime();
                             WriteObject((object) outobj_Machine);
                             }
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
