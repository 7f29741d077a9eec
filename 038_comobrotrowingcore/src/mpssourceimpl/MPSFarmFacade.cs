using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Obrotro.DeliveryServices.Authentication.CredentialSecurity;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Web.Helpers;
using Obrotro.DeliveryServices.WingImpl.Adaptors;
using com.obrotro.authentication.tokens;
using com.obrotro.wi.config;
using com.obrotro.wi.security;
using com.obrotro.wi.types;
using com.obrotro.wing;
using com.obrotro.wing.config;
using com.obrotro.wing.core;
using com.obrotro.wing.core.mpssource;
using com.obrotro.wing.core.xmlclient;
using com.obrotro.wing.core.xmlclient.transactions;
using com.obrotro.wing.core.xmlclient.transactions.admin;
using com.obrotro.wing.core.xmlclient.transactions.nfuse;
using com.obrotro.wing.core.xmlclient.types;
using com.obrotro.wing.platformservices;
using com.obrotro.wing.types;
using com.obrotro.wing.util;
using com.obrotro.wing.util.leasing;
using com.obrotro.wing.util.serviceselector;
using Private.Logging;
using nft = com.obrotro.wing.core.xmlclient.transactions.nfuse;
using xt = com.obrotro.wing.core.xmlclient.types;

namespace com.obrotro.wing.core.mpssourceimpl
{
	public partial class MPSFarmFacade { // client-facing facade around all the operations we're performing on mps/xml brokers
		private IOConfig								IOConfig { get; set; }
		private readonly MPSFarmConfig					farmConfig;
		private readonly GlobalConfiguration			globalConfig;
		
		private readonly ServicePool<MPSService>		servicePool;

		private readonly string[] clientTypeStrings;

		private readonly bool allowSessionTransactions;

		private readonly bool streaming;

        private const string AllApplicationsClientTypePattern = @"application/*";
        private bool? isWorkflowSupported = null;

        private const string DEVICEID_PREFIX = "SF_";
        private const string Base64EncodingLabel = "Base64";

        static readonly Tracer Tracer = WingTraceHelper.NetworkTracer;

        public MPSFarmFacade(MPSFarmConfig farmConfig, GlobalConfiguration globalConfig, StaticEnvironmentAdaptor env, 
			Func<MPSService, bool> isAllowed) {
			if (farmConfig == null) {
				throw new ArgumentNullException("farmConfig");
			}

			if (globalConfig == null) {
				throw new ArgumentNullException("globalConfig");
			}

			if (env == null) { 
				throw new ArgumentNullException("env");
			}

			this.farmConfig = farmConfig;
			this.globalConfig = globalConfig;

            var clientTypes = new List<ClientType>(globalConfig.ClientTypes);

            // A configuration with only RDP sends "rdp" plus "content" and no "ica30". Any other
            // mix takes the else branch, even when RDP is one of several types.
            if (clientTypes.Contains(ClientType.RDP) && clientTypes.Count == 1)
            {
                // RDP protocol only - send the client type RDP until we find a better solution supporting tabbed RDP from a native, content protocol, and clean RDP.
                clientTypeStrings = new List<string>() { "rdp", "content" }.ToArray();
            }
            else
            {
                var clientTypesList = new List<string>();
                // RDP alongside other types is requested as "ica30", so RDP never appears in the
                // list outside the RDP-only case.
                if (clientTypes.Contains(ClientType.ICA_30) || clientTypes.Contains(ClientType.RDP))
                {
                    clientTypesList.Add("ica30");
                }

                if (clientTypes.Contains(ClientType.RADE))
                {
                    clientTypesList.Add("rade");
                }
                // "content" is always in the list, whatever client types are configured.
                clientTypesList.Add("content");
                clientTypeStrings = clientTypesList.ToArray();
            }

            // Session transactions follow ICA_30 alone. With RDP or RADE only, GetReconnectApps
            // returns an empty set without contacting a broker.
            allowSessionTransactions = clientTypes.Contains(ClientType.ICA_30);

			streaming = clientTypes.Contains(ClientType.RADE);

			try {
				IOConfig = new IOConfig(globalConfig, env);

				// With no connections configured, servicePool and LeasingStatusTracker stay null,
				// and LeasingStatus then reports OK.
				if (farmConfig.Connections.Count > 0) {
					var connConfigs = (from c in farmConfig.Connections
					           		   select new MPSServiceImpl(c)).ToList();

					// setup a service selector and use it to idenitify a proper mps for the transaction
					var serviceSelectorType = farmConfig.UseLoadBalancing ?
						ServiceSelectorType.ROUND_ROBIN :
						ServiceSelectorType.FAILOVER;
					               		
					this.LeasingStatusTracker = new LeasingStatusTracker<MPSService>(globalConfig.LeasingConfiguration, connConfigs);

					// When background health checks poll, the all-failed bypass uses the
					// per-server duration, so recovered servers are picked up on that cadence
					// rather than after the longer all-failed wait.
					var allFailedBypassTime = globalConfig.BackgroundHealthCheckPollingEnabled ? farmConfig.FailedServerBypassDuration : farmConfig.AllFailedBypassDuration;
					this.servicePool = new ServicePool<MPSService>(serviceSelectorType, connConfigs, farmConfig.FailedServerBypassDuration, allFailedBypassTime, 
						isAllowed, this.LeasingStatusTracker, farmConfig.MaxFailedServersPerRequest);    
				}
			}
			catch (ArgumentException) {
				// An ArgumentException from IOConfig or pool setup is rethrown as a configuration
				// error naming the farm. The original exception is not kept.
				throw new com.obrotro.wi.config.ConfigurationException(MPSSourceLocaliser.GetInvalidFarmConfigMessage(farmConfig.Name));
			}

        }

