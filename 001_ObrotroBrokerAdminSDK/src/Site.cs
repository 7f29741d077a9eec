using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Windows;
using System.ServiceModel;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// This is a data structure to hold the information relating to a site.
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContractAttribute(Name = "Site", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class Site
    {
        /// <summary>
        /// Gets or sets whether to bypass evaluating Workspace Control client authentication when
        /// returning cached resources (applications and desktops) to the client based on all machines in the respective delivery groups failing to launch.
        /// </summary>
        [OptionalField()]
        private bool AlwaysBypassAuthForCachedResourcesField;
        
        /// <summary>
        /// Gets or sets the uid of the ApplicationIcon to be used as default for Delivery Groups.
        /// </summary>
        [OptionalField()]
        private int ApplicationIconUidField;
        
        /// <summary>
        /// Gets or sets the Base OU to use for machine accounts when using persistent VDAs.
        /// </summary>
        [OptionalField()]
        private System.Nullable<System.Guid> BaseOUField;
        
        /// <summary>
        /// Gets or sets the uid of the Broker Service Group these settings apply to.
        /// </summary>
        [OptionalField()]
        private System.Guid BrokerServiceGroupUidField;
        
        /// <summary>
        /// Gets or sets whether to bypass Workspace Control client authentication validation when
        /// returning cached resources (applications and desktops) to the client based on all machines in the respective delivery groups failing to launch. This is an obsolete property, please use AlwaysBypassAuthForCachedResources.
        /// </summary>
        [OptionalField()]
        private bool BypassAuthForCachedResourcesField;
        
        /// <summary>
        /// Gets or sets the current Workspace Cloud site license.
        /// </summary>
        [OptionalField()]
        private string CloudSiteLicenseField;
        
        /// <summary>
        /// Gets or sets all current valid Workspace Cloud licenses for the site.
        /// </summary>
        [OptionalField()]
        private string CloudValidLicensesField;
        
        /// <summary>
        /// Gets or sets the default colour depth each delivery group is to use.
        /// </summary>
        [OptionalField()]
        private ColorDepth ColorDepthField;
        
        /// <summary>
        /// Gets or sets the name of a SQL table that stores configuration-change information. This is reserved for Obrotro use only.
        /// </summary>
        [OptionalField()]
        private string ConfigLastChangeTableField;
        
        /// <summary>
        /// Gets or sets the time of last configuration change. This is reserved for Obrotro use only. 
        /// </summary>
        [OptionalField()]
        private System.DateTime ConfigLastChangeTimeField;
        
        /// <summary>
        /// Gets or sets the Uid of the ConfigurationServiceGroup. This is reserved for Obrotro use only.
        /// </summary>
        [OptionalField()]
        private System.Nullable<System.Guid> ConfigurationServiceGroupUidField;
        
        /// <summary>
        /// Gets or sets whether connection leasing is enabled at the Site level. If not enabled then all connection lease operations are rejected instead of applying their normal behaviour. If enabled then each DesktopGroup has its own connection leasing setting.
        /// </summary>
        [OptionalField()]
        private System.Nullable<bool> ConnectionLeasingEnabledField;
        
        /// <summary>
        /// Gets or sets an indication whether to allow forwarding of user credentials to the Workspace Cloud service to enable authentication against resources on-premises using identity federation.
        /// </summary>
        [OptionalField()]
        private bool CredentialForwardingToCloudAllowedField;
        
        /// <summary>
        /// Gets or sets the minimum Functional Level a DesktopGroup or ApplicationGroup must specify. Tags a DesktopGroup or ApplicationGroup may be published using must be of this functional level or higher. DesktopGroups and ApplicationGroups can specify a higher FunctionalLevel but not lower.
        /// </summary>
        [OptionalField()]
        private System.Nullable<FunctionalLevel> DefaultMinimumFunctionalLevelField;
        
        /// <summary>
        /// Gets or sets whether to reuse existing machines without shutting them down when an outage occurs. If this is true and true for the impacted delivery groups then machines that are already running and unassigned will be reused. However this does not effect running machines that would otherwise be shutdown due to logoff.
        /// </summary>
        [OptionalField()]
        private bool DefaultReuseMachinesWithoutShutdownInOutageField;
        
        /// <summary>
        /// Gets or sets whether to delete resource leases on log off
        /// </summary>
        [OptionalField()]
        private bool DeleteResourceLeasesOnLogOffField;
        
        /// <summary>
        /// Gets or sets a default icon to use for DesktopGroups that have not specified a custom icon.
        /// </summary>
        [OptionalField()]
        private int DesktopGroupIconUidField;
        
        /// <summary>
        /// Gets or sets whether DNS is to be enabled on not
        /// </summary>
        [OptionalField()]
        private bool DnsResolutionEnabledField;
        
        /// <summary>
        /// Gets or sets the uuid of the custom Obrotro Group Policy Management Console (GPMC) object containing the custom framework templates.
        /// </summary>
        [OptionalField()]
        private System.Guid GpoCustomTemplatesGuidField;
        
        /// <summary>
        /// Gets or sets the uuid of the Obrotro Group Policy Management Console (GPMC) object containing the GPO user policies. Prior to XenDesktop v5 either this or HdxPoliciesGuid would be set to indicate GPMC usage.
        /// </summary>
        [OptionalField()]
        private System.Guid GpoPoliciesGuidField;
        
        /// <summary>
        /// Gets or sets the uuid of the Obrotro Group Policy Management Console (GPMC) object containing the GPO registry templates. On a XenDesktop v5+ broker, this value is Guid.Empty if not set (instead of null or empty string).
        /// </summary>
        [OptionalField()]
        private System.Guid GpoTemplatesGuidField;
        
        /// <summary>
        /// Gets or sets the version of the in-memory schema currently used on the local Site.
        /// </summary>
        [OptionalField()]
        private int InMemorySchemaAppliedVersionField;
        
        /// <summary>
        /// Gets or sets the version of in-memory schema supported on the local Site.
        /// </summary>
        [OptionalField()]
        private int InMemorySchemaSupportedVersionField;
        
        /// <summary>
        /// Gets or sets whether this Site is a secondary Site.  This field is read-only and is configured at installation time.
        /// </summary>
        [OptionalField()]
        private bool IsSecondaryBrokerField;
        
        /// <summary>
        /// Gets or sets the license edition on the Site.
        /// </summary>
        [OptionalField()]
        private string LicenseEditionField;
        
        /// <summary>
        /// Gets or sets the number of grace sessions remaining.
        /// </summary>
        [OptionalField()]
        private System.Nullable<int> LicenseGraceSessionsRemainingField;
        
        /// <summary>
        /// Gets or sets the license model.
        /// </summary>
        [OptionalField()]
        private System.Nullable<LicenseModel> LicenseModelField;
        
        /// <summary>
        /// Gets or sets the license server name the Site is configured to use.
        /// </summary>
        [OptionalField()]
        private string LicenseServerNameField;
        
        /// <summary>
        /// Gets or sets the port of the license server the Site is configured to use. 
        /// </summary>
        [OptionalField()]
        private int LicenseServerPortField;
        
        /// <summary>
        /// Gets or sets the number of licensed sessions that are currently active.
        /// </summary>
        [OptionalField()]
        private System.Nullable<int> LicensedSessionsActiveField;
        
        /// <summary>
        /// Gets or sets the burn in for licensing.
        /// </summary>
        [OptionalField()]
        private string LicensingBurnInField;
        
        /// <summary>
        /// Gets or sets the burn in date for licensing.
        /// </summary>
        [OptionalField()]
        private System.Nullable<System.DateTime> LicensingBurnInDateField;
        
        /// <summary>
        /// Gets or sets the number of hours left for licensing grace period.
        /// </summary>
        [OptionalField()]
        private System.Nullable<int> LicensingGraceHoursLeftField;
        
        /// <summary>
        /// Gets or sets whether the license grace period is active.
        /// </summary>
        [OptionalField()]
        private System.Nullable<bool> LicensingGracePeriodActiveField;
        
        /// <summary>
        /// Gets or sets whether the license out of box grace period is active.
        /// </summary>
        [OptionalField()]
        private System.Nullable<bool> LicensingOutOfBoxGracePeriodActiveField;
        
        /// <summary>
        /// Gets or sets whether Obrotro Local Host Cache for Cloud Connected VDAs is enabled.
        /// </summary>
        [OptionalField()]
        private bool LocalHostCacheEnabledField;
        
        /// <summary>
        /// Gets or sets a collection of key value pairs for storing metadata
        /// </summary>
        [OptionalField()]
        private Dictionary<string, string> MetadataMapField;
        
        /// <summary>
        /// Gets or sets the site name.
        /// </summary>
        [OptionalField()]
        private string NameField;
        
        /// <summary>
        /// Gets or sets the peak number of concurrent License users.
        /// </summary>
        [OptionalField()]
        private System.Nullable<int> PeakConcurrentLicenseUsersField;
        
        /// <summary>
        /// Gets or sets the peak number of concurrent licensed devices.
        /// </summary>
        [OptionalField()]
        private System.Nullable<int> PeakConcurrentLicensedDevicesField;
        
        /// <summary>
        /// Gets or sets a preferred SAM account name.
        /// </summary>
        [OptionalField()]
        private string PreferredAccountNameField;
        
        /// <summary>
        /// Gets or sets whether XML service requests on the NFuse port are required to contain a valid XML service key.
        /// </summary>
        [OptionalField()]
        private bool RequireXmlServiceKeyForNFuseField;
        
        /// <summary>
        /// Gets or sets whether XML service requests on the STA port are required to contain a valid XML service key.
        /// </summary>
        [OptionalField()]
        private bool RequireXmlServiceKeyForStaField;
        
        /// <summary>
        /// Gets or sets how long resource leases will last when not renewed. It is `6 months` by default. Can be set between `1 day` to `6 months`.
        /// </summary>
        [OptionalField()]
        private int ResourceLeaseValidityPeriodInDaysField;
        
        /// <summary>
        /// Gets or sets whether or not resource leasing is enabled.
        /// </summary>
        [OptionalField()]
        private bool ResourceLeasingEnabledField;
        
        /// <summary>
        /// Gets or sets whether to reuse existing machines without shutting them down when an outage occurs. If this is true and true at any level in the hierarchy then machines that are already running and unassigned will be reused. This overrides the values specified on Zones and DesktopGroups.
        /// </summary>
        [OptionalField()]
        private bool ReuseMachinesWithoutShutdownInOutageAllowedField;
        
        /// <summary>
        /// Gets or sets whether a secure ICA connection is to be used for all Marimba connection types. If this is true and the client does not support this then an error will be returned preventing the client obtaining a connection.
        /// </summary>
        [OptionalField()]
        private bool SecureIcaRequiredField;
        
        /// <summary>
        /// Gets or sets whether telemetry headless launch probing is enabled.
        /// </summary>
        [OptionalField()]
        private bool TelemetryHeadlessLaunchEnabledField;
        
        /// <summary>
        /// Gets or sets the minimum time interval mins for telemetry launch.
        /// </summary>
        [OptionalField()]
        private int TelemetryLaunchMinTimeIntervalMinsField;
        
        /// <summary>
        /// Gets or sets the shadow launch delay mins for telemetry.
        /// </summary>
        [OptionalField()]
        private int TelemetryLaunchShadowDelayMinsField;
        
        /// <summary>
        /// Gets or sets the total number of unique users that have been granted License use of this Site.
        /// </summary>
        [OptionalField()]
        private System.Nullable<int> TotalUniqueLicenseUsersField;
        
        /// <summary>
        /// Gets or sets whether to allow XML service requests where the user was authenticated through the NFuse web server service.
        /// </summary>
        [OptionalField()]
        private bool TrustManagedAnonymousXmlServiceRequestsField;
        
        /// <summary>
        /// Gets or sets whether to allow requests sent to the XML service port to contain a complete set of encrypted credentials. The default is to trust only the NFuse web server as a source of user credentials.
        /// </summary>
        [OptionalField()]
        private bool TrustRequestsSentToTheXmlServicePortField;
        
        /// <summary>
        /// Gets or sets whether to use Vertical Scaling technology for launches brokered using Remote Desktop Services (for example XenApp 6.5 with the WI role enabled).
        /// </summary>
        [OptionalField()]
        private bool UseVerticalScalingForRdsLaunchesField;
        
        /// <summary>
        /// Gets or sets the first key used to determine if web servers are allowed to contact the XML Service.
        /// </summary>
        [OptionalField()]
        private string XmlServiceKey1Field;
        
        /// <summary>
        /// Gets or sets the second key used to determine if web servers are allowed to contact the XML Service.
        /// </summary>
        [OptionalField()]
        private string XmlServiceKey2Field;
        
        /// <summary>
        /// Gets or sets whether to bypass evaluating Workspace Control client authentication when
        /// returning cached resources (applications and desktops) to the client based on all machines in the respective delivery groups failing to launch.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool AlwaysBypassAuthForCachedResources
        {
            get
            {
                return this.AlwaysBypassAuthForCachedResourcesField;
            }
            set
            {
                this.AlwaysBypassAuthForCachedResourcesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the uid of the ApplicationIcon to be used as default for Delivery Groups.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public int ApplicationIconUid
        {
            get
            {
                return this.ApplicationIconUidField;
            }
            set
            {
                this.ApplicationIconUidField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Base OU to use for machine accounts when using persistent VDAs.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<System.Guid> BaseOU
        {
            get
            {
                return this.BaseOUField;
            }
            set
            {
                this.BaseOUField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the uid of the Broker Service Group these settings apply to.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Guid BrokerServiceGroupUid
        {
            get
            {
                return this.BrokerServiceGroupUidField;
            }
            set
            {
                this.BrokerServiceGroupUidField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether to bypass Workspace Control client authentication validation when
        /// returning cached resources (applications and desktops) to the client based on all machines in the respective delivery groups failing to launch. This is an obsolete property, please use AlwaysBypassAuthForCachedResources.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool BypassAuthForCachedResources
        {
            get
            {
                return this.BypassAuthForCachedResourcesField;
            }
            set
            {
                this.BypassAuthForCachedResourcesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the current Workspace Cloud site license.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string CloudSiteLicense
        {
            get
            {
                return this.CloudSiteLicenseField;
            }
            set
            {
                this.CloudSiteLicenseField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets all current valid Workspace Cloud licenses for the site.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string CloudValidLicenses
        {
            get
            {
                return this.CloudValidLicensesField;
            }
            set
            {
                this.CloudValidLicensesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the default colour depth each delivery group is to use.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public ColorDepth ColorDepth
        {
            get
            {
                return this.ColorDepthField;
            }
            set
            {
                this.ColorDepthField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the name of a SQL table that stores configuration-change information. This is reserved for Obrotro use only.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string ConfigLastChangeTable
        {
            get
            {
                return this.ConfigLastChangeTableField;
            }
            set
            {
                this.ConfigLastChangeTableField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the time of last configuration change. This is reserved for Obrotro use only. 
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.DateTime ConfigLastChangeTime
        {
            get
            {
                return this.ConfigLastChangeTimeField;
            }
            set
            {
                this.ConfigLastChangeTimeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Uid of the ConfigurationServiceGroup. This is reserved for Obrotro use only.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<System.Guid> ConfigurationServiceGroupUid
        {
            get
            {
                return this.ConfigurationServiceGroupUidField;
            }
            set
            {
                this.ConfigurationServiceGroupUidField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether connection leasing is enabled at the Site level. If not enabled then all connection lease operations are rejected instead of applying their normal behaviour. If enabled then each DesktopGroup has its own connection leasing setting.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<bool> ConnectionLeasingEnabled
        {
            get
            {
                return this.ConnectionLeasingEnabledField;
            }
            set
            {
                this.ConnectionLeasingEnabledField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets an indication whether to allow forwarding of user credentials to the Workspace Cloud service to enable authentication against resources on-premises using identity federation.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool CredentialForwardingToCloudAllowed
        {
            get
            {
                return this.CredentialForwardingToCloudAllowedField;
            }
            set
            {
                this.CredentialForwardingToCloudAllowedField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the minimum Functional Level a DesktopGroup or ApplicationGroup must specify. Tags a DesktopGroup or ApplicationGroup may be published using must be of this functional level or higher. DesktopGroups and ApplicationGroups can specify a higher FunctionalLevel but not lower.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<FunctionalLevel> DefaultMinimumFunctionalLevel
        {
            get
            {
                return this.DefaultMinimumFunctionalLevelField;
            }
            set
            {
                this.DefaultMinimumFunctionalLevelField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether to reuse existing machines without shutting them down when an outage occurs. If this is true and true for the impacted delivery groups then machines that are already running and unassigned will be reused. However this does not effect running machines that would otherwise be shutdown due to logoff.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool DefaultReuseMachinesWithoutShutdownInOutage
        {
            get
            {
                return this.DefaultReuseMachinesWithoutShutdownInOutageField;
            }
            set
            {
                this.DefaultReuseMachinesWithoutShutdownInOutageField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether to delete resource leases on log off
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool DeleteResourceLeasesOnLogOff
        {
            get
            {
                return this.DeleteResourceLeasesOnLogOffField;
            }
            set
            {
                this.DeleteResourceLeasesOnLogOffField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a default icon to use for DesktopGroups that have not specified a custom icon.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public int DesktopGroupIconUid
        {
            get
            {
                return this.DesktopGroupIconUidField;
            }
            set
            {
                this.DesktopGroupIconUidField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether DNS is to be enabled on not
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool DnsResolutionEnabled
        {
            get
            {
                return this.DnsResolutionEnabledField;
            }
            set
            {
                this.DnsResolutionEnabledField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the uuid of the custom Obrotro Group Policy Management Console (GPMC) object containing the custom framework templates.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Guid GpoCustomTemplatesGuid
        {
            get
            {
                return this.GpoCustomTemplatesGuidField;
            }
            set
            {
                this.GpoCustomTemplatesGuidField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the uuid of the Obrotro Group Policy Management Console (GPMC) object containing the GPO user policies. Prior to XenDesktop v5 either this or HdxPoliciesGuid would be set to indicate GPMC usage.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Guid GpoPoliciesGuid
        {
            get
            {
                return this.GpoPoliciesGuidField;
            }
            set
            {
                this.GpoPoliciesGuidField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the uuid of the Obrotro Group Policy Management Console (GPMC) object containing the GPO registry templates. On a XenDesktop v5+ broker, this value is Guid.Empty if not set (instead of null or empty string).
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Guid GpoTemplatesGuid
        {
            get
            {
                return this.GpoTemplatesGuidField;
            }
            set
            {
                this.GpoTemplatesGuidField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the version of the in-memory schema currently used on the local Site.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public int InMemorySchemaAppliedVersion
        {
            get
            {
                return this.InMemorySchemaAppliedVersionField;
            }
            set
            {
                this.InMemorySchemaAppliedVersionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the version of in-memory schema supported on the local Site.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public int InMemorySchemaSupportedVersion
        {
            get
            {
                return this.InMemorySchemaSupportedVersionField;
            }
            set
            {
                this.InMemorySchemaSupportedVersionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether this Site is a secondary Site.  This field is read-only and is configured at installation time.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool IsSecondaryBroker
        {
            get
            {
                return this.IsSecondaryBrokerField;
            }
            set
            {
                this.IsSecondaryBrokerField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the license edition on the Site.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string LicenseEdition
        {
            get
            {
                return this.LicenseEditionField;
            }
            set
            {
                this.LicenseEditionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the number of grace sessions remaining.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<int> LicenseGraceSessionsRemaining
        {
            get
            {
                return this.LicenseGraceSessionsRemainingField;
            }
            set
            {
                this.LicenseGraceSessionsRemainingField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the license model.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<LicenseModel> LicenseModel
        {
            get
            {
                return this.LicenseModelField;
            }
            set
            {
                this.LicenseModelField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the license server name the Site is configured to use.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string LicenseServerName
        {
            get
            {
                return this.LicenseServerNameField;
            }
            set
            {
                this.LicenseServerNameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the port of the license server the Site is configured to use. 
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public int LicenseServerPort
        {
            get
            {
                return this.LicenseServerPortField;
            }
            set
            {
                this.LicenseServerPortField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the number of licensed sessions that are currently active.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<int> LicensedSessionsActive
        {
            get
            {
                return this.LicensedSessionsActiveField;
            }
            set
            {
                this.LicensedSessionsActiveField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the burn in for licensing.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string LicensingBurnIn
        {
            get
            {
                return this.LicensingBurnInField;
            }
            set
            {
                this.LicensingBurnInField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the burn in date for licensing.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<System.DateTime> LicensingBurnInDate
        {
            get
            {
                return this.LicensingBurnInDateField;
            }
            set
            {
                this.LicensingBurnInDateField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the number of hours left for licensing grace period.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<int> LicensingGraceHoursLeft
        {
            get
            {
                return this.LicensingGraceHoursLeftField;
            }
            set
            {
                this.LicensingGraceHoursLeftField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the license grace period is active.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<bool> LicensingGracePeriodActive
        {
            get
            {
                return this.LicensingGracePeriodActiveField;
            }
            set
            {
                this.LicensingGracePeriodActiveField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the license out of box grace period is active.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<bool> LicensingOutOfBoxGracePeriodActive
        {
            get
            {
                return this.LicensingOutOfBoxGracePeriodActiveField;
            }
            set
            {
                this.LicensingOutOfBoxGracePeriodActiveField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether Obrotro Local Host Cache for Cloud Connected VDAs is enabled.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool LocalHostCacheEnabled
        {
            get
            {
                return this.LocalHostCacheEnabledField;
            }
            set
            {
                this.LocalHostCacheEnabledField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a collection of key value pairs for storing metadata
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public Dictionary<string, string> MetadataMap
        {
            get
            {
                return this.MetadataMapField;
            }
            set
            {
                this.MetadataMapField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the site name.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the peak number of concurrent License users.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<int> PeakConcurrentLicenseUsers
        {
            get
            {
                return this.PeakConcurrentLicenseUsersField;
            }
            set
            {
                this.PeakConcurrentLicenseUsersField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the peak number of concurrent licensed devices.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<int> PeakConcurrentLicensedDevices
        {
            get
            {
                return this.PeakConcurrentLicensedDevicesField;
            }
            set
            {
                this.PeakConcurrentLicensedDevicesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a preferred SAM account name.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string PreferredAccountName
        {
            get
            {
                return this.PreferredAccountNameField;
            }
            set
            {
                this.PreferredAccountNameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether XML service requests on the NFuse port are required to contain a valid XML service key.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool RequireXmlServiceKeyForNFuse
        {
            get
            {
                return this.RequireXmlServiceKeyForNFuseField;
            }
            set
            {
                this.RequireXmlServiceKeyForNFuseField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether XML service requests on the STA port are required to contain a valid XML service key.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool RequireXmlServiceKeyForSta
        {
            get
            {
                return this.RequireXmlServiceKeyForStaField;
            }
            set
            {
                this.RequireXmlServiceKeyForStaField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets how long resource leases will last when not renewed. It is `6 months` by default. Can be set between `1 day` to `6 months`.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public int ResourceLeaseValidityPeriodInDays
        {
            get
            {
                return this.ResourceLeaseValidityPeriodInDaysField;
            }
            set
            {
                this.ResourceLeaseValidityPeriodInDaysField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether or not resource leasing is enabled.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool ResourceLeasingEnabled
        {
            get
            {
                return this.ResourceLeasingEnabledField;
            }
            set
            {
                this.ResourceLeasingEnabledField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether to reuse existing machines without shutting them down when an outage occurs. If this is true and true at any level in the hierarchy then machines that are already running and unassigned will be reused. This overrides the values specified on Zones and DesktopGroups.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool ReuseMachinesWithoutShutdownInOutageAllowed
        {
            get
            {
                return this.ReuseMachinesWithoutShutdownInOutageAllowedField;
            }
            set
            {
                this.ReuseMachinesWithoutShutdownInOutageAllowedField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether a secure ICA connection is to be used for all Marimba connection types. If this is true and the client does not support this then an error will be returned preventing the client obtaining a connection.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool SecureIcaRequired
        {
            get
            {
                return this.SecureIcaRequiredField;
            }
            set
            {
                this.SecureIcaRequiredField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether telemetry headless launch probing is enabled.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool TelemetryHeadlessLaunchEnabled
        {
            get
            {
                return this.TelemetryHeadlessLaunchEnabledField;
            }
            set
            {
                this.TelemetryHeadlessLaunchEnabledField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the minimum time interval mins for telemetry launch.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public int TelemetryLaunchMinTimeIntervalMins
        {
            get
            {
                return this.TelemetryLaunchMinTimeIntervalMinsField;
            }
            set
            {
                this.TelemetryLaunchMinTimeIntervalMinsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the shadow launch delay mins for telemetry.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public int TelemetryLaunchShadowDelayMins
        {
            get
            {
                return this.TelemetryLaunchShadowDelayMinsField;
            }
            set
            {
                this.TelemetryLaunchShadowDelayMinsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the total number of unique users that have been granted License use of this Site.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public System.Nullable<int> TotalUniqueLicenseUsers
        {
            get
            {
                return this.TotalUniqueLicenseUsersField;
            }
            set
            {
                this.TotalUniqueLicenseUsersField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether to allow XML service requests where the user was authenticated through the NFuse web server service.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool TrustManagedAnonymousXmlServiceRequests
        {
            get
            {
                return this.TrustManagedAnonymousXmlServiceRequestsField;
            }
            set
            {
                this.TrustManagedAnonymousXmlServiceRequestsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether to allow requests sent to the XML service port to contain a complete set of encrypted credentials. The default is to trust only the NFuse web server as a source of user credentials.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool TrustRequestsSentToTheXmlServicePort
        {
            get
            {
                return this.TrustRequestsSentToTheXmlServicePortField;
            }
            set
            {
                this.TrustRequestsSentToTheXmlServicePortField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether to use Vertical Scaling technology for launches brokered using Remote Desktop Services (for example XenApp 6.5 with the WI role enabled).
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool UseVerticalScalingForRdsLaunches
        {
            get
            {
                return this.UseVerticalScalingForRdsLaunchesField;
            }
            set
            {
                this.UseVerticalScalingForRdsLaunchesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the first key used to determine if web servers are allowed to contact the XML Service.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string XmlServiceKey1
        {
            get
            {
                return this.XmlServiceKey1Field;
            }
            set
            {
                this.XmlServiceKey1Field = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the second key used to determine if web servers are allowed to contact the XML Service.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public string XmlServiceKey2
        {
            get
            {
                return this.XmlServiceKey2Field;
            }
            set
            {
                this.XmlServiceKey2Field = value;
            }
        }
    }
}
