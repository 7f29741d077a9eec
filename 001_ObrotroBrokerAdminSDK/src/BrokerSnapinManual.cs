namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;

    /// <summary>
    /// Creates the session pre-launch settings of a desktop group.
    /// </summary>
    [OutputType(typeof(SessionPreLaunch))]
    [CmdletAttribute(VerbsCommon.New, "BrokerSessionPreLaunch", DefaultParameterSetName = "ByDesktopGroupUid")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class NewBrokerSessionPreLaunchCommand : LoggingCmdletBase
    {
        [Parameter(ValueFromPipeline=false, ValueFromPipelineByPropertyName=true, Position=1, Mandatory=true, ParameterSetName="ByDesktopGroupName")]
        public String DesktopGroupName
        {
            get { return valueDesktopGroupName; }
            set
            {
                valueDesktopGroupName = value;
                setDesktopGroupName = true;
            }
        }
        String valueDesktopGroupName;
        bool setDesktopGroupName;
        
        [Parameter(ValueFromPipeline=false, ValueFromPipelineByPropertyName=true, Mandatory=true, ParameterSetName="ByDesktopGroupUid")]
        public Int32 DesktopGroupUid
        {
            get { return valueDesktopGroupUid; }
            set
            {
                valueDesktopGroupUid = value;
                setDesktopGroupUid = true;
            }
        }
        Int32 valueDesktopGroupUid;
        bool setDesktopGroupUid;
        
        [Parameter(ValueFromPipelineByPropertyName=true, Mandatory=false)]
        public Boolean Enabled
        {
            get { return valueEnabled; }
            set
            {
                valueEnabled = value;
                setEnabled = true;
            }
        }
        Boolean valueEnabled;
        bool setEnabled;
        
        [Parameter(ValueFromPipelineByPropertyName=true, Mandatory=false)]
        public Int32 MaxAverageLoadThreshold
        {
            get { return valueMaxAverageLoadThreshold; }
            set
            {
                valueMaxAverageLoadThreshold = value;
                setMaxAverageLoadThreshold = true;
            }
        }
        Int32 valueMaxAverageLoadThreshold;
        bool setMaxAverageLoadThreshold;
        
        [Parameter(ValueFromPipelineByPropertyName=true, Mandatory=false)]
        public Int32 MaxLoadPerMachineThreshold
        {
            get { return valueMaxLoadPerMachineThreshold; }
            set
            {
                valueMaxLoadPerMachineThreshold = value;
                setMaxLoadPerMachineThreshold = true;
            }
        }
        Int32 valueMaxLoadPerMachineThreshold;
        bool setMaxLoadPerMachineThreshold;
        
        [Parameter(ValueFromPipelineByPropertyName=true, Mandatory=false)]
        public TimeSpan MaxTimeBeforeDisconnect
        {
            get { return valueMaxTimeBeforeDisconnect; }
            set
            {
                valueMaxTimeBeforeDisconnect = value;
                setMaxTimeBeforeDisconnect = true;
            }
        }
        TimeSpan valueMaxTimeBeforeDisconnect;
        bool setMaxTimeBeforeDisconnect;
        
        [Parameter(ValueFromPipelineByPropertyName=true, Mandatory=false)]
        public TimeSpan MaxTimeBeforeTerminate
        {
            get { return valueMaxTimeBeforeTerminate; }
            set
            {
                valueMaxTimeBeforeTerminate = value;
                setMaxTimeBeforeTerminate = true;
            }
        }
        TimeSpan valueMaxTimeBeforeTerminate;
        bool setMaxTimeBeforeTerminate;
        
        [Parameter(ValueFromPipelineByPropertyName=true, Mandatory=false)]
        public Boolean UserFilterEnabled
        {
            get { return valueUserFilterEnabled; }
            set
            {
                valueUserFilterEnabled = value;
                setUserFilterEnabled = true;
            }
        }
        Boolean valueUserFilterEnabled;
        bool setUserFilterEnabled;
        

        /// <summary>
        /// Overridden method from base.
        /// </summary>
        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        /// <summary>
        /// Writes the given objects to the pipeline.
        /// </summary>
        /// <param name="objects"></param>
        private void TimeAdjustedWriteObject(params SessionPreLaunch[] objects)
        {
            foreach (SessionPreLaunch obj in objects)
            {
                WriteObject(obj);
            }
        }

        /// <summary>
        /// Calls the service through the given proxy.
        /// </summary>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            System.Collections.Generic.List<String> memberNames = null;
            System.Collections.Generic.List<object> memberValues = null;
            try
            {
                memberNames = new System.Collections.Generic.List<String>();
                memberValues = new System.Collections.Generic.List<object>();

                if (setDesktopGroupName)
                {
                    memberNames.Add("DesktopGroupName");
                    memberValues.Add(valueDesktopGroupName);
                }
                
                if (setDesktopGroupUid)
                {
                    memberNames.Add("DesktopGroupUid");
                    memberValues.Add(valueDesktopGroupUid);
                }
                
                if (setEnabled)
                {
                    memberNames.Add("Enabled");
                    memberValues.Add(valueEnabled);
                }
                
                if (setMaxAverageLoadThreshold)
                {
                    memberNames.Add("MaxAverageLoadThreshold");
                    memberValues.Add(valueMaxAverageLoadThreshold);
                }
                
                if (setMaxLoadPerMachineThreshold)
                {
                    memberNames.Add("MaxLoadPerMachineThreshold");
                    memberValues.Add(valueMaxLoadPerMachineThreshold);
                }
                
                if (setMaxTimeBeforeDisconnect)
                {
                    memberNames.Add("MaxTimeBeforeDisconnect");
                    memberValues.Add(valueMaxTimeBeforeDisconnect);
                }
                
                if (setMaxTimeBeforeTerminate)
                {
                    memberNames.Add("MaxTimeBeforeTerminate");
                    memberValues.Add(valueMaxTimeBeforeTerminate);
                }
                
                if (setUserFilterEnabled)
                {
                    memberNames.Add("UserFilterEnabled");
                    memberValues.Add(valueUserFilterEnabled);
                }
                
                ReturnRecord retval;
                SessionPreLaunch output;
                retval = proxy.NewChbSessionPreLaunch(
                        out output,
                        SnapIn.Version,
                        memberNames.ToArray(),
                        memberValues.ToArray(),
                        LoggingId);
                if (retval.IsSuccess)
                {
                    TimeAdjustedWriteObject(output);
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(retval));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}

namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;

    /// <summary>
    /// Removes the session pre-launch settings of desktop groups.
    /// </summary>
    [CmdletAttribute(VerbsCommon.Remove, "BrokerSessionPreLaunch", DefaultParameterSetName = "ByUid")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class RemoveBrokerSessionPreLaunchCommand : LoggingCmdletBase
    {
        [Parameter(ValueFromPipeline=true, Position=1, Mandatory=true, ParameterSetName="ByUid")]
        public SessionPreLaunch[] InputObject { get; set; }
        [Parameter(ValueFromPipelineByPropertyName=true, Position=1, Mandatory=true, ParameterSetName="ByName")]
        public String DesktopGroupName { get; set; }

        /// <summary>
        /// Overridden method from base.
        /// </summary>
        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        /// <summary>
        /// Calls the service through the given proxy.
        /// </summary>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord retval = ReturnRecord.Success;

                String dryRunXml = null;
                SdkObjectReference dryRunObjectReference = null;
                Int32 dryRunReturn;

                System.Collections.Generic.List<String> memberNames = new System.Collections.Generic.List<String>();
                System.Collections.Generic.List<object> memberValues = new System.Collections.Generic.List<object>();

                if (InputObject != null)
                {
                    Int32[] valDesktopGroupUid = new Int32[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        valDesktopGroupUid[i] = InputObject[i].DesktopGroupUid;
                    }
                    retval = proxy.RemoveChbSessionPreLaunchByUniqueId(
                            out dryRunReturn,
                            SnapIn.Version,
                            dryRunXml,
                            dryRunObjectReference,
                            valDesktopGroupUid,
                            memberNames.ToArray(), 
                            memberValues.ToArray(), 
                            LoggingId);
                }
                else
                {
                    retval = proxy.RemoveChbSessionPreLaunchByName(
                            out dryRunReturn,
                            SnapIn.Version,
                            dryRunXml,
                            dryRunObjectReference,
                            DesktopGroupName,
                            memberNames.ToArray(), 
                            memberValues.ToArray(), 
                            LoggingId);
                }

                if (!retval.IsSuccess)
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(retval));
                }
            }        
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}

namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;

    /// <summary>
    /// Gets information about a shared Desktop.
    /// </summary>
    [OutputType(typeof(SharedDesktop))]
    [CmdletAttribute(VerbsCommon.Get, "BrokerSharedDesktop", DefaultParameterSetName = "Filter")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class GetBrokerSharedDesktopCommand : AdvancedGetCmdletBase
    {
        protected override string RemoteOperationName { get { return "GetSharedDesktop"; } }
        [Parameter(Mandatory=true, ParameterSetName="UniqueId", Position=1)]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public Int32 Uid { get; set; }
        [Parameter(Position=1, Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public String MachineName { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public String AgentVersion { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public String ControllerDNSName { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public Int32 DesktopGroupUid { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public String DNSName { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public String HostedMachineId { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public String HostedMachineName { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public String HostingServerName { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public Nullable<Int32> HypervisorConnectionUid { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public Boolean InMaintenanceMode { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public String IPAddress { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public Nullable<DeregistrationReason> LastDeregistrationReason { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public Nullable<DateTime> LastDeregistrationTime { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public Nullable<DateTime> LastHostingUpdateTime { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public String OSType { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public String OSVersion { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public PowerState PowerState { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public RegistrationState RegistrationState { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public String SID { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public String Tag { get; set; }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public Boolean WillShutdownAfterUse { get; set; }
    }
}

namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;

    /// <summary>
    /// Updates a shared Desktop.
    /// </summary>
    [OutputType(typeof(SharedDesktop))]
    [CmdletAttribute(VerbsCommon.Set, "BrokerSharedDesktop", DefaultParameterSetName = "ByUid")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class SetBrokerSharedDesktopCommand : LoggingCmdletBase
    {
        [Parameter(ValueFromPipeline=true, Position=1, ParameterSetName="ByUid", Mandatory=true)]
        public SharedDesktop[] InputObject { get; set; }
        [Parameter(ValueFromPipelineByPropertyName=true, Position=1, Mandatory=true, ParameterSetName="ByName")]
        public String MachineName { get; set; }
        bool valSilent = true;
        [Parameter(Mandatory=false)]
        public SwitchParameter PassThru
        {
           get { return !valSilent; }
           set { valSilent = !value; }
        }
        [Parameter(Mandatory=false)]
        public Boolean InMaintenanceMode
        {
            get { return valueInMaintenanceMode; }
            set
            {
                valueInMaintenanceMode = value;
                setInMaintenanceMode = true;
            }
        }
        Boolean valueInMaintenanceMode;
        bool setInMaintenanceMode;
        
        /// <summary>
        /// Overridden method from base.
        /// </summary>
        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        /// <summary>
        /// Calls the service through the given proxy.
        /// </summary>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord retval = ReturnRecord.Success;
                SharedDesktop[] output = null;

                if (InputObject != null)
                {
                    Int32[] valUid = new Int32[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        valUid[i] = InputObject[i].Uid;
                    }
                    retval = proxy.SetChbSharedDesktopByUniqueId(
                            out Int32 retrievalCount,
                            out output,
                            SnapIn.Version,
                            setInMaintenanceMode,
                            valueInMaintenanceMode, 
                            valUid, 
                            valSilent, 
                            LoggingId);
                }
                else
                {
                    retval = proxy.SetChbSharedDesktopByName(
                            out Int32 retrievalCount,
                            out output,
                            SnapIn.Version,
                            setInMaintenanceMode,
                            valueInMaintenanceMode, 
                            MachineName, 
                            valSilent, 
                            LoggingId);
                }

                if (retval.IsSuccess)
                {
                    if (output != null)
                    {
                        foreach (SharedDesktop item in output)
                        {
                            item.LastDeregistrationTime = item.LastDeregistrationTime?.ToLocalTime();
                            item.LastHostingUpdateTime = item.LastHostingUpdateTime?.ToLocalTime();
                            WriteObject(item);
                        }
                    }
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(retval));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}

namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;

    /// <summary>
    /// Gets information about a Site.
    /// </summary>
    [OutputType(typeof(Site))]
    [CmdletAttribute(VerbsCommon.Get, "BrokerSite", DefaultParameterSetName = "Filter")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class GetBrokerSiteCommand : SimpleGetWithPropertyCmdletBase
    {
        protected override string RemoteOperationName { get { return "GetSite"; } }
        [Parameter(Mandatory=false, ParameterSetName="Filter")]
        [Obrotro.Fma.Sdk.Filtering.FilterParameter()]
        public Boolean ReuseMachinesWithoutShutdownInOutageAllowed { get; set; }
    }
}