        /// <summary>
        /// Decides whether a connector may serve an app in the given zones. A connector without
        /// zones, or an app without zones, always matches.
        /// </summary>
        public static bool MatchZones(ServicePool<MPSService> allServices, MPSService service, IEnumerable<string> appZones)
        {
            if (null == service)
            {
                Tracer.WriteError("MatchZones : null service ");
                return false;
            }

            //MPS service check
			var connectorZones = service.ZoneIds;
            if (CollectionUtils.IsNullOrEmpty(connectorZones) || CollectionUtils.IsNullOrEmpty(appZones))
            {
                Tracer.WriteVerbose("MatchZones : legacy app or legacy controller ");
                return true;
            }

            Tracer.WriteVerbose("MatchZones : checking connector {0} [ {1} ] and app zone {2}", 
                connectorZones.ToArrayString(","), 
                service.InCloudOutageMode ? "LHC" : "online", 
                appZones.ToArrayString(","));

            // get a flag to check if any zone is offline, to skip LHC Connectors
            // if there are any online connector for these zones
            foreach (var zone in appZones)
            {
                // An online zone accepts any connector not in cloud outage (LHC) mode. LHC
                // connectors are passed over while an online path exists.
                var isInOutage = IsZoneInOutage(allServices, zone);
                if (!isInOutage)
                {
                    if (service.InCloudOutageMode)
                    {
                        continue;
                    }

                    return true;
                }

				//check if app zone in connector zone list
                if (connectorZones.Contains(zone))
                {
                    return true;
                }
            }

            // This fallback is reached only when no zone decided. If a live connector is
            // configured for the app's zones, the connector is rejected here.
            if (!PreferredCcConfigured(allServices, appZones))
            {
                if (!service.InCloudOutageMode)
                {
                    return true;
                }

                // An LHC connector is used only when every service in the pool is failed or in
                // outage mode.
                if (allServices.AllServices.All(mps => allServices.isFailed(mps) || mps.InCloudOutageMode))
                {
                    // all controllers in all zones are offline - fall through to using the LHC CC
                    return true;
                }
            }

            return false;
		}

		/// <summary>
		/// Check if at least one connector is configured for the zone
		/// </summary>
		/// <param name="allServices">All delivery controllers</param>
		/// <param name="appZones">list of zone Ids</param>
		/// <returns>true if one connector configured for the zone(s)</returns>
		private static bool PreferredCcConfigured(ServicePool<MPSService> allServices, IEnumerable<string> appZones)
		{
			// Failed connectors do not count, so a zone whose only connector has failed is treated
			// as having none configured.
			return allServices.AllServices.Any(mps => !allServices.isFailed(mps) && !CollectionUtils.IsNullOrEmpty(mps.ZoneIds) && mps.ZoneIds.Intersect(appZones).Any());
		}

