/*
 * Defines three serializable data shapes for exchange with a remote service through
 * DataContractSerializer: a reference that names an object by a property and a value, a
 * description of one service endpoint, and a single property/value string pair. None of the
 * classes contains logic. Each public property reads and writes exactly one private field, and the
 * serializer reaches the data through those properties because they carry DataMember. The contract
 * names, the XML namespaces in the DataContract attributes and the property names together fix the
 * wire format, so both ends must agree on all three. ServiceInstance nests an array of Metadata,
 * while SdkObjectReference's object-typed value depends on the KnownType list placed on that
 * class.
 */
namespace Obrotro.Broker.Admin.SDK {
    // SdkObjectReference pairs a property name with a value, plus a type name and a flag.
    // DebuggerStepThrough makes the debugger step over its accessors instead of into them. The
    // long KnownType list exists because PropertyValue is declared as object. When writing, the
    // serializer tags the runtime type of the value with an xsi:type marker; when reading, it must
    // map that marker back to a CLR type, and it can do that only for types it already knows. A
    // value whose type is not listed, such as a List<string> or an enum not named here, makes
    // DataContractSerializer throw a SerializationException. Adding an entry here is the step that
    // lets such a value travel.
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SdkObjectReference", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.SDKTools")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.RebootScheduleDays))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.RebootScheduleFrequency))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.RebootScheduleWeeks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ReturnRecord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.RebootScheduleV2[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.RebootScheduleV2))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.RemotePCAccount[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.RemotePCAccount))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ServiceConfigurationData[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ServiceConfigurationData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SessionAppState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.CBPVersion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ConnectionMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.DesktopKind))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.DesktopSummaryState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.PersistUserChanges))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.PowerState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ProvisioningType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SessionReconnection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SessionState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SessionSupport))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SessionType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Session[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Session))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SessionLinger[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SessionLinger))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SessionPreLaunch[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SessionPreLaunch))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.DeregistrationReason))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.RegistrationState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SharedDesktop[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SharedDesktop))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ColorDepth))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.FunctionalLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.LicenseModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Site[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Site))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Tag[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Tag))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.UniversalClaim))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.UserZonePreference[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.UserZonePreference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AnalysisReport[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AnalysisReport))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.RebootCycle[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.RebootCycle))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.RebootCycleState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.HypervisorConnectionStatus[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.HypervisorConnectionStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ProjectedAutoscaleMachines))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SchemaConfiguration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AccessPolicyRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AllowedConnection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AllowedUser))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.IPAddressRange[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.IPAddressRange))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.User[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.User))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.DesktopGroup[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.DesktopGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AppDnaAnalysisState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AppDnaCompatibility))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.DeliveryType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.MachineLogOnType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SessionChangeHostingAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ZonePreference[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ZonePreference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AdminFolder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AppAssignmentPolicyRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AppEntitlementPolicyRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.LeasingBehavior))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Application))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ApplicationType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.CpuPriorityLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ApplicationGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ApplicationInstance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AssignmentPolicyRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AutoTagRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Catalog))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AllocationType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.CatalogKind))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.CatalogRebootSchedule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ConfigurationSlot))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ConfiguredFTA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ConnectionLog))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ConnectionFailureReason))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Controller))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.LicensingServerEvent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.LicensingGracePeriodReason[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.LicensingGracePeriodReason))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.LicensingGraceState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.LicensingServerState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ControllerState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.DelayedHostingPowerAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.PowerManagementAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Desktop))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.MachineInternalState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.PvdStage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.DesktopGroupAppDisk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.DesktopGroupWebhook))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.WebhookTrigger))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.DesktopUsage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.EntitlementPolicyRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.GpoFilter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.GpoPolicy))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.GpoPolicySet))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.GpoSetting))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.HostingPowerAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.PowerActionPriority))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.PowerActionState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.HypervisorAlert))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AlertMetric))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AlertSeverity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.HypervisorConnection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.HypervisorConnectionState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Icon))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ImportedFTA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Lease))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.BrokerLeaseType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Machine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.MachineFaultState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.MaintenanceModeReason))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ScheduledReboot))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.VMToolsState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.WillShutdownAfterUseReason))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.WindowsConnectionSetting))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.MachineCommand))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.MachineCommandTrigger))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.MachineCommandState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.MachineConfiguration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.MachineStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.PowerTimeScheme))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.TimeSchemeDays))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.PrivateDesktop))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.RebootSchedule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Scope))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ScopedObject))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ScopedObjectType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.TagUsage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.TelemetryData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.UnconfiguredMachine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.MachineInRegistrationSinBin))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.StartMenuShortcut[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.StartMenuShortcut))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.BrokerCacheObjects))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Controller[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.DesktopGroupWebhook[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.EntitlementPolicyRule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.GpoFilter[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.GpoPolicy[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.GpoPolicySet[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.GpoSetting[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.HostingPowerAction[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.HypervisorAlert[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.HypervisorConnection[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Icon[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Lease[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Machine[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.MachineCommand[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.MachineConfiguration[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.PowerTimeScheme[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.PrivateDesktop[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.RebootSchedule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AdminFolder[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Application[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Catalog[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ApplicationGroup[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.MachineSynchronousCommandResponse[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.MachineSynchronousCommandResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SendMessageStyle))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.GroupInfo[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.GroupInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AccessPolicyRule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AppAssignmentPolicyRule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AppEntitlementPolicyRule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ApplicationInstance[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AssignmentPolicyRule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.AutoTagRule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.CatalogRebootSchedule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ConfigurationSlot[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.SdkObjectReference[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ScopeReference[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ScopeReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ServiceInstance[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.ServiceInstance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Metadata[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Broker.Admin.SDK.Metadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(string[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string,string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(int[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(object[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(bool[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(long[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Guid[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.TimeSpan[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ushort[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(short[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ulong[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(double[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(char[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(uint[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(float[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(sbyte[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string,object>[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string,object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Version))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Version[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.IntPtr))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.UIntPtr[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.UIntPtr))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.IntPtr[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.ValueTuple<string[],string[]>))]
    public class SdkObjectReference {
        
        // OptionalField only matters to formatters that use the [Serializable] path, where it lets
        // a payload without this field deserialize without error. DataContractSerializer ignores
        // it and uses the DataMember on the property instead, because DataContract takes
        // precedence over Serializable. Being a bool, the field starts as false, so a payload with
        // no IsUniqueId element leaves it false.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsUniqueIdField;
        
        // Holds the property name exactly as supplied. Nothing here checks it, so it stays null
        // until set and also when the element is absent from an incoming payload.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyNameField;
        
        // Declared as object so that one member can carry values of many types. Whatever is stored
        // must be a type the serializer handles on its own, such as int, string or Guid, or a type
        // on the class's KnownType list. Otherwise serialization fails at the moment this object
        // is written, not when the value is assigned.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private object PropertyValueField;
        
        // A free-form string. It is stored and sent as given, with no link to the runtime type of
        // the value held in PropertyValueField.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeNameField;
        
        // DataMember with no Name uses the property name as the XML element name, so renaming this
        // property changes the wire contract. With no Order set, members are written in
        // alphabetical order: IsUniqueId, PropertyName, PropertyValue, TypeName. That happens to
        // match the declaration order here. IsRequired defaults to false, so a missing element is
        // not an error when reading. EmitDefaultValue defaults to true, so a false value is still
        // written out.
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsUniqueId {
            get {
                return this.IsUniqueIdField;
            }
            set {
                this.IsUniqueIdField = value;
            }
        }
        
        // Reading and writing go straight to PropertyNameField. A null assigned here is serialized
        // as a nil element, because EmitDefaultValue keeps defaults in the output.
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyName {
            get {
                return this.PropertyNameField;
            }
            set {
                this.PropertyNameField = value;
            }
        }
        
        // The getter returns the stored object itself. When it holds an array such as string[] or
        // a Dictionary<string,object>, changes made through the returned reference appear in this
        // instance and in anything serialized from it afterwards. On reading, the value comes back
        // as the CLR type named by its xsi:type, so a boxed int arrives as an int, not as a
        // string.
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object PropertyValue {
            get {
                return this.PropertyValueField;
            }
            set {
                this.PropertyValueField = value;
            }
        }
        
        // Nothing in this class compares TypeName with PropertyValue.GetType(), so the two can
        // disagree. Any code that relies on them matching has to check that itself.
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeName {
            get {
                return this.TypeNameField;
            }
            set {
                this.TypeNameField = value;
            }
        }
    }
}

namespace Obrotro.Broker.Admin.SDK {
    
    
    /// <summary>
    /// ServiceInstance describes one service endpoint: an address, a binding, an interface type,
    /// the account it runs under, the group it belongs to and a version number. Its contract
    /// namespace differs from the one on SdkObjectReference, so its elements are qualified by their
    /// own namespace on the wire. It needs no KnownType list because no member is typed as object;
    /// each member's declared type already tells the serializer what to expect.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceInstance", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    [System.SerializableAttribute()]
    public class ServiceInstance {
        
        /// <summary>
        /// Address, Binding and InterfaceType are plain strings. No parsing or validation happens
        /// here, so a malformed address passes through unchanged until some other code tries to use
        /// it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BindingField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterfaceTypeField;
        
        /// <summary>
        /// The type name Metadata here resolves to the Metadata class, not to the property of the
        /// same name, because C# considers only types and namespaces when it resolves a type name.
        /// The array stays null until set.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Metadata[] MetadataField;
        
        /// <summary>
        /// MetadataMapField is stored separately from MetadataField. Setting one never updates the
        /// other, so a caller that fills only one finds the other null. A dictionary cannot hold
        /// two entries with the same key, while nothing stops the Metadata array from repeating a
        /// Property name. The two can therefore hold different data for the same key.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        /// <summary>
        /// ServiceAccount and ServiceAccountSid are independent strings. Nothing here derives one
        /// from the other or checks that they name the same account.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceAccountField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceAccountSidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceGroupNameField;
        
        /// <summary>
        /// Guid is a value type, so this field can never be null. A payload that omits the element
        /// leaves it at its default. A reader cannot tell an absent group id from one explicitly
        /// sent with that same value by looking at the field alone.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ServiceGroupUidField;
        
        /// <summary>
        /// Like ServiceGroupUidField, this field keeps its default when the element is missing, so
        /// an absent value and an explicit default look the same.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ServiceInstanceUidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceTypeField;
        
        /// <summary>
        /// An int, so an omitted Version reads back as 0, the same as an explicit 0. A caller that
        /// needs to tell the two apart cannot do it from this field.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VersionField;
        
        /// <summary>
        /// The element name on the wire is Address, taken from the property name. The getter and
        /// setter add no trimming or checks.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Binding {
            get {
                return this.BindingField;
            }
            set {
                this.BindingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterfaceType {
            get {
                return this.InterfaceTypeField;
            }
            set {
                this.InterfaceTypeField = value;
            }
        }
        
        /// <summary>
        /// The getter hands back the stored array reference itself. Replacing an element through it
        /// changes this instance, while assigning a new array replaces the reference entirely. An
        /// empty array and null serialize differently: the first as an empty list element, the
        /// second as a nil element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Metadata[] Metadata {
            get {
                return this.MetadataField;
            }
            set {
                this.MetadataField = value;
            }
        }
        
        /// <summary>
        /// Serialized as a collection of key/value entries. The getter returns the live dictionary,
        /// so adding or removing entries through it changes this instance directly. A null key
        /// cannot be added, because Dictionary rejects it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        /// <summary>
        /// Stores the account name exactly as given. ServiceAccountSid is not touched when this
        /// changes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceAccount {
            get {
                return this.ServiceAccountField;
            }
            set {
                this.ServiceAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceAccountSid {
            get {
                return this.ServiceAccountSidField;
            }
            set {
                this.ServiceAccountSidField = value;
            }
        }
        
        /// <summary>
        /// ServiceGroupName and ServiceGroupUid are set separately. Nothing here keeps the name and
        /// the id consistent with each other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceGroupName {
            get {
                return this.ServiceGroupNameField;
            }
            set {
                this.ServiceGroupNameField = value;
            }
        }
        
        /// <summary>
        /// Returns a copy of the Guid value, since Guid is a struct. Changing the returned value
        /// does not affect this instance; only the setter does.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceGroupUid {
            get {
                return this.ServiceGroupUidField;
            }
            set {
                this.ServiceGroupUidField = value;
            }
        }
        
        /// <summary>
        /// Like ServiceGroupUid, this is a value-type property, so assigning through the setter is
        /// the only way to change the stored id.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceInstanceUid {
            get {
                return this.ServiceInstanceUidField;
            }
            set {
                this.ServiceInstanceUidField = value;
            }
        }
        
        /// <summary>
        /// A free-form string with no fixed set of allowed values enforced here. Comparisons made
        /// elsewhere depend on how this text is spelled.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceType {
            get {
                return this.ServiceTypeField;
            }
            set {
                this.ServiceTypeField = value;
            }
        }
        
        /// <summary>
        /// Because the default EmitDefaultValue is true, a Version of 0 is still written as an
        /// element rather than left out.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
    }
}

namespace Obrotro.Broker.Admin.SDK {
    
    
    /// <summary>
    /// Metadata is one Property/Value string pair, used as the element type of ServiceInstance's
    /// Metadata array. It shares ServiceInstance's contract namespace, so the pairs serialize
    /// within the same namespace as their parent. It carries no KnownType list because both members
    /// are strings.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Metadata", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    [System.SerializableAttribute()]
    public class Metadata {
        
        /// <summary>
        /// Null until set. An incoming pair that omits Property leaves it null rather than failing,
        /// because the DataMember on the property is not marked IsRequired.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyField;
        
        /// <summary>
        /// Holds the value text as given. Both members are independent, so a pair can have a Value
        /// with a null Property.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueField;
        
        /// <summary>
        /// The element name Property comes from this property's name. With no Order set it is
        /// written before Value, because members are sorted alphabetically.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Property {
            get {
                return this.PropertyField;
            }
            set {
                this.PropertyField = value;
            }
        }
        
        /// <summary>
        /// The setter simply stores the string. Any conversion of the text into a typed value has
        /// to happen in the code that reads it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
}
