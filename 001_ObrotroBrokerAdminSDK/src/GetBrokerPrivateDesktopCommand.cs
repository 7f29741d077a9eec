namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using Obrotro.Fma.Sdk.Filtering;
    
    /// <summary>
    /// <para>Gets one or more private desktops.</para>
    /// <para>About Power State: Pending states are reported when the desktop is transitioning to another power state. For example, when the desktop is starting up, the Power State will be reported as Pending On.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [System.Management.Automation.OutputTypeAttribute(typeof(PrivateDesktop))]
    [System.Management.Automation.CmdletAttribute(VerbsCommon.Get, "BrokerPrivateDesktop", DefaultParameterSetName="Filter")]
    public class GetBrokerPrivateDesktopCommand : AdvancedGetCmdletBase
    {
        /// <summary>
        /// <para type="description">The agent version of the desktop.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string AgentVersion
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">Host name of the device assigned to the desktop.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string AssignedClientName
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">IP address of the device assigned to the desktop.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string AssignedIPAddress
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">The Security Identifier for the AssignedUser if the desktop is assigned. If the desktop is not assigned, this property will be set to the empty string.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string AssignedUserSID
        {
            get;
            set;
        }
        
        /// <summary>
        /// <para type="description">Maximum color depth allowed for connections to the desktop.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public Nullable<ColorDepth> ColorDepth
        {
            get;
            set;
        }
    
        /// <summary>
        /// <para type="description">DNS name of the controller which the desktop is registered with.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string ControllerDNSName
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">Description of the desktop.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">Uid of the desktop group this desktop belongs to.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public int DesktopGroupUid
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">Domain Name Service name of the desktop.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string DNSName
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">Agent-determined identifier of the machine object representing the hosted machine. For example, in the vSphere provider this will be the VMware container reference of the virtual machine.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string HostedMachineId
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">Name of the machine object representing the hosted machine. For example, in the vSphere provider this will be a virtual machine name.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string HostedMachineName
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">Unique identifier for the desktop.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=true, ParameterSetName="UniqueId", Position=1)]
        [FilterParameter]
        public int Uid
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">The Machine name is the domain/machine.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter", Position=1)]
        [FilterParameter]
        public string MachineName
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">The name of the host or cluster on which the desktop resides.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string HostingServerName
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">The Uid of the hypervisor connection for the host on which the desktop resides.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public Nullable<int> HypervisorConnectionUid
        {
            get;
            set;
        }
        
        /// <summary>
        /// <para type="description">ID of the icon to associate with the machine catalog.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public Nullable<int> IconUid
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">The maintenance mode status of this desktop. When true sessions are not allowed to be brokered to the desktop.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public bool InMaintenanceMode
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">The Secure IP Address of the desktop. "Secure" refers to whether or not the HDXRoutingAllowed flag is set.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string IPAddress
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">Boolean indicator of whether the desktop is assigned to a user.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public bool IsAssigned
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">The last reason the machine was unregistered.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public Nullable<DeregistrationReason> LastDeregistrationReason
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">The last time the machine deregistered from the farm.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public Nullable<System.DateTime> LastDeregistrationTime
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">The last time the host or cluster on which the desktop resides was updated.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public Nullable<System.DateTime> LastHostingUpdateTime
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">Display text that represents the OS type reported by the OS.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string OSType
        {
            get;
            set;
        }
        
        /// <summary>
        /// <para type="description">Display text that represents the OS version reported by the OS.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string OSVersion
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">The last power state the machine was in. Possible values include: Unmanaged, Unknown, Unavailable, Off, On, Suspended, TurningOn, TurningOff, Suspending, or Resuming.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public PowerState PowerState
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">The name of the desktop group this desktop belongs to.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string PublishedName
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">Registration state of the desktop.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public RegistrationState RegistrationState
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">Indicates whether a secure ICA connection is required.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public Nullable<bool> SecureIcaRequired
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">The Security Identifier of the local machine account assigned to the desktop.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string SID
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">Tag associated with the desktop.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public string Tag
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="description">Indicates whether the machine will power down upon disconnect to satisfy the 'all OR none' policy with backlog of connections being processed.</para>
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory=false, ParameterSetName="Filter")]
        [FilterParameter]
        public bool WillShutdownAfterUse
        {
            get;
            set;
        }

        public GetBrokerPrivateDesktopCommand() : 
                base()
        {
        }

        protected override string RemoteOperationName
        {
            get
            {
                return "GetPrivateDesktop";
            }
        }
    }
}