		/// <summary>
		/// This is static, so it is shared by every facade in the process. A zone is reported to
		/// the private log once per process, not once per farm.
		/// </summary>
		private static readonly ConcurrentBag<string> allMissingZoneIds = new ConcurrentBag<string>();
		private void WriteMissingCcWarningIfNecessary(List<string> appZones)
		{
			if (CollectionUtils.IsNullOrEmpty(appZones))
			{
				return;
			}

			// The warning applies only when at least one live connector declares zones. Farms
			// without zone-aware connectors never warn.
			if (this.servicePool.AllServices.All(mps => this.servicePool.isFailed(mps) || CollectionUtils.IsNullOrEmpty(mps.ZoneIds)))
			{
				return;
			}

			if (!PreferredCcConfigured(this.servicePool, appZones))
			{
				WingTraceHelper.LaunchTracer.WriteInformation(
					Tracer.FormatSupportMessage(@"WriteMissingCcWarningIfNecessary - Connectors for zone " + appZones.ToArrayString(",") + @" are not found from Store Controller list. Check StoreFront Delivery Controller connector configuration.")
				);

				// Check whether missing controllers have already been logged, unless the set of missing zone has changed
				if (appZones.Except(allMissingZoneIds).Any())
				{
					WingPrivateLogger.LogRequiredZonesFailedOrMissingFromConfiguration(appZones.ToArrayString(","));
					appZones.Except(allMissingZoneIds).ToList().ForEach(zone => { allMissingZoneIds.Add(zone); });
				}
			}
		}

        public LeasingStatusTracker<MPSService> LeasingStatusTracker { get; private set; }

        public LeasingStatus LeasingStatus
        {
            get
            {
                if (this.LeasingStatusTracker != null)
                {
                    return this.LeasingStatusTracker.GetBestStatus();
                }

                // With no tracker, which means no connections were configured, the status defaults
                // to OK.
                return LeasingStatus.OK;
            }
        }

        /// <summary>
        /// Return the wing.AccessTokenValidity state for a given authentication token.
        /// </summary>
        /// <param name="accessToken">token to check</param>
        /// <returns>token expiration state</returns>
        public AccessTokenValidity CheckAccessTokenWithExpiry(AccessToken accessToken)
        {
            return CheckAccessTokenImpl(new MPSAccessTokenCheckWithExpiry("checkAccessTokenWithExpiry", accessToken, this));
        }

        /// <summary>
        /// Asynchronously return the wing.AccessTokenValidity state for a given authentication token.
        /// </summary>
        /// <param name="accessToken">token to check</param>
        /// <returns>token expiration state</returns>
        public async Task<AccessTokenValidity> CheckAccessTokenWithExpiryAsync(AccessToken accessToken)
        {
            var result = await CheckAccessTokenImplAsync(new MPSAccessTokenCheckWithExpiry("checkAccessTokenWithExpiry", accessToken, this));
            return  result;
        }

        /// <summary>
        /// Return the wing.AccessTokenValidity (indicating if a token is active) and account information for a given authentication token.
        /// </summary>
        /// <param name="accessToken">token to check</param>
        /// <returns>account information</returns>
        public AccessTokenValidity CheckAccessTokenWithAccountInfo(SIDBasedToken accessToken)
        {
            return CheckAccessTokenImpl(new MPSAccessTokenCheckWithAccountInfo("checkAccessTokenWithAccountInfo", (SIDBasedToken)accessToken, this));
        }

        /// <summary>
        /// Asynchronously return the wing.AccessTokenValidity (indicating if a token is active) and account information for a given authentication token.
        /// </summary>
        /// <param name="accessToken">token to check</param>
        /// <returns>account information</returns>
        public async Task<AccessTokenValidity> CheckAccessTokenWithAccountInfoAsync(SIDBasedToken accessToken)
        {
            var result = await CheckAccessTokenImplAsync(new MPSAccessTokenCheckWithAccountInfo("checkAccessTokenWithAccountInfo", (SIDBasedToken)accessToken, this));
            return result;
        }

