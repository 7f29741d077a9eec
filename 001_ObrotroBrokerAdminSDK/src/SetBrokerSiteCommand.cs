using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// <para type="synopsis">
	/// Modifies settings used by Obrotro Broker tool.
	/// </para>
	/// <para type="description">
	/// The Set-BrokerSite command modifies settings used by the Obrotro Broker tool. 
	/// </para>
	/// </summary>
	[Cmdlet(VerbsCommon.Set, "BrokerSite", DefaultParameterSetName="ByUid")]
	[OutputType(typeof(Site))]
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
	public class SetBrokerSiteCommand : LoggingCmdletBase
	{
		private bool valSilent = true;
		
		/// <summary>
		/// <para type="description">
		/// Used to specify that an object or set of objects is returned by the command.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public SwitchParameter PassThru
		{
			get { return !valSilent; }
			set { valSilent = !value; }
		}
		
		/// <summary>
		/// <para type="description">
		/// Specifies whether authorization is always bypassed for cached resources.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool AlwaysBypassAuthForCachedResources
		{
			get
			{
				return valueAlwaysBypassAuthForCachedResources;
			}
			set
			{
				valueAlwaysBypassAuthForCachedResources = value;
				setAlwaysBypassAuthForCachedResources = true;
			}
		}
		private bool valueAlwaysBypassAuthForCachedResources;
		private bool setAlwaysBypassAuthForCachedResources;
		
		/// <summary>
		/// <para type="description">
		/// Uid of the icon used by default for applications.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public int ApplicationIconUid
		{
			get
			{
				return valueApplicationIconUid;
			}
			set
			{
				valueApplicationIconUid = value;
				setApplicationIconUid = true;
			}
		}
		private int valueApplicationIconUid;
		private bool setApplicationIconUid;
		
		/// <summary>
		/// <para type="description">
		/// The base OU for creating AD accounts for machine catalogs.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public System.Guid? BaseOU
		{
			get
			{
				return valueBaseOU;
			}
			set
			{
				valueBaseOU = value;
				setBaseOU = true;
			}
		}
		private System.Guid? valueBaseOU;
		private bool setBaseOU;
		
		/// <summary>
		/// <para type="description">
		/// This property specifies whether cached resources require authorization bypass or not.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool BypassAuthForCachedResources
		{
			get
			{
				return valueBypassAuthForCachedResources;
			}
			set
			{
				valueBypassAuthForCachedResources = value;
				setBypassAuthForCachedResources = true;
			}
		}
		private bool valueBypassAuthForCachedResources;
		private bool setBypassAuthForCachedResources;
		
		/// <summary>
		/// <para type="description">
		/// Specifies the license used by the cloud site.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public string CloudSiteLicense
		{
			get
			{
				return valueCloudSiteLicense;
			}
			set
			{
				valueCloudSiteLicense = value;
				setCloudSiteLicense = true;
			}
		}
		private string valueCloudSiteLicense;
		private bool setCloudSiteLicense;
		
		/// <summary>
		/// <para type="description">
		/// Specifies the set of licenses that are valid for the cloud site.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public string CloudValidLicenses
		{
			get
			{
				return valueCloudValidLicenses;
			}
			set
			{
				valueCloudValidLicenses = value;
				setCloudValidLicenses = true;
			}
		}
		private string valueCloudValidLicenses;
		private bool setCloudValidLicenses;
		
		/// <summary>
		/// <para type="description">
		/// Specifies the maximum color depth for new sessions.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public ColorDepth ColorDepth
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
		private ColorDepth valueColorDepth;
		private bool setColorDepth;
		
		/// <summary>
		/// <para type="description">
		/// Indicates whether connection leasing is enabled or not.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public Nullable<bool> ConnectionLeasingEnabled
		{
			get
			{
				return valueConnectionLeasingEnabled;
			}
			set
			{
				valueConnectionLeasingEnabled = value;
				setConnectionLeasingEnabled = true;
			}
		}
		private Nullable<bool> valueConnectionLeasingEnabled;
		private bool setConnectionLeasingEnabled;
		
		/// <summary>
		/// <para type="description">
		/// Indicates whether forwarding of cached credentials is allowed to the cloud or not.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool CredentialForwardingToCloudAllowed
		{
			get
			{
				return valueCredentialForwardingToCloudAllowed;
			}
			set
			{
				valueCredentialForwardingToCloudAllowed = value;
				setCredentialForwardingToCloudAllowed = true;
			}
		}
		private bool valueCredentialForwardingToCloudAllowed;
		private bool setCredentialForwardingToCloudAllowed;
		
		/// <summary>
		/// <para type="description">
		/// Default functional level for newly created catalogs.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public Nullable<FunctionalLevel> DefaultMinimumFunctionalLevel
		{
			get
			{
				return valueDefaultMinimumFunctionalLevel;
			}
			set
			{
				valueDefaultMinimumFunctionalLevel = value;
				setDefaultMinimumFunctionalLevel = true;
			}
		}
		private Nullable<FunctionalLevel> valueDefaultMinimumFunctionalLevel;
		private bool setDefaultMinimumFunctionalLevel;
		
		/// <summary>
		/// <para type="description">
		/// Specifies the default for whether machines can be reused without shutdown during an outage.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool DefaultReuseMachinesWithoutShutdownInOutage
		{
			get
			{
				return valueDefaultReuseMachinesWithoutShutdownInOutage;
			}
			set
			{
				valueDefaultReuseMachinesWithoutShutdownInOutage = value;
				setDefaultReuseMachinesWithoutShutdownInOutage = true;
			}
		}
		private bool valueDefaultReuseMachinesWithoutShutdownInOutage;
		private bool setDefaultReuseMachinesWithoutShutdownInOutage;
		
		/// <summary>
		/// <para type="description">
		/// Specifies whether the resource leases held by a user are deleted when the user logs off.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool DeleteResourceLeasesOnLogOff
		{
			get
			{
				return valueDeleteResourceLeasesOnLogOff;
			}
			set
			{
				valueDeleteResourceLeasesOnLogOff = value;
				setDeleteResourceLeasesOnLogOff = true;
			}
		}
		private bool valueDeleteResourceLeasesOnLogOff;
		private bool setDeleteResourceLeasesOnLogOff;
		
		/// <summary>
		/// <para type="description">
		/// Uid of the icon used by default for desktop groups.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public int DesktopGroupIconUid
		{
			get
			{
				return valueDesktopGroupIconUid;
			}
			set
			{
				valueDesktopGroupIconUid = value;
				setDesktopGroupIconUid = true;
			}
		}
		private int valueDesktopGroupIconUid;
		private bool setDesktopGroupIconUid;
		
		/// <summary>
		/// <para type="description">
		/// Indicates whether DNS resolution is enabled or not.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool DnsResolutionEnabled
		{
			get
			{
				return valueDnsResolutionEnabled;
			}
			set
			{
				valueDnsResolutionEnabled = value;
				setDnsResolutionEnabled = true;
			}
		}
		private bool valueDnsResolutionEnabled;
		private bool setDnsResolutionEnabled;
		
		/// <summary>
		/// <para type="description">
		/// Indicates whether the local host cache is enabled or not.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool LocalHostCacheEnabled
		{
			get
			{
				return valueLocalHostCacheEnabled;
			}
			set
			{
				valueLocalHostCacheEnabled = value;
				setLocalHostCacheEnabled = true;
			}
		}
		private bool valueLocalHostCacheEnabled;
		private bool setLocalHostCacheEnabled;
		
		/// <summary>
		/// <para type="description">
		/// Specifies which form of account name is preferred.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		[ValidateSet(@"SamNameFallbackToUpn", @"SamName", @"Upn")]
		public string PreferredAccountName
		{
			get
			{
				return valuePreferredAccountName;
			}
			set
			{
				valuePreferredAccountName = value;
				setPreferredAccountName = true;
			}
		}
		private string valuePreferredAccountName;
		private bool setPreferredAccountName;
		
		/// <summary>
		/// <para type="description">
		/// This property specifies whether the XML service requests from NFuse clients must carry an XML service key or not (in order to be trusted).
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool RequireXmlServiceKeyForNFuse
		{
			get
			{
				return valueRequireXmlServiceKeyForNFuse;
			}
			set
			{
				valueRequireXmlServiceKeyForNFuse = value;
				setRequireXmlServiceKeyForNFuse = true;
			}
		}
		private bool valueRequireXmlServiceKeyForNFuse;
		private bool setRequireXmlServiceKeyForNFuse;
		
		/// <summary>
		/// <para type="description">
		/// This property specifies whether the XML service requests for the STA must carry an XML service key or not (in order to be trusted).
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool RequireXmlServiceKeyForSta
		{
			get
			{
				return valueRequireXmlServiceKeyForSta;
			}
			set
			{
				valueRequireXmlServiceKeyForSta = value;
				setRequireXmlServiceKeyForSta = true;
			}
		}
		private bool valueRequireXmlServiceKeyForSta;
		private bool setRequireXmlServiceKeyForSta;
		
		/// <summary>
		/// <para type="description">
		/// Specifies the time period in which a connection lease may be used by a client device.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public int ResourceLeaseValidityPeriodInDays
		{
			get
			{
				return valueResourceLeaseValidityPeriodInDays;
			}
			set
			{
				valueResourceLeaseValidityPeriodInDays = value;
				setResourceLeaseValidityPeriodInDays = true;
			}
		}
		private int valueResourceLeaseValidityPeriodInDays;
		private bool setResourceLeaseValidityPeriodInDays;
		
		/// <summary>
		/// <para type="description">
		/// Indicates whether resource leasing is enabled or not.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool ResourceLeasingEnabled
		{
			get
			{
				return valueResourceLeasingEnabled;
			}
			set
			{
				valueResourceLeasingEnabled = value;
				setResourceLeasingEnabled = true;
			}
		}
		private bool valueResourceLeasingEnabled;
		private bool setResourceLeasingEnabled;
		
		/// <summary>
		/// <para type="description">
		/// Specifies whether machines can be reused without shutdown during an outage.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool ReuseMachinesWithoutShutdownInOutageAllowed
		{
			get
			{
				return valueReuseMachinesWithoutShutdownInOutageAllowed;
			}
			set
			{
				valueReuseMachinesWithoutShutdownInOutageAllowed = value;
				setReuseMachinesWithoutShutdownInOutageAllowed = true;
			}
		}
		private bool valueReuseMachinesWithoutShutdownInOutageAllowed;
		private bool setReuseMachinesWithoutShutdownInOutageAllowed;
		
		/// <summary>
		/// <para type="description">
		/// Specifies whether ICA file encryption is required or not.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool SecureIcaRequired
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
		private bool valueSecureIcaRequired;
		private bool setSecureIcaRequired;
		
		/// <summary>
		/// <para type="description">
		/// Indicates whether headless launches are possible to trigger in the telemetry module.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool TelemetryHeadlessLaunchEnabled
		{
			get
			{
				return valueTelemetryHeadlessLaunchEnabled;
			}
			set
			{
				valueTelemetryHeadlessLaunchEnabled = value;
				setTelemetryHeadlessLaunchEnabled = true;
			}
		}
		private bool valueTelemetryHeadlessLaunchEnabled;
		private bool setTelemetryHeadlessLaunchEnabled;
		
		/// <summary>
		/// <para type="description">
		/// Specifies the minimum time interval in minutes between two consecutive telemetry launches on a machine.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public int TelemetryLaunchMinTimeIntervalMins
		{
			get
			{
				return valueTelemetryLaunchMinTimeIntervalMins;
			}
			set
			{
				valueTelemetryLaunchMinTimeIntervalMins = value;
				setTelemetryLaunchMinTimeIntervalMins = true;
			}
		}
		private int valueTelemetryLaunchMinTimeIntervalMins;
		private bool setTelemetryLaunchMinTimeIntervalMins;
		
		/// <summary>
		/// <para type="description">
		/// Specifies the delay in minutes after shadowing completes before headless launches are performed.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public int TelemetryLaunchShadowDelayMins
		{
			get
			{
				return valueTelemetryLaunchShadowDelayMins;
			}
			set
			{
				valueTelemetryLaunchShadowDelayMins = value;
				setTelemetryLaunchShadowDelayMins = true;
			}
		}
		private int valueTelemetryLaunchShadowDelayMins;
		private bool setTelemetryLaunchShadowDelayMins;
		
		/// <summary>
		/// <para type="description">
		/// This property specifies whether anonymous XML service requests from managed clients are trusted.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool TrustManagedAnonymousXmlServiceRequests
		{
			get
			{
				return valueTrustManagedAnonymousXmlServiceRequests;
			}
			set
			{
				valueTrustManagedAnonymousXmlServiceRequests = value;
				setTrustManagedAnonymousXmlServiceRequests = true;
			}
		}
		private bool valueTrustManagedAnonymousXmlServiceRequests;
		private bool setTrustManagedAnonymousXmlServiceRequests;
		
		/// <summary>
		/// <para type="description">
		/// This property specifies whether requests sent to the XML service port are trusted.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool TrustRequestsSentToTheXmlServicePort
		{
			get
			{
				return valueTrustRequestsSentToTheXmlServicePort;
			}
			set
			{
				valueTrustRequestsSentToTheXmlServicePort = value;
				setTrustRequestsSentToTheXmlServicePort = true;
			}
		}
		private bool valueTrustRequestsSentToTheXmlServicePort;
		private bool setTrustRequestsSentToTheXmlServicePort;
		
		/// <summary>
		/// <para type="description">
		/// Specifies whether vertical scaling should be used for RDS launches or horizontal scaling should be used.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public bool UseVerticalScalingForRdsLaunches
		{
			get
			{
				return valueUseVerticalScalingForRdsLaunches;
			}
			set
			{
				valueUseVerticalScalingForRdsLaunches = value;
				setUseVerticalScalingForRdsLaunches = true;
			}
		}
		private bool valueUseVerticalScalingForRdsLaunches;
		private bool setUseVerticalScalingForRdsLaunches;
		
		/// <summary>
		/// <para type="description">
		/// The XML service key #1.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public string XmlServiceKey1
		{
			get
			{
				return valueXmlServiceKey1;
			}
			set
			{
				valueXmlServiceKey1 = value;
				setXmlServiceKey1 = true;
			}
		}
		private string valueXmlServiceKey1;
		private bool setXmlServiceKey1;
		
		/// <summary>
		/// <para type="description">
		/// The XML service key #2.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public string XmlServiceKey2
		{
			get
			{
				return valueXmlServiceKey2;
			}
			set
			{
				valueXmlServiceKey2 = value;
				setXmlServiceKey2 = true;
			}
		}
		private string valueXmlServiceKey2;
		private bool setXmlServiceKey2;
		
		/// <summary>
		/// The following routine handles the execution of the cmdlet.
		/// </summary>
		protected override void DoProcessRecord()
		{
			CallProxy(null);
		}
		
		/// <summary>
		/// Calls the remote method
		/// </summary>
		protected override void CallProxyLogic(IBrokerAdminService proxy)
		{
			try
			{
				ReturnRecord rr = ReturnRecord.Success;
				Site[] returnedObjects = null;
				rr = proxy.SetChbSite(
					out returnedObjects,
					// API Version
					SnapIn.Version,
					// setAlwaysBypassAuthForCachedResources
					setAlwaysBypassAuthForCachedResources,
					// valueAlwaysBypassAuthForCachedResources
					valueAlwaysBypassAuthForCachedResources,
					// setApplicationIconUid
					setApplicationIconUid,
					// valueApplicationIconUid
					valueApplicationIconUid,
					// setBaseOU
					setBaseOU,
					// valueBaseOU
					valueBaseOU,
					// setBypassAuthForCachedResources
					setBypassAuthForCachedResources,
					// valueBypassAuthForCachedResources
					valueBypassAuthForCachedResources,
					// setCloudSiteLicense
					setCloudSiteLicense,
					// valueCloudSiteLicense
					valueCloudSiteLicense,
					// setCloudValidLicenses
					setCloudValidLicenses,
					// valueCloudValidLicenses
					valueCloudValidLicenses,
					// setColorDepth
					setColorDepth,
					// valueColorDepth
					valueColorDepth,
					// setConnectionLeasingEnabled
					setConnectionLeasingEnabled,
					// valueConnectionLeasingEnabled
					valueConnectionLeasingEnabled,
					// setCredentialForwardingToCloudAllowed
					setCredentialForwardingToCloudAllowed,
					// valueCredentialForwardingToCloudAllowed
					valueCredentialForwardingToCloudAllowed,
					// setDefaultMinimumFunctionalLevel
					setDefaultMinimumFunctionalLevel,
					// valueDefaultMinimumFunctionalLevel
					valueDefaultMinimumFunctionalLevel,
					// setDefaultReuseMachinesWithoutShutdownInOutage
					setDefaultReuseMachinesWithoutShutdownInOutage,
					// valueDefaultReuseMachinesWithoutShutdownInOutage
					valueDefaultReuseMachinesWithoutShutdownInOutage,
					// setDeleteResourceLeasesOnLogOff
					setDeleteResourceLeasesOnLogOff,
					// valueDeleteResourceLeasesOnLogOff
					valueDeleteResourceLeasesOnLogOff,
					// setDesktopGroupIconUid
					setDesktopGroupIconUid,
					// valueDesktopGroupIconUid
					valueDesktopGroupIconUid,
					// setDnsResolutionEnabled
					setDnsResolutionEnabled,
					// valueDnsResolutionEnabled
					valueDnsResolutionEnabled,
					// setLocalHostCacheEnabled
					setLocalHostCacheEnabled,
					// valueLocalHostCacheEnabled
					valueLocalHostCacheEnabled,
					// setPreferredAccountName
					setPreferredAccountName,
					// valuePreferredAccountName
					valuePreferredAccountName,
					// setRequireXmlServiceKeyForNFuse
					setRequireXmlServiceKeyForNFuse,
					// valueRequireXmlServiceKeyForNFuse
					valueRequireXmlServiceKeyForNFuse,
					// setRequireXmlServiceKeyForSta
					setRequireXmlServiceKeyForSta,
					// valueRequireXmlServiceKeyForSta
					valueRequireXmlServiceKeyForSta,
					// setResourceLeaseValidityPeriodInDays
					setResourceLeaseValidityPeriodInDays,
					// valueResourceLeaseValidityPeriodInDays
					valueResourceLeaseValidityPeriodInDays,
					// setResourceLeasingEnabled
					setResourceLeasingEnabled,
					// valueResourceLeasingEnabled
					valueResourceLeasingEnabled,
					// setReuseMachinesWithoutShutdownInOutageAllowed
					setReuseMachinesWithoutShutdownInOutageAllowed,
					// valueReuseMachinesWithoutShutdownInOutageAllowed
					valueReuseMachinesWithoutShutdownInOutageAllowed,
					// setSecureIcaRequired
					setSecureIcaRequired,
					// valueSecureIcaRequired
					valueSecureIcaRequired,
					// setTelemetryHeadlessLaunchEnabled
					setTelemetryHeadlessLaunchEnabled,
					// valueTelemetryHeadlessLaunchEnabled
					valueTelemetryHeadlessLaunchEnabled,
					// setTelemetryLaunchMinTimeIntervalMins
					setTelemetryLaunchMinTimeIntervalMins,
					// valueTelemetryLaunchMinTimeIntervalMins
					valueTelemetryLaunchMinTimeIntervalMins,
					// setTelemetryLaunchShadowDelayMins
					setTelemetryLaunchShadowDelayMins,
					// valueTelemetryLaunchShadowDelayMins
					valueTelemetryLaunchShadowDelayMins,
					// setTrustManagedAnonymousXmlServiceRequests
					setTrustManagedAnonymousXmlServiceRequests,
					// valueTrustManagedAnonymousXmlServiceRequests
					valueTrustManagedAnonymousXmlServiceRequests,
					// setTrustRequestsSentToTheXmlServicePort
					setTrustRequestsSentToTheXmlServicePort,
					// valueTrustRequestsSentToTheXmlServicePort
					valueTrustRequestsSentToTheXmlServicePort,
					// setUseVerticalScalingForRdsLaunches
					setUseVerticalScalingForRdsLaunches,
					// valueUseVerticalScalingForRdsLaunches
					valueUseVerticalScalingForRdsLaunches,
					// setXmlServiceKey1
					setXmlServiceKey1,
					// valueXmlServiceKey1
					valueXmlServiceKey1,
					// setXmlServiceKey2
					setXmlServiceKey2,
					// valueXmlServiceKey2
					valueXmlServiceKey2,
					// progressOnly
					valSilent,
					// Logging ID for server logging purposes
					LoggingId);
				
				if (rr.IsSuccess)
				{
					if (returnedObjects != null)
					{
						foreach(Site returnedObject in returnedObjects)
						{
							returnedObject.ConfigLastChangeTime = returnedObject.ConfigLastChangeTime.ToLocalTime();
							returnedObject.LicensingBurnInDate = returnedObject.LicensingBurnInDate.HasValue ? returnedObject.LicensingBurnInDate.Value.ToLocalTime() : (DateTime?)null;

							WriteObject(returnedObject);
						}
					}
				}
				else
				{
					PerformErrorAction(ErrorRecordForReturnRecord(rr));
				}
			}
			catch (PipelineStoppedException)
			{
				//pipeline was stopped by user action (control C, shutdown shell ,etc) - rethrow to let
				//the cmdlet handle it
				throw;
			}
			catch (Exception ex)
			{
				PerformErrorAction(SdkErrorRecordForException(ex));
			}
		}
	}
}
