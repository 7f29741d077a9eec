/*
 * Resolves reconnectable sessions and launch addresses for a farm by sending transactions to its
 * XML services one at a time. When a request fails in a recoverable way, it moves on to the next
 * service the selector hands out. GetReconnectAppsAsync and GetAddress follow the same loop shape:
 * pick a service, read its discovered capabilities, build and send a transaction, then either copy
 * out the result or sort the error into retry, stop or throw. Both track whether every failed
 * attempt was a leasing failure, and both call UpdateLeasingStatus after each attempt. GetAddress
 * also narrows a set of the client's preferred zones as zone-specific failures arrive, using the
 * static zone helpers. It attaches encrypted VDA logon data, built by GetVdaLogonData and
 * EncryptVdaLogonData, when a service accepts it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Schema;
using Obrotro.DeliveryServices.Authentication.CredentialSecurity;
using Obrotro.DeliveryServices.Authentication.VdaLogonDataProvider.Interfaces;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Framework.FeatureToggle;
using Obrotro.DeliveryServices.Security.Cryptography.Algorithms;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.DeliveryServices.WingImpl.Adaptors;
using Obrotro.DeliveryServices.Web.Helpers;
using com.obrotro.wing.config;
using com.obrotro.wing.core.mpssource;
using com.obrotro.wing.core.xmlclient;
using com.obrotro.wing.core.xmlclient.transactions;
using com.obrotro.wing.core.xmlclient.transactions.nfuse;
using com.obrotro.wing.core.xmlclient.types;
using com.obrotro.wing.core.xmlclient.util;
using com.obrotro.wing.Private.Logging;
using com.obrotro.wing.types;
using com.obrotro.wing.util;
using com.obrotro.wing.util.serviceselector;
using com.obrotro.authentication.tokens;

namespace com.obrotro.wing.core.mpssourceimpl
{
    public partial class MPSFarmFacade
    {
        /// <summary>
        /// Returns the sessions the user can reconnect to, as an AppSet whose status is Complete,
        /// CompleteWithWarnings or Error. Several early exits return an empty, complete set without
        /// querying. Once querying starts, services are tried in turn until one answers or an error
        /// ends the loop.
        /// </summary>
        public async Task<AppSet> GetReconnectAppsAsync(Context ctxt, AccessToken accessToken, QueryInspectionInfo queryInfo)
        {
            // AppController farms get an empty list before any other check, so a null token is not
            // rejected for them.
            if (farmConfig.FarmType == FarmType.AppController)
            {
                WingTraceHelper.NetworkTracer.WriteVerbose("getReconnectApps: returning empty list for AppController");
                return new AppSet(new List<App>());
            }

            // succeeded means a transaction completed. finished ends the loop, and it is also set
            // by errors that stop retrying without throwing.
            bool succeeded = false;

            bool finished = false;

            Exception lastException = null;

            ReconnectTransaction reconnectTransaction = null;

            var xmlServiceSelector = GetServiceSelector();

            // Stays Complete unless a terminal error sets Error or a successful reply reports a
            // partial workspace control failure.
            QueryStatus status = QueryStatus.Complete;

            if (accessToken == null)
            {
                throw new ArgumentNullException("accessToken");
            }

            // only authenticated users (who have an AccessToken) are allowed to reconnect
            if (accessToken is GuestToken)
            {
                return new AppSet(new List<App>());
            }

            // When session transactions are disabled for this facade, no reconnect query is made
            // at all.
            if (!allowSessionTransactions)
            {
                return new AppSet(new List<App>());
            }

            // Starts true and is ANDed with each attempt's outcome, so it stays true only while
            // every counted attempt was a leasing failure. For example, leasing then leasing keeps
            // it true, while leasing then a wire error makes it false.
            bool allLeasingFailures = true;
            
            int servicesTriedCount = 0;

            do
            {
                var isLeasingFailure = false;

                MPSService mpsService = null;

                try
                {
                    // A null service means the selector has none left to offer; that case falls
                    // through to HandleAllServicesFailed below.
                    mpsService = xmlServiceSelector.getService(true);

                    if (mpsService != null)
                    {
                        // This is checked per service but depends only on the query and the farm,
                        // so a suppressed farm returns empty as soon as the first service is
                        // obtained.
                        if (SuppressReconnectQuery(queryInfo, ctxt))
                        {
                            WingTraceHelper.NetworkTracer.WriteVerbose("getReconnectApps: returning empty list for a farm that is not a member of the specified aggreation group or is a backup farm: {0}", queryInfo.AggregationGroup);

                            return new AppSet(new List<App>());
                        }

                        var capabilities = DiscoverCapabilities(mpsService, accessToken);

                        // Without extended workspace control the service cannot satisfy the two
                        // kinds of query below, so those are answered empty instead of being sent.
                        var storeSessionSupported = capabilities.Contains(MPSServiceCapabilityType.EXTENDED_WORKSPACE_CONTROL);

                        if (!storeSessionSupported && queryInfo.PreserveActiveSessionBehavior == QueryInspectionInfo.PreserveActiveSessions.Required)
                        {
                            WingTraceHelper.NetworkTracer.WriteVerbose("getReconnectApps: returning empty list for a non-extended workspace control service required to preserve active sessions");

                            return new AppSet(new List<App>());
                        }

                        // App-only session queries are refused on such services, except when the
                        // farm uses legacy workspace control or is a XenApp farm.
                        if (!storeSessionSupported 
                            && (queryInfo.IsAppSessionQuery && !farmConfig.LegacyWorkspaceControl && !Equals(farmConfig.FarmType, FarmType.XenApp)))
                        {
                            WingTraceHelper.NetworkTracer.WriteVerbose("getReconnectApps: returning empty list for a non-extended workspace control service required to query only apps");

                            return new AppSet(new List<App>());
                        }

                        var shouldusePStore = capabilities.Contains(MPSServiceCapabilityType.INCLUDE_CURRENT_ENDPOINT_SESSIONS);

                        // A fresh random device id is used only when the client needs one and the
                        // service lacks the current-endpoint-sessions capability. When the service
                        // has that capability, the client's own id is sent and the need for a
                        // random id is passed to the transaction instead.
                        string deviceIdToUse = ctxt.ClientDeviceInfo.NeedRandomId && !shouldusePStore ? CreateUniqueDeviceId() : ctxt.ClientDeviceInfo.DeviceId;

                        string clientNameToUse = ctxt.ClientDeviceInfo.ClientName;

                        bool appProtectionCapable = false;

                        if (capabilities.Contains(MPSServiceCapabilityType.APP_PROTECTION_SUPPORTED))
                        {
                            // The request headers are inspected only for services that advertise
                            // app protection. Only the presence of the header name matters,
                            // compared case-insensitively; its value is never read.
                            HttpRequestBase request = HttpContextBaseUtilities.Current.Request;
                            if (request.Headers.AllKeys.Any(item => item.Equals("X-Obrotro-AppProtection-Capable", StringComparison.InvariantCultureIgnoreCase)))
                            {
                                appProtectionCapable = true;
                            }
                        }

                        // The final argument is true only when both the endpoint-sessions
                        // capability and the client's need for a random id hold.
                        reconnectTransaction = new ReconnectTransaction(IOConfig, mpsService, accessToken, deviceIdToUse, clientNameToUse, "ica30", "all", queryInfo.ShouldRequestAllSessions, shouldusePStore && ctxt.ClientDeviceInfo.NeedRandomId)
                                                             {
                                                                 AccessConditions = ctxt.AccessConditions,
                                                                 AppProtectionCapable = appProtectionCapable
                                                             };

                        string clientIPToUse;
                        string clientAddressTypeToUse;
                        // Client address fields are set only when address data could be derived;
                        // otherwise the transaction keeps its own defaults.
                        if (TryGetClientAddressData(ctxt.ClientDeviceInfo, out clientIPToUse, out clientAddressTypeToUse))
                        {
                            reconnectTransaction.ClientAddress = clientIPToUse;
                            reconnectTransaction.ClientAddressType = clientAddressTypeToUse;
                        }

                        await reconnectTransaction.TransactAsync();

                        succeeded = true;

                        finished = true;

                        // In a do-while, continue jumps to the condition. Because finished is now
                        // true the loop exits, skipping the bookkeeping at the bottom, while the
                        // finally block still runs.
                        continue;
                    }

                    // Reached only when no service remains. It receives the last recorded error,
                    // whether all attempts were leasing failures, and how many services were
                    // tried.
                    HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);
                }
                catch (WireException e)
                {
                    WingTraceHelper.NetworkTracer.WriteError("getReconnectApps: {0}", e);

                    // These two errors end the query with Error status and no apps rather than
                    // trying another service.
                    if (e.isEqual("HttpErrorPacket405") || e.isEqual("CharlotteErrorBadRequest"))
                    {
                        finished = true;

                        status = QueryStatus.Error;

                        e.logException(reconnectTransaction);
                    }
                    else
                    {
                        // Any other wire error marks this service failed in the selector and
                        // records the error, and the loop then asks for the next service.
                        lastException = e;

                        xmlServiceSelector.markFailed(mpsService);

                        LogXmlServiceFailedException(reconnectTransaction, e);
                    }
                    

                }
                catch (TransactionStatusException e)
                {
                    WingTraceHelper.NetworkTracer.WriteError("getReconnectApps: {0}", e);
                    // Untrusted or unlicensed workspace control ends the loop with Error status,
                    // so the caller gets an empty set rather than an exception.
                    if (e.isEqual("WorkspaceControlNotTrusted"))
                    {
                        finished = true;

                        status = QueryStatus.Error;

                        e.logException(reconnectTransaction);
                    }
                    else if (e.isEqual("NotLicensed"))
                    {
                        finished = true;
                        status = QueryStatus.Error;

                        if (reconnectTransaction != null)
                        {
                            WingPrivateLogger.LogWorkspaceControlNotLicensed(e.RequestClass, reconnectTransaction.RequestUrl);
                        }
                    }
                    else if (e.isEqual("CharlotteErrorUnspecified"))
                    {
                        // An unspecified error is kept as the last error and the loop continues
                        // without marking the service failed. Whether it counts as a leasing
                        // failure is decided by the transaction.
                        lastException = e;

                        LogUnspecifiedError(reconnectTransaction, e);

                        isLeasingFailure = reconnectTransaction.IsLeasing();
                    }
                    else if (e.isEqual("CharlotteErrorCredentialsMustChange"))
                    {
                        // just pass this error up to the service; we don't want the service to retry.
                        SetPasswordExpired(accessToken);

                        throw;
                    }
                    else
                    {
                        // Any other status error is logged against the transaction and propagates,
                        // ending the query.
                        e.logException(reconnectTransaction);

                        throw;
                    }
                }
                finally
                {
                    // Runs after every attempt, whether it succeeded, will be retried or threw, so
                    // leasing state is updated from whichever transaction was built.
                    UpdateLeasingStatus(mpsService, reconnectTransaction);
                }

                allLeasingFailures &= isLeasingFailure;

                // Counts attempts that reach the end of the loop body; a success leaves through
                // continue before this line.
                servicesTriedCount++;
            } while (!finished);

            // succeeded is checked first because only a completed transaction carries a reply
            // whose partial-failure flag means anything.
            if (succeeded && reconnectTransaction.WorkspaceControlPartialFailure)
            {
                status = QueryStatus.CompleteWithWarnings;
            }
            // When the loop ended without success, the result is an empty list carrying whichever
            // status was set above.
            var apps = succeeded ? reconnectTransaction.ReconnectAppData : new List<App>();

            return new AppSet(apps, status);
        }

        /// <summary>
        /// Builds a random device id. The random string's '+' and '/' characters are swapped for
        /// '-' and '_', and its first 17 characters are appended to DEVICEID_PREFIX.
        /// </summary>
        public static string CreateUniqueDeviceId()
        {
            // 15 bytes = 120 bits = 20 base64 chars
            string randomString = RandomNumberGenerator.GetRandomString(15);

            // but we need to replace '+' and '/' with chars that are accepted by the server for device ids
            var sb = new StringBuilder(randomString);
            // Substitutes characters in place, so the length is unchanged and every other
            // character is kept as it is.
            for (int i = 0; i < sb.Length; i++)
            {
                switch (sb[i])
                {
                    case '+':
                        sb[i] = '-';
                        break;
                    case '/':
                        sb[i] = '_';
                        break;
                }
            }
            // Per the 20-character length noted above, taking 17 characters always fits; the
            // result is DEVICEID_PREFIX followed by 17 characters.
            return DEVICEID_PREFIX + sb.ToString().Substring(0, 17);
        }

        /// <summary>
        /// Returns true, suppressing the query, only when both the query and the farm name an
        /// aggregation group and either the groups differ ignoring case or the farm is a backup
        /// farm. Query "A" with farm "a", not a backup, gives false. Query "A" with farm "B" gives
        /// true. An empty group on either side gives false.
        /// </summary>
        private bool SuppressReconnectQuery(QueryInspectionInfo queryInfo, Context context)
        {
            var farmAggregationGroup = context.GetAggregationGroup(farmConfig.Name);
            return !(string.IsNullOrEmpty(queryInfo.AggregationGroup)
                    || string.IsNullOrEmpty(farmAggregationGroup))
                        && (!queryInfo.AggregationGroup.Equals(farmAggregationGroup, StringComparison.OrdinalIgnoreCase)
                            || context.IsBackupFarm(farmConfig.Name));
        }

        /// <summary>
        /// Asks the farm's XML services, one at a time, for the address at which to launch appName.
        /// It returns the server, relay, gateway and UDP addresses with tickets, the session
        /// sharing key and the service that answered. Recoverable failures move on to the next
        /// service, and fatal status errors propagate. When the selector runs dry, the exception
        /// thrown depends on what the failed attempts had in common.
        /// </summary>
        public AddressInfoSSKAndMPSService GetAddress(Context ctxt, string appName, string deviceId, string clientName, bool alternate, MPSAddressingType requestedAddressType, string friendlyName,
                                                      string hostId, string hostIdType, string sessionId, NameValuePair[] cookies, ClientType clientType,
                                                      string retryKey, LaunchOverride launchOverride, bool? isPrelaunch, bool? disableAutoLogoff, Guid? tenantId, string anonymousUserId, List<string> zoneIds)
        {
            VdaLogonData vdaLogonData;
            try
            {
                // Logon data is fetched once, before the loop, and reused for every service tried.
                vdaLogonData = GetVdaLogonData(ctxt);
            }
            catch (FasEvidenceException e)
            {
                // A FAS evidence failure is reported as the credentials-must-change status, after
                // the override token's password is marked expired. Callers therefore handle it
                // like an expiring password.
                Tracer.WriteError("GetAddress: A FAS Evidence exception was thrown:{0}", e);
                SetPasswordExpired(launchOverride.AccessToken);
                throw new TransactionStatusException("CharlotteErrorCredentialsMustChange");
            }

            // These locals are filled only by a transaction that completed, and are assembled into
            // the returned objects after the loop.
            string ticket = null;

            string gatewayAddress = null;

            XMLAddressType gatewayAddressType = null;

            string edtAddress = null;

            XMLAddressType edtAddressType = null;

            string sessionSharingKey = null;
            
            var serviceSelector = GetServiceSelector();

            string serverAddress = null;
            
            XMLAddressType serverAddressType = null;
            
            var finished = false;
            
            Exception lastException = null;
            
            // Holds the first zone-specific error met while other zones were still untried. It is
            // rethrown if the selector runs out while the outage-resilience toggle is on.
            TransactionStatusException notAvailableTransactionStatusException = null;
            
            MPSService mpsService = null;
            
            MPSAuthTicket mpsAuthTicket = null;

            string launchReferenceTag = null;

            AddressTransaction addressTransaction = null;

            string websocketPort = null;

            bool rendezvousEnabled = false;

            string vdaAuthInfo = null;

            string zoneUid = null, zoneName = null;

            XMLUdpAddressPreference udpAddressPreference = null;

            string udpCgpServerAddress = null;

            XMLAddressType udpCgpServerAddressType = null;

            string udpDtlsServerAddress = null;

            XMLAddressType udpDtlsServerAddressType = null;

            string udpIcaServerAddress = null;

            XMLAddressType udpIcaServerAddressType = null;

            string udpHtmlServerAddress = null;

            XMLAddressType udpHtmlServerAddressType = null;

            bool appProtectionKeyLoggingRequired = false;
            
            bool appProtectionScreenCaptureRequired = false;
            
            // Uses the same AND pattern as the reconnect loop: it stays true while every counted
            // attempt was a leasing failure. If the selector yields no service at all, it is still
            // true, and the method throws LeasingException.
            var serviceBunchWhereAllFailedWithLeasing = true;
            
            // Counts attempts that reach the end of the loop body, including the successful one;
            // skipped services are not counted.
            var launchAttemptCount = 0;
            
            WriteMissingCcWarningIfNecessary(zoneIds);
            
            // These are the clients preferred zones. We keep track of incomplete launch attempts so we only launch if there is
            // a controller in each zone. In case outages affect us, we progressively drop zones for controllers reachable through 
            // failed launch attempts. 
            var untriedZoneIds = zoneIds != null ? new HashSet<string>(zoneIds) : null;
            
            // Logs the full allowed list and then the currently available subset. Later attempts
            // draw from these in an order set by the selector and its failure marks.
            WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage($"Launch will try a subsequence (depending on availability and responses) of the following {serviceSelector.AllowedServices.Count()} services:{Environment.NewLine}{string.Join(Environment.NewLine, serviceSelector.AllowedServices.Select(ServiceToString))}"));
            WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage($"Assuming service availability remains as now, launch will try a subsequence of the following {serviceSelector.AvailableServices.Count()} available services:{Environment.NewLine}{serviceSelector.AvailableServices.ToArrayString(Environment.NewLine)}"));

            while (!finished)
            {
                var isLeasingFailure = false;

                try
                {
                    // A null result means no service remains, which leads to the throwing branch
                    // below.
                    mpsService = serviceSelector.getService(true);
                    
                    if (mpsService != null)
                    {
                        // A service that reaches none of the untried zones is skipped through
                        // continue. The finally block still runs, but the skipped service neither
                        // counts as an attempt nor changes the leasing flag.
                        if (!MatchZones(servicePool, mpsService, untriedZoneIds))
                        {
                            WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage($"Skipping service {mpsService} because it lacks connectivity to any of the {untriedZoneIds?.Count} untried zones {untriedZoneIds?.ToArrayString(",")}."));
                            continue;
                        }
                        WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage($"Service {mpsService} has connectivity to some of the {untriedZoneIds?.Count} untried zones {untriedZoneIds?.ToArrayString(",")}."));

                        EncryptedVdaLogonData encryptedVdaLogonData = null;

                        // Encrypted logon data goes only to services that advertise acceptance of
                        // remote credentials. Other services get the launch request without it,
                        // after a log entry naming their location.
                        if (vdaLogonData != null)
                        {
                            if (DiscoverCapabilities(mpsService).Contains(MPSServiceCapabilityType.ACCEPT_REMOTE_CREDENTIALS))
                            {
                                encryptedVdaLogonData = EncryptVdaLogonData(vdaLogonData);
                            }
                            else
                            {
                                LogVdaLogonDataNotAccepted(mpsService.ConnectionConfig.GetFriendlyLocationString());
                            }
                        }

                        var capabilities = DiscoverCapabilities(mpsService);

                        // If the service cannot do anonymous prelaunch and any of the four
                        // prelaunch or anonymous parameters is set, a ResourceUseException is
                        // thrown. It is not one of the caught types, so no other service is tried.
                        if (!capabilities.Contains(MPSServiceCapabilityType.PRELAUNCH_ANONYMOUS))
                        {
                            if ((isPrelaunch != null) || (disableAutoLogoff != null) || (tenantId != null) || anonymousUserId != null)
                            {
                                Tracer.WriteError("GetAddress: Anonymous prelaunch is not supported by HostID:{0}, AppName:{1}", hostId, appName);
                                throw new ResourceUseException("Resource does not support anonymous prelaunch", appName);
                            }
                        }

                        // As in the reconnect path, the header is checked only for services
                        // advertising app protection, and only its presence counts.
                        bool appProtectionCapableHeader = false;
                        
                        if (capabilities.Contains(MPSServiceCapabilityType.APP_PROTECTION_SUPPORTED))
                        {
                            HttpRequestBase request = HttpContextBaseUtilities.Current.Request;
                            if (request.Headers.AllKeys.Any(item => item.Equals("X-Obrotro-AppProtection-Capable", StringComparison.InvariantCultureIgnoreCase)))
                            {
                                appProtectionCapableHeader = true;
                            }
                        }

                        // The transaction carries the request parameters as given, plus the global
                        // no-load-bias setting and the zone preferences read from the current HTTP
                        // context.
                        addressTransaction = new AddressTransaction(IOConfig, mpsService, requestedAddressType.ToString())
                                                 {
                                                     UseAlternateAddress = alternate,
                                                     DeviceId = deviceId,
                                                     ClientName = clientName,
                                                     NameToResolve = appName,
                                                     IsNoLoadBias = globalConfig.IsNoLoadBias,
                                                     ResourceFriendlyName = friendlyName,
                                                     HostId = hostId,
                                                     HostIdType = hostIdType,
                                                     SessionId = sessionId,
                                                     ClientCookies = cookies,
                                                     ClientType = clientType,
                                                     RetryKey = retryKey,
                                                     LaunchOverride = launchOverride,
                                                     AccessConditions = ctxt.AccessConditions,
                                                     EncryptedVdaLogonData = encryptedVdaLogonData,
                                                     IsPrelaunch = isPrelaunch,
                                                     DisableAutoLogoff = disableAutoLogoff,
                                                     TenantId = tenantId,
                                                     AnonymousUserId = anonymousUserId,
                                                     ClientZoneNames = ZonesPreferenceUtils.GetZonePreferencesFromCurrentHttpContext(),
                                                     AppProtectionCapable = appProtectionCapableHeader
                                                 };

                        string clientIP;
                        string clientAddressType;
                        if (TryGetClientAddressData(ctxt.ClientDeviceInfo, out clientIP, out clientAddressType))
                        {
                            addressTransaction.ClientAddress = clientIP;
                            addressTransaction.ClientAddressType = clientAddressType;
                        }

                        // This call is synchronous here. If it throws, none of the assignments
                        // below run, so the locals keep no partial results from a failed service.
                        addressTransaction.Transact();

                        ticket = addressTransaction.TicketTag;

                        edtAddress = addressTransaction.SslRelayAddress;
                        
                        edtAddressType = addressTransaction.SslRelayAddressType;
                        
                        serverAddress = addressTransaction.ServerAddress;
                        
                        serverAddressType = addressTransaction.ServerAddressType;
                        
                        gatewayAddress = addressTransaction.CgpAddress;
                        
                        gatewayAddressType = addressTransaction.CgpAddressType;
                        
                        sessionSharingKey = addressTransaction.SessionSharingKey;

                        websocketPort = addressTransaction.WebSocketPort;

                        launchReferenceTag = addressTransaction.LaunchReference;

                        mpsAuthTicket = addressTransaction.Ticket;

                        zoneUid = addressTransaction.ZoneUid;

                        zoneName = addressTransaction.ZoneName;

                        rendezvousEnabled = addressTransaction.RendezvousEnabled;

                        vdaAuthInfo = addressTransaction.VdaAuthInfo;

                        udpAddressPreference = addressTransaction.UdpAddressPreference;
                        
                        udpCgpServerAddress = addressTransaction.UdpCgpServerAddress;
                        
                        udpCgpServerAddressType = addressTransaction.UdpCgpServerAddressType;
                        
                        udpDtlsServerAddress = addressTransaction.UdpDtlsServerAddress;
                        
                        udpDtlsServerAddressType = addressTransaction.UdpDtlsServerAddressType;
                        
                        udpIcaServerAddress = addressTransaction.UdpIcaServerAddress;
                        
                        udpIcaServerAddressType = addressTransaction.UdpIcaServerAddressType;
                        
                        udpHtmlServerAddress = addressTransaction.UdpHtmlServerAddress;
                        
                        udpHtmlServerAddressType = addressTransaction.UdpHtmlServerAddressType;

                        appProtectionKeyLoggingRequired = addressTransaction.AppProtectionKeyLoggingRequired;
                        
                        appProtectionScreenCaptureRequired = addressTransaction.AppProtectionScreenCaptureRequired;

                        // Setting finished ends the while loop after the finally block and the
                        // attempt bookkeeping below have run.
                        finished = true;
                    }
                    else
                    {
                        // With the outage-resilience toggle on and a zone-specific error recorded,
                        // that first error is logged and rethrown in place of the generic failures
                        // below.
                        if (FeatureToggleState.IsFeatureToggleEnabled("Obrotro.StoreFront.ControllerOutageResilience") && notAvailableTransactionStatusException != null)
                        {
                            WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage($"All {launchAttemptCount} launch requests were unsuccessful."));
                            notAvailableTransactionStatusException.logException(addressTransaction);
                            throw notAvailableTransactionStatusException;                            
                        }
                        
                        var farmName = farmConfig.Name;
                        
                        // If every counted attempt failed with a leasing-mode unspecified error, a
                        // LeasingException naming the farm is thrown.
                        if (serviceBunchWhereAllFailedWithLeasing)
                        {
                            Tracer.WriteVerbose("GetAddress: Failed to get anything but unspecified leasing mode error responses from {0}", farmName);
                            throw new LeasingException(farmName);
                        }
                            
                        // Otherwise the failures were mixed, and the last recorded error becomes
                        // the inner exception of the unavailable-source error.
                        WingPrivateLogger.LogAllXmlServicesFailed(farmName, launchAttemptCount);
                        throw new SourceUnavailableException(MPSSourceLocaliser.GetAllXmlServicesFailedMessage(farmName), lastException);
                    }
                }
                catch (WireException e)
                {
                    // something went wrong, but we might be able to fall back to another service if we have one
                    WingTraceHelper.NetworkTracer.WriteError("getAddress: {0}", e);

                    // A wire error marks the service failed in the selector and records the error,
                    // and the loop then asks for another service.
                    lastException = e;

                    serviceSelector.markFailed(mpsService);

                    LogXmlServiceFailedException(addressTransaction, e);
                }
                catch (TransactionStatusException e)  // here we handle the error code from the xml service
                {
                    // RetryRequired is logged only as a warning because it becomes a
                    // RetryRequiredException below. Every other status error is logged with its
                    // message and id.
                    if (e.isEqual("RetryRequired"))
                    {
                        WingTraceHelper.NetworkTracer.WriteWarning(Tracer.FormatSupportMessage($"Broker responded to request for address with RetryRequired. Consult the broker logs for more details."));
                    }
                    else
                    {
                        WingTraceHelper.NetworkTracer.WriteError(Tracer.FormatSupportMessage($"Launch request to {mpsService} responded with error {e.Message} - {e.ErrorId}"));
                        WingTraceHelper.NetworkTracer.WriteVerbose($"getAddress: {e}");
                    }

                    if (e.isEqual("CharlotteErrorUnspecified"))
                    {
                        // An unspecified error either counts as a leasing failure, keeping the
                        // all-leasing flag true, or becomes the last error. In both cases the loop
                        // asks for another service without marking this one failed.
                        if (addressTransaction.IsLeasing())
                        {
                            isLeasingFailure = true;

                            WingPrivateLogger.LogLeasingModePreventingLaunch(addressTransaction.ObrotroServer);
                        }
                        else
                        {
                            lastException = e;

                            LogXmlServiceTriedException(addressTransaction, e);
                        }
                    }
                    else if (e.isEqual("CharlotteErrorCredentialsMustChange"))
                    {
                        // This type of error indicates that the users credentials will 
                        // expire soon and he will be asked to change his password.
                        // By returning this error to client and informing him that he needs to change his password,
                        // we enable client to change his password, so that he'll be able to use our web site without interruptions.

                        SetPasswordExpired(launchOverride.AccessToken);

                        throw;
                    }
                    else if (e.isEqual("Disallowed"))
                    {
                        // Disallowed propagates unchanged, with no further logging here.
                        throw;
                    }
                    else if (e.isEqual("RetryRequired"))
                    {
                        // Add retry counter info 
                        var retryException = new RetryRequiredException(e);
                        // The delay hint is optional and is copied only when present. The reason
                        // and key are copied as they are, even if null, so the caller can retry
                        // with the returned key.
                        var retryDelayHint = (int?)e.getProperty("RetryDelayHint");
                        if (retryDelayHint.HasValue)
                        {
                            retryException.RetryDelayHint = retryDelayHint.Value;
                        }

                        retryException.RetryReason = (string)e.getProperty("RetryReason");
                        retryException.RetryKey = (string)e.getProperty("RetryKey");
                        throw retryException;
                    }
                    else if (e.isEqual("NotLicensed"))
                    {
                        // The request URL is logged only when a transaction was built; otherwise
                        // an empty string is used.
                        string requestUrl = addressTransaction != null ? addressTransaction.RequestUrl : string.Empty;
                        WingPrivateLogger.LogLaunchingNotLicensed(friendlyName, requestUrl, e.RequestClass);

                        throw;
                    }
                    else if (FeatureToggleState.IsFeatureToggleEnabled("Obrotro.StoreFront.ControllerOutageResilience") && IsErrorZoneSpecific(e) && mpsService.ZoneIds != null && untriedZoneIds != null )
                    {
                        // Removes the zones this service reaches and, unless the service is in
                        // cloud outage mode, every zone still reached by a healthy service. What
                        // remains are zones with no working controller.
                        RemoveZonesReachableByService(untriedZoneIds, mpsService, servicePool);

                        // If any zones remain, the loop continues and keeps the first such error
                        // for the all-failed case; if none remain, this error is logged and
                        // rethrown.
                        if (untriedZoneIds.Any())
                        {
                            WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage($"Launch request to {mpsService} responded with error {e.Message}. The error could be zone specific. Launch will try any controllers in remaining {untriedZoneIds.Count} zones {untriedZoneIds.ToArrayString(",")}."));
                            if (notAvailableTransactionStatusException == null)
                            {
                                notAvailableTransactionStatusException = e;
                            }
                        }
                        else
                        {
                            e.logException(addressTransaction);
                            throw;
                        }
                    }
                    else
                    {
                        // Nothing to do. Other possibly recoverable errors
                        // were caught already. e must signal a fatal condition.
                        e.logException(addressTransaction);
                        throw;
                    }
                }
                finally
                {
                    // Runs after every attempt, including skipped services, thrown errors and the
                    // success.
                    UpdateLeasingStatus(mpsService, addressTransaction);
                }
                
                serviceBunchWhereAllFailedWithLeasing &= isLeasingFailure;
                
                launchAttemptCount++;
            }

            // The successful attempt is counted too, so one is subtracted. Two failures followed
            // by a success give a count of 3 and report 2 unsuccessful requests.
            WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage($"Launch request to {mpsService} successful. This follows {launchAttemptCount-1} unsuccessful requests to other services."));
            var addressInfo = new AddressInfo(serverAddress, serverAddressType, edtAddress,edtAddressType,ticket,gatewayAddress,gatewayAddressType,mpsService.ConnectionConfig, websocketPort, udpAddressPreference, udpCgpServerAddress, udpCgpServerAddressType,
                                             udpDtlsServerAddress, udpDtlsServerAddressType, udpIcaServerAddress, udpIcaServerAddressType, udpHtmlServerAddress, udpHtmlServerAddressType, rendezvousEnabled)
                                {
                                    ZoneUid = zoneUid,
                                    ZoneName = zoneName,
                                    VdaAuthInfo = vdaAuthInfo
                                };

            // The app protection flags are read straight from the last transaction, which on this
            // path is the one that succeeded.
            return new AddressInfoSSKAndMPSService(addressInfo, mpsService, sessionSharingKey)
                       {
                           LaunchReference = launchReferenceTag,
                           Ticket = mpsAuthTicket,
                           AppProtectionKeyLogging = addressTransaction.AppProtectionKeyLoggingRequired,
                           AppProtectionScreenCapture = addressTransaction.AppProtectionScreenCaptureRequired
                       };
        }

        /// <summary>
        /// A zone counts as in outage when no service in the pool is at once unfailed, outside
        /// cloud outage mode and listing that zone. If the only service listing Z1 is marked
        /// failed, Z1 is in outage; one healthy service listing it means it is not.
        /// </summary>
        private static bool IsZoneInOutage(ServicePool<MPSService> allServices, string zone)
        {
            return !allServices.AllServices.Any(mps => !allServices.isFailed(mps)
                                                       && !mps.InCloudOutageMode
                                                       && !CollectionUtils.IsNullOrEmpty(mps.ZoneIds)
                                                       && mps.ZoneIds.Contains(zone)
                                               );
        }

        // returns true if we removed any element of zones 
        private static bool RemoveZonesReachableByService(HashSet<string> zones, MPSService mpsService, ServicePool<MPSService> pool)
        {
            // Collects whether either removal step took anything out of the set.
            var changed = false;
            
            // The caller has already checked that ZoneIds is not null. HashSet.Remove returns
            // false for zones already gone, so repeated zones do nothing.
            foreach (var mpsZone in mpsService.ZoneIds)
            {
                changed |= zones.Remove(mpsZone);
            }
            
            if (!mpsService.InCloudOutageMode)
            {
                // For example, with untried {Z1, Z2, Z3}, a service reaching {Z1}, a healthy
                // service reaching Z2 and none reaching Z3, the set ends as {Z3}.
                changed |= zones.RemoveWhere(zone => !IsZoneInOutage(pool, zone)) > 0;
            }
            
            return changed;
        }
            
        private bool IsErrorZoneSpecific(TransactionStatusException tse)
        {
            // Only NoAvailableWorkstation counts as zone-specific; every other status error is
            // treated as independent of zones.
            return tse.isEqual("NoAvailableWorkstation");
        }

        private VdaLogonData GetVdaLogonData(Context context)
        {
            // A provider is looked up by its configured name only when the context and global
            // config exist and the name is not blank; otherwise no provider is used.
            var vdaLogonDataProvider = context != null && globalConfig != null && !string.IsNullOrWhiteSpace(globalConfig.VdaLogonDataProviderName)
                                           ? ServiceLocation.GetInstanceOrDefault<IVdaLogonDataProvider>(globalConfig.VdaLogonDataProviderName)
                                           : null;

            if (vdaLogonDataProvider == null)
            {
                WingTraceHelper.LaunchTracer.WriteVerbose("No Vda logon data provider was found for providing FAS evidence");
                return null;
            }

            WingTraceHelper.LaunchTracer.WriteVerbose("Using Vda logon data provider for FAS evidence: {0}", globalConfig.VdaLogonDataProviderName);
            // The provider receives the context's claims principal and the current HTTP context,
            // and may return null to mean no evidence.
            var logonData = vdaLogonDataProvider.GetVdaLogonData(context.ClaimsPrincipal, HttpContextBaseUtilities.Current);

            if (logonData != null)
            {
                return logonData;
            }

            WingTraceHelper.LaunchTracer.WriteVerbose("Vda logon data provider for FAS evidence provided no data.");
            return null;
        }

        /// <summary>
        /// Returns null when there is no data, no account information or an encryption error. The
        /// caller then sends the launch request without logon data instead of failing.
        /// </summary>
        private static EncryptedVdaLogonData EncryptVdaLogonData(VdaLogonData vdaLogonData)
        {
            if (vdaLogonData == null)
            {
                WingTraceHelper.LaunchTracer.WriteVerbose("EncryptVdaLogonData - No data was provided to encrypt.");
                return null;
            }

            if (vdaLogonData.AccountInfo == null)
            {
                WingTraceHelper.LaunchTracer.WriteVerbose("EncryptVdaLogonData - No user information data was provided.");
                return null;
            }

            try
            {
                // A new ticket is created for each call and used to encrypt the data. The ticket
                // is sent alongside the encrypted bytes and its hash, both encoded as base64 text.
                var ticket = CredentialSecurity.CreateTicket();
                var encryptedVdaLogonData = new EncryptedVdaLogonData
                {
                    AccountInfo = vdaLogonData.AccountInfo,
                    EncryptedData = CredentialSecurity.Encrypt(ticket, vdaLogonData.Data).ToBase64(),
                    EncryptedDataEncoding = Base64EncodingLabel,
                    LogonDataType = vdaLogonData.DataType,
                    Ticket = ticket,
                    TicketHash = CredentialSecurity.HashTicket(ticket).ToBase64()
                };

                WingTraceHelper.LaunchTracer.WriteVerbose("EncryptVdaLogonData - Encrypted Vda logon Data was provided");
                return encryptedVdaLogonData;
            }
            catch (CredentialSecurityException e)
            {
                // Errors from the credential security layer are logged and turned into a null
                // result, so the launch can go ahead without the data.
                WingTraceHelper.LaunchTracer.WriteError("EncryptVdaLogonData - Error creating encrypted Vda logon data: {0}", e);
                return null;
            }
        }
    }
}