        /// <summary>
        /// Attempt to fill in the userNameHandle and userSidHandle attributes of the token, given that we have already obtained either the username or sid.
        /// </summary>
        /// <param name="token">a username or sid based token</param>
        /// <returns>the access token validity state; PasswordBasedTokens will NEVER be updated by this method</returns>
        public async Task<AccessTokenValidity> GetFillInUserIdentityInfo(SIDBasedToken token)
        {
            // Only SID or user-name tokens can be filled in. Passing a PasswordBasedToken always
            // throws.
            if (token is PasswordBasedToken)
            {
                // Can't do this for PasswordBasedToken, because WI never supplies credentials in PasswordBasedToken, and 
                // using the XML broker's credentials instead could have weird results.
                throw new ArgumentOutOfRangeException("token");
            }
            var result = await CheckAccessTokenImplAsync(new FillInUserIdentityInfo("FillInUserIdentityInfo", (SIDBasedToken)token, this));
            return result;
        }
		
		/// <summary>
		/// Retrieve the full account information for the given accounts from the farm's XML services.
		/// </summary>
		/// <param name="accountInfos">accounts to look up</param>
		/// <returns>the full account information for each account</returns>
		public Dictionary<AccountInformation, FullAccountInfo> GetFullAccountInfo(IEnumerable<AccountInformation> accountInfos)
		{
			// Tries services until one returns a result. An exhausted selector throws
			// SourceUnavailableException, so the loop never ends with null.
			ServiceSelector<MPSService> xmlServiceSelector = GetServiceSelector();
			MPSService mpsService = null;
			Dictionary<AccountInformation, FullAccountInfo> result = null;
			AccountInfoTransaction at = null;

			for (int servicesTriedCount = 0; result == null; servicesTriedCount++)
			{
				try
				{
					mpsService = xmlServiceSelector.getService(allowVerboseClientErrors: true);
					if (mpsService != null)
					{
						at = new AccountInfoTransaction(IOConfig, mpsService, null,
								accountInfos);

						at.Transact();

						LogAccountLookupErrors(at, mpsService.ConnectionConfig.GetFriendlyLocationString());

						result = at.FullAccountInfoMap;
					}
					else
					{
						// throw exception if they all failed
						var mpsName = farmConfig.Name;
						WingPrivateLogger.LogAllXmlServicesFailed(mpsName, servicesTriedCount);
						throw new SourceUnavailableException(MPSSourceLocaliser.GetAllXmlServicesFailedMessage(mpsName));
					}
				}
				catch (WireException we)
				{
					we.logException(at);
					Tracer.WriteError("GetFullAccountInfo - WireException: {0}", we.Message);

					// We don't want to cop the penalty of server unavailability
					if (!(we.isEqual("HttpErrorPacket405")
						|| we.isEqual("CharlotteErrorBadRequest")))
					{
						xmlServiceSelector.markFailed(mpsService);
					}
				}
				catch (TransactionStatusException te)
				{
					Tracer.WriteError("GetFullAccountInfo: {0}", te);

					te.logException(at);
				}
				finally
				{
					// Runs on every pass, including failures, so leasing state reflects each
					// transaction attempted. mpsService and at may still hold the previous pass's
					// values.
					UpdateLeasingStatus(mpsService, at);
				}
			}

			return result;
		}

		private static void LogAccountLookupErrors(AccountInfoTransaction accountInfoTransaction, string friendlyLocationString)
		{
			var accountLookupFailures = accountInfoTransaction.LookupFailures;

			// Nothing is logged when every account resolved.
			if (accountLookupFailures.Count == 0)
			{
				return;
			}

			var failureDetails = new StringBuilder(Environment.NewLine);

			foreach (var failure in accountLookupFailures)
			{
				// Each failure entry is indexed by position: element 2 is written first, and
				// element 3 follows in parentheses.
				failureDetails.Append(failure[2]);
				failureDetails.Append(" (");
				failureDetails.Append(failure[3]);
				failureDetails.AppendLine(")");
			}
			failureDetails.AppendLine();

			WingPrivateLogger.LogFailedToRetrieveAccountInfo(friendlyLocationString, failureDetails.ToString());
		}

		private static void LogVdaLogonDataNotAccepted(string friendlyLocationString)
		{
			WingTraceHelper.NetworkTracer.WriteWarning("Vda Logon data was supplied, but service: {0} does not accept Vda logon data.", friendlyLocationString);
			WingPrivateLogger.LogVdaLogonDataNotAccepted(friendlyLocationString);
		}

