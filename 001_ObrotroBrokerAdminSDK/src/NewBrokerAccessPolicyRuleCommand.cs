using System;
using System.Linq;
using System.Collections.Generic;
using System.Management.Automation;
using Obrotro.Broker.Admin.SDK;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// 
    ///         The New-BrokerAccessPolicyRule cmdlet creates a new access policy rule. An access policy rule is a named association between a set of criteria (authentication, machines, users, IP addresses, and so on) and the actions to be taken (session reconnection, limit access to certain Controllers, and so on).
    ///         NOTE: Only one policy rule can be created at a time. Parameters that have multiple elements are passed as comma separated lists.
    ///         
    ///         New-BrokerAccessPolicyRule
    ///         -DesktopGroupUid &lt;Int32&gt;
    ///         -Name &lt;String&gt;
    ///         [-AdminAddress &lt;String&gt;]
    ///         [-AllowedConnections &lt;AllowedConnection&gt;]
    ///         [-AllowedProtocols &lt;String[]&gt;]
    ///         [-AllowedUsers &lt;AllowedUser&gt;]
    ///         [-AllowRestart &lt;Boolean&gt;]
    ///         [-AppProtectionKeyLoggingRequired &lt;Boolean&gt;]
    ///         [-AppProtectionScreenCaptureRequired &lt;Boolean&gt;]
    ///         [-Description &lt;String&gt;]
    ///         [-Enabled &lt;Boolean&gt;]
    ///         [-ExcludedClientIPFilterEnabled &lt;Boolean&gt;]
    ///         [-ExcludedClientIPs &lt;IPAddressRange[]&gt;]
    ///         [-ExcludedClientNameFilterEnabled &lt;Boolean&gt;]
    ///         [-ExcludedClientNames &lt;String[]&gt;]
    ///         [-ExcludedSmartAccessFilterEnabled &lt;Boolean&gt;]
    ///         [-ExcludedSmartAccessTags &lt;String[]&gt;]
    ///         [-ExcludedUserFilterEnabled &lt;Boolean&gt;]
    ///         [-ExcludedUsers &lt;User[]&gt;]
    ///         [-HdxSslEnabled &lt;Boolean&gt;]
    ///         [-IncludedClientIPFilterEnabled &lt;Boolean&gt;]
    ///         [-IncludedClientIPs &lt;IPAddressRange[]&gt;]
    ///         [-IncludedClientNameFilterEnabled &lt;Boolean&gt;]
    ///         [-IncludedClientNames &lt;String[]&gt;]
    ///         [-IncludedSmartAccessFilterEnabled &lt;Boolean&gt;]
    ///         [-IncludedSmartAccessFilterType &lt;String&gt;]
    ///         [-IncludedSmartAccessTags &lt;String[]&gt;]
    ///         [-IncludedUserFilterEnabled &lt;Boolean&gt;]
    ///         [-IncludedUsers &lt;User[]&gt;]
    ///         [-LoggingId &lt;Guid&gt;]
    ///         
    ///         New-BrokerAccessPolicyRule
    ///         -IncludedDesktopGroupFilterEnabled &lt;Boolean&gt;
    ///         -IncludedDesktopGroups &lt;DesktopGroup[]&gt;
    ///         -Name &lt;String&gt;
    ///         [-AdminAddress &lt;String&gt;]
    ///         [-AllowedConnections &lt;AllowedConnection&gt;]
    ///         [-AllowedProtocols &lt;String[]&gt;]
    ///         [-AllowedUsers &lt;AllowedUser&gt;]
    ///         [-AllowRestart &lt;Boolean&gt;]
    ///         [-AppProtectionKeyLoggingRequired &lt;Boolean&gt;]
    ///         [-AppProtectionScreenCaptureRequired &lt;Boolean&gt;]
    ///         [-Description &lt;String&gt;]
    ///         [-Enabled &lt;Boolean&gt;]
    ///         [-ExcludedClientIPFilterEnabled &lt;Boolean&gt;]
    ///         [-ExcludedClientIPs &lt;IPAddressRange[]&gt;]
    ///         [-ExcludedClientNameFilterEnabled &lt;Boolean&gt;]
    ///         [-ExcludedClientNames &lt;String[]&gt;]
    ///         [-ExcludedSmartAccessFilterEnabled &lt;Boolean&gt;]
    ///         [-ExcludedSmartAccessTags &lt;String[]&gt;]
    ///         [-ExcludedUserFilterEnabled &lt;Boolean&gt;]
    ///         [-ExcludedUsers &lt;User[]&gt;]
    ///         [-HdxSslEnabled &lt;Boolean&gt;]
    ///         [-IncludedClientIPFilterEnabled &lt;Boolean&gt;]
    ///         [-IncludedClientIPs &lt;IPAddressRange[]&gt;]
    ///         [-IncludedClientNameFilterEnabled &lt;Boolean&gt;]
    ///         [-IncludedClientNames &lt;String[]&gt;]
    ///         [-IncludedSmartAccessFilterEnabled &lt;Boolean&gt;]
    ///         [-IncludedSmartAccessFilterType &lt;String&gt;]
    ///         [-IncludedSmartAccessTags &lt;String[]&gt;]
    ///         [-IncludedUserFilterEnabled &lt;Boolean&gt;]
    ///         [-IncludedUsers &lt;User[]&gt;]
    ///         [-LoggingId &lt;Guid&gt;]
    ///         
    /// </summary>
    [OutputType(typeof(AccessPolicyRule))]
    [Cmdlet(VerbsCommon.New, "BrokerAccessPolicyRule", DefaultParameterSetName = "ByDesktopGroup")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class NewBrokerAccessPolicyRuleCommand : LoggingCmdletBase
    {
        private AllowedConnection valueAllowedConnections;
        private bool setAllowedConnections;
        private string[] valueAllowedProtocols;
        private bool setAllowedProtocols;
        private AllowedUser valueAllowedUsers;
        private bool setAllowedUsers;
        private bool valueAllowRestart;
        private bool setAllowRestart;
        private bool valueAppProtectionKeyLoggingRequired;
        private bool setAppProtectionKeyLoggingRequired;
        private bool valueAppProtectionScreenCaptureRequired;
        private bool setAppProtectionScreenCaptureRequired;
        private string valueDescription;
        private bool setDescription;
        private int valueDesktopGroupUid;
        private bool setDesktopGroupUid;
        private bool valueEnabled;
        private bool setEnabled;
        private bool valueExcludedClientIPFilterEnabled;
        private bool setExcludedClientIPFilterEnabled;
        private IPAddressRange[] valueExcludedClientIPs;
        private bool setExcludedClientIPs;
        private bool valueExcludedClientNameFilterEnabled;
        private bool setExcludedClientNameFilterEnabled;
        private string[] valueExcludedClientNames;
        private bool setExcludedClientNames;
        private bool valueExcludedSmartAccessFilterEnabled;
        private bool setExcludedSmartAccessFilterEnabled;
        private string[] valueExcludedSmartAccessTags;
        private bool setExcludedSmartAccessTags;
        private bool valueExcludedUserFilterEnabled;
        private bool setExcludedUserFilterEnabled;
        private User[] valueExcludedUsers;
        private bool setExcludedUsers;
        private bool valueHdxSslEnabled;
        private bool setHdxSslEnabled;
        private bool valueIncludedClientIPFilterEnabled;
        private bool setIncludedClientIPFilterEnabled;
        private IPAddressRange[] valueIncludedClientIPs;
        private bool setIncludedClientIPs;
        private bool valueIncludedClientNameFilterEnabled;
        private bool setIncludedClientNameFilterEnabled;
        private string[] valueIncludedClientNames;
        private bool setIncludedClientNames;
        private bool valueIncludedDesktopGroupFilterEnabled;
        private bool setIncludedDesktopGroupFilterEnabled;
        private DesktopGroup[] valueIncludedDesktopGroups;
        private bool setIncludedDesktopGroups;
        private bool valueIncludedSmartAccessFilterEnabled;
        private bool setIncludedSmartAccessFilterEnabled;
        private string valueIncludedSmartAccessFilterType;
        private bool setIncludedSmartAccessFilterType;
        private string[] valueIncludedSmartAccessTags;
        private bool setIncludedSmartAccessTags;
        private bool valueIncludedUserFilterEnabled;
        private bool setIncludedUserFilterEnabled;
        private User[] valueIncludedUsers;
        private bool setIncludedUsers;
        private string valueName;
        private bool setName;

        public NewBrokerAccessPolicyRuleCommand()
        {
        }

        /// <summary>
        /// The AllowedConnections parameter specifies whether this policy rule applies to connections through NetScaler Gateway, or non-NetScaler Gateway connections, or both.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public AllowedConnection AllowedConnections
        {
            get { return valueAllowedConnections; }
            set { valueAllowedConnections = value; setAllowedConnections = true; }
        }

        /// <summary>
        /// The AllowedProtocols parameter specifies whether this policy rule applies to sessions on machines that have been assigned the specified protocols, such as RDP and HDX.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public string[] AllowedProtocols
        {
            get { return valueAllowedProtocols; }
            set { valueAllowedProtocols = value; setAllowedProtocols = true; }
        }

        /// <summary>
        /// The AllowedUsers parameter specifies whether this policy rule applies to 'All' users or only to 'Filtered' users. If the value 'Filtered' is chosen, the policy rule will apply only to the users specified by the IncludedUsers and IncludedUserFilterEnabled parameters.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public AllowedUser AllowedUsers
        {
            get { return valueAllowedUsers; }
            set { valueAllowedUsers = value; setAllowedUsers = true; }
        }

        /// <summary>
        /// The AllowRestart parameter specifies whether a machine can be restarted during sessions governed by this policy rule.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool AllowRestart
        {
            get { return valueAllowRestart; }
            set { valueAllowRestart = value; setAllowRestart = true; }
        }

        /// <summary>
        /// The AppProtectionKeyLoggingRequired parameter specifies whether this policy rule only applies to sessions with app protection keylogging enabled.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool AppProtectionKeyLoggingRequired
        {
            get { return valueAppProtectionKeyLoggingRequired; }
            set { valueAppProtectionKeyLoggingRequired = value; setAppProtectionKeyLoggingRequired = true; }
        }

        /// <summary>
        /// The AppProtectionScreenCaptureRequired parameter specifies whether this policy rule only applies to sessions with app protection screen capture enabled.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool AppProtectionScreenCaptureRequired
        {
            get { return valueAppProtectionScreenCaptureRequired; }
            set { valueAppProtectionScreenCaptureRequired = value; setAppProtectionScreenCaptureRequired = true; }
        }

        /// <summary>
        /// The Description parameter holds descriptive text.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [Obrotro.Broker.Admin.SDK.ValidateCharacters("")]
        [ValidateLengthAllowNull(0, 512)]
        public string Description
        {
            get { return valueDescription; }
            set { valueDescription = value; setDescription = true; }
        }

        /// <summary>
        /// The DesktopGroupUid parameter specifies the desktop group UID to which the policy rule applies. Any group, machine, power action, reconnect, reboot, or logoff commands will be applied to user sessions from the specified desktop group corresponding to the UID.
        /// </summary>
        [Parameter(ParameterSetName = "ByDesktopGroup", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public int DesktopGroupUid
        {
            get { return valueDesktopGroupUid; }
            set { valueDesktopGroupUid = value; setDesktopGroupUid = true; }
        }

        /// <summary>
        /// The Enabled parameter specifies whether this policy rule has been deactivated.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool Enabled
        {
            get { return valueEnabled; }
            set { valueEnabled = value; setEnabled = true; }
        }

        /// <summary>
        /// The ExcludedClientIPFilterEnabled parameter specifies whether the policy rule applies to client IP addresses that are NOT specified by the ExcludedClientIPs parameter or matched IP ranges.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool ExcludedClientIPFilterEnabled
        {
            get { return valueExcludedClientIPFilterEnabled; }
            set { valueExcludedClientIPFilterEnabled = value; setExcludedClientIPFilterEnabled = true; }
        }

        /// <summary>
        /// The ExcludedClientIPs parameter specifies one or more IP address ranges. Each range can be a single IPv4 address (for example, 192.168.0.1), or a hyphenated public IPv4 range (for example, 192.168.0.1-192.168.255.255), or an IPv4 subnet range expressed in CIDR notation (for example 192.168.0.1/22).
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public IPAddressRange[] ExcludedClientIPs
        {
            get { return valueExcludedClientIPs; }
            set { valueExcludedClientIPs = value; setExcludedClientIPs = true; }
        }

        /// <summary>
        /// The ExcludedClientNameFilterEnabled parameter specifies whether the policy rule applies to client names that are NOT specified by the ExcludedClientNames parameter or matched wildcard names.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool ExcludedClientNameFilterEnabled
        {
            get { return valueExcludedClientNameFilterEnabled; }
            set { valueExcludedClientNameFilterEnabled = value; setExcludedClientNameFilterEnabled = true; }
        }

        /// <summary>
        /// The ExcludedClientNames parameter specifies a comma-separated list of client names from which connections will NOT be accepted. Wildcards are allowed.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public string[] ExcludedClientNames
        {
            get { return valueExcludedClientNames; }
            set { valueExcludedClientNames = value; setExcludedClientNames = true; }
        }

        /// <summary>
        /// The ExcludedSmartAccessFilterEnabled parameter specifies whether the policy rule applies to smart access tags that are NOT specified by the ExcludedSmartAccessTags parameter 
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool ExcludedSmartAccessFilterEnabled
        {
            get { return valueExcludedSmartAccessFilterEnabled; }
            set { valueExcludedSmartAccessFilterEnabled = value; setExcludedSmartAccessFilterEnabled = true; }
        }

        /// <summary>
        /// The ExcludedSmartAccessTags parameter specifies a comma-separated list of smart access tag names that will NOT be accepted. Wildcards are allowed.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public string[] ExcludedSmartAccessTags
        {
            get { return valueExcludedSmartAccessTags; }
            set { valueExcludedSmartAccessTags = value; setExcludedSmartAccessTags = true; }
        }

        /// <summary>
        /// The ExcludedUserFilterEnabled parameter specifies whether the policy rule applies to sessions from users that are NOT specified by the ExcludedUsers parameter.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool ExcludedUserFilterEnabled
        {
            get { return valueExcludedUserFilterEnabled; }
            set { valueExcludedUserFilterEnabled = value; setExcludedUserFilterEnabled = true; }
        }

        /// <summary>
        /// The ExcludedUsers parameter specifies one or more domain users to whom this policy rule will not apply.
        ///The ExcludedUserFilterEnabled parameter must also be set to true.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public User[] ExcludedUsers
        {
            get { return valueExcludedUsers; }
            set { valueExcludedUsers = value; setExcludedUsers = true; }
        }

        /// <summary>
        /// The HdxSslEnabled parameter specifies whether the policy rule applies to HDX SSL (TLS) connections, or NOT.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool HdxSslEnabled
        {
            get { return valueHdxSslEnabled; }
            set { valueHdxSslEnabled = value; setHdxSslEnabled = true; }
        }

        /// <summary>
        /// The IncludedClientIPFilterEnabled parameter specifies whether the policy rule applies to client IP addresses that are specified by the IncludedClientIPs parameter or matched IP ranges.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool IncludedClientIPFilterEnabled
        {
            get { return valueIncludedClientIPFilterEnabled; }
            set { valueIncludedClientIPFilterEnabled = value; setIncludedClientIPFilterEnabled = true; }
        }

        /// <summary>
        /// The IncludedClientIPs parameter specifies one or more IP address ranges. Each range can be a single IPv4 address (for example, 192.168.0.1), or a hyphenated public IPv4 range (for example, 192.168.0.1-192.168.255.255), or an IPv4 subnet range expressed in CIDR notation (for example 192.168.0.1/22).
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public IPAddressRange[] IncludedClientIPs
        {
            get { return valueIncludedClientIPs; }
            set { valueIncludedClientIPs = value; setIncludedClientIPs = true; }
        }

        /// <summary>
        /// The IncludedClientNameFilterEnabled parameter specifies whether the policy rule applies to client names that are specified by the IncludedClientNames parameter or matched wildcard names.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool IncludedClientNameFilterEnabled
        {
            get { return valueIncludedClientNameFilterEnabled; }
            set { valueIncludedClientNameFilterEnabled = value; setIncludedClientNameFilterEnabled = true; }
        }

        /// <summary>
        /// The IncludedClientNames parameter specifies a comma-separated list of client names from which users will gain access. Wildcards are allowed.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public string[] IncludedClientNames
        {
            get { return valueIncludedClientNames; }
            set { valueIncludedClientNames = value; setIncludedClientNames = true; }
        }

        /// <summary>
        /// The IncludedDesktopGroupFilterEnabled parameter is a legacy parameter specifying whether the policy rule applies only to specific pre-designated desktop groups. The PolicyRule framework replaces the filtering done by this parameter by the DesktopGroupUid and the ApplyTo parameter.
        /// </summary>
        [Parameter(ParameterSetName = "ByLegacyDesktopGroupFilter", Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool IncludedDesktopGroupFilterEnabled
        {
            get { return valueIncludedDesktopGroupFilterEnabled; }
            set { valueIncludedDesktopGroupFilterEnabled = value; setIncludedDesktopGroupFilterEnabled = true; }
        }

        /// <summary>
        /// The IncludedDesktopGroups parameter specifies pre-designated groups to which this policy rule will apply. If user sessions in this desktop group satisfy the criteria set by this policy rule, the actions indicated by the policy will be applied to those user sessions.
        /// </summary>
        [Parameter(ParameterSetName = "ByLegacyDesktopGroupFilter", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public DesktopGroup[] IncludedDesktopGroups
        {
            get { return valueIncludedDesktopGroups; }
            set { valueIncludedDesktopGroups = value; setIncludedDesktopGroups = true; }
        }

        /// <summary>
        /// The IncludedSmartAccessFilterEnabled parameter specifies whether the policy rule applies to specific smart access tags. If set to true, the IncludedSmartAccessFilterType parameter must also be specified with its associated tag filter type, and the IncludedSmartAccessTags parameter must also be specified with its associated tag names.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool IncludedSmartAccessFilterEnabled
        {
            get { return valueIncludedSmartAccessFilterEnabled; }
            set { valueIncludedSmartAccessFilterEnabled = value; setIncludedSmartAccessFilterEnabled = true; }
        }

        /// <summary>
        /// The IncludedSmartAccessFilterType parameter specifies what smart access tags to match against. The value 'MatchAny' will apply the policy rule if any of the smart access tags provided in the IncludedSmartAccessTags parameter are present, and 'MatchAll' will only apply the policy rule if all smart access tags provided in the IncludedSmartAccessTags parameter are present.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [ValidateSet("MatchAny", "MatchAll")]
        public string IncludedSmartAccessFilterType
        {
            get { return valueIncludedSmartAccessFilterType; }
            set { valueIncludedSmartAccessFilterType = value; setIncludedSmartAccessFilterType = true; }
        }

        /// <summary>
        /// The IncludedSmartAccessTags parameter specifies a comma-separated list of smart access tag names from which users will gain access. Wildcards are allowed.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public string[] IncludedSmartAccessTags
        {
            get { return valueIncludedSmartAccessTags; }
            set { valueIncludedSmartAccessTags = value; setIncludedSmartAccessTags = true; }
        }

        /// <summary>
        /// The IncludedUserFilterEnabled parameter specifies whether the policy rule applies to sessions from users specified by the IncludedUsers parameter.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public bool IncludedUserFilterEnabled
        {
            get { return valueIncludedUserFilterEnabled; }
            set { valueIncludedUserFilterEnabled = value; setIncludedUserFilterEnabled = true; }
        }

        /// <summary>
        /// The IncludedUsers parameter specifies one or more users to whom this policy rule will apply.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public User[] IncludedUsers
        {
            get { return valueIncludedUsers; }
            set { valueIncludedUsers = value; setIncludedUsers = true; }
        }

        /// <summary>
        /// The Name object specifies this policy rule's unique name.
        /// </summary>
        [Parameter(Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty()]
        [Obrotro.Broker.Admin.SDK.ValidateCharacters("")]
        [ValidateLength(1, 64)]
        public string Name
        {
            get { return valueName; }
            set { valueName = value; setName = true; }
        }
        protected override void DoProcessRecord()
        {
            CallProxy(proxy =>
            {
                CallProxyLogic(proxy);
            });
        }

        private void TimeAdjustedWriteObject(AccessPolicyRule[] objects)
        {
            foreach (AccessPolicyRule obj in objects)
            {
                WriteObject(obj);
            }
        }

        /// <summary>
        /// Run the command, calling the SDK and write the returned object(s) or error(s).
        /// </summary>
        /// <param name="proxy">Proxy to communicate with the remote server.</param>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            List<string> operators = null;
            List<object> arguments = null;
            try
            {
                operators = new List<string>();
                arguments = new List<object>();
                if (setAllowedConnections)
                {
                    operators.Add("AllowedConnections");
                    arguments.Add(valueAllowedConnections);
                }
                if (setAllowedProtocols)
                {
                    operators.Add("AllowedProtocols");
                    arguments.Add(valueAllowedProtocols);
                }
                if (setAllowedUsers)
                {
                    operators.Add("AllowedUsers");
                    arguments.Add(valueAllowedUsers);
                }
                if (setAllowRestart)
                {
                    operators.Add("AllowRestart");
                    arguments.Add(valueAllowRestart);
                }
                if (setAppProtectionKeyLoggingRequired)
                {
                    operators.Add("AppProtectionKeyLoggingRequired");
                    arguments.Add(valueAppProtectionKeyLoggingRequired);
                }
                if (setAppProtectionScreenCaptureRequired)
                {
                    operators.Add("AppProtectionScreenCaptureRequired");
                    arguments.Add(valueAppProtectionScreenCaptureRequired);
                }
                if (setDescription)
                {
                    operators.Add("Description");
                    arguments.Add(valueDescription);
                }
                if (setDesktopGroupUid)
                {
                    operators.Add("DesktopGroupUid");
                    arguments.Add(valueDesktopGroupUid);
                }
                if (setEnabled)
                {
                    operators.Add("Enabled");
                    arguments.Add(valueEnabled);
                }
                if (setExcludedClientIPFilterEnabled)
                {
                    operators.Add("ExcludedClientIPFilterEnabled");
                    arguments.Add(valueExcludedClientIPFilterEnabled);
                }
                if (setExcludedClientIPs)
                {
                    operators.Add("ExcludedClientIPs");
                    arguments.Add(valueExcludedClientIPs);
                }
                if (setExcludedClientNameFilterEnabled)
                {
                    operators.Add("ExcludedClientNameFilterEnabled");
                    arguments.Add(valueExcludedClientNameFilterEnabled);
                }
                if (setExcludedClientNames)
                {
                    operators.Add("ExcludedClientNames");
                    arguments.Add(valueExcludedClientNames);
                }
                if (setExcludedSmartAccessFilterEnabled)
                {
                    operators.Add("ExcludedSmartAccessFilterEnabled");
                    arguments.Add(valueExcludedSmartAccessFilterEnabled);
                }
                if (setExcludedSmartAccessTags)
                {
                    operators.Add("ExcludedSmartAccessTags");
                    arguments.Add(valueExcludedSmartAccessTags);
                }
                if (setExcludedUserFilterEnabled)
                {
                    operators.Add("ExcludedUserFilterEnabled");
                    arguments.Add(valueExcludedUserFilterEnabled);
                }
                if (setExcludedUsers)
                {
                    operators.Add("ExcludedUsers");
                    arguments.Add(valueExcludedUsers == null ? (SdkObjectReference[]) null : valueExcludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray());
                }
                if (setHdxSslEnabled)
                {
                    operators.Add("HdxSslEnabled");
                    arguments.Add(valueHdxSslEnabled);
                }
                if (setIncludedClientIPFilterEnabled)
                {
                    operators.Add("IncludedClientIPFilterEnabled");
                    arguments.Add(valueIncludedClientIPFilterEnabled);
                }
                if (setIncludedClientIPs)
                {
                    operators.Add("IncludedClientIPs");
                    arguments.Add(valueIncludedClientIPs);
                }
                if (setIncludedClientNameFilterEnabled)
                {
                    operators.Add("IncludedClientNameFilterEnabled");
                    arguments.Add(valueIncludedClientNameFilterEnabled);
                }
                if (setIncludedClientNames)
                {
                    operators.Add("IncludedClientNames");
                    arguments.Add(valueIncludedClientNames);
                }
                if (setIncludedDesktopGroupFilterEnabled)
                {
                    operators.Add("IncludedDesktopGroupFilterEnabled");
                    arguments.Add(valueIncludedDesktopGroupFilterEnabled);
                }
                if (setIncludedDesktopGroups)
                {
                    operators.Add("IncludedDesktopGroups");
                    arguments.Add(valueIncludedDesktopGroups == null ? (SdkObjectReference[]) null : valueIncludedDesktopGroups.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray());
                }
                if (setIncludedSmartAccessFilterEnabled)
                {
                    operators.Add("IncludedSmartAccessFilterEnabled");
                    arguments.Add(valueIncludedSmartAccessFilterEnabled);
                }
                if (setIncludedSmartAccessFilterType)
                {
                    operators.Add("IncludedSmartAccessFilterType");
                    arguments.Add(valueIncludedSmartAccessFilterType);
                }
                if (setIncludedSmartAccessTags)
                {
                    operators.Add("IncludedSmartAccessTags");
                    arguments.Add(valueIncludedSmartAccessTags);
                }
                if (setIncludedUserFilterEnabled)
                {
                    operators.Add("IncludedUserFilterEnabled");
                    arguments.Add(valueIncludedUserFilterEnabled);
                }
                if (setIncludedUsers)
                {
                    operators.Add("IncludedUsers");
                    arguments.Add(valueIncludedUsers == null ? (SdkObjectReference[]) null : valueIncludedUsers.Select(o => ((IReferenceableSdkObject)o).GenSdkObjectReference()).ToArray());
                }
                if (setName)
                {
                    operators.Add("Name");
                    arguments.Add(valueName);
                }

                ReturnRecord result;
                AccessPolicyRule outputObject;
                result = proxy.NewChbAccessPolicyRule(out outputObject, SnapIn.Version, operators.ToArray(), arguments.ToArray(), LoggingId);
                if (result.IsSuccess)
                {
                    TimeAdjustedWriteObject(new[]{outputObject});
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(result));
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
