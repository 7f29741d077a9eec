namespace Obrotro.Broker.Admin.SDK 
{
    using System;
    using System.CodeDom.Compiler;
    using System.Linq;
    using System.Management.Automation;
    using System.ServiceModel;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml.Serialization;
    using Obrotro.Fma.Sdk.Filtering;
    using Obrotro.Fma.Utils;
    
    
    /// <summary>Sets the Private Desktop.</summary>
    [GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputTypeAttribute(typeof(PrivateDesktop))]
    [CmdletAttribute(VerbsCommon.Set, "BrokerPrivateDesktop", DefaultParameterSetName="ByUid")]
    public class SetBrokerPrivateDesktopCommand : LoggingCmdletBase
    {

        /// <summary>
        /// The Private desktops to modify.
        /// </summary>
        [ParameterAttribute(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
        public PrivateDesktop[] InputObject { get; set; }

        /// <summary>
        /// The FQDN of the machine.
        /// </summary>
        [ParameterAttribute(ParameterSetName="ByName", Mandatory=true, Position=1, ValueFromPipelineByPropertyName=true)]
        public string MachineName { get; set; }

        /// <summary>
        /// If specified, return the modified Private desktops as output.
        /// </summary>
        [ParameterAttribute(Mandatory=false)]
        public SwitchParameter PassThru
        {
            get
            {
                return !valSilent;
            }
            set
            {
                valSilent = !(bool) value;
            }
        }
        
        /// <summary>
        /// Name of the client device to which the session is connected.
        /// </summary>
        [ParameterAttribute(Mandatory=false)]
        public string AssignedClientName
        {
            get
            {
                return valueAssignedClientName;
            }
            set
            {
                valueAssignedClientName = value;
                setAssignedClientName = true;
            }
        }
        private string valueAssignedClientName;
        
        private bool setAssignedClientName;
        
        /// <summary>
        /// IP address of the client device to which the session is connected.
        /// </summary>
        [ParameterAttribute(Mandatory=false)]
        public string AssignedIPAddress
        {
            get
            {
                return valueAssignedIPAddress;
            }
            set
            {
                valueAssignedIPAddress = value;
                setAssignedIPAddress = true;
            }
        }
        private string valueAssignedIPAddress;
        
        private bool setAssignedIPAddress;
        
        /// <summary>
        /// Color depth of a Private desktop.
        /// </summary>
        [ParameterAttribute(Mandatory=false)]
        public ColorDepth? ColorDepth
        {
            get
            {
                return valueColorDepth;
            }
            set
            {
                valueColorDepth = value;
                setColorDepth = true;
            }
        }
        private System.Nullable<ColorDepth> valueColorDepth;
        
        private bool setColorDepth;
        
        /// <summary>
        /// The description of the VDI desktop. The Description of the desktop should only contain ASCII characters in the following ranges: 0-9, A-Z, a-z, ( ), -, _, and space ().
        /// </summary>
        [ParameterAttribute(Mandatory=false)]
        [ValidateCharacters("")]
        [ValidateLengthAllowNull(0, 512)]
        public string Description
        {
            get
            {
                return valueDescription;
            }
            set
            {
                valueDescription = value;
                setDescription = true;
            }
        }
        private string valueDescription;
        
        private bool setDescription;
        
        /// <summary>
        /// The icon unique ID of the virtual desktop. The specified unique ID must must be a valid value returned from the Get-BrokerIcon cmdlet.
        /// </summary>
        [ParameterAttribute(Mandatory=false)]
        public int? IconUid
        {
            get
            {
                return valueIconUid;
            }
            set
            {
                valueIconUid = value;
                setIconUid = true;
            }
        }
        private System.Nullable<int> valueIconUid;
        
        private bool setIconUid;
        
        /// <summary>
        /// Whether the VDI desktop is in maintenance mode. A desktop in maintenance mode is not available for connections from users.
        /// </summary>
        [ParameterAttribute(Mandatory=false)]
        public bool InMaintenanceMode
        {
            get
            {
                return valueInMaintenanceMode;
            }
            set
            {
                valueInMaintenanceMode = value;
                setInMaintenanceMode = true;
            }
        }
        private bool valueInMaintenanceMode;
        
        private bool setInMaintenanceMode;
        
        /// <summary>
        /// The name of the desktop as it is published on Desktop Studio. The PublishedName should only contain ASCII characters in the following ranges: 0-9, A-Z, a-z, ( ), -, _, and space ( ).
        /// </summary>
        [ParameterAttribute(Mandatory=false)]
        [ValidateCharacters("")]
        [ValidateLengthAllowNull(1, 255)]
        public string PublishedName
        {
            get
            {
                return valuePublishedName;
            }
            set
            {
                valuePublishedName = value;
                setPublishedName = true;
            }
        }
        private string valuePublishedName;
        
        private bool setPublishedName;
        
        /// <summary>
        /// Whether the VDI desktop has require secure ICA connections.
        /// </summary>
        [ParameterAttribute(Mandatory=false)]
        public bool? SecureIcaRequired
        {
            get
            {
                return valueSecureIcaRequired;
            }
            set
            {
                valueSecureIcaRequired = value;
                setSecureIcaRequired = true;
            }
        }
        private System.Nullable<bool> valueSecureIcaRequired;
        
        private bool setSecureIcaRequired;
        
        private bool valSilent = true;
        
        protected override void DoProcessRecord()
        {
            base.CallProxy();
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord result = ReturnRecord.Success;
                PrivateDesktop[] resultO = null;
                int rv_resultO_length;
                if ((this.InputObject != null))
                {
                    int[] passUniqueIds = new int[(this.InputObject.Length)];
                    for (int i = 0; (i < this.InputObject.Length); i = (i + 1))
                    {
                        passUniqueIds[i] = this.InputObject[i].Uid;
                    }
                    result = proxy.SetChbPrivateDesktopByUniqueId(out rv_resultO_length, out resultO, SnapIn.Version, this.setAssignedClientName, this.valueAssignedClientName, this.setAssignedIPAddress, this.valueAssignedIPAddress, this.setColorDepth, this.valueColorDepth, this.setDescription, this.valueDescription, this.setIconUid, this.valueIconUid, this.setInMaintenanceMode, this.valueInMaintenanceMode, this.setPublishedName, this.valuePublishedName, this.setSecureIcaRequired, this.valueSecureIcaRequired, passUniqueIds, this.valSilent, LoggingId);
                }
                else
                {
                    result = proxy.SetChbPrivateDesktopByName(out rv_resultO_length, out resultO, SnapIn.Version, this.setAssignedClientName, this.valueAssignedClientName, this.setAssignedIPAddress, this.valueAssignedIPAddress, this.setColorDepth, this.valueColorDepth, this.setDescription, this.valueDescription, this.setIconUid, this.valueIconUid, this.setInMaintenanceMode, this.valueInMaintenanceMode, this.setPublishedName, this.valuePublishedName, this.setSecureIcaRequired, this.valueSecureIcaRequired, this.MachineName, this.valSilent, LoggingId);
                }
                if (result.IsSuccess)
                {
                    if ((resultO != null))
                    {
                        foreach (PrivateDesktop o in resultO)
                        {
                            o.LastDeregistrationTime = ((o.LastDeregistrationTime == default(System.Nullable<System.DateTime>)) 
                                        ? default(System.Nullable<System.DateTime>) 
                                        : o.LastDeregistrationTime.GetValueOrDefault().ToLocalTime());
                            o.LastHostingUpdateTime = ((o.LastHostingUpdateTime == default(System.Nullable<System.DateTime>)) 
                                        ? default(System.Nullable<System.DateTime>) 
                                        : o.LastHostingUpdateTime.GetValueOrDefault().ToLocalTime());
                            WriteObject(o);
                        }
                    }
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(result));
                }
            }
            catch (PipelineStoppedException)
            {
                // We must let this exception through, because PowerShell uses it to know when to stop
                // a pipeline processing !!
                throw;
            }
            catch (Exception ex)
            {
                PerformErrorAction(SdkErrorRecordForException(ex));
            }
        }
    }
    
    /// <summary>Get one or more RebootCycle objects. These objects describe the currently-scheduled and previous restarts (reboots) for Private desktops.
    /// If no parameters are supplied, information about all reboot cycles is returned. This includes the objects both of any restarts that have been scheduled, and of restarts that have completed or failed. Descriptive information is returned, for example, when the restart is scheduled, what caused it to be scheduled, what state the restart cycle is in, progress on the restart, etc.
    /// To retrieve a RebootCycle (restart) for a certain administrator-defined tag only, specify the &apos;RestrictToTag&apos; parameter.
    /// To retrieve one specific reboot cycle (restart), specify the &apos;Uid&apos; parameter.
    /// When filtering, use &apos;Equals&apos;/c, &apos;GreaterThan&apos;/g, or &apos;LessThan&apos;/l as the filter option for numbers and dates; and &apos;Equals&apos;/c, &apos;Contains&apos;/like, &apos;StartsWith&apos;/startswith, &apos;Endswith&apos;/endswith, or &apos;NotEquals&apos;/ne as the filter option for strings. Use colons as a separator between the filter option and the value.</summary>
    [GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputTypeAttribute(typeof(RebootCycle))]
    [CmdletAttribute(VerbsCommon.Get, "BrokerRebootCycle", DefaultParameterSetName="Filter")]
    public class GetBrokerRebootCycleCommand : AdvancedGetCmdletBase
    {
        
        /// <summary>The unique ID of the restart.</summary>
        [ParameterAttribute(ParameterSetName="UniqueId", Mandatory=true)]
        [FilterParameterAttribute()]
        public long Uid { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts whose Private desktop group&apos;s machine catalog name matches the given value. This filter supports the greatest breadth of search syntax.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public string CatalogName { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts whose associated Private desktop group&apos;s machine catalog unique ID matches the given value. This filter supports only a subset of the available search syntax.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public int? CatalogUid { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts whose Private desktop group matches the given name. This filter supports the greatest breadth of search syntax.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public string DesktopGroupName { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts whose associated Private desktop group matches the given unique ID. This filter supports only a subset of the available search syntax.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public int DesktopGroupUid { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts whose full, scheduled end date and time equal the given value.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public System.Nullable<System.DateTime> EndTime { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts that specified, as the option to &apos;ignore&apos; (&apos;on&apos;) or &apos;honor&apos; (&apos;off&apos;) whether or not its Private desktops are required to be in maintenance mode before they will be restarted.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public bool IgnoreMaintenanceMode { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts for which the number of machines whose restart attempts have completed equals the given value.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public int MachinesCompleted { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts for which the number of machines whose restart attempts have failed equals the given value.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public int MachinesFailed { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts for which the number of machines with restarts in progress equals the given value.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public int MachinesInProgress { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts for which the number of machines with not-yet-started restarts equals the given value.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public int MachinesPending { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts for which the number of machines whose restarts were skipped equals the given value.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public int MachinesSkipped { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts whose metadata matches the given name. This filter supports the greatest breadth of search syntax.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public string Metadata { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts whose specified maximum duration equals the given value.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public int RebootDuration { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts whose associated restart schedule name matches the given value. If the restart is performed on demand instead of on a schedule, and does not have a restart schedule, the filter does not apply. This filter supports the greatest breadth of search syntax.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public string RebootScheduleName { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts which have an associated restart schedule whose unique ID equals the given value. If the restart is performed on demand instead of on a schedule, and does not have a restart schedule, the filter does not apply. This filter supports only a subset of the available search syntax.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public int? RebootScheduleUid { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts restricted to the administrator-defined tag that matches the given value. Enter &apos;null&apos; to return only restarts that are not tag-restricted. This filter supports the greatest breadth of search syntax.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public string RestrictToTag { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts whose full, scheduled start date and time equal the given value.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public System.DateTime StartTime { get; set; }
        
        /// <summary>(Optional; filter parameter) Only return restarts that have the given state. Select from the enumerated list below.</summary>
        [ParameterAttribute(ParameterSetName="Filter", Mandatory=false, ValueFromPipeline=false)]
        [FilterParameterAttribute()]
        public RebootCycleState State { get; set; }
        
        protected override string RemoteOperationName
        {
            get
            {
                return "GetRebootCycle";
            }
        }
    }
}