        /// <summary>
        /// Tries services until the checker produces a validity. When the selector is exhausted,
        /// HandleAllServicesFailed receives the last error and the leasing flag.
        /// </summary>
        public AccessTokenValidity CheckAccessTokenImpl(MPSAccessTokenChecker checker)
        {
            AccessTokenValidity result = null;
            Exception lastException = null;
            ServiceSelector<MPSService> xmlServiceSelector = GetServiceSelector();
            MPSService mpsService = null;
            // This stays true only if every failed attempt was an unspecified broker error raised
            // while leasing. A wire error on any attempt clears it. For example, leasing, leasing,
            // then wire gives false.
            bool allLeasingFailures = true;
            // if all services fail, flag this access token
            for (int servicesTriedCount = 0; result == null; servicesTriedCount++)
            {
                bool isLeasingFailure = false;
                try
                {
                    mpsService = xmlServiceSelector.getService(allowVerboseClientErrors: true);
                    if (mpsService != null)
                    {
                        result = checker.CheckAccess(mpsService);
                    }
                    else
                    {
                        HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);
                    }
                }
                catch (xt.WireException we)
                {
                    WingTraceHelper.Tracer.WriteError(Tracer.FormatSupportMessage(
                        @"Failed to check access token for Xml Service authentication due to a broker connectivity error: " + we.Message + ". Check network connectivity."));
                    WingTraceHelper.NetworkTracer.WriteError("{0}: {1}", checker.MethodName, we);
                    lastException = we;
                    // this MPS will be tried later.
                    xmlServiceSelector.markFailed(mpsService); // mark this farm failed and log it
                    // Log a message regarding whether or not we appear to be able to connect with the xml service
					LogXmlServiceFailedException(checker.GetLastTransaction(), we);
                }
                catch (TransactionStatusException te)
                {
                    WingTraceHelper.NetworkTracer.WriteError(Tracer.FormatSupportMessage(
                       @"Failed to check access token for Xml Service authentication due to a broker error: " + te.ErrorId + ". Check broker tracing for underlying cause."));
                    WingTraceHelper.NetworkTracer.WriteError("{0}: {1}", checker.MethodName, te);

                    // Only unspecified broker errors are retried on another service. Every other
                    // status error becomes the result at once through the checker.
                    if (te.isEqual("CharlotteErrorUnspecified"))
                    {
                        lastException = te;

						var transaction = checker.GetLastTransaction();
						LogUnspecifiedError(transaction, te);

						isLeasingFailure = transaction.IsLeasing();

                    } else  {
                        // we want to send everything else up to the user as-is.
                        result = checker.CatchTransactionStatusException(te);
                    }
                }

                // Applied after every pass, including a successful one. A success ends the loop,
                // so this only matters for failed attempts.
                allLeasingFailures &= isLeasingFailure;
            }

            return result;
        }

        /// <summary>
        /// Same retry and leasing rules as CheckAccessTokenImpl, with the broker call awaited.
        /// </summary>
        public async Task<AccessTokenValidity> CheckAccessTokenImplAsync(MPSAccessTokenChecker checker)
        {
            AccessTokenValidity result = null;
            Exception lastException = null;
            ServiceSelector<MPSService> xmlServiceSelector = GetServiceSelector();
            MPSService mpsService = null;
            bool allLeasingFailures = true;
            // if all services fail, flag this access token
            for (int servicesTriedCount = 0; result == null; servicesTriedCount++)
            {
                bool isLeasingFailure = false;
                try
                {
                    mpsService = xmlServiceSelector.getService(allowVerboseClientErrors: true);
                    if (mpsService != null)
                    {
                        result = await checker.CheckAccessAsync(mpsService);
                    }
                    else
                    {
                        HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);
                    }
                }
                catch (xt.WireException we)
                {
                    WingTraceHelper.NetworkTracer.WriteError("{0}: {1}", checker.MethodName, we);
                    lastException = we;
                    // this MPS will be tried later.
                    xmlServiceSelector.markFailed(mpsService); // mark this farm failed and log it
                    // Log a message regarding whether or not we appear to be able to connect with the xml service
					LogXmlServiceFailedException(checker.GetLastTransaction(), we);
                }
                catch (TransactionStatusException te)
                {
                    WingTraceHelper.NetworkTracer.WriteError("{0}: {1}", checker.MethodName, te);
                   
                    if (te.isEqual("CharlotteErrorUnspecified"))
                    {
                        lastException = te;

						var transaction = checker.GetLastTransaction();
						LogUnspecifiedError(transaction, te);

						isLeasingFailure = transaction.IsLeasing();

                    } else  {
                        // we want to send everything else up to the user as-is.
                        result = checker.CatchTransactionStatusException(te);
                    }
                }

                allLeasingFailures &= isLeasingFailure;
            }

