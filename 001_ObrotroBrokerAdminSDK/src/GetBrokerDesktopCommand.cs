namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Management.Automation;
    using System.ServiceModel;
    using Obrotro;
    using Obrotro.Fma.Sdk;
    using Obrotro.Fma.Sdk.Filtering;
    using Obrotro.Fma.GroupPolicy.Interface;
    using Obrotro.Fma.TagFramework;
    using Obrotro.Advanced.CacheService.Sdk;
    using Obrotro.Fma.Activity.Client;
    
    //********************************************************************************
    // Cmdlet Get-BrokerDesktop
    //********************************************************************************
    
    /// <summary>
    ///            <para type="synopsis">
    ///            Gets the desktops in a site that match the specified properties.
    ///            </para>
    ///            <para type="description">
    ///            <para>
    ///            The Get-BrokerDesktop cmdlet gets the desktops in a site that match the specified properties. Use the
    ///            Filter parameter to specify the desired properties.
    ///            </para>
    ///            <para>
    ///            To do this, specify Filter parameters by using the syntax -PropertyName <property>.
    ///            </para>
    ///            <para>
    ///            Use the Filter parameter of the Get-BrokerMachine cmdlet to retrieve the same set of desktops as
    ///            Get-BrokerDesktop.
    ///            </para>
    ///            <para>
    ///            The type of data returned by the DesktopsCondition property of the returned desktop objects has changed
    ///            from System.Object to System.String. The next breaking release will return the correct type,
    ///            System.Collections.Generic.ICollection<System.String>.
    ///            </para>
    ///            </para>
    ///            <para type="link">Get-BrokerDesktopHistory</para>
    ///            <para type="link">Get-BrokerDesktopUsage</para>
    ///            <para type="link">New-BrokerDesktopAdminConfig</para>
    ///            <para type="link">Remove-BrokerDesktop</para>
    ///            <para type="link">Restart-BrokerDesktop</para>
    ///            <para type="link">Restart-BrokerHostingPowerAction</para>
    ///            <para type="link">Send-BrokerDesktopMessage</para>
    ///            <para type="link">Set-BrokerDesktop</para>
    ///            <para type="link">Set-BrokerDesktopAdminConfig</para>
    ///            <para type="link">Set-BrokerDesktopGroupPowerTimeScheme</para>
    ///            <para type="link">Set-BrokerHostingPowerAction</para>
    ///            <para type="link">Start-BrokerHostingPowerAction</para>
    ///            <para type="link">Stop-BrokerHostingPowerAction</para>
    ///            <para type="link">Test-BrokerDesktopAdminConfig</para>
    ///            </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(Desktop))]
    [Cmdlet("Get", "BrokerDesktop", DefaultParameterSetName = "Filter")]
    public class GetBrokerDesktopCommand : AdvancedGetCmdletBase
    {
        /// <summary>
        ///            <para>
        ///            Operation name of BrokerService for remote call
        ///            </para>
        ///            </summary>
        protected override string RemoteOperationName
        {
            get
            {
                return "GetDesktop";
            }
        }

        /////////////////////////
        /// filter arguments ///
        ///////////////////////
        
        /// <summary>
        ///            <para type="description">
        ///            One or more machine UIDs.
        ///            </para>
        ///            </summary>
        [Parameter(Position = 1, Mandatory = true, ParameterSetName = "UniqueId")]
        [FilterParameter()]
        public int Uid { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more machine names ('DomainName\MachineName'). Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Position = 1, Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string MachineName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more VDA version numbers. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string AgentVersion { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more application names in use. Wildcards allowed.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string ApplicationInUse { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more device names. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string AssignedClientName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more IP addresses. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string AssignedIPAddress { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more user display names. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string AssociatedUserFullName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more user names. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string AssociatedUserName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more user principal names. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string AssociatedUserUPN { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Supply the value $true or $false.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<bool> AutonomouslyBrokered { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Catalog names with which to filter the query.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string CatalogName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Match objects with this specific Uid from the Catalog table.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public int CatalogUid { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more client IP addresses. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string ClientAddress { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more client hostnames. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string ClientName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more client version numbers. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string ClientVersion { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more color depths.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<ColorDepth> ColorDepth { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more names of hostnames that the session used to connect. The limit is 128 characters.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string ConnectedViaHostName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more hostname IP addresses that the session used to connect. Hostname IP addresses can be
        ///            either IPv4 or IPv6. The representation of IPv4 addresses as strings is precisely defined in RFC 1166
        ///            (Internet Numbers) and that of IPv6 addresses in RFC 1884 (IP Version 6 Addressing Architecture).
        ///            IPv6 address text representations can vary due to embedded colons(:). The limit of IPv4 and
        ///            IPv6 string are 15 and 45 respectively.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string ConnectedViaIP { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more ControllerDNSName. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string ControllerDNSName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more desktop delivery types.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public DeliveryType DeliveryType { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more desktop descriptions. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string Description { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more desktop condition's name (interpreted by the desktop group's ExecutionGroup). Wildcards
        ///            are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string DesktopCondition { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Desktop group names with which to filter the query.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string DesktopGroupName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Match objects with this specific Uid from the DesktopGroup table
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public int DesktopGroupUid { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more desktop kinds.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public DesktopKind DesktopKind { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more device IDs. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string DeviceId { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more machine DNS names. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string DNSName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more functional levels.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<FunctionalLevel> FunctionalLevel { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more hardware IDs. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string HardwareId { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more hosted machine IDs. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string HostedMachineId { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more hosted machine names (provided by the hypervisor). Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string HostedMachineName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more hosting server names. Wildcards are supported. Even better, use a machine type and
        ///            identity pair to Filter in a strongly-typed fashion.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string HostingServerName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more hypervisor connection names. Wildcards are supported. Even better, use the ..Uid pair to
        ///            Filter in a strongly-typed fashion.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string HypervisorConnectionName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Hypervisor Uid's with which to filter the query.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<int> HypervisorConnectionUid { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Icon Uid's to filter the query.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<int> IconUid { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Supply the value $true or $false.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<bool> ImageOutOfDate { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Supply the value $true or $false.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public bool InMaintenanceMode { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more IP addresses of the controller that placed the machine in maintenance mode. Wildcards are
        ///            supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string IPAddress { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Supply the value $true or $false.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public bool IsAssigned { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Supply the value $true or $false.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public bool IsPhysical { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more causes of the last connection failures.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public ConnectionFailureReason LastConnectionFailure { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Last connect log Start Time with which to filter the query
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<System.DateTime> LastConnectionTime { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more user names of the last session that this desktop served. Wildcards are supported as long
        ///            as the name does not start with a wildcard. The preferred format is 'DomainName\UserName'. Even
        ///            better, use the supplied full name pair to Filter in a strongly-typed fashion.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string LastConnectionUser { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more reasons why the virtual desktop was last deregistered.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<DeregistrationReason> LastDeregistrationReason { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Last Deregistration Time with which to filter the query
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<System.DateTime> LastDeregistrationTime { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more error reasons. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string LastErrorReason { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Last Error Time's with which to filter the query
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<System.DateTime> LastErrorTime { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Last Hosting Update Time's with which to filter the query
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<System.DateTime> LastHostingUpdateTime { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more hostnames that the session used to launch. The limit is 128 characters.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string LaunchedViaHostName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more hostnames IP addresses that the session used to launch. Hostname IP addresses can be
        ///            either IPv4 or IPv6. The representation of IPv4 addresses as strings is precisely defined in RFC 1166
        ///            (Internet Numbers) and that of IPv6 addresses in RFC 1884 (IP Version 6 Addressing Architecture).
        ///            IPv6 address text representations can vary due to embedded colons(:). The limit of IPv4 and
        ///            IPv6 string are 15 and 45 respectively.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string LaunchedViaIP { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more Machine Internal States.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public MachineInternalState MachineInternalState { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Machine Uids to filter the query.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public int MachineUid { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more OS types. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string OSType { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more OS versions. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string OSVersion { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more persist user change types.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public PersistUserChanges PersistUserChanges { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Supply the value $true or $false.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public bool PowerActionPending { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more power states.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public PowerState PowerState { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more protocol types. WARNING: currently, this property may return inaccurate values. You must
        ///            use the OData API to retrieve this information.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string Protocol { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more provisioning types.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public ProvisioningType ProvisioningType { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more published application names. Wildcards allowed.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string PublishedApplication { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more published name (Desktop Group must be selected). Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string PublishedName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more PVD stages.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public PvdStage PvdStage { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more registration states.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public RegistrationState RegistrationState { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Supply the value $true or $false.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<bool> SecureIcaActive { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Supply the value $true or $false.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<bool> SecureIcaRequired { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Supply the value $true or $false.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<bool> SessionHidden { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more session IDs representing the session last active on this desktop. This property is
        ///            nullable.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<int> SessionId { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more session states.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<SessionState> SessionState { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more session change times.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<System.DateTime> SessionStateChangeTime { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more session UIDs.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<long> SessionUid { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more user names of the session last active on this desktop. Wildcards are supported as long
        ///            as the name does not start with a wildcard. The preferred format is 'DomainName\UserName'.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string SessionUserName { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more SID representing the user whose session is on this desktop. This property is nullable.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string SessionUserSID { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more SIDs. Wildcards are supported.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string SID { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more smart access tag, Wildcards are supported
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string SmartAccessTag { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more session start or change times.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public Nullable<System.DateTime> StartTime { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more SummaryStates.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public DesktopSummaryState SummaryState { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            One or more tag names. Wildcards are supported. If 'NoneOf' or 'AllButSpecified' parameter
        ///            combination modifiers are used, they behave like '*' wildcards.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public string Tag { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Supply the value $true or $false.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public bool WillShutdownAfterUse { get; set; }
        
        /// <summary>
        ///            <para type="description">
        ///            Match objects with this specific Uid from the Application table.
        ///            </para>
        ///            </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter()]
        public int ApplicationUid { get; set; }
    }
}
