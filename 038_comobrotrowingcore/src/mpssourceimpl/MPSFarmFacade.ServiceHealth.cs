using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Web.Helpers;
using Obrotro.DeliveryServices.WingImpl.Adaptors;
using com.obrotro.authentication.tokens;
using com.obrotro.wi.types;
using com.obrotro.wing;
using com.obrotro.wing.config;
using com.obrotro.wing.core.HealthStatus;
using com.obrotro.wing.core.mpssource;
using com.obrotro.wing.core.xmlclient.transactions;
using com.obrotro.wing.core.xmlclient.transactions.nfuse;
using com.obrotro.wing.core.xmlclient.types;
using com.obrotro.wing.types;
using com.obrotro.wing.util.serviceselector;
using Concurrent;
using JetBrains.Annotations;
using Private.Logging;

namespace com.obrotro.wing.core.mpssourceimpl
{
    /// <summary>
    ///     Represents a catalogue of servers serving one or more resources. Getting a list of resources combines
    ///     information from all the available servers in a catalogue.
    /// </summary>
    public partial class MPSFarmFacade
    {
        /// <summary>
        /// Logs an error due to an unspecified error response
        /// </summary>
        private void LogUnspecifiedError(ParsedTransaction transaction, TransactionStatusException tse)
        {
            if (transaction != null && transaction.IsLeasing())
            {
                var farmName = farmConfig.Name;
                // The request class is appended in square brackets only when it is present.
                var requestClass = (tse.RequestClass == null) ? "" : " [" + tse.RequestClass + "]";
                var transactionDescription = (transaction == null) ? "" : transaction.RequestUrl + requestClass;
                WingPrivateLogger.LogXmlServiceFailedLeasing(farmName, transactionDescription);
            }
            else
            {
                LogXmlServiceTriedException(transaction, tse);
            }
        }

        /// <summary>
        /// Performs an action upto all servers in the collection, returning the result of the first success, or throwing
        /// the last exception encountered.
        /// </summary>
        /// <typeparam name="TResult">Generic return type of successful action</typeparam>
        /// <param name="action">Action to perform against server</param>
        private TResult PerformActionOnFirstAvailableService<TResult>(Func<MPSService, ServiceActionResult<TResult>> action)
        {
            Exception lastException = null;
            bool allLeasingFailures = true;
            var servicesTriedCount = 0;

            var serviceSelector = GetServiceSelector();

            foreach (var mpsService in GetServices(serviceSelector))
            {
                var actionResult = action.Invoke(mpsService);
                if (actionResult.Success)
                {
                    return actionResult.Result;
                }

                // Some failures carry no exception, so the last non-null exception is kept for
                // reporting when every service fails.
                lastException = actionResult.Exception ?? lastException;
                // Leasing failures are tracked as a running AND, so a single non-leasing failure
                // on any service makes the overall outcome a non-leasing failure. For example,
                // failures flagged leasing, non-leasing, leasing give false.
                allLeasingFailures &= actionResult.LeasingFailure;

                servicesTriedCount++;

                // Only results flagged ServiceFailed take the server out of rotation. Other
                // failures still count as tried, but the server can be selected again later.
                if (actionResult.ServiceFailed)
                {
                    serviceSelector.markFailed(mpsService);
                }
            }

            // Transaction failed on all servers
            HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);

            // The leasing failure flag should have ensured we had already thrown an exception by this point
            return default(TResult);
        }

        /// <summary>
        /// Performs an action upto all servers in the collection, returning the result of the first success, or throwing
        /// the last exception encountered.
        /// </summary>
        /// <typeparam name="TResult">Generic return type of successful action</typeparam>
        /// <param name="action">Action to perform against server</param>
        private async Task<TResult> PerformActionOnFirstAvailableServiceAsync<TResult>(Func<MPSService, Task<ServiceActionResult<TResult>>> action)
        {
            Exception lastException = null;
            bool allLeasingFailures = true;
            var servicesTriedCount = 0;

            var serviceSelector = GetServiceSelector();

            foreach (var mpsService in GetServices(serviceSelector))
            {
                // Services are tried one after another, never in parallel. Each attempt is awaited
                // before the next server is selected.
                var actionResult = await action.Invoke(mpsService);
                if (actionResult.Success)
                {
                    return actionResult.Result;
                }

                lastException = actionResult.Exception ?? lastException;
                allLeasingFailures &= actionResult.LeasingFailure;
                servicesTriedCount++;

                if (actionResult.ServiceFailed)
                {
                    serviceSelector.markFailed(mpsService);
                }
            }

            // Transaction failed on all servers
            HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);

