using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Obrotro.Broker.Admin.SDK
{
    public partial class BrokerAdminServiceClient : ClientBase<IBrokerAdminService>, IBrokerAdminService
    {
        public BrokerAdminServiceClient()
        {
        }

#if NETFRAMEWORK
        public BrokerAdminServiceClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public BrokerAdminServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public BrokerAdminServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }
#endif

        public BrokerAdminServiceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public ReturnRecord SetChbRebootScheduleV2ByName(out int errorUniqueID, out RebootScheduleV2[] sdkObjects, Version snapinVersion, bool setDay, RebootScheduleDays? valueDay, bool setDayInMonth, RebootScheduleDays? valueDayInMonth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setFrequency, RebootScheduleFrequency valueFrequency, bool setFrequencyFactor, int valueFrequencyFactor, bool setIgnoreMaintenanceMode, bool valueIgnoreMaintenanceMode, bool setMaxOvertimeStartMins, int valueMaxOvertimeStartMins, bool setName, string valueName, bool setRebootDuration, int valueRebootDuration, bool setRestrictToTag, string valueRestrictToTag, bool setStartDate, string valueStartDate, bool setStartTime, TimeSpan valueStartTime, bool setUseNaturalReboot, bool valueUseNaturalReboot, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningRepeatInterval, int valueWarningRepeatInterval, bool setWarningTitle, string valueWarningTitle, bool setWeekInMonth, RebootScheduleWeeks? valueWeekInMonth, string origName, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbRebootScheduleV2ByName(out errorUniqueID, out sdkObjects, snapinVersion, setDay, valueDay, setDayInMonth, valueDayInMonth, setDescription, valueDescription, setEnabled, valueEnabled, setFrequency, valueFrequency, setFrequencyFactor, valueFrequencyFactor, setIgnoreMaintenanceMode, valueIgnoreMaintenanceMode, setMaxOvertimeStartMins, valueMaxOvertimeStartMins, setName, valueName, setRebootDuration, valueRebootDuration, setRestrictToTag, valueRestrictToTag, setStartDate, valueStartDate, setStartTime, valueStartTime, setUseNaturalReboot, valueUseNaturalReboot, setWarningDuration, valueWarningDuration, setWarningMessage, valueWarningMessage, setWarningRepeatInterval, valueWarningRepeatInterval, setWarningTitle, valueWarningTitle, setWeekInMonth, valueWeekInMonth, origName, isSilent, loggingId);
        }

        public ReturnRecord SetChbRebootScheduleV2ByUniqueId(out int errorUniqueID, out RebootScheduleV2[] sdkObjects, Version snapinVersion, bool setDay, RebootScheduleDays? valueDay, bool setDayInMonth, RebootScheduleDays? valueDayInMonth, bool setDescription, string valueDescription, bool setEnabled, bool valueEnabled, bool setFrequency, RebootScheduleFrequency valueFrequency, bool setFrequencyFactor, int valueFrequencyFactor, bool setIgnoreMaintenanceMode, bool valueIgnoreMaintenanceMode, bool setMaxOvertimeStartMins, int valueMaxOvertimeStartMins, bool setName, string valueName, bool setRebootDuration, int valueRebootDuration, bool setRestrictToTag, string valueRestrictToTag, bool setStartDate, string valueStartDate, bool setStartTime, TimeSpan valueStartTime, bool setUseNaturalReboot, bool valueUseNaturalReboot, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningRepeatInterval, int valueWarningRepeatInterval, bool setWarningTitle, string valueWarningTitle, bool setWeekInMonth, RebootScheduleWeeks? valueWeekInMonth, int[] uniqueIDs, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbRebootScheduleV2ByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDay, valueDay, setDayInMonth, valueDayInMonth, setDescription, valueDescription, setEnabled, valueEnabled, setFrequency, valueFrequency, setFrequencyFactor, valueFrequencyFactor, setIgnoreMaintenanceMode, valueIgnoreMaintenanceMode, setMaxOvertimeStartMins, valueMaxOvertimeStartMins, setName, valueName, setRebootDuration, valueRebootDuration, setRestrictToTag, valueRestrictToTag, setStartDate, valueStartDate, setStartTime, valueStartTime, setUseNaturalReboot, valueUseNaturalReboot, setWarningDuration, valueWarningDuration, setWarningMessage, valueWarningMessage, setWarningRepeatInterval, valueWarningRepeatInterval, setWarningTitle, valueWarningTitle, setWeekInMonth, valueWeekInMonth, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord NewChbRebootScheduleV2(out RebootScheduleV2 sdkObject, Version snapinVersion, string[] propertyName, object[] propertyValue, Guid? loggingId)
        {
            return Channel.NewChbRebootScheduleV2(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        public ReturnRecord RemoveChbRebootScheduleV2ByName(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Guid? loggingId)
        {
            return Channel.RemoveChbRebootScheduleV2ByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord RemoveChbRebootScheduleV2ByUniqueId(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId)
        {
            return Channel.RemoveChbRebootScheduleV2ByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord SetChbRebootScheduleV2MetadataByUniqueId(out int errorUniqueID, out RebootScheduleV2[] sdkObjects, Version snapinVersion, Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbRebootScheduleV2MetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord SetChbRebootScheduleV2MetadataByName(out int errorUniqueID, out RebootScheduleV2[] sdkObjects, Version snapinVersion, Dictionary<string, string> metadataMap, string name, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbRebootScheduleV2MetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }

        public ReturnRecord RemoveChbRebootScheduleV2MetadataByUniqueId(out int errorUniqueID, Version snapinVersion, string metadataName, int[] uniqueIDs, Guid? loggingId)
        {
            return Channel.RemoveChbRebootScheduleV2MetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        public ReturnRecord RemoveChbRebootScheduleV2MetadataByName(out int errorUniqueID, Version snapinVersion, string metadataname, string name, Guid? loggingId)
        {
            return Channel.RemoveChbRebootScheduleV2MetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }

        public ReturnRecord SetChbRemotePCAccountByUniqueId(out int errorUniqueID, out RemotePCAccount[] sdkObjects, Version snapinVersion, bool setAllowSubfolderMatches, bool valueAllowSubfolderMatches, bool setMachinesExcluded, string[] valueMachinesExcluded, bool setMachinesIncluded, string[] valueMachinesIncluded, bool setOU, string valueOU, int[] uniqueIDs, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbRemotePCAccountByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAllowSubfolderMatches, valueAllowSubfolderMatches, setMachinesExcluded, valueMachinesExcluded, setMachinesIncluded, valueMachinesIncluded, setOU, valueOU, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord NewChbRemotePCAccount(out RemotePCAccount sdkObject, Version snapinVersion, string[] propertyName, object[] propertyValue, Guid? loggingId)
        {
            return Channel.NewChbRemotePCAccount(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        public ReturnRecord RemoveChbRemotePCAccountByUniqueId(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId)
        {
            return Channel.RemoveChbRemotePCAccountByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord TestChbRemotePCAccountNameAvailable(out bool[] availability, Version snapinVersion, string[] names)
        {
            return Channel.TestChbRemotePCAccountNameAvailable(out availability, snapinVersion, names);
        }

        public ReturnRecord AddChbScopeByUniqueId(out string errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId)
        {
            return Channel.AddChbScopeByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord RemoveChbScopeByUniqueId(out string errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId)
        {
            return Channel.RemoveChbScopeByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord SetChbServiceConfigurationDataByUniqueId(out string errorUniqueID, out ServiceConfigurationData[] sdkObjects, Version snapinVersion, bool setSettingValue, string valueSettingValue, string[] uniqueIDs, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbServiceConfigurationDataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setSettingValue, valueSettingValue, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord SetChbSessionByName(out long errorUniqueID, out Session[] sdkObjects, Version snapinVersion, bool setHidden, bool valueHidden, Guid origName, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbSessionByName(out errorUniqueID, out sdkObjects, snapinVersion, setHidden, valueHidden, origName, isSilent, loggingId);
        }

        public ReturnRecord SetChbSessionByUniqueId(out long errorUniqueID, out Session[] sdkObjects, Version snapinVersion, bool setHidden, bool valueHidden, long[] uniqueIDs, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbSessionByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setHidden, valueHidden, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord SetChbSessionMetadataByUniqueId(out long errorUniqueID, out Session[] sdkObjects, Version snapinVersion, Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbSessionMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord SetChbSessionMetadataByName(out long errorUniqueID, out Session[] sdkObjects, Version snapinVersion, Dictionary<string, string> metadataMap, Guid name, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbSessionMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }

        public ReturnRecord RemoveChbSessionMetadataByUniqueId(out long errorUniqueID, Version snapinVersion, string metadataName, long[] uniqueIDs, Guid? loggingId)
        {
            return Channel.RemoveChbSessionMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        public ReturnRecord RemoveChbSessionMetadataByName(out long errorUniqueID, Version snapinVersion, string metadataname, Guid name, Guid? loggingId)
        {
            return Channel.RemoveChbSessionMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }

        public ReturnRecord SetChbSessionLingerByName(out int errorUniqueID, out SessionLinger[] sdkObjects, Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, string origName, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbSessionLingerByName(out errorUniqueID, out sdkObjects, snapinVersion, setEnabled, valueEnabled, setMaxAverageLoadThreshold, valueMaxAverageLoadThreshold, setMaxLoadPerMachineThreshold, valueMaxLoadPerMachineThreshold, setMaxTimeBeforeDisconnect, valueMaxTimeBeforeDisconnect, setMaxTimeBeforeTerminate, valueMaxTimeBeforeTerminate, setUserFilterEnabled, valueUserFilterEnabled, origName, isSilent, loggingId);
        }

        public ReturnRecord SetChbSessionLingerByUniqueId(out int errorUniqueID, out SessionLinger[] sdkObjects, Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, int[] uniqueIDs, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbSessionLingerByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setEnabled, valueEnabled, setMaxAverageLoadThreshold, valueMaxAverageLoadThreshold, setMaxLoadPerMachineThreshold, valueMaxLoadPerMachineThreshold, setMaxTimeBeforeDisconnect, valueMaxTimeBeforeDisconnect, setMaxTimeBeforeTerminate, valueMaxTimeBeforeTerminate, setUserFilterEnabled, valueUserFilterEnabled, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord NewChbSessionLinger(out SessionLinger sdkObject, Version snapinVersion, string[] propertyName, object[] propertyValue, Guid? loggingId)
        {
            return Channel.NewChbSessionLinger(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        public ReturnRecord RemoveChbSessionLingerByName(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Guid? loggingId)
        {
            return Channel.RemoveChbSessionLingerByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord RemoveChbSessionLingerByUniqueId(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId)
        {
            return Channel.RemoveChbSessionLingerByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord SetChbSessionPreLaunchByName(out int errorUniqueID, out SessionPreLaunch[] sdkObjects, Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, string origName, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbSessionPreLaunchByName(out errorUniqueID, out sdkObjects, snapinVersion, setEnabled, valueEnabled, setMaxAverageLoadThreshold, valueMaxAverageLoadThreshold, setMaxLoadPerMachineThreshold, valueMaxLoadPerMachineThreshold, setMaxTimeBeforeDisconnect, valueMaxTimeBeforeDisconnect, setMaxTimeBeforeTerminate, valueMaxTimeBeforeTerminate, setUserFilterEnabled, valueUserFilterEnabled, origName, isSilent, loggingId);
        }

        public ReturnRecord SetChbSessionPreLaunchByUniqueId(out int errorUniqueID, out SessionPreLaunch[] sdkObjects, Version snapinVersion, bool setEnabled, bool valueEnabled, bool setMaxAverageLoadThreshold, int valueMaxAverageLoadThreshold, bool setMaxLoadPerMachineThreshold, int valueMaxLoadPerMachineThreshold, bool setMaxTimeBeforeDisconnect, TimeSpan valueMaxTimeBeforeDisconnect, bool setMaxTimeBeforeTerminate, TimeSpan valueMaxTimeBeforeTerminate, bool setUserFilterEnabled, bool valueUserFilterEnabled, int[] uniqueIDs, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbSessionPreLaunchByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setEnabled, valueEnabled, setMaxAverageLoadThreshold, valueMaxAverageLoadThreshold, setMaxLoadPerMachineThreshold, valueMaxLoadPerMachineThreshold, setMaxTimeBeforeDisconnect, valueMaxTimeBeforeDisconnect, setMaxTimeBeforeTerminate, valueMaxTimeBeforeTerminate, setUserFilterEnabled, valueUserFilterEnabled, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord NewChbSessionPreLaunch(out SessionPreLaunch sdkObject, Version snapinVersion, string[] propertyName, object[] propertyValue, Guid? loggingId)
        {
            return Channel.NewChbSessionPreLaunch(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        public ReturnRecord RemoveChbSessionPreLaunchByName(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Guid? loggingId)
        {
            return Channel.RemoveChbSessionPreLaunchByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord RemoveChbSessionPreLaunchByUniqueId(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Guid? loggingId)
        {
            return Channel.RemoveChbSessionPreLaunchByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord SetChbSharedDesktopByName(out int errorUniqueID, out SharedDesktop[] sdkObjects, Version snapinVersion, bool setInMaintenanceMode, bool valueInMaintenanceMode, string origName, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbSharedDesktopByName(out errorUniqueID, out sdkObjects, snapinVersion, setInMaintenanceMode, valueInMaintenanceMode, origName, isSilent, loggingId);
        }

        public ReturnRecord SetChbSharedDesktopByUniqueId(out int errorUniqueID, out SharedDesktop[] sdkObjects, Version snapinVersion, bool setInMaintenanceMode, bool valueInMaintenanceMode, int[] uniqueIDs, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbSharedDesktopByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setInMaintenanceMode, valueInMaintenanceMode, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord SetChbSite(out Site[] sdkObjects, Version snapinVersion, bool setAlwaysBypassAuthForCachedResources, bool valueAlwaysBypassAuthForCachedResources, bool setApplicationIconUid, int valueApplicationIconUid, bool setBaseOU, Guid? valueBaseOU, bool setBypassAuthForCachedResources, bool valueBypassAuthForCachedResources, bool setCloudSiteLicense, string valueCloudSiteLicense, bool setCloudValidLicenses, string valueCloudValidLicenses, bool setColorDepth, ColorDepth valueColorDepth, bool setConnectionLeasingEnabled, bool? valueConnectionLeasingEnabled, bool setCredentialForwardingToCloudAllowed, bool valueCredentialForwardingToCloudAllowed, bool setDefaultMinimumFunctionalLevel, FunctionalLevel? valueDefaultMinimumFunctionalLevel, bool setDefaultReuseMachinesWithoutShutdownInOutage, bool valueDefaultReuseMachinesWithoutShutdownInOutage, bool setDeleteResourceLeasesOnLogOff, bool valueDeleteResourceLeasesOnLogOff, bool setDesktopGroupIconUid, int valueDesktopGroupIconUid, bool setDnsResolutionEnabled, bool valueDnsResolutionEnabled, bool setLocalHostCacheEnabled, bool valueLocalHostCacheEnabled, bool setPreferredAccountName, string valuePreferredAccountName, bool setRequireXmlServiceKeyForNFuse, bool valueRequireXmlServiceKeyForNFuse, bool setRequireXmlServiceKeyForSta, bool valueRequireXmlServiceKeyForSta, bool setResourceLeaseValidityPeriodInDays, int valueResourceLeaseValidityPeriodInDays, bool setResourceLeasingEnabled, bool valueResourceLeasingEnabled, bool setReuseMachinesWithoutShutdownInOutageAllowed, bool valueReuseMachinesWithoutShutdownInOutageAllowed, bool setSecureIcaRequired, bool valueSecureIcaRequired, bool setTelemetryHeadlessLaunchEnabled, bool valueTelemetryHeadlessLaunchEnabled, bool setTelemetryLaunchMinTimeIntervalMins, int valueTelemetryLaunchMinTimeIntervalMins, bool setTelemetryLaunchShadowDelayMins, int valueTelemetryLaunchShadowDelayMins, bool setTrustManagedAnonymousXmlServiceRequests, bool valueTrustManagedAnonymousXmlServiceRequests, bool setTrustRequestsSentToTheXmlServicePort, bool valueTrustRequestsSentToTheXmlServicePort, bool setUseVerticalScalingForRdsLaunches, bool valueUseVerticalScalingForRdsLaunches, bool setXmlServiceKey1, string valueXmlServiceKey1, bool setXmlServiceKey2, string valueXmlServiceKey2, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbSite(out sdkObjects, snapinVersion, setAlwaysBypassAuthForCachedResources, valueAlwaysBypassAuthForCachedResources, setApplicationIconUid, valueApplicationIconUid, setBaseOU, valueBaseOU, setBypassAuthForCachedResources, valueBypassAuthForCachedResources, setCloudSiteLicense, valueCloudSiteLicense, setCloudValidLicenses, valueCloudValidLicenses, setColorDepth, valueColorDepth, setConnectionLeasingEnabled, valueConnectionLeasingEnabled, setCredentialForwardingToCloudAllowed, valueCredentialForwardingToCloudAllowed, setDefaultMinimumFunctionalLevel, valueDefaultMinimumFunctionalLevel, setDefaultReuseMachinesWithoutShutdownInOutage, valueDefaultReuseMachinesWithoutShutdownInOutage, setDeleteResourceLeasesOnLogOff, valueDeleteResourceLeasesOnLogOff, setDesktopGroupIconUid, valueDesktopGroupIconUid, setDnsResolutionEnabled, valueDnsResolutionEnabled, setLocalHostCacheEnabled, valueLocalHostCacheEnabled, setPreferredAccountName, valuePreferredAccountName, setRequireXmlServiceKeyForNFuse, valueRequireXmlServiceKeyForNFuse, setRequireXmlServiceKeyForSta, valueRequireXmlServiceKeyForSta, setResourceLeaseValidityPeriodInDays, valueResourceLeaseValidityPeriodInDays, setResourceLeasingEnabled, valueResourceLeasingEnabled, setReuseMachinesWithoutShutdownInOutageAllowed, valueReuseMachinesWithoutShutdownInOutageAllowed, setSecureIcaRequired, valueSecureIcaRequired, setTelemetryHeadlessLaunchEnabled, valueTelemetryHeadlessLaunchEnabled, setTelemetryLaunchMinTimeIntervalMins, valueTelemetryLaunchMinTimeIntervalMins, setTelemetryLaunchShadowDelayMins, valueTelemetryLaunchShadowDelayMins, setTrustManagedAnonymousXmlServiceRequests, valueTrustManagedAnonymousXmlServiceRequests, setTrustRequestsSentToTheXmlServicePort, valueTrustRequestsSentToTheXmlServicePort, setUseVerticalScalingForRdsLaunches, valueUseVerticalScalingForRdsLaunches, setXmlServiceKey1, valueXmlServiceKey1, setXmlServiceKey2, valueXmlServiceKey2, isSilent, loggingId);
        }

        public ReturnRecord SetChbSiteMetadata(out Site[] sdkObjects, Version snapinVersion, Dictionary<string, string> metadataMap, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbSiteMetadata(out sdkObjects, snapinVersion, metadataMap, isSilent, loggingId);
        }

        public ReturnRecord RemoveChbSiteMetadata(Version snapinVersion, string metadataName, Guid? loggingId)
        {
            return Channel.RemoveChbSiteMetadata(snapinVersion, metadataName, loggingId);
        }

        public ReturnRecord SetChbTagByName(out int errorUniqueID, out Tag[] sdkObjects, Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, string origName, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbTagByName(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setName, valueName, origName, isSilent, loggingId);
        }

        public ReturnRecord SetChbTagByUniqueId(out int errorUniqueID, out Tag[] sdkObjects, Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, int[] uniqueIDs, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbTagByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setName, valueName, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord NewChbTag(out Tag sdkObject, Version snapinVersion, string[] propertyName, object[] propertyValue, Guid? loggingId)
        {
            return Channel.NewChbTag(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        public ReturnRecord RemoveChbTagByName(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, Guid? loggingId)
        {
            return Channel.RemoveChbTagByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, force, loggingId);
        }

        public ReturnRecord RemoveChbTagByUniqueId(out int errorUniqueID, Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, Guid? loggingId)
        {
            return Channel.RemoveChbTagByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, force, loggingId);
        }

        public ReturnRecord SetChbTagMetadataByUniqueId(out int errorUniqueID, out Tag[] sdkObjects, Version snapinVersion, Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, Guid? loggingId)
        {
            return Channel.SetChbTagMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }
    }
}