            return result;
        }

        /// <summary>
        /// Change a user's password.
        /// </summary>
        /// <param name="token">credentials of user with password to change</param>
        /// <param name="oldPassword">user's old password</param>
        /// <param name="newPassword">user's new password</param>
        /// <returns>result of the request</returns>
        public ChangePasswordResult ChangePassword(AccessToken token, string oldPassword, string newPassword)
        {
			var xmlServiceSelector = this.GetServiceSelector();
			ChangePasswordTransaction transaction = null;
			MPSService mpsService = null;

			try
			{
				// Only password tokens can change a password. Other tokens are rejected as invalid
				// without contacting a broker.
				if (!(token is PasswordBasedToken))
				{
					// Why is a credentials change happening?!
					return ChangePasswordResult.USER_OR_OLD_INVALID;
				}

				// throw an error if the old password doesn't match the one in the credentials
				if (((PasswordBasedToken)token).Password != oldPassword)
				{
					return ChangePasswordResult.USER_OR_OLD_INVALID;
				}

			    // Only one service is tried. A null from the selector throws
			    // SourceUnavailableException, and there is no failover loop here.
			    mpsService = xmlServiceSelector.getService(allowVerboseClientErrors: true);
			    if (mpsService != null)
				{
					transaction = new ChangePasswordTransaction(IOConfig, token, oldPassword, newPassword, mpsService.ConnectionConfig);
					transaction.Transact();
					// After the broker accepts the change, a changeable token is updated so later
					// calls carry the new password.
					var changeableToken = token as ChangeableSecretToken;
					if (changeableToken != null)
					{
						changeableToken.setSecret(newPassword);
					}
				    return ChangePasswordResult.SUCCESS;
				}
			    else
			        throw new SourceUnavailableException(MPSSourceLocaliser.GetAllXmlServicesFailedMessage(this.farmConfig.Name));
			}
			catch (WireException we)
			{
				we.logException(transaction);
				WingTraceHelper.NetworkTracer.WriteError("ChangePassword: {0}", we);
				// Connectivity errors are not turned into a ChangePasswordResult. They surface as
				// SourceIOException.
				throw new SourceIOException(we);
			}
			catch (TransactionStatusException te)
			{
				WingTraceHelper.NetworkTracer.WriteError("ChangePassword: {0}", te);
				ChangePasswordResult result;

				if (te.isEqual("ChangePasswordOldInvalid"))
				{
					result = ChangePasswordResult.USER_OR_OLD_INVALID;
				}
				else if (te.isEqual("ChangePasswordNewInvalid"))
				{
					result = ChangePasswordResult.NEW_INVALID;
				}
				else if (te.isEqual("ChangePasswordConsistencyCheck"))
				{
					result = ChangePasswordResult.FAILED_CONSISTENCY_CHECK;
				}
				else
				{
					// Only unrecognised status errors are written to the exception log. Known
					// password rejections map to results silently.
					result = ChangePasswordResult.UNKNOWN_FAILURE;

					te.logException(transaction);
				}
				return result;
			}
			finally
			{
				// Runs after success, failure and the early returns. On those early returns,
				// mpsService and transaction are still null.
				UpdateLeasingStatus(mpsService, transaction);
			}
        }  
        
        // use the first reconnect-supporting mps in the list to retrieve reconnect apps
        public AppSet GetReconnectApps(Context ctxt, AccessToken accessToken, QueryInspectionInfo queryInfo) {

			// AppController farms never have reconnectable sessions to list here.
			if (this.farmConfig.FarmType == FarmType.AppController)
			{
				WingTraceHelper.NetworkTracer.WriteVerbose("getReconnectApps: returning empty list for AppController");
				return new AppSet(new List<App>(), QueryStatus.OK);
			}

			bool success = false;
			bool isAllowedToQuery = false;
			Exception lastException = null;
			nft.ReconnectTransaction reconnectTransaction = null;
            ServiceSelector<MPSService> xmlServiceSelector = GetServiceSelector();
			QueryStatus queryResult = QueryStatus.OK;

			if (accessToken == null) {
				throw new ArgumentNullException("accessToken");
			}
			else if (accessToken is GuestToken) {
				return new AppSet(new List<App>(), QueryStatus.OK);
			}
			else if (!this.allowSessionTransactions) {
				return new AppSet(new List<App>(), QueryStatus.OK);
			}

			bool allLeasingFailures = true;
			// The loop stops when a query completes or a failure is accepted as final. Exhausting
			// services ends in HandleAllServicesFailed.
			for (int servicesTriedCount = 0; isAllowedToQuery == false; servicesTriedCount++) {

				bool isLeasingFailure = false;
				MPSService mpsService = null;

				try
				{
					mpsService = xmlServiceSelector.getService(allowVerboseClientErrors: true);
					if (mpsService != null)
					{
						// Skip over this service if it is a member of an aggregation group for which
						// this query is a member and this is not a primary farm for that group.
						if(SuppressReconnectQuery(queryInfo, ctxt))
						{
							WingTraceHelper.NetworkTracer.WriteVerbose("getReconnectApps: returning empty list for a farm that is not a member of the specified aggregation group or is a backup farm: {0}", queryInfo.AggregationGroup);
							return new AppSet(new List<App>(), QueryStatus.OK);
						}

                        // Capabilities are discovered per service. After a failover, the next
                        // service is judged on its own capabilities.
                        List<MPSServiceCapabilityType> capabilities = DiscoverCapabilities(mpsService, accessToken);

                        var extendedWorkspaceControlSupported = capabilities.Contains(MPSServiceCapabilityType.EXTENDED_WORKSPACE_CONTROL);

						// Skip over this service if it is NOT a member of an aggregation group for which
						// this query is a member and the query requires the specified aggregation group type
						if(!extendedWorkspaceControlSupported &&
							queryInfo.PreserveActiveSessionBehavior == QueryInspectionInfo.PreserveActiveSessions.Required)
						{
							WingTraceHelper.NetworkTracer.WriteVerbose("getReconnectApps: returning empty list for a non-extended workspace control service required to preserve active sessions");
							return new AppSet(new List<App>(), QueryStatus.OK);
						}

                        // Skip over this service if it does not support extended workspace control or FlexCast Management Architecture Server
                        // or the farm is a FMAarchive which is not cofigured as extended farm for tag restrictions
                        if (!extendedWorkspaceControlSupported && queryInfo.IsAppSessionQuery && !farmConfig.LegacyWorkspaceControl && !Object.Equals(this.farmConfig.FarmType, FarmType.XenApp))
                        {
                            WingTraceHelper.NetworkTracer.WriteVerbose("getReconnectApps: returning empty list for a non-extended workspace control service required to query only apps");
                            return new AppSet(new List<App>(), QueryStatus.OK);
                        }

                        var includeCurrentEndpointSessions = capabilities.Contains(MPSServiceCapabilityType.INCLUDE_CURRENT_ENDPOINT_SESSIONS);

                        // If this service cannot distinguish local sessions, then send a unique device id to prevent seamless reconnection
                        string deviceId = ((ctxt.ClientDeviceInfo.NeedRandomId && !includeCurrentEndpointSessions) ? CreateUniqueDeviceId() : ctxt.ClientDeviceInfo.DeviceId);

						string clientName = ctxt.ClientDeviceInfo.ClientName;

                        bool appProtectionCapable = false;
                        if (capabilities.Contains(MPSServiceCapabilityType.APP_PROTECTION_SUPPORTED))
                        {
                            HttpRequestBase request = Obrotro.DeliveryServices.Web.Helpers.HttpContextBaseUtilities.Current.Request;
                            var inbHeaders = request.Headers.AllKeys;
                            // The header name is compared without regard to case. Only the
                            // header's presence counts, not its value.
                            if (inbHeaders.Any(item => item.Equals("X-Obrotro-AppProtection-Capable", StringComparison.InvariantCultureIgnoreCase)))
                            {
                                appProtectionCapable = true;
                            }
                        }

                        reconnectTransaction =
							new nft.ReconnectTransaction(IOConfig, mpsService, accessToken, deviceId,
								clientName, "ica30", "all", queryInfo.ShouldRequestAllSessions, ctxt.ClientDeviceInfo.NeedRandomId && includeCurrentEndpointSessions)
							{
								AccessConditions = ctxt.AccessConditions,
                                AppProtectionCapable = appProtectionCapable
						};

                        // Only send the client address if the given client device info indicates that the user shares a network with the end-point device.
                        // This is because secure ICA assumes that a client address is acquired from a shared (e.g., NAT) network and will check this value,
                        // if appropriate, to determine whether to allow secure ICA.
						string clientAddress;
						string clientAddressType;
						// The address and type are set only together and only when both are
						// available. Otherwise the transaction carries neither.
						if (TryGetClientAddressData(ctxt.ClientDeviceInfo, out clientAddress, out clientAddressType))
						{
							reconnectTransaction.ClientAddress = clientAddress;
							reconnectTransaction.ClientAddressType = clientAddressType;
						}

						reconnectTransaction.Transact();
                        success = true;
						isAllowedToQuery = true;
					}
					else
					{
						HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);
					}
				}
				catch (xt.WireException we)
				{
					WingTraceHelper.NetworkTracer.WriteError("getReconnectApps: {0}", we);

					// An unsupported transaction ends the loop with a partial-failure status, and
					// the service is not marked failed.
					if (we.isEqual("HttpErrorPacket405") || we.isEqual("CharlotteErrorBadRequest"))
					{
                        // We can't use this service for querying ... report as a  failure.
                        isAllowedToQuery = true; // Don't move applications because of an unsupported transaction
						queryResult = QueryStatus.OK_PARTIAL_FAILURE;
                        we.logException(reconnectTransaction);
					}
					else
					{
						// Other wire errors sideline the service and retry on the next one.
						lastException = we;
						// this MPS will be tried later.
						xmlServiceSelector.markFailed(mpsService);
						// Log a message regarding whether or not we appear to be able to connect with the xml service
						LogXmlServiceFailedException(reconnectTransaction, we);
					}
				}
				catch (TransactionStatusException te)
				{
					WingTraceHelper.NetworkTracer.WriteError("getReconnectApps: {0}", te);

                    if (te.isEqual("WorkspaceControlNotTrusted"))
                    {
                        // Don't move applications because of an untrusted connection
                        isAllowedToQuery = true;
	                    queryResult = QueryStatus.OK_PARTIAL_FAILURE;
                        te.logException(reconnectTransaction);
                    }
                    else if (te.isEqual("NotLicensed"))
                    {
						// This farm may have no pre-FM licenses left. Don't move apps.
						isAllowedToQuery = true;
						queryResult = QueryStatus.OK_PARTIAL_FAILURE;
						// Log a friendly message
                        if (reconnectTransaction != null)
                        {
								WingPrivateLogger.LogWorkspaceControlNotLicensed(te.RequestClass, reconnectTransaction.RequestUrl);
                        }
                    }
					else if (te.isEqual("CharlotteErrorUnspecified"))
					{
						lastException = te;

						LogUnspecifiedError(reconnectTransaction, te);

						// This assumes the error came from the transaction, so
						// reconnectTransaction is non-null here.
						isLeasingFailure = reconnectTransaction.IsLeasing();

					}
                    else if (te.isEqual("CharlotteErrorCredentialsMustChange"))
                    {
                        // The token is flagged before rethrowing, so callers see the
                        // expired-password state along with the exception.
                        SetPasswordExpired(accessToken);
                        throw;
                    }
                    else
					{
						te.logException(reconnectTransaction);
						throw;
					}
				}
				finally
				{
					// This runs even when the service is null, after the selector is exhausted.
					UpdateLeasingStatus(mpsService, reconnectTransaction);
				}
				allLeasingFailures &= isLeasingFailure;
			}

			// success is set only after Transact, so reconnectTransaction is non-null whenever
			// this is true.
			if (success && reconnectTransaction.WorkspaceControlPartialFailure)
			{
				queryResult = QueryStatus.OK_MISSING_ENUMERATIONS;
			}

			// assign the retrieved apps to call state (or fail gracefully).
			var apps = success ? reconnectTransaction.ReconnectAppData : new List<App>();

			return new AppSet(apps, queryResult);
		}
    }
}