            // The leasing failure flag should have ensured we had already thrown an exception by this point
            return default(TResult);
        }

        [NotNull, ItemNotNull]
        [MustUseReturnValue]
        private IEnumerable<MPSService> GetServices([CanBeNull] ServiceSelector<MPSService> serviceSelector)
        {
            // A null selector is replaced by a fresh one, which means failures marked by the
            // caller are not seen here. Passing the same selector used for markFailed keeps the
            // retry loop and the enumeration in step.
            if (serviceSelector == null)
            {
                serviceSelector = GetServiceSelector();
            }

            var mpsService = serviceSelector.getService(true);
            while (mpsService != null)
            {
                // Lazy iterator: the selector is consulted again only when the caller asks for the
                // next item, so a markFailed call made between iterations affects which service
                // comes next. The sequence ends when getService returns null.
                yield return mpsService;
                mpsService = serviceSelector.getService(true);
            }
        }

        ///<summary>
        /// Returns the current cached health status of this farm without performing additional checks. To
        /// update the health of a farm use FindCurrentHealthStatus() instead.
        /// </summary>
        public FarmHealthStatus GetCachedHealthStatus()
        {
            var serverStatusList = servicePool.AllServices.Select(GetCachedServerHealth).ToList();
            return new FarmHealthStatus(farmConfig.Name, serverStatusList);
        }

        /// <summary>
        ///     Finds the current health of all servers and then returns an aggregate status for the farm.
        /// </summary>
        public async Task<FarmHealthStatus> FindCurrentHealthStatusAsync(bool advancedCheck)
        {
            var mpsServices = servicePool.AllServices;

            // Must not use lazy LINQ evaluation here, as the task array must be fully evaluated before we can safely WhenAll() on it
            var serverHealthTasks = mpsServices.Select(service => FindCurrentServerHealthAsync(service, advancedCheck))
                                               .ToArray();

            await Task.WhenAll(serverHealthTasks);

            // Every task has completed after WhenAll, so Result returns at once and does not
            // block. The list order matches the order of servicePool.AllServices.
            var serverStatusList = serverHealthTasks.Select(
                    task => task.Result)
                                                    .ToList();
            return new FarmHealthStatus(farmConfig.Name, serverStatusList);
        }

        [MustUseReturnValue]
        private ServerHealthStatus GetCachedServerHealth(MPSService mpsService)
        {
            var healthy = !servicePool.isFailed(mpsService);
            LeasingStatus? leasingStatus = LeasingStatusTracker[mpsService];
            var friendlyLocationString = mpsService.ConnectionConfig.GetFriendlyLocationString();
            return new ServerHealthStatus(friendlyLocationString, healthy, leasingStatus);
        }

        [ItemNotNull, MustUseReturnValue]
        private async Task<ServerHealthStatus> FindCurrentServerHealthAsync(MPSService mpsService, bool advancedCheck)
        {
            // A server that is already marked failed has its transaction error tracing suppressed,
            // so repeated background checks of a known-down server do not flood the trace.
            var suppressErrorTracing = servicePool.isFailed(mpsService);
            var status = advancedCheck
                             ? await PerformAdvancedHealthCheck(mpsService, suppressErrorTracing)
                             : await PerformBasicHealthCheck(mpsService, suppressErrorTracing);
            return FindCurrentServerHealth(mpsService, status);
        }

        [ItemNotNull, MustUseReturnValue]
        private ServerHealthStatus FindCurrentServerHealth(MPSService mpsService, DetailedServerHealthStatus status)
        {
            var storefrontServer = mpsService.ConnectionConfig.GetFriendlyLocationString();
            var farmName = farmConfig.Name;

            // The old health and outage state must be read before markRecovered or markFailed
            // runs. Otherwise the change detection below would always compare the new state with
            // itself.
            var formerStatusHealthy = !servicePool.isFailed(mpsService);
            var formerCloudOutageMode = mpsService.InCloudOutageMode;
            if (status.Healthy)
            {
                // Server is healthy, so mark it as OK
                servicePool.markRecovered(mpsService);
            }
            else
            {
                // Server is not healthy, so mark it as unhealthy
                servicePool.markFailed(mpsService);
            }

            var healthChanged = status.Healthy != formerStatusHealthy;
            if (healthChanged)
            {
                LogXmlServiceHealthCheck(farmName, storefrontServer, status.Healthy, status.FailureDetails);
            }


            // The health message is built for every check. The healthChanged flag passed to
            // TraceEvent, together with the trace type, separates a transition from a steady
            // state.
            var message = $"Background health check: Farm {farmName} Server {storefrontServer} {(healthChanged ? "is now" : "remains")} {(status.Healthy ? "healthy" : "unhealthy")}.";
            if (status.FailureDetails != null)
            {
                message += $" Failure details: {status.FailureDetails}";
            }
            // Only a transition from healthy to unhealthy is traced as a Warning. Staying
            // unhealthy and recovering are traced as Information.
            var healthCheckProgressTraceType = !status.Healthy && formerStatusHealthy ? TraceEventType.Warning : TraceEventType.Information;
            WingTraceHelper.NetworkTracer.TraceEvent(healthCheckProgressTraceType, healthChanged, message);

            // Zone and outage fields are updated only from a successful check. An unhealthy server
            // keeps its last known zones and outage mode.
            if (status.Healthy)
            {
                // MPS 3.18+ will get these two fields from the Service Record.  They may be null if using an older MPS.
                mpsService.InCloudOutageMode = status.InCloudOutageMode ?? false;
                mpsService.ZoneIds = status.ZoneIds;

                var cloudOutageChanged = mpsService.InCloudOutageMode != formerCloudOutageMode;

                message = string.Format("Farm {0} Server {1} found belonging to zones {2}, and {3} {4}.", farmName, storefrontServer,
                                        mpsService.ZoneIds?.ToArrayString(","), cloudOutageChanged ? "is now" : "remains", mpsService.InCloudOutageMode ? "in cloud outage mode" : "not in cloud outage mode");
                // A Warning is raised only when a server enters outage mode. Leaving it is traced
                // as Information.
                var cloudOutageModeChangeTraceType = mpsService.InCloudOutageMode && !formerCloudOutageMode ? TraceEventType.Warning : TraceEventType.Information;
                WingTraceHelper.NetworkTracer.TraceEvent(cloudOutageModeChangeTraceType, cloudOutageChanged, message);
            }

            return new ServerHealthStatus(storefrontServer, status.Healthy, status.LeasingStatus);
        }

        /// <summary>
        /// Logs the health check result.
        /// </summary>
        /// <param name="farmName">The farm name.</param>
        /// <param name="serverName">The server name.</param>
        /// <param name="healthy">Indicates whether the server is healthy or not.</param>
        /// <param name="failureDetails">Failure details for unhealthy status.</param>
        private static void LogXmlServiceHealthCheck(string farmName, string serverName, bool healthy, [CanBeNull] string failureDetails)
        {
            if (healthy)
            {
                // success
                WingPrivateLogger.LogXmlServicePassedHealthCheck(farmName, serverName);
            }
            else
            {
                // failure
                WingPrivateLogger.LogXmlServiceFailedHealthCheck(farmName, serverName, failureDetails);
            }
        }

        [ItemNotNull, MustUseReturnValue]
        private async Task<DetailedServerHealthStatus> PerformBasicHealthCheck(MPSService mpsService, bool suppressErrorTracing)
        {
            var transaction = new CapabilitiesTransaction(IOConfig, mpsService)
            {
                SuppressErrorTracing = suppressErrorTracing,
                RequestLimitCount = 1
            };
            try
            {
                await transaction.TransactAsync();
                UpdateLeasingStatus(mpsService, transaction);
                // Server is healthy
                return new DetailedServerHealthStatus
                {
                    Healthy = true,
                    LeasingStatus = transaction.LeasingStatus
                };
            }
            catch (WireException ex)
            {
                // we have a problem communicating with the server. log it
                var failureDetails = ex.CreateLocalisedMessage(transaction, null);
                return new DetailedServerHealthStatus { Healthy = false, FailureDetails = failureDetails };
            }
        }

        [ItemNotNull, MustUseReturnValue]
        private async Task<DetailedServerHealthStatus> PerformAdvancedHealthCheck(MPSService mpsService, bool suppressErrorTracing)
        {
            var transaction = new ServerFarmDataTransaction(IOConfig, mpsService)
            {
                SuppressErrorTracing = suppressErrorTracing,
                RequestLimitCount = 1
            };
            try
            {
                await transaction.TransactAsync();
                UpdateLeasingStatus(mpsService, transaction);
                // MPS 3.18+ will return the server zone and cloud outage mode fields
                return new DetailedServerHealthStatus
                {
                    Healthy = true,
                    LeasingStatus = transaction.LeasingStatus,
                    ZoneIds = transaction.FarmZoneIds,
                    InCloudOutageMode = transaction.InCloudOutageMode
                };
            }
            catch (WireException ex)
            {
                // we have a problem communicating with the server. log it
                var failureDetails = ex.CreateLocalisedMessage(transaction, null);
                return new DetailedServerHealthStatus { Healthy = false, FailureDetails = failureDetails };
            }
            catch (TransactionStatusException)
            {
                // May happen while unauthenticated
                UpdateLeasingStatus(mpsService, transaction);
                return new DetailedServerHealthStatus { Healthy = false };
            }
        }

        /// <summary>
        /// Assigns the desktop, retrying on all servers in the farm until success, or zero server remain. This method
        /// implements the failover login robustness specification, under which the errors that do not cause the
        /// server to be temporarily marked as unhealthy are:
        ///   405 Method not allowed response
        ///   Bad Request errors for Assignment,
        /// and for all other timeout / low level failures, they are retried.
        /// </summary>
        public string AssignDesktop(Context ctxt, AccessToken accessToken, string internalName, string displayName)
        {
            Exception lastException = null;
            var serviceSelector = GetServiceSelector();
            MPSService mpsService = null;
            var desktopHostName = null as string;
            DesktopAssignmentTransaction transaction = null;

            var allLeasingFailures = true;
            var servicesTriedCount = 0;

            // The loop ends in one of two ways: a host name is obtained, or
            // HandleAllServicesFailed runs once the selector has no service left. That method is
            // expected to throw, because the loop has no other exit.
            while (desktopHostName == null)
            {
                bool leasingFailure = false;
                try
                {
                    mpsService = serviceSelector.getService(true);
                    //mpsService might be null when serviceSelector.isFailed(mpsService) is true.
                    //We should continue until all servers in farm are tried. We add one to servicesTriedCount when mpsService is not null.
                    if (mpsService != null)
                    {
                        var clientName = ctxt.ClientDeviceInfo.ClientName;
                        var capabilities = DiscoverCapabilities(mpsService);
                        var appProtectionCapable = false;
                        if (capabilities.Contains(MPSServiceCapabilityType.APP_PROTECTION_SUPPORTED))
                        {
                            var request = HttpContextBaseUtilities.Current.Request;
                            // The header is matched by name only, ignoring case, and only when the
                            // server advertises app protection support. The value of the header is
                            // never read.
                            if (request.Headers.AllKeys.Any(item => item.Equals("X-Obrotro-AppProtection-Capable", StringComparison.InvariantCultureIgnoreCase)))
                            {
                                appProtectionCapable = true;
                            }
                        }
                        transaction = new DesktopAssignmentTransaction(IOConfig, mpsService)
                                          {
                                              AccessConditions = ctxt.AccessConditions,
                                              AccessToken = accessToken,
                                              ClientName = clientName,
                                              NameToAssign = internalName,
                                              DesktopDisplayName = displayName,
                                              AppProtectionCapable = appProtectionCapable
                                          };

                        string clientAddress;
                        string clientAddressType;

                        if (TryGetClientAddressData(ctxt.ClientDeviceInfo, out clientAddress, out clientAddressType))
                        {
                            transaction.ClientAddress = clientAddress;
                            transaction.ClientAddressType = clientAddressType;
                        }

                        transaction.Transact();
                        desktopHostName = transaction.DesktopHostName;
                    }
                    else
                    {
                        HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);
                    }
                }
                catch (WireException wireException)
                {
                    WingTraceHelper.NetworkTracer.WriteError("assignDesktop: {0}", wireException);
                    lastException = wireException;
                    // 405 responses and bad-request assignment errors leave the server in rotation
                    // and are not logged as a service failure. They are still stored as
                    // lastException and the next server is tried.
                    if (!wireException.isEqual("HttpErrorPacket405") && !wireException.isEqual("CharlotteErrorBadRequest"))
                    {
                        serviceSelector.markFailed(mpsService);
                        LogXmlServiceFailedException(transaction, wireException);
                    }
                }
                catch (TransactionStatusException transactionStatusException)
                {
                    WingTraceHelper.NetworkTracer.WriteError("assignDesktop: {0}", transactionStatusException);
                    // Only an unspecified broker error moves on to the next server. Every other
                    // broker error is logged and rethrown at once, with no failover.
                    if (transactionStatusException.isEqual("CharlotteErrorUnspecified"))
                    {
                        lastException = transactionStatusException;
                        // IsLeasing is called on the transaction of the current attempt. When
                        // getService returns null, mpsService and transaction still hold the
                        // values from the previous attempt.
                        leasingFailure = transaction.IsLeasing();
                        LogUnspecifiedError(transaction, transactionStatusException);
                    }
                    else
                    {
                        transactionStatusException.logException(transaction);
                        throw;
                    }
                }
                finally
                {
                    // The finally block runs on success, on retryable errors and on rethrown
                    // errors, so the leasing state is recorded for every server tried.
                    UpdateLeasingStatus(mpsService, transaction);
                }

                // A null service still increments the tried count when HandleAllServicesFailed
                // returns instead of throwing.
                allLeasingFailures &= leasingFailure;
                servicesTriedCount++;
            }

            return desktopHostName;
        }

        /// <summary> Handles enumerating published apps and desktops
        /// Performs failover as per the Specification : Failover Login Robustness
        /// </summary>
        /// <param name="devInfo">Details about the device to enumerate items for.</param>
        /// <param name="accessToken">Access token of the authenticated user.</param>
        /// <param name="accessConditions">Access conditions from which request started.</param>
        /// <param name="scope">Store ID or URL segment of store to query. Null to query all stores.</param>
        /// <returns>Concrete implementation of ApplistTransaction</returns>
        public List<App> FindPublishedItemsNoDetails(DeviceInfo devInfo, AccessToken accessToken, AccessConditions accessConditions, string scope)
        {
            ApplistTransaction transaction = null;
            var transactionStatus = false;
            Exception lastException = null;
            var serviceSelector = GetServiceSelector();

            if (accessToken == null)
            {
                // The access token is checked only after the service selector has already been
                // created.
                throw new ArgumentNullException(nameof(accessToken));
            }

            MPSService mpsService = null;
            var allLeasingFailures = true;
            var servicesTriedCount = 0;

            while (!transactionStatus)
            {
                bool leasingFailure = false;
                try
                {
                    mpsService = serviceSelector.getService(true);

                    var appProtectionCapable = false;
                    if (mpsService != null)
                    {
                        var capabilities = DiscoverCapabilities(mpsService, accessToken);
                        if (capabilities.Contains(MPSServiceCapabilityType.APP_PROTECTION_SUPPORTED))
                        {
                            var request = HttpContextBaseUtilities.Current.Request;
                            if (request.Headers.AllKeys.Any(item => item.Equals("X-Obrotro-AppProtection-Capable", StringComparison.InvariantCultureIgnoreCase)))
                            {
                                appProtectionCapable = true;
                            }
                        }
                        var wildcardClientType = capabilities.Contains(MPSServiceCapabilityType.WILDCARD_CLIENT_TYPES);
                        transaction = new ApplistTransaction(IOConfig, accessToken, mpsService)
                                          {
                                              Scope = scope,
                                              ServerType = "all",
                                              AccessConditions = accessConditions,
                                              AppProtectionCapable = appProtectionCapable,
                                          };
                        transaction.RequestedClientTypes.AddRange(clientTypeStrings);
                        if (wildcardClientType)
                        {
                            // The wildcard client type pattern is added only for servers that
                            // report WILDCARD_CLIENT_TYPES, and always after the configured client
                            // type strings.
                            transaction.RequestedClientTypes.Add(AllApplicationsClientTypePattern);
                        }
                        if (streaming)
                        {
                            transaction.DesiredAttributes.Add("rade-offline-mode");
                        }
                        transaction.DesiredAttributes.Add("permissions");

                        transaction.ClientName = devInfo.ClientName;

                        string clientAddress;
                        string clientAddressType;

                        if (TryGetClientAddressData(devInfo, out clientAddress, out clientAddressType))
                        {
                            transaction.ClientAddress = clientAddress;
                            transaction.ClientAddressType = clientAddressType;
                        }

                        WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage($"Sending published resources enumeration request to broker to find users applications and desktops. {mpsService.ConnectionConfig}."));

                        transaction.Transact();
                        transactionStatus = true;
                    }
                    else
                    {
                        HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);
                    }
                }
                catch (WireException we)
                {
                    WingTraceHelper.NetworkTracer.WriteError(Tracer.FormatSupportMessage("Failed to enumerate resources due to a broker connectivity error: " + we.Message + ". Check network connectivity."));
                    WingTraceHelper.NetworkTracer.WriteError(string.Format("Failed to enumerate resources. {0}", we));
                    lastException = we;
                    serviceSelector.markFailed(mpsService);
                    LogXmlServiceFailedException(transaction, we);
                }
                catch (TransactionStatusException tse)
                {
                    WingTraceHelper.NetworkTracer.WriteError(Tracer.FormatSupportMessage("Failed to enumerate resources due to a broker error: " + tse.ErrorId + ". Check broker tracing for underlying cause."));
                    WingTraceHelper.NetworkTracer.WriteError(string.Format("Failed to enumerate resources. {0}", tse));
                    if (tse.isEqual("CharlotteErrorUnspecified"))
                    {
                        lastException = tse;
                        LogUnspecifiedError(transaction, tse);
                        leasingFailure = transaction.IsLeasing();
                    }
                    else
                    {
                        // An expired-password error marks the token before rethrowing, so callers
                        // see the password as expired. It is not retried on another server.
                        if (tse.isEqual("CharlotteErrorCredentialsMustChange"))
                        {
                            SetPasswordExpired(accessToken);
                            throw;
                        }
                        tse.logException(transaction);
                        throw;
                    }
                }
                finally
                {
                    UpdateLeasingStatus(mpsService, transaction);
                }

                allLeasingFailures &= leasingFailure;
                servicesTriedCount++;
            }

            // Remove duplicated published items based on App Name. Prefer first instance of the app
            var appList = transaction.AppData?.GroupBy(app => app.AppName)
                                     .Select(appGroup => appGroup.First())
                                     .ToList();

            // A shorter de-duplicated list means at least one AppName appeared more than once.
            // Only those names are traced.
            if (appList != null && appList.Count < transaction.AppData.Count)
            {
                var duplicatedAppNames = transaction.AppData.GroupBy(app => app.AppName).Where(appGroup => appGroup.Count() > 1).Select(appGroup => appGroup.First().AppName).ToList();
                WingTraceHelper.Tracer.WriteVerbose("FindPublishedItemsNoDetails - Duplicate Apps found: {0}", duplicatedAppNames.ToArrayString(","));
            }

            var badAppCount = transaction.BadAppsCount;

            if (appList != null && badAppCount > 0)
            {
                // Indicates retrieval of resource details has failed for some resources.
                // Typical cause of such failure is presence of deeply nested Application Groups (AGs).
                WingPrivateLogger.LogPartialEnumeration(badAppCount, (appList.Count + badAppCount));
            }

            WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage($"Published resources enumeration request to broker completed successfully returning {appList?.Count ?? 0} resources."));
            return appList;
        }
    }
}
