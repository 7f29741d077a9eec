/*
 * Asks the broker service which added capabilities it reports for this snap-in's version, and
 * writes them as separate strings. The cmdlet takes no parameters or pipeline input, so
 * BeginProcessing makes the single call and DoProcessRecord does nothing. On success the reply is
 * cut down to a fixed list of known names, and functional-level entries the reply implies are
 * added. A failed reply, or any exception other than a pipeline stop, raises an error record
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// GetBrokerServiceAddedCapabilityCommand.
    /// </summary>
    [OutputType(typeof(string))]
    [Cmdlet(VerbsCommon.Get, "BrokerServiceAddedCapability")]
    public class GetBrokerServiceAddedCapabilityCommand : WCFCmdletBase
    {
        #region Overriden Methods

        /// <summary>
        /// BeginProcessing override.
        /// </summary>
        protected override void BeginProcessing()
        {
            base.BeginProcessing();
            CallProxy();
        }

        /// <summary>
        /// CallProxyLogic override.
        /// </summary>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                string[] results;
                // If the service reports success with a null array, Array.Exists below throws
                // ArgumentNullException and the general catch reports it.
                ReturnRecord rr = proxy.GetBrokerServiceAddedCapability(out results, SnapIn.Version);
                if (rr.IsSuccess)
                {
                    // Only names in this list reach the output, and any other reported name is
                    // dropped by the Intersect below.
                    string[] allCapability = {
"LicenseServerProbe",
"UserDeviceLicensing",
"PersonalvDiskStorage",
"DelegatedAdministration",
"ConfigurationLogging",
"MultiSession",
"RebootSchedule",
"MachineConfiguration",
"MachineCommands",
"SimplifiedApplicationSupport",
"Metadata",
"RemotePCConfiguration",
"TestDatabaseConnection",
"ImportMachineFromProvisioningScheme",
"VmToolsReporting",
"FunctionalLevelSupport",
"TrialOperationVerification",
"HdxSslControl",
"MachineSpecificSupportedPowerActions",
"ApplicationFolders",
"PerControllerLicensingStatus",
"AnonymousSessions",
"ApplicationUsageLimits",
"SessionPreLaunch",
"SessionLinger",
"SessionRecordingControl",
"ConnectionLeasing",
"PvdAbsoluteThrottling",
"MachinePublishedName",
"MachineTagging",
"ApplicationTagging",
"TagDescriptions",
"TagUsageReporting",
"ZonesSupport",
"ApplicationGroups",
"PerAppMachineConfigurations",
"FunctionalLevelL5",
"FunctionalLevelL7",
"FunctionalLevelL7_6",
"FunctionalLevelL7_7",
"FunctionalLevelL7_8",
"FunctionalLevelL7_9",
"FunctionalLevelL7_20",
"FunctionalLevelL7_25",
"FunctionalLevelL7_30",
"FunctionalLevelL7_34",
"DefaultMinFunctionalLevel",
"MultipleRebootWarnings",
"AnyViaAGSetting",
"ReserveMachine",
"LocalHostCacheCapability",
"TagRemoveAllVisibleRelations",
"ExplicitPreferredControllerHC",
"ZonePreference",
"DesktopsFaulted",
"UnconfiguredMachinesLog",
"MultipleRebootSchedulesPerGroup",
"RestrictToTag",
"SingleAppPerSession",
"MultiTypeLicensing",
"MachineLogOnType",
"RdsAutoscaling",
"RestrictAutoscaleTag",
"CatalogTags",
"FlushScopeCache",
"AppProtection",
"XmlServiceKeys",
"AutoscaleForcedLogOffs",
"DefaultReuseMachinesWithoutShutdownInOutage",
"DynamicSessionTimeouts",
"UseVerticalScalingForRdsLaunches",
"DesktopGroupRebootCycleTags",
"VdiHalfHourGranularity",
"MaintenanceModeReason",
"ScheduledNaturalReboot",
"BulkUCImport",
"AutomaticRestartForUntaggedMachines",
"BulkAFImport",
"CatalogFolders",
"ApplicationGroupFolders",
"DesktopGroupFolders",
"BulkBMImport",
"BulkBMImport2",
"RemoveBulkBMSiteMetadata",
"AnyNotViaAGSetting",
"IncludedSmartAccessFilterType",
"DesktopPropsViaMachine",
"BulkBAImport",
"ImportExportPolicySetData",
                            };
                    List<string> supportCap = new List<string>();
                    // If MultiSession is reported but FunctionalLevelL5 is not, FunctionalLevelL5
                    // and FunctionalLevelL7 are added, plus FunctionalLevelL7_6 when
                    // ConnectionLeasing is also reported; otherwise nothing is added.
                    if (!Array.Exists(results, r => r == "FunctionalLevelL5") && Array.Exists(results, r => r == "MultiSession"))
                    {
                        supportCap.Add("FunctionalLevelL5");
                        supportCap.Add("FunctionalLevelL7");
                        if (Array.Exists(results, r => r == "ConnectionLeasing"))
                        {
                            supportCap.Add("FunctionalLevelL7_6");
                        }
                    }
                    List<string> retCap = new List<string>();
                    // Intersect keeps the reported names found in the list, in reply order and
                    // without repeats, and Union appends the added entries not already present. A
                    // reply of MultiSession, ConnectionLeasing, Foo gives MultiSession,
                    // ConnectionLeasing, FunctionalLevelL5, FunctionalLevelL7,
                    // FunctionalLevelL7_6.
                    retCap = results.Intersect(allCapability).Union(supportCap).ToList();

                    // Passing true enumerates the list, so each capability is a separate pipeline
                    // string.
                    this.WriteObject(retCap, true);
                    // Stops a successful call from falling through to the error action below.
                    return;
                }
                PerformErrorAction(ErrorRecordForReturnRecord(rr));
            }
            catch (PipelineStoppedException)
            {
                // A stopped pipeline is rethrown so it propagates instead of being reported as an
                // error.
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }

        /// <summary>
        /// DoProcessRecord override.
        /// </summary>
        protected override void DoProcessRecord()
        {
        }
        #endregion
    }
}
