using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Collections.Generic;
namespace Obrotro.Broker.Admin.SDK {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class BrokerAdminServiceClient : System.ServiceModel.ClientBase<IBrokerAdminService>, IBrokerAdminService {

        public ReturnRecord SetChbMachineByName(out int errorUniqueID, out Machine[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setHostedMachineId, string valueHostedMachineId, bool setHypervisorConnectionUid, Nullable<int> valueHypervisorConnectionUid, bool setIconUid, Nullable<int> valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setIsReserved, bool valueIsReserved, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineByName(out errorUniqueID, out sdkObjects, snapinVersion, setAssignedClientName, valueAssignedClientName, setAssignedIPAddress, valueAssignedIPAddress, setColorDepth, valueColorDepth, setDescription, valueDescription, setHostedMachineId, valueHostedMachineId, setHypervisorConnectionUid, valueHypervisorConnectionUid, setIconUid, valueIconUid, setInMaintenanceMode, valueInMaintenanceMode, setIsReserved, valueIsReserved, setPublishedName, valuePublishedName, setSecureIcaRequired, valueSecureIcaRequired, origName, isSilent, loggingId);
        }

        public ReturnRecord SetChbMachineByUniqueId(out int errorUniqueID, out Machine[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setHostedMachineId, string valueHostedMachineId, bool setHypervisorConnectionUid, Nullable<int> valueHypervisorConnectionUid, bool setIconUid, Nullable<int> valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setIsReserved, bool valueIsReserved, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAssignedClientName, valueAssignedClientName, setAssignedIPAddress, valueAssignedIPAddress, setColorDepth, valueColorDepth, setDescription, valueDescription, setHostedMachineId, valueHostedMachineId, setHypervisorConnectionUid, valueHypervisorConnectionUid, setIconUid, valueIconUid, setInMaintenanceMode, valueInMaintenanceMode, setIsReserved, valueIsReserved, setPublishedName, valuePublishedName, setSecureIcaRequired, valueSecureIcaRequired, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord NewChbMachine(out Machine sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbMachine(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        public ReturnRecord NewChbMachines(out Machine[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, object>[] properties, Nullable<System.Guid> loggingId, object ignoredAlwaysPassNull) {
            return base.Channel.NewChbMachines(out sdkObjects, snapinVersion, properties, loggingId, ignoredAlwaysPassNull);
        }

        public ReturnRecord AddChbMachineByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbMachineByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord AddChbMachineByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbMachineByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord RemoveChbMachineByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, bool force, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, force, loggingId);
        }

        public ReturnRecord RemoveChbMachineByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, bool force, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, force, loggingId);
        }

        public ReturnRecord SetChbMachineMetadataByUniqueId(out int errorUniqueID, out Machine[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord SetChbMachineMetadataByName(out int errorUniqueID, out Machine[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }

        public ReturnRecord RemoveChbMachineMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        public ReturnRecord RemoveChbMachineMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }

        public ReturnRecord TestChbMachineNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbMachineNameAvailable(out availability, snapinVersion, names);
        }

        public ReturnRecord RemoveChbMachineCommandByUniqueId(out long errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, long[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineCommandByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord SetChbMachineCommandMetadataByUniqueId(out long errorUniqueID, out MachineCommand[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineCommandMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord RemoveChbMachineCommandMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineCommandMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        public ReturnRecord SetChbMachineConfigurationByName(out int errorUniqueID, out MachineConfiguration[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, bool setPolicy, byte[] valuePolicy, string origName, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineConfigurationByName(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setName, valueName, setPolicy, valuePolicy, origName, isSilent, loggingId);
        }

        public ReturnRecord SetChbMachineConfigurationByUniqueId(out int errorUniqueID, out MachineConfiguration[] sdkObjects, System.Version snapinVersion, bool setDescription, string valueDescription, bool setName, string valueName, bool setPolicy, byte[] valuePolicy, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineConfigurationByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDescription, valueDescription, setName, valueName, setPolicy, valuePolicy, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord NewChbMachineConfiguration(out MachineConfiguration sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbMachineConfiguration(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        public ReturnRecord AddChbMachineConfigurationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbMachineConfigurationByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord AddChbMachineConfigurationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId) {
            return base.Channel.AddChbMachineConfigurationByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord RemoveChbMachineConfigurationByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineConfigurationByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord RemoveChbMachineConfigurationByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineConfigurationByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord SetChbMachineConfigurationMetadataByUniqueId(out int errorUniqueID, out MachineConfiguration[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineConfigurationMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord SetChbMachineConfigurationMetadataByName(out int errorUniqueID, out MachineConfiguration[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbMachineConfigurationMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }

        public ReturnRecord RemoveChbMachineConfigurationMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineConfigurationMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        public ReturnRecord RemoveChbMachineConfigurationMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbMachineConfigurationMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }

        public ReturnRecord SetChbPowerTimeSchemeByName(out int errorUniqueID, out PowerTimeScheme[] sdkObjects, System.Version snapinVersion, bool setDaysOfWeek, TimeSchemeDays valueDaysOfWeek, bool setDisplayName, string valueDisplayName, bool setName, string valueName, bool setPeakHalfHours, bool[] valuePeakHalfHours, bool setPeakHours, bool[] valuePeakHours, bool setPoolSize, int[] valuePoolSize, bool setPoolSizeHalfHours, int[] valuePoolSizeHalfHours, bool setPoolUsingPercentage, Nullable<bool> valuePoolUsingPercentage, string origName, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbPowerTimeSchemeByName(out errorUniqueID, out sdkObjects, snapinVersion, setDaysOfWeek, valueDaysOfWeek, setDisplayName, valueDisplayName, setName, valueName, setPeakHalfHours, valuePeakHalfHours, setPeakHours, valuePeakHours, setPoolSize, valuePoolSize, setPoolSizeHalfHours, valuePoolSizeHalfHours, setPoolUsingPercentage, valuePoolUsingPercentage, origName, isSilent, loggingId);
        }

        public ReturnRecord SetChbPowerTimeSchemeByUniqueId(out int errorUniqueID, out PowerTimeScheme[] sdkObjects, System.Version snapinVersion, bool setDaysOfWeek, TimeSchemeDays valueDaysOfWeek, bool setDisplayName, string valueDisplayName, bool setName, string valueName, bool setPeakHalfHours, bool[] valuePeakHalfHours, bool setPeakHours, bool[] valuePeakHours, bool setPoolSize, int[] valuePoolSize, bool setPoolSizeHalfHours, int[] valuePoolSizeHalfHours, bool setPoolUsingPercentage, Nullable<bool> valuePoolUsingPercentage, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbPowerTimeSchemeByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDaysOfWeek, valueDaysOfWeek, setDisplayName, valueDisplayName, setName, valueName, setPeakHalfHours, valuePeakHalfHours, setPeakHours, valuePeakHours, setPoolSize, valuePoolSize, setPoolSizeHalfHours, valuePoolSizeHalfHours, setPoolUsingPercentage, valuePoolUsingPercentage, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord NewChbPowerTimeScheme(out PowerTimeScheme sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbPowerTimeScheme(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        public ReturnRecord RemoveChbPowerTimeSchemeByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbPowerTimeSchemeByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord RemoveChbPowerTimeSchemeByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbPowerTimeSchemeByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord SetChbPowerTimeSchemeMetadataByUniqueId(out int errorUniqueID, out PowerTimeScheme[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbPowerTimeSchemeMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord SetChbPowerTimeSchemeMetadataByName(out int errorUniqueID, out PowerTimeScheme[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, string name, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbPowerTimeSchemeMetadataByName(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, name, isSilent, loggingId);
        }

        public ReturnRecord RemoveChbPowerTimeSchemeMetadataByUniqueId(out int errorUniqueID, System.Version snapinVersion, string metadataName, int[] uniqueIDs, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbPowerTimeSchemeMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        public ReturnRecord RemoveChbPowerTimeSchemeMetadataByName(out int errorUniqueID, System.Version snapinVersion, string metadataname, string name, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbPowerTimeSchemeMetadataByName(out errorUniqueID, snapinVersion, metadataname, name, loggingId);
        }

        public ReturnRecord TestChbPowerTimeSchemeNameAvailable(out bool[] availability, System.Version snapinVersion, string[] names) {
            return base.Channel.TestChbPowerTimeSchemeNameAvailable(out availability, snapinVersion, names);
        }

        public ReturnRecord SetChbPrivateDesktopByName(out int errorUniqueID, out PrivateDesktop[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setIconUid, Nullable<int> valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, Nullable<bool> valueSecureIcaRequired, string origName, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbPrivateDesktopByName(out errorUniqueID, out sdkObjects, snapinVersion, setAssignedClientName, valueAssignedClientName, setAssignedIPAddress, valueAssignedIPAddress, setColorDepth, valueColorDepth, setDescription, valueDescription, setIconUid, valueIconUid, setInMaintenanceMode, valueInMaintenanceMode, setPublishedName, valuePublishedName, setSecureIcaRequired, valueSecureIcaRequired, origName, isSilent, loggingId);
        }

        public ReturnRecord SetChbPrivateDesktopByUniqueId(out int errorUniqueID, out PrivateDesktop[] sdkObjects, System.Version snapinVersion, bool setAssignedClientName, string valueAssignedClientName, bool setAssignedIPAddress, string valueAssignedIPAddress, bool setColorDepth, Nullable<ColorDepth> valueColorDepth, bool setDescription, string valueDescription, bool setIconUid, Nullable<int> valueIconUid, bool setInMaintenanceMode, bool valueInMaintenanceMode, bool setPublishedName, string valuePublishedName, bool setSecureIcaRequired, Nullable<bool> valueSecureIcaRequired, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbPrivateDesktopByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setAssignedClientName, valueAssignedClientName, setAssignedIPAddress, valueAssignedIPAddress, setColorDepth, valueColorDepth, setDescription, valueDescription, setIconUid, valueIconUid, setInMaintenanceMode, valueInMaintenanceMode, setPublishedName, valuePublishedName, setSecureIcaRequired, valueSecureIcaRequired, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord SetChbRebootCycleMetadataByUniqueId(out long errorUniqueID, out RebootCycle[] sdkObjects, System.Version snapinVersion, System.Collections.Generic.Dictionary<string, string> metadataMap, long[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbRebootCycleMetadataByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, metadataMap, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord RemoveChbRebootCycleMetadataByUniqueId(out long errorUniqueID, System.Version snapinVersion, string metadataName, long[] uniqueIDs, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbRebootCycleMetadataByUniqueId(out errorUniqueID, snapinVersion, metadataName, uniqueIDs, loggingId);
        }

        public ReturnRecord SetChbRebootScheduleByName(out int errorUniqueID, out RebootSchedule[] sdkObjects, System.Version snapinVersion, bool setDay, Nullable<RebootScheduleDays> valueDay, bool setEnabled, bool valueEnabled, bool setFrequency, RebootScheduleFrequency valueFrequency, bool setRebootDuration, int valueRebootDuration, bool setStartTime, System.TimeSpan valueStartTime, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningRepeatInterval, int valueWarningRepeatInterval, bool setWarningTitle, string valueWarningTitle, string origName, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbRebootScheduleByName(out errorUniqueID, out sdkObjects, snapinVersion, setDay, valueDay, setEnabled, valueEnabled, setFrequency, valueFrequency, setRebootDuration, valueRebootDuration, setStartTime, valueStartTime, setWarningDuration, valueWarningDuration, setWarningMessage, valueWarningMessage, setWarningRepeatInterval, valueWarningRepeatInterval, setWarningTitle, valueWarningTitle, origName, isSilent, loggingId);
        }

        public ReturnRecord SetChbRebootScheduleByUniqueId(out int errorUniqueID, out RebootSchedule[] sdkObjects, System.Version snapinVersion, bool setDay, Nullable<RebootScheduleDays> valueDay, bool setEnabled, bool valueEnabled, bool setFrequency, RebootScheduleFrequency valueFrequency, bool setRebootDuration, int valueRebootDuration, bool setStartTime, System.TimeSpan valueStartTime, bool setWarningDuration, int valueWarningDuration, bool setWarningMessage, string valueWarningMessage, bool setWarningRepeatInterval, int valueWarningRepeatInterval, bool setWarningTitle, string valueWarningTitle, int[] uniqueIDs, bool isSilent, Nullable<System.Guid> loggingId) {
            return base.Channel.SetChbRebootScheduleByUniqueId(out errorUniqueID, out sdkObjects, snapinVersion, setDay, valueDay, setEnabled, valueEnabled, setFrequency, valueFrequency, setRebootDuration, valueRebootDuration, setStartTime, valueStartTime, setWarningDuration, valueWarningDuration, setWarningMessage, valueWarningMessage, setWarningRepeatInterval, valueWarningRepeatInterval, setWarningTitle, valueWarningTitle, uniqueIDs, isSilent, loggingId);
        }

        public ReturnRecord NewChbRebootSchedule(out RebootSchedule sdkObject, System.Version snapinVersion, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId) {
            return base.Channel.NewChbRebootSchedule(out sdkObject, snapinVersion, propertyName, propertyValue, loggingId);
        }

        public ReturnRecord RemoveChbRebootScheduleByName(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, string name, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbRebootScheduleByName(out errorUniqueID, snapinVersion, relationshipName, relatedObject, name, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord RemoveChbRebootScheduleByUniqueId(out int errorUniqueID, System.Version snapinVersion, string relationshipName, SdkObjectReference relatedObject, int[] uniqueIDs, string[] parameterNames, object[] parameterValues, Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveChbRebootScheduleByUniqueId(out errorUniqueID, snapinVersion, relationshipName, relatedObject, uniqueIDs, parameterNames, parameterValues, loggingId);
        }

        public ReturnRecord GetServiceInstance(out ServiceInstance[] serviceInstances) {
            return base.Channel.GetServiceInstance(out serviceInstances);
        }

        public ReturnRecord ResetServiceGroupMembership(ServiceInstance[] configServiceInstances, Nullable<System.Guid> loggingId) {
            return base.Channel.ResetServiceGroupMembership(configServiceInstances, loggingId);
        }

        public ReturnRecord SetDBCredentials(string login, byte[] password, Nullable<System.Guid> loggingId) {
            return base.Channel.SetDBCredentials(login, password, loggingId);
        }

        public ReturnRecord SetDBConnection(out string status, out System.Collections.Generic.Dictionary<string, string> extraInfo, string dbConnection, Nullable<System.Guid> loggingId, bool force) {
            return base.Channel.SetDBConnection(out status, out extraInfo, dbConnection, loggingId, force);
        }

        public ReturnRecord TestDBConnection(out string status, out System.Collections.Generic.Dictionary<string, string> extraInfo, System.Version snapinVersion, string dbConnection, string login, byte[] password) {
            return base.Channel.TestDBConnection(out status, out extraInfo, snapinVersion, dbConnection, login, password);
        }

        public ReturnRecord MoveAdminFolder(out int errorUniqueId, out AdminFolder[] updatedAdminFolders, SdkObjectReference[] adminFolders, bool isSilent, string newName, SdkObjectReference newParent, Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.MoveAdminFolder(out errorUniqueId, out updatedAdminFolders, adminFolders, isSilent, newName, newParent, loggingId, cmdletName);
        }

        public ReturnRecord RenameAdminFolder(out int errorUniqueId, out AdminFolder[] updatedAdminFolders, SdkObjectReference[] adminFolders, bool isSilent, string newName, Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.RenameAdminFolder(out errorUniqueId, out updatedAdminFolders, adminFolders, isSilent, newName, loggingId, cmdletName);
        }

        public ReturnRecord MoveApplication(out int errorUniqueId, out Application[] updatedApplications, SdkObjectReference[] applications, bool isSilent, string newName, SdkObjectReference newAdminFolder, Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.MoveApplication(out errorUniqueId, out updatedApplications, applications, isSilent, newName, newAdminFolder, loggingId, cmdletName);
        }

        public ReturnRecord MoveCatalog(out int errorUniqueId, out Catalog[] updatedCatalogs, SdkObjectReference[] catalogs, bool isSilent, string newName, SdkObjectReference newAdminFolder, Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.MoveCatalog(out errorUniqueId, out updatedCatalogs, catalogs, isSilent, newName, newAdminFolder, loggingId, cmdletName);
        }

        public ReturnRecord MoveApplicationGroup(out int errorUniqueId, out ApplicationGroup[] updatedApplicationGroups, SdkObjectReference[] applicationGroups, bool isSilent, string newName, SdkObjectReference newAdminFolder, Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.MoveApplicationGroup(out errorUniqueId, out updatedApplicationGroups, applicationGroups, isSilent, newName, newAdminFolder, loggingId, cmdletName);
        }

        public ReturnRecord MoveDesktopGroup(out int errorUniqueId, out DesktopGroup[] updatedDesktopGroups, SdkObjectReference[] desktopGroups, bool isSilent, string newName, SdkObjectReference newAdminFolder, Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.MoveDesktopGroup(out errorUniqueId, out updatedDesktopGroups, desktopGroups, isSilent, newName, newAdminFolder, loggingId, cmdletName);
        }

        public ReturnRecord AddMachinesToDesktopGroup(out int CreatedCount, SdkObjectReference CatalogRef, SdkObjectReference DesktopGroupRef, int Count, Nullable<System.Guid> loggingId) {
            return base.Channel.AddMachinesToDesktopGroup(out CreatedCount, CatalogRef, DesktopGroupRef, Count, loggingId);
        }

        public ReturnRecord GetChbResource(out object[] resources, string user, string[] groups, Nullable<System.Guid> tenantId, string clientName, string clientIP, Nullable<bool> viaAG, string[] smartAccessTags, Nullable<bool> appProtectionCapable) {
            return base.Channel.GetChbResource(out resources, user, groups, tenantId, clientName, clientIP, viaAG, smartAccessTags, appProtectionCapable);
        }

        public ReturnRecord NewChbMachineCommand(out MachineCommand sdkObject, string[] propertyName, object[] propertyValue, Nullable<System.Guid> loggingId, string cmdletName) {
            return base.Channel.NewChbMachineCommand(out sdkObject, propertyName, propertyValue, loggingId, cmdletName);
        }
    }
}
