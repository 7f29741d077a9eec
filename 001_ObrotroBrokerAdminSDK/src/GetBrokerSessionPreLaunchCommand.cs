using System;
using System.Management.Automation;
using Obrotro.Fma.Sdk.Filtering;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Cmdlet to get @ref Obrotro.Broker.Admin.SDK.SessionPreLaunch from the Broker configuration.
    /// <para/>
    /// <b>Related PowerShell Commands</b><br/>
    /// <link>New-BrokerSessionPreLaunch</link>
    /// <br/><link>Set-BrokerSessionPreLaunch</link>
    /// <br/><link>Remove-BrokerSessionPreLaunch</link>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet(VerbsCommon.Get, "BrokerSessionPreLaunch", DefaultParameterSetName = "Filter")]
    [OutputType(typeof(SessionPreLaunch))]
    public class GetBrokerSessionPreLaunchCommand : AdvancedGetCmdletBase
    {
        override protected string RemoteOperationName
        {
            get
            {
                return "GetSessionPreLaunch";
            }
        }



        /// <summary>
        /// Uid of associated DesktopGroup
        /// </summary>
        [FilterParameter()]
        [Parameter(ParameterSetName = "UniqueId",
                   Mandatory=true,
                   Position=1)]
        public int DesktopGroupUid
        { get; set;}

        /// <summary>
        /// Name of associated DesktopGroup
        /// </summary>
        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
                   Mandatory=false,
                   Position=1)]
        public string DesktopGroupName
        { get; set;}

        /// <summary>
        /// Full name of associated user if avail.
        /// </summary>
        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
                   Mandatory=false)]
        public string AssociatedUserFullName
        { get; set;}

        /// <summary>
        /// Name (DOMAIN\\Username) of associated user if avail.
        /// </summary>
        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
                   Mandatory=false)]
        public string AssociatedUserName
        { get; set;}

        /// <summary>
        /// Sid of associated user if avail.
        /// </summary>
        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
                   Mandatory=false)]
        public string AssociatedUserSID
        { get; set;}

        /// <summary>
        /// UPN of associated user if avail.
        /// </summary>
        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
                   Mandatory=false)]
        public string AssociatedUserUPN
        { get; set;}

        /// <summary>
        /// Enabled status
        /// </summary>
        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
                   Mandatory=false)]
        public bool Enabled
        { get; set;}

        /// <summary>
        /// The maximum load each site VDA in the Desktop Group can have.
        /// Maximum Average Load Threshold - Session Count/Load Evaluators
        /// </summary>
        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
                   Mandatory=false)]
        public int MaxAverageLoadThreshold
        { get; set;}

        /// <summary>
        /// The maximum load each VDA in the Desktop Group can have.
        /// LoadPerMachine - Session Count/Load Evaluators
        /// </summary>
        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
                   Mandatory=false)]
        public int MaxLoadPerMachineThreshold
        { get; set;}

        /// <summary>
        /// The amount of time the policy will maintain DISCONNECTED sessions on
        /// a machine.
        /// Session will not be disconnected within this threshold.
        /// </summary>
        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
                   Mandatory=false)]
        public TimeSpan MaxTimeBeforeDisconnect
        { get; set;}

        /// <summary>
        /// The maximum amount of time a user session will remain in DISCONNECTED state before
        /// its force terminated.
        /// Disconnected session will not be terminated within this threshold.
        ///
        /// </summary>
        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
                   Mandatory=false)]
        public TimeSpan MaxTimeBeforeTerminate
        { get; set;}

        /// <summary>
        /// Used to determine whether or not to use the user filter
        /// </summary>
        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
                   Mandatory=false)]
        public bool UserFilterEnabled
        { get; set;}

        /// <summary>
        /// SID of allowed users.
        /// </summary>
        [FilterParameter()]
        [Parameter(ParameterSetName = "Filter",
                   Mandatory=false)]
        public string UserSID
        { get; set;}
    }
    /// <summary>
    /// Cmdlet to set @ref Obrotro.Broker.Admin.SDK.SessionPreLaunch in the Broker configuration.
    /// <para/>
    /// <b>Related PowerShell Commands</b><br/>
    /// <link>New-BrokerSessionPreLaunch</link>
    /// <br/><link>Get-BrokerSessionPreLaunch</link>
    /// <br/><link>Remove-BrokerSessionPreLaunch</link>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet(VerbsCommon.Set, "BrokerSessionPreLaunch", DefaultParameterSetName = "ByUid")]
    [OutputType(typeof(SessionPreLaunch))]
    public class SetBrokerSessionPreLaunchCommand : LoggingCmdletBase
    {
        /// <summary>Boolean flag used to allow support for -Silent parameter in legacy snapins.</summary>
        private bool valSilent = true;

        /// <summary>
        /// Instances of the entity type "SessionPreLaunch" to set.
        /// </summary>
        [Parameter(ParameterSetName = "ByUid",
                   Mandatory = true,
                   Position=1,
                   ValueFromPipeline = true)]
        public SessionPreLaunch[] InputObject { get; set; }

        /// <summary>
        /// Name of associated DesktopGroup
        /// </summary>
        [Parameter(ParameterSetName = "ByName",
                   Mandatory=true,
                   ValueFromPipelineByPropertyName = true,
                   Position=1)]
        public string DesktopGroupName
        { get; set;}


        /// <summary>
        /// Controls the Silently flag, use -PassThru to turn this switch on.
        /// </summary>
        [Parameter( Mandatory = false )]
        public SwitchParameter PassThru
	    {
		    get{ return !valSilent; }
		    set{ valSilent = !((bool)value); }
	    }

        /// <summary>
        /// Enabled status
        /// </summary>
        [Parameter(Mandatory = false)]
        public bool Enabled
        {
            get
            {
                return valueEnabled;
            }
            set
            {
                valueEnabled = value;
                setEnabled = true;
            }
        }
        private bool valueEnabled;
        private bool setEnabled;

        /// <summary>
        /// The maximum load each site VDA in the Desktop Group can have.
        /// Maximum Average Load Threshold - Session Count/Load Evaluators
        /// </summary>
        [Parameter(Mandatory = false)]
        public int MaxAverageLoadThreshold
        {
            get
            {
                return valueMaxAverageLoadThreshold;
            }
            set
            {
                valueMaxAverageLoadThreshold = value;
                setMaxAverageLoadThreshold = true;
            }
        }
        private int valueMaxAverageLoadThreshold;
        private bool setMaxAverageLoadThreshold;

        /// <summary>
        /// The maximum load each VDA in the Desktop Group can have.
        /// LoadPerMachine - Session Count/Load Evaluators
        /// </summary>
        [Parameter(Mandatory = false)]
        public int MaxLoadPerMachineThreshold
        {
            get
            {
                return valueMaxLoadPerMachineThreshold;
            }
            set
            {
                valueMaxLoadPerMachineThreshold = value;
                setMaxLoadPerMachineThreshold = true;
            }
        }
        private int valueMaxLoadPerMachineThreshold;
        private bool setMaxLoadPerMachineThreshold;

        /// <summary>
        /// The amount of time the policy will maintain DISCONNECTED sessions on
        /// a machine.
        /// Session will not be disconnected within this threshold.
        /// </summary>
        [Parameter(Mandatory = false)]
        public TimeSpan MaxTimeBeforeDisconnect
        {
            get
            {
                return valueMaxTimeBeforeDisconnect;
            }
            set
            {
                valueMaxTimeBeforeDisconnect = value;
                setMaxTimeBeforeDisconnect = true;
            }
        }
        private TimeSpan valueMaxTimeBeforeDisconnect;
        private bool setMaxTimeBeforeDisconnect;

        /// <summary>
        /// The maximum amount of time a user session will remain in DISCONNECTED state before
        /// its force terminated.
        /// Disconnected session will not be terminated within this threshold.
        ///
        /// </summary>
        [Parameter(Mandatory = false)]
        public TimeSpan MaxTimeBeforeTerminate
        {
            get
            {
                return valueMaxTimeBeforeTerminate;
            }
            set
            {
                valueMaxTimeBeforeTerminate = value;
                setMaxTimeBeforeTerminate = true;
            }
        }
        private TimeSpan valueMaxTimeBeforeTerminate;
        private bool setMaxTimeBeforeTerminate;

        /// <summary>
        /// Used to determine whether or not to use the user filter
        /// </summary>
        [Parameter(Mandatory = false)]
        public bool UserFilterEnabled
        {
            get
            {
                return valueUserFilterEnabled;
            }
            set
            {
                valueUserFilterEnabled = value;
                setUserFilterEnabled = true;
            }
        }
        private bool valueUserFilterEnabled;
        private bool setUserFilterEnabled;

        /// <summary>
        /// Perform the set.
        /// </summary>
        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        /// <summary>
        /// Perform the configuration change.
        /// </summary>
        /// <param name="proxy">
        /// BrokerServices interface to use.
        /// </param>
        protected override void CallProxyLogic(Obrotro.Broker.Admin.SDK.IBrokerAdminService proxy)
        {
            try
            {
            Obrotro.Broker.Admin.SDK.ReturnRecord rec = ReturnRecord.Success;
            Obrotro.Broker.Admin.SDK.SessionPreLaunch[] output = null;

            int matchedRecords;

            if (InputObject != null)
            {
                int[] uids = new int[InputObject.Length];

                for (int i = 0; i < InputObject.Length; i++)
                {
                    uids[i] = InputObject[i].DesktopGroupUid;
                }
                rec = proxy.SetChbSessionPreLaunchByUniqueId(
                    out matchedRecords,
                    out output,
                    SnapIn.Version,
                    setEnabled,
                    valueEnabled,
                    setMaxAverageLoadThreshold,
                    valueMaxAverageLoadThreshold,
                    setMaxLoadPerMachineThreshold,
                    valueMaxLoadPerMachineThreshold,
                    setMaxTimeBeforeDisconnect,
                    valueMaxTimeBeforeDisconnect,
                    setMaxTimeBeforeTerminate,
                    valueMaxTimeBeforeTerminate,
                    setUserFilterEnabled,
                    valueUserFilterEnabled,
                    uids,
                    valSilent,
                    LoggingId);
            }
            else
            {
                rec = proxy.SetChbSessionPreLaunchByName(
                    out matchedRecords,
                    out output,
                    SnapIn.Version,
                    setEnabled,
                    valueEnabled,
                    setMaxAverageLoadThreshold,
                    valueMaxAverageLoadThreshold,
                    setMaxLoadPerMachineThreshold,
                    valueMaxLoadPerMachineThreshold,
                    setMaxTimeBeforeDisconnect,
                    valueMaxTimeBeforeDisconnect,
                    setMaxTimeBeforeTerminate,
                    valueMaxTimeBeforeTerminate,
                    setUserFilterEnabled,
                    valueUserFilterEnabled,
                    DesktopGroupName,
                    valSilent,
                    LoggingId);
            }

            if (rec.IsSuccess)
            {
                if (output != null)
                {
                    WriteObject(output, true); // enumerateCollection
                }
            }
            else
            {
                PerformErrorAction(ErrorRecordForReturnRecord(rec));
            }
            }
            catch (System.Management.Automation.PipelineStoppedException)
            {
                throw;
            }
            catch (System.Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
