namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Linq;
    using System.Management.Automation;

    [System.CodeDom.Compiler.GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(AccessPolicyRule))]
    [Cmdlet("Set", "BrokerAccessPolicyRule", DefaultParameterSetName = "ByUid")]
    public class SetBrokerAccessPolicyRuleCommand : LoggingCmdletBase
    {
        bool valSilent = true;

        private IPAddressRange[] valueAddExcludedClientIPs;
        private bool setAddExcludedClientIPs;
        private string[] valueAddExcludedClientNames;
        private bool setAddExcludedClientNames;
        private string[] valueAddExcludedSmartAccessTags;
        private bool setAddExcludedSmartAccessTags;
        private User[] valueAddExcludedUsers;
        private bool setAddExcludedUsers;
        private IPAddressRange[] valueAddIncludedClientIPs;
        private bool setAddIncludedClientIPs;
        private string[] valueAddIncludedClientNames;
        private bool setAddIncludedClientNames;
        private string[] valueAddIncludedSmartAccessTags;
        private bool setAddIncludedSmartAccessTags;
        private User[] valueAddIncludedUsers;
        private bool setAddIncludedUsers;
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
        private IPAddressRange[] valueRemoveExcludedClientIPs;
        private bool setRemoveExcludedClientIPs;
        private string[] valueRemoveExcludedClientNames;
        private bool setRemoveExcludedClientNames;
        private string[] valueRemoveExcludedSmartAccessTags;
        private bool setRemoveExcludedSmartAccessTags;
        private User[] valueRemoveExcludedUsers;
        private bool setRemoveExcludedUsers;
        private IPAddressRange[] valueRemoveIncludedClientIPs;
        private bool setRemoveIncludedClientIPs;
        private string[] valueRemoveIncludedClientNames;
        private bool setRemoveIncludedClientNames;
        private string[] valueRemoveIncludedSmartAccessTags;
        private bool setRemoveIncludedSmartAccessTags;
        private User[] valueRemoveIncludedUsers;
        private bool setRemoveIncludedUsers;

        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord returnVal = ReturnRecord.Success;
                AccessPolicyRule[] records = null;
                int count;
                if (null != InputObject)
                {
                    int[] ids = new int[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        ids[i] = InputObject[i].Uid;
                    }

                    returnVal = proxy.SetChbAccessPolicyRuleByUniqueId(
                        out count,
                        out records,
                        SnapIn.Version,
                        setAddExcludedClientIPs,
                        valueAddExcludedClientIPs,
                        setAddExcludedClientNames,
                        valueAddExcludedClientNames,
                        setAddExcludedSmartAccessTags,
                        valueAddExcludedSmartAccessTags,
                        setAddExcludedUsers,
                        valueAddExcludedUsers == null ? null : valueAddExcludedUsers.Select(o => o.GenSdkObjectReference()).ToArray(),
                        setAddIncludedClientIPs,
                        valueAddIncludedClientIPs,
                        setAddIncludedClientNames,
                        valueAddIncludedClientNames,
                        setAddIncludedSmartAccessTags,
                        valueAddIncludedSmartAccessTags,
                        setAddIncludedUsers,
                        valueAddIncludedUsers == null ? null : valueAddIncludedUsers.Select(o => o.GenSdkObjectReference()).ToArray(),
                        setAllowedConnections,
                        valueAllowedConnections,
                        setAllowedProtocols,
                        valueAllowedProtocols,
                        setAllowedUsers,
                        valueAllowedUsers,
                        setAllowRestart,
                        valueAllowRestart,
                        setAppProtectionKeyLoggingRequired,
                        valueAppProtectionKeyLoggingRequired,
                        setAppProtectionScreenCaptureRequired,
                        valueAppProtectionScreenCaptureRequired,
                        setDescription,
                        valueDescription,
                        setEnabled,
                        valueEnabled,
                        setExcludedClientIPFilterEnabled,
                        valueExcludedClientIPFilterEnabled,
                        setExcludedClientIPs,
                        valueExcludedClientIPs,
                        setExcludedClientNameFilterEnabled,
                        valueExcludedClientNameFilterEnabled,
                        setExcludedClientNames,
                        valueExcludedClientNames,
                        setExcludedSmartAccessFilterEnabled,
                        valueExcludedSmartAccessFilterEnabled,
                        setExcludedSmartAccessTags,
                        valueExcludedSmartAccessTags,
                        setExcludedUserFilterEnabled,
                        valueExcludedUserFilterEnabled,
                        setExcludedUsers,
                        valueExcludedUsers == null ? null : valueExcludedUsers.Select(o => o.GenSdkObjectReference()).ToArray(),
                        setHdxSslEnabled,
                        valueHdxSslEnabled,
                        setIncludedClientIPFilterEnabled,
                        valueIncludedClientIPFilterEnabled,
                        setIncludedClientIPs,
                        valueIncludedClientIPs,
                        setIncludedClientNameFilterEnabled,
                        valueIncludedClientNameFilterEnabled,
                        setIncludedClientNames,
                        valueIncludedClientNames,
                        setIncludedSmartAccessFilterEnabled,
                        valueIncludedSmartAccessFilterEnabled,
                        setIncludedSmartAccessFilterType,
                        valueIncludedSmartAccessFilterType,
                        setIncludedSmartAccessTags,
                        valueIncludedSmartAccessTags,
                        setIncludedUserFilterEnabled,
                        valueIncludedUserFilterEnabled,
                        setIncludedUsers,
                        valueIncludedUsers == null ? null : valueIncludedUsers.Select(o => o.GenSdkObjectReference()).ToArray(),
                        false,
                        null,
                        setRemoveExcludedClientIPs,
                        valueRemoveExcludedClientIPs,
                        setRemoveExcludedClientNames,
                        valueRemoveExcludedClientNames,
                        setRemoveExcludedSmartAccessTags,
                        valueRemoveExcludedSmartAccessTags,
                        setRemoveExcludedUsers,
                        valueRemoveExcludedUsers == null ? null : valueRemoveExcludedUsers.Select(o => o.GenSdkObjectReference()).ToArray(),
                        setRemoveIncludedClientIPs,
                        valueRemoveIncludedClientIPs,
                        setRemoveIncludedClientNames,
                        valueRemoveIncludedClientNames,
                        setRemoveIncludedSmartAccessTags,
                        valueRemoveIncludedSmartAccessTags,
                        setRemoveIncludedUsers,
                        valueRemoveIncludedUsers == null ? null : valueRemoveIncludedUsers.Select(o => o.GenSdkObjectReference()).ToArray(),
                        ids,
                        valSilent,
                        LoggingId);
                }
                else
                {
                    returnVal = proxy.SetChbAccessPolicyRuleByName(
                        out count,
                        out records,
                        SnapIn.Version,
                        setAddExcludedClientIPs,
                        valueAddExcludedClientIPs,
                        setAddExcludedClientNames,
                        valueAddExcludedClientNames,
                        setAddExcludedSmartAccessTags,
                        valueAddExcludedSmartAccessTags,
                        setAddExcludedUsers,
                        valueAddExcludedUsers == null ? null : valueAddExcludedUsers.Select(o => o.GenSdkObjectReference()).ToArray(),
                        setAddIncludedClientIPs,
                        valueAddIncludedClientIPs,
                        setAddIncludedClientNames,
                        valueAddIncludedClientNames,
                        setAddIncludedSmartAccessTags,
                        valueAddIncludedSmartAccessTags,
                        setAddIncludedUsers,
                        valueAddIncludedUsers == null ? null : valueAddIncludedUsers.Select(o => o.GenSdkObjectReference()).ToArray(),
                        setAllowedConnections,
                        valueAllowedConnections,
                        setAllowedProtocols,
                        valueAllowedProtocols,
                        setAllowedUsers,
                        valueAllowedUsers,
                        setAllowRestart,
                        valueAllowRestart,
                        setAppProtectionKeyLoggingRequired,
                        valueAppProtectionKeyLoggingRequired,
                        setAppProtectionScreenCaptureRequired,
                        valueAppProtectionScreenCaptureRequired,
                        setDescription,
                        valueDescription,
                        setEnabled,
                        valueEnabled,
                        setExcludedClientIPFilterEnabled,
                        valueExcludedClientIPFilterEnabled,
                        setExcludedClientIPs,
                        valueExcludedClientIPs,
                        setExcludedClientNameFilterEnabled,
                        valueExcludedClientNameFilterEnabled,
                        setExcludedClientNames,
                        valueExcludedClientNames,
                        setExcludedSmartAccessFilterEnabled,
                        valueExcludedSmartAccessFilterEnabled,
                        setExcludedSmartAccessTags,
                        valueExcludedSmartAccessTags,
                        setExcludedUserFilterEnabled,
                        valueExcludedUserFilterEnabled,
                        setExcludedUsers,
                        valueExcludedUsers == null ? null : valueExcludedUsers.Select(o => o.GenSdkObjectReference()).ToArray(),
                        setHdxSslEnabled,
                        valueHdxSslEnabled,
                        setIncludedClientIPFilterEnabled,
                        valueIncludedClientIPFilterEnabled,
                        setIncludedClientIPs,
                        valueIncludedClientIPs,
                        setIncludedClientNameFilterEnabled,
                        valueIncludedClientNameFilterEnabled,
                        setIncludedClientNames,
                        valueIncludedClientNames,
                        setIncludedSmartAccessFilterEnabled,
                        valueIncludedSmartAccessFilterEnabled,
                        setIncludedSmartAccessFilterType,
                        valueIncludedSmartAccessFilterType,
                        setIncludedSmartAccessTags,
                        valueIncludedSmartAccessTags,
                        setIncludedUserFilterEnabled,
                        valueIncludedUserFilterEnabled,
                        setIncludedUsers,
                        valueIncludedUsers == null ? null : valueIncludedUsers.Select(o => o.GenSdkObjectReference()).ToArray(),
                        false,
                        null,
                        setRemoveExcludedClientIPs,
                        valueRemoveExcludedClientIPs,
                        setRemoveExcludedClientNames,
                        valueRemoveExcludedClientNames,
                        setRemoveExcludedSmartAccessTags,
                        valueRemoveExcludedSmartAccessTags,
                        setRemoveExcludedUsers,
                        valueRemoveExcludedUsers == null ? null : valueRemoveExcludedUsers.Select(o => o.GenSdkObjectReference()).ToArray(),
                        setRemoveIncludedClientIPs,
                        valueRemoveIncludedClientIPs,
                        setRemoveIncludedClientNames,
                        valueRemoveIncludedClientNames,
                        setRemoveIncludedSmartAccessTags,
                        valueRemoveIncludedSmartAccessTags,
                        setRemoveIncludedUsers,
                        valueRemoveIncludedUsers == null ? null : valueRemoveIncludedUsers.Select(o => o.GenSdkObjectReference()).ToArray(),
                        Name,
                        valSilent,
                        LoggingId);
                }

                if (returnVal.IsSuccess)
                {
                    if (null != records)
                    {
                        WriteObject(records, true);
                    }
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnVal));
                }
            }
            catch (System.Management.Automation.PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }

        #region Parameters

        [Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public AccessPolicyRule[] InputObject { get; set; }

        [Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        public string Name { get; set; }

        [Parameter]
        public SwitchParameter PassThru
        {
            get { return !valSilent; }
            set { valSilent = !value; }
        }

        [Parameter]
        public IPAddressRange[] AddExcludedClientIPs
        {
            get { return valueAddExcludedClientIPs; }
            set
            {
                valueAddExcludedClientIPs = value;
                setAddExcludedClientIPs = true;
            }
        }

        [Parameter]
        public string[] AddExcludedClientNames
        {
            get { return valueAddExcludedClientNames; }
            set
            {
                valueAddExcludedClientNames = value;
                setAddExcludedClientNames = true;
            }
        }

        [Parameter]
        public string[] AddExcludedSmartAccessTags
        {
            get { return valueAddExcludedSmartAccessTags; }
            set
            {
                valueAddExcludedSmartAccessTags = value;
                setAddExcludedSmartAccessTags = true;
            }
        }

        [Parameter]
        public User[] AddExcludedUsers
        {
            get { return valueAddExcludedUsers; }
            set
            {
                valueAddExcludedUsers = value;
                setAddExcludedUsers = true;
            }
        }

        [Parameter]
        public IPAddressRange[] AddIncludedClientIPs
        {
            get { return valueAddIncludedClientIPs; }
            set
            {
                valueAddIncludedClientIPs = value;
                setAddIncludedClientIPs = true;
            }
        }

        [Parameter]
        public string[] AddIncludedClientNames
        {
            get { return valueAddIncludedClientNames; }
            set
            {
                valueAddIncludedClientNames = value;
                setAddIncludedClientNames = true;
            }
        }

        [Parameter]
        public string[] AddIncludedSmartAccessTags
        {
            get { return valueAddIncludedSmartAccessTags; }
            set
            {
                valueAddIncludedSmartAccessTags = value;
                setAddIncludedSmartAccessTags = true;
            }
        }

        [Parameter]
        public User[] AddIncludedUsers
        {
            get { return valueAddIncludedUsers; }
            set
            {
                valueAddIncludedUsers = value;
                setAddIncludedUsers = true;
            }
        }

        [Parameter]
        public AllowedConnection AllowedConnections
        {
            get { return valueAllowedConnections; }
            set
            {
                valueAllowedConnections = value;
                setAllowedConnections = true;
            }
        }

        [Parameter]
        public string[] AllowedProtocols
        {
            get { return valueAllowedProtocols; }
            set
            {
                valueAllowedProtocols = value;
                setAllowedProtocols = true;
            }
        }

        [Parameter]
        public AllowedUser AllowedUsers
        {
            get { return valueAllowedUsers; }
            set
            {
                valueAllowedUsers = value;
                setAllowedUsers = true;
            }
        }

        [Parameter]
        public Boolean AllowRestart
        {
            get { return valueAllowRestart; }
            set
            {
                valueAllowRestart = value;
                setAllowRestart = true;
            }
        }

        [Parameter]
        public Boolean AppProtectionKeyLoggingRequired
        {
            get { return valueAppProtectionKeyLoggingRequired; }
            set
            {
                valueAppProtectionKeyLoggingRequired = value;
                setAppProtectionKeyLoggingRequired = true;
            }
        }

        [Parameter]
        public Boolean AppProtectionScreenCaptureRequired
        {
            get { return valueAppProtectionScreenCaptureRequired; }
            set
            {
                valueAppProtectionScreenCaptureRequired = value;
                setAppProtectionScreenCaptureRequired = true;
            }
        }

        [Parameter]
        [ValidateCharacters("")]
        [ValidateLengthAllowNull(0, 512)]
        public string Description
        {
            get { return valueDescription; }
            set
            {
                valueDescription = value;
                setDescription = true;
            }
        }

        [Parameter]
        public Boolean Enabled
        {
            get { return valueEnabled; }
            set
            {
                valueEnabled = value;
                setEnabled = true;
            }
        }

        [Parameter]
        public Boolean ExcludedClientIPFilterEnabled
        {
            get { return valueExcludedClientIPFilterEnabled; }
            set
            {
                valueExcludedClientIPFilterEnabled = value;
                setExcludedClientIPFilterEnabled = true;
            }
        }

        [Parameter]
        public IPAddressRange[] ExcludedClientIPs
        {
            get { return valueExcludedClientIPs; }
            set
            {
                valueExcludedClientIPs = value;
                setExcludedClientIPs = true;
            }
        }

        [Parameter]
        public Boolean ExcludedClientNameFilterEnabled
        {
            get { return valueExcludedClientNameFilterEnabled; }
            set
            {
                valueExcludedClientNameFilterEnabled = value;
                setExcludedClientNameFilterEnabled = true;
            }
        }

        [Parameter]
        public string[] ExcludedClientNames
        {
            get { return valueExcludedClientNames; }
            set
            {
                valueExcludedClientNames = value;
                setExcludedClientNames = true;
            }
        }

        [Parameter]
        public Boolean ExcludedSmartAccessFilterEnabled
        {
            get { return valueExcludedSmartAccessFilterEnabled; }
            set
            {
                valueExcludedSmartAccessFilterEnabled = value;
                setExcludedSmartAccessFilterEnabled = true;
            }
        }

        [Parameter]
        public string[] ExcludedSmartAccessTags
        {
            get { return valueExcludedSmartAccessTags; }
            set
            {
                valueExcludedSmartAccessTags = value;
                setExcludedSmartAccessTags = true;
            }
        }

        [Parameter]
        public Boolean ExcludedUserFilterEnabled
        {
            get { return valueExcludedUserFilterEnabled; }
            set
            {
                valueExcludedUserFilterEnabled = value;
                setExcludedUserFilterEnabled = true;
            }
        }

        [Parameter]
        public User[] ExcludedUsers
        {
            get { return valueExcludedUsers; }
            set
            {
                valueExcludedUsers = value;
                setExcludedUsers = true;
            }
        }

        [Parameter]
        public Boolean HdxSslEnabled
        {
            get { return valueHdxSslEnabled; }
            set
            {
                valueHdxSslEnabled = value;
                setHdxSslEnabled = true;
            }
        }

        [Parameter]
        public Boolean IncludedClientIPFilterEnabled
        {
            get { return valueIncludedClientIPFilterEnabled; }
            set
            {
                valueIncludedClientIPFilterEnabled = value;
                setIncludedClientIPFilterEnabled = true;
            }
        }

        [Parameter]
        public IPAddressRange[] IncludedClientIPs
        {
            get { return valueIncludedClientIPs; }
            set
            {
                valueIncludedClientIPs = value;
                setIncludedClientIPs = true;
            }
        }

        [Parameter]
        public Boolean IncludedClientNameFilterEnabled
        {
            get { return valueIncludedClientNameFilterEnabled; }
            set
            {
                valueIncludedClientNameFilterEnabled = value;
                setIncludedClientNameFilterEnabled = true;
            }
        }

        [Parameter]
        public string[] IncludedClientNames
        {
            get { return valueIncludedClientNames; }
            set
            {
                valueIncludedClientNames = value;
                setIncludedClientNames = true;
            }
        }

        [Parameter]
        public Boolean IncludedSmartAccessFilterEnabled
        {
            get { return valueIncludedSmartAccessFilterEnabled; }
            set
            {
                valueIncludedSmartAccessFilterEnabled = value;
                setIncludedSmartAccessFilterEnabled = true;
            }
        }

        [Parameter]
        [ValidateSet("MatchAny", "MatchAll")]
        public string IncludedSmartAccessFilterType
        {
            get { return valueIncludedSmartAccessFilterType; }
            set
            {
                valueIncludedSmartAccessFilterType = value;
                setIncludedSmartAccessFilterType = true;
            }
        }

        [Parameter]
        public string[] IncludedSmartAccessTags
        {
            get { return valueIncludedSmartAccessTags; }
            set
            {
                valueIncludedSmartAccessTags = value;
                setIncludedSmartAccessTags = true;
            }
        }

        [Parameter]
        public Boolean IncludedUserFilterEnabled
        {
            get { return valueIncludedUserFilterEnabled; }
            set
            {
                valueIncludedUserFilterEnabled = value;
                setIncludedUserFilterEnabled = true;
            }
        }

        [Parameter]
        public User[] IncludedUsers
        {
            get { return valueIncludedUsers; }
            set
            {
                valueIncludedUsers = value;
                setIncludedUsers = true;
            }
        }

        [Parameter]
        public IPAddressRange[] RemoveExcludedClientIPs
        {
            get { return valueRemoveExcludedClientIPs; }
            set
            {
                valueRemoveExcludedClientIPs = value;
                setRemoveExcludedClientIPs = true;
            }
        }

        [Parameter]
        public string[] RemoveExcludedClientNames
        {
            get { return valueRemoveExcludedClientNames; }
            set
            {
                valueRemoveExcludedClientNames = value;
                setRemoveExcludedClientNames = true;
            }
        }

        [Parameter]
        public string[] RemoveExcludedSmartAccessTags
        {
            get { return valueRemoveExcludedSmartAccessTags; }
            set
            {
                valueRemoveExcludedSmartAccessTags = value;
                setRemoveExcludedSmartAccessTags = true;
            }
        }

        [Parameter]
        public User[] RemoveExcludedUsers
        {
            get { return valueRemoveExcludedUsers; }
            set
            {
                valueRemoveExcludedUsers = value;
                setRemoveExcludedUsers = true;
            }
        }

        [Parameter]
        public IPAddressRange[] RemoveIncludedClientIPs
        {
            get { return valueRemoveIncludedClientIPs; }
            set
            {
                valueRemoveIncludedClientIPs = value;
                setRemoveIncludedClientIPs = true;
            }
        }

        [Parameter]
        public string[] RemoveIncludedClientNames
        {
            get { return valueRemoveIncludedClientNames; }
            set
            {
                valueRemoveIncludedClientNames = value;
                setRemoveIncludedClientNames = true;
            }
        }

        [Parameter]
        public string[] RemoveIncludedSmartAccessTags
        {
            get { return valueRemoveIncludedSmartAccessTags; }
            set
            {
                valueRemoveIncludedSmartAccessTags = value;
                setRemoveIncludedSmartAccessTags = true;
            }
        }

        [Parameter]
        public User[] RemoveIncludedUsers
        {
            get { return valueRemoveIncludedUsers; }
            set
            {
                valueRemoveIncludedUsers = value;
                setRemoveIncludedUsers = true;
            }
        }

        #endregion
    } // End SetBrokerAccessPolicyRuleCommand
}
