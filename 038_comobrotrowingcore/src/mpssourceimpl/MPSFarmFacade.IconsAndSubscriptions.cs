/*
 * Gathers icon data for named published items from a pool of broker XML services, and runs
 * subscription actions, subscription status queries and workflow capability checks against the
 * first service that answers. The icon path picks services from a selector in a loop until the
 * configured icon kinds are fetched, merging full-icon and multi-image replies per app name before
 * writing them into the caller's map. Subscription calls wrap one transaction per service in a
 * ServiceActionResult that holds either the result or the caught exception with flags. Every
 * transaction built here is followed by UpdateLeasingStatus in a finally block, so leasing state
 * is recorded on success and failure alike. Nested checker classes validate an access token by
 * running an applist transaction with it and map broker status errors to AccessTokenValidity
 * codes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Security;
using Obrotro.DeliveryServices.WingImpl.Adaptors;
using com.obrotro.authentication.tokens;
using com.obrotro.wi.types;
using com.obrotro.wing.config;
using com.obrotro.wing.core.images;
using com.obrotro.wing.core.mpssource;
using com.obrotro.wing.core.xmlclient;
using com.obrotro.wing.core.xmlclient.transactions;
using com.obrotro.wing.core.xmlclient.transactions.nfuse;
using com.obrotro.wing.core.xmlclient.types;
using com.obrotro.wing.core.xmlclient.util;
using com.obrotro.wing.trace;
using com.obrotro.wing.types;
using com.obrotro.wing.util.serviceselector;
using Private.Logging;
using App = com.obrotro.wing.core.xmlclient.types.App;
using AppFolder = com.obrotro.wing.core.xmlclient.types.AppFolder;

namespace com.obrotro.wing.core.mpssourceimpl
{
    public partial class MPSFarmFacade
    {
        private static readonly Tracer Tracer = WingTraceHelper.Tracer;
        public static readonly int MAX_APPNAMES_PER_REQUEST = 10;

        /// <summary>
        /// Writes an ImageData into dest for each app name that came back with usable icon data;
        /// names with no data leave dest untouched. Each loop pass takes one service, checks its
        /// capabilities, and fetches whatever icon kind is still pending, so a retry on a second
        /// service only repeats the part that failed. appData persists across passes, which lets
        /// full data from one service combine with multi-image data from another.
        /// </summary>
        private async Task FindPublishedItemIconsAsync(Dictionary<string, Images.ImageData> dest,
            IEnumerable<string> appNames)
        {
            ApplistTransaction transaction = null;
            Exception lastException = null;
            // The preference decides which kinds are wanted: NONE marks full data as already done,
            // FULL_ONLY marks multi-image data as already done, and any other value leaves both
            // pending.
            FullIconDataType iconDataType = this.globalConfig.RequestFullIconDataByPreference;
            var xmlServiceSelector = this.GetServiceSelector();
            var appData = new Dictionary<string, App>();
            MPSService mpsService = null;
            // Example: with FULL_ONLY, fullIconsFetched starts false and multiIconsFetched true,
            // so only the full-data request runs unless the service lacks full-data support.
            bool fullIconsFetched = iconDataType == FullIconDataType.NONE;
            bool multiIconsFetched = iconDataType == FullIconDataType.FULL_ONLY;
            // Starts true and is ANDed with each pass's outcome, so it stays true only if every
            // failed pass was a leasing failure.
            bool allLeasingFailures = true;
            int servicesTriedCount = 0;
            // Repeats while either kind is still pending. A wire error or an unspecified broker
            // error leaves the flags as they were and moves on to the next service; any other
            // exception leaves the method.
            while (!fullIconsFetched || !multiIconsFetched)
            {
                bool isLeasingFailure = false;
                // Cleared each pass so the catch blocks never log a transaction left over from an
                // earlier service.
                transaction = null;
                try
                {
                    mpsService = xmlServiceSelector.getService(true);
                    if (mpsService == null)
                    {
                        // Reached when the selector has no service left to offer; it receives the
                        // last caught exception, the leasing flag and how many services were
                        // tried.
                        HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);
                    }
                    else
                    {
                        // Capabilities are read per service because services in the pool can
                        // report different sets.
                        List<MPSServiceCapabilityType> capabilities = DiscoverCapabilities(mpsService);

                        bool supportsMultiImage = capabilities.Contains(MPSServiceCapabilityType.MULTI_IMAGE_ICONS);
                        bool supportsFullIconHash = capabilities.Contains(MPSServiceCapabilityType.FULL_ICON_HASH);
                        bool supportsFullIconData = capabilities.Contains(MPSServiceCapabilityType.FULL_ICON_DATA);

                        // SourceIOException is neither a WireException nor a
                        // TransactionStatusException, so it is not caught below and ends the whole
                        // request instead of trying another service.
                        if (!supportsMultiImage || !supportsFullIconHash)
                        {
                            throw new SourceIOException("Icons are only requested separately for farms that support multi-image-icons and full-icon-hash", null);
                        }

                        if (!fullIconsFetched)
                        {
                            WingTraceHelper.NetworkTracer.WriteInformation(
                                Tracer.FormatSupportMessage(string.Format(
                                    "Sending icons enumeration request to broker to find published application and desktop icons. {0}.",
                                    mpsService.ConnectionConfig)));

                            if (supportsFullIconData)
                            {
                                // The flag is set only after the await returns; if the fetch
                                // throws, fullIconsFetched stays false and the next service
                                // retries it.
                                transaction = await FetchPublishedItemsFullIconDataAsync(mpsService, appNames);
                                fullIconsFetched = true;
                                SetAppFullIconData(transaction, appData);
                            }
                            else
                            {
                                // Fallback for services without full-data support: full data is
                                // treated as done and the multi-image fetch is forced on, even
                                // when the preference was FULL_ONLY.
                                fullIconsFetched = true;
                                multiIconsFetched = false;
                            }
                        }

                        if (!multiIconsFetched)
                        {
                            transaction = await FetchPublishedItemsMultiIconDataAsync(mpsService, appNames);

                            multiIconsFetched = true;
                            // Merges into appData, so an app that already holds full icon data
                            // from the earlier request keeps it and gains its multi-image data.
                            UpdateAppMultiImageIconData(transaction, appData);
                        }
                    }
                }
                catch (WireException we)
                {
                    // The service is reported to the selector as failed before the next pass asks
                    // it for another service.
                    WingTraceHelper.NetworkTracer.WriteError(
                        Tracer.FormatSupportMessage("Failed to enumerate resource icons due to a broker connectivity error: "+ we.Message +". Check network connectivity."));
                    WingTraceHelper.NetworkTracer.WriteError(string.Format("Failed to enumerate resource icons. {0}", we));
                    lastException = we;
                    xmlServiceSelector.markFailed(mpsService);
                    LogXmlServiceFailedException(transaction, we);
                    isLeasingFailure = false; // Network exception is not leasing error
                }
                catch (TransactionStatusException tse)
                {
                    WingTraceHelper.NetworkTracer.WriteError(Tracer.FormatSupportMessage(Tracer.FormatSupportMessage(
                        "Failed to enumerate resource icons due to a broker error: "
                        + tse.ErrorId
                        + ". Check broker tracing for underlying cause.")));
                    WingTraceHelper.NetworkTracer.WriteError(string.Format("Failed to enumerate resource icons. {0}", tse));

                    // When the error matches this specific code combination, every requested name
                    // is set to the missing image and the method returns at once, so any icons
                    // already collected in appData are not written to dest.
                    if (IsCorruptXenApp65IconError(tse, appNames))
                    {
                        // For sessions using this farm, set all icons to the missing image.
                        foreach (string appName in appNames)
                        {
                            dest[appName] = Images.ImageData.MissingImage;
                        }
                        isLeasingFailure = false;
                        return;
                    }
                    // An unspecified broker error keeps the exception and lets the loop try
                    // another service; it counts as a leasing failure only if a transaction was
                    // built and reports leasing.
                    if (tse.isEqual("CharlotteErrorUnspecified"))
                    {
                        lastException = tse; // check at the end of the cycle
                        LogUnspecifiedError(transaction, tse);
                        isLeasingFailure = transaction != null && transaction.IsLeasing();
                    }
                    else
                    {
                        // Any other broker error is logged against the transaction and rethrown,
                        // ending the loop without trying other services.
                        isLeasingFailure = false;
                        tse.logException(transaction, null);
                        throw;
                    }
                }
                allLeasingFailures &= isLeasingFailure;
                // Counted for every pass that finished without leaving the method, successful or
                // not.
                servicesTriedCount++;
            } // while

            // success, but farm can be incomplete
            WingTraceHelper.NetworkTracer.WriteInformation(
                Tracer.FormatSupportMessage(string.Format(
                    "Icons enumeration request to broker completed successfully returning {0} icons.",
                    appData.Count)));

            // Entries overwrite any existing dest values for the same names; apps that returned no
            // usable data are never added.
            foreach (var nameAppPair in appData)
            {
                dest[nameAppPair.Key] = new Images.ImageData(nameAppPair.Value);
            }
        }

        /// <summary>
        /// Returns true only when the unspecified error id and both the browser and internal error
        /// codes all match; in that case the farm name and all requested app names are logged
        /// first.
        /// </summary>
        private bool IsCorruptXenApp65IconError(TransactionStatusException tse, IEnumerable<string> appNames)
        {
            // If "CharlotteErrorUnspecified", with Browser Error "00000024" and internal error "80000007"
            // then log a warning and set the icon to the missing image, instead of throwing an exception.
            // This might be because of an attempt to apply a 256 bit icon to a farm running XenApp 6.5 or prior.
            bool result = tse.isEqual("CharlotteErrorUnspecified")
                && "0x00000024".Equals(tse.BrowserError)
                && "0x80000007".Equals(tse.InternalError);

            if (result)
            {
                // App names are joined with commas into one string for the log entry.
                Private.Logging.WingPrivateLogger.LogXmlServiceCorruptXA65Icon(farmConfig.Name, appNames.ToArrayString(","));
            }

            return result;
        }

        /// <summary>
        /// Keeps only items whose full icon data is present and non-empty, keyed by AppName; a
        /// later item with the same name replaces an earlier one. Items without data are traced as
        /// warnings and skipped.
        /// </summary>
        private static void SetAppFullIconData(ApplistTransaction transaction, Dictionary<string, App> appData)
        {
            var items = transaction.AppData;
            LogPartialApplistEnumeration(items, transaction);
            foreach (var item in items)
            {
                if (item.FullIconData != null && item.FullIconData.Data != null && item.FullIconData.Data.Length > 0)
                {
                    appData[item.AppName] = item;
                }
                else
                {
                    WingTraceHelper.NetworkTracer.WriteWarning("full-icon-data response missing full-icon-data for app: {0}", item.AppName);
                }
            }
        }

        /// <summary>
        /// Items with null or empty IconData are skipped with a warning. For the rest, an app
        /// already in appData only has its IconData replaced, keeping its other fields such as full
        /// icon data; unknown apps are added whole.
        /// </summary>
        private static void UpdateAppMultiImageIconData(ApplistTransaction transaction, Dictionary<string, App> appData)
        {
            var items = transaction.AppData;
            LogPartialApplistEnumeration(items, transaction);
            foreach (var item in items)
            {
                if (CollectionUtils.IsNullOrEmpty(item.IconData))
                {
                    WingTraceHelper.NetworkTracer.WriteWarning("icon-data response missing icon-data for app: {0}", item.AppName);
                    continue;
                }

                if (appData.TryGetValue(item.AppName, out App app))
                {
                    app.IconData = item.IconData;
                }
                else
                {
                    appData[item.AppName] = item;
                }
            }
        }

        /// <summary>
        /// Logs how many apps the broker could not return against the total it tried. Example: 8
        /// items and 2 bad apps log 2 out of 10. Nothing is logged when items is null or there are
        /// no bad apps.
        /// </summary>
        private static void LogPartialApplistEnumeration(List<App> items, ApplistTransaction transaction)
        {
            var badAppsCount = transaction.BadAppsCount;
            if (items != null && badAppsCount > 0)
            {
                WingPrivateLogger.LogPartialEnumeration(badAppsCount, items.Count + badAppsCount);
            }
        }

        /// <summary>
        /// Synchronous twin of the async full-data fetch. Exceptions from Transact reach the
        /// caller, yet leasing status is still updated through the finally block.
        /// </summary>
        private ApplistTransaction FetchPublishedItemsFullIconData(MPSService mpsService, IEnumerable<string> appNames)
        {
            var transaction = CreatePublishedItemsIconDataTransaction(mpsService, appNames);
            transaction.DesiredAttributes.Add("full-icon-data"); // Tell to FTP to return full-icon-data attribute.
            try
            {
                transaction.Transact();
            }
            finally
            {
                UpdateLeasingStatus(mpsService, transaction);
            }

            return transaction;
        }

        /// <summary>
        /// Builds the icon transaction, asks for the full-icon-data attribute and sends it; leasing
        /// status is updated whether the send succeeds or throws, and the transaction is returned
        /// only on success.
        /// </summary>
        private async Task<ApplistTransaction> FetchPublishedItemsFullIconDataAsync(MPSService mpsService, IEnumerable<string> appNames)
        {
            var transaction = CreatePublishedItemsIconDataTransaction(mpsService, appNames);
            transaction.DesiredAttributes.Add("full-icon-data"); // Tell to FTP to return full-icon-data attribute.
            try
            {
                await transaction.TransactAsync();
            }
            finally
            {
                UpdateLeasingStatus(mpsService, transaction);
            }

            return transaction;
        }

        /// <summary>
        /// Synchronous twin of the async multi-image fetch, with the same leasing update on every
        /// exit.
        /// </summary>
        private ApplistTransaction FetchPublishedItemsMultiIconData(MPSService mpsService, IEnumerable<string> appNames)
        {
            var transaction = CreatePublishedItemsIconDataTransaction(mpsService, appNames);
            SetDesiredHighColorIconData(transaction);
            try
            {
                transaction.Transact();
            }
            finally
            {
                UpdateLeasingStatus(mpsService, transaction);
            }

            return transaction;
        }

        /// <summary>
        /// Same shape as the full-data fetch, but the request lists desired icon sizes from
        /// configuration instead of the full-data attribute.
        /// </summary>
        private async Task<ApplistTransaction> FetchPublishedItemsMultiIconDataAsync(MPSService mpsService, IEnumerable<string> appNames)
        {
            var transaction = CreatePublishedItemsIconDataTransaction(mpsService, appNames);
            SetDesiredHighColorIconData(transaction);
            try
            {
                await transaction.TransactAsync();
            }
            finally
            {
                UpdateLeasingStatus(mpsService, transaction);
            }

            return transaction;
        }

        /// <summary>
        /// The request runs under an AllUserToken instead of a user's token, asks for every server
        /// type and the configured client types, and is limited to the given app names.
        /// </summary>
        private ApplistTransaction CreatePublishedItemsIconDataTransaction(MPSService mpsService, IEnumerable<string> appNames)
        {
            var transaction = new ApplistTransaction(IOConfig, new AllUserToken(), mpsService);
            transaction.RequestedClientTypes.AddRange(this.clientTypeStrings);
            transaction.ServerType = "all";
            transaction.RequestAppNames.AddRange(appNames);
            return transaction;
        }
        
        /// <summary>
        /// One icon request is always added; then one more is added for each size bit set in the
        /// configured mask. Example: a mask with SIZE_16 and SIZE_48 set gives three desired icons.
        /// </summary>
        private void SetDesiredHighColorIconData(ApplistTransaction transaction)
        {
            transaction.AddDesiredIcon("32", "4", "raw");

            HighColorIcons iconSizes = this.globalConfig.RequestedHighColorIconSizes;
            int sizes = iconSizes.getSizes();

            if ((sizes & HighColorIcons.SIZE_16) != 0)
            {
                transaction.AddDesiredIcon("16", "32", "raw");
            }
            if ((sizes & HighColorIcons.SIZE_32) != 0)
            {
                transaction.AddDesiredIcon("32", "32", "raw");
            }
            if ((sizes & HighColorIcons.SIZE_48) != 0)
            {
                transaction.AddDesiredIcon("48", "32", "raw");
            }
        }

        public bool IsWorkflowSupported()
        {
            // It's possible for different servers in the list to have different capabilities,
            // but this is very unlikely so we just cache the result to provide for the most common case.
            if (isWorkflowSupported == null)
            {
                // Once the nullable field holds a value, later calls skip the service query and
                // return it.
                isWorkflowSupported = PerformActionOnFirstAvailableService(TryGetIsWorkflowSupported);
            }
            return isWorkflowSupported.Value;
        }

        /// <summary>
        /// Workflow counts as supported only when the service lists the INLINE_WORKFLOW capability.
        /// </summary>
        private ServiceActionResult<bool> TryGetIsWorkflowSupported(MPSService mpsService)
        {
            List<MPSServiceCapabilityType> capabilities = DiscoverCapabilities(mpsService);
            bool result = capabilities.Contains(MPSServiceCapabilityType.INLINE_WORKFLOW);             
            return new ServiceActionResult<bool>(result);
        }

        /// <summary>
        /// Performs the required action on the subscription specified.
        /// Any status or results of the action will be found within the <see cref="SubscriptionEventResponse"/>.
        /// </summary>
        /// <param name="accessToken">The accessToken associated with the request.</param>
        /// <param name="internalName">The InName of the application which this action applies to.</param>
        /// <param name="action">The action to be carried out for this subscription (i.e. Subscribe).</param>
        /// <param name="userQuestionResponse">The user selected responses to the wizard questions.</param>
        public SubscriptionEventResponse PerformSubscriptionAction(
            AccessToken accessToken, string internalName, SubscriptionAction action, string userQuestionResponse = null)
        {
            // Only the token is checked up front; internalName is passed to the broker as given.
            if (accessToken == null) { throw new ArgumentNullException("accessToken"); }
            // The lambda captures every argument, so each service attempt sends the identical
            // request.
            return PerformActionOnFirstAvailableService(mpsService => TryPerformSubscriptionAction(mpsService, accessToken, internalName, action, userQuestionResponse));
        }

        /// <summary>
        /// Performs one attempt on one service. A wire error becomes a result built from the
        /// exception with flags true and false, an unspecified broker error becomes a result whose
        /// last flag is the transaction's leasing state, and any other broker error is rethrown.
        /// </summary>
        private ServiceActionResult<SubscriptionEventResponse> TryPerformSubscriptionAction(
            MPSService mpsService, AccessToken accessToken, string internalName, SubscriptionAction action, string userQuestionResponse)
        {
            SubscriptionEventTransaction transaction = null;
            try
            {
                // Assigned inside the try so the catch blocks and the finally block see whatever
                // transaction was built, or null if construction failed.
                transaction = new SubscriptionEventTransaction(IOConfig, mpsService)
                {
                    AccessToken = accessToken,
                    InName = internalName,
                    SubscriptionAction = action,
                    UserQuestionResponse = userQuestionResponse,
                };
                transaction.Transact();
                // Copies the broker's reply fields into the response, with InName taken from the
                // caller's argument rather than from the reply.
                var result = new SubscriptionEventResponse
                {
                    InName = internalName,
                    SubscriptionId = transaction.SubscriptionId,
                    Status = transaction.SubscriptionStatus,
                    StatusMessage = transaction.SubscriptionStatusMessage,
                    WorkflowQuestion = transaction.WorkflowQuestion,
                    WorkflowQuestionUrl = transaction.WorkflowQuestionUrl
                };

                return new ServiceActionResult<SubscriptionEventResponse>(result);
            }
            catch (WireException we)
            {
                WingTraceHelper.NetworkTracer.WriteError("SubscriptionEvent: {0}", we);
                LogXmlServiceFailedException(transaction, we);
                return new ServiceActionResult<SubscriptionEventResponse>(we, true, false);
            }
            catch (TransactionStatusException tse)
            {
                WingTraceHelper.NetworkTracer.WriteError("SubscriptionEvent: {0}", tse);
                if (tse.isEqual("CharlotteErrorUnspecified"))
                {
                    LogUnspecifiedError(transaction, tse);
                    return CreateUnspecifiedResult<SubscriptionEventResponse>(tse, transaction);
                }
                tse.logException(transaction, null);
                throw;
            }
            finally
            {
                // Runs on every exit, including the rethrow path.
                UpdateLeasingStatus(mpsService, transaction);
            }
        }

        /// <summary>
        /// Gets the <see cref="SubscriptionState"/> of the subscription specified by <paramref name="internalName"/> and <paramref name="subscriptionId"/>.
        /// </summary>
        /// <param name="accessToken">The accessToken associated with the request.</param>
        /// <param name="internalName">The InName of the application which this action applies to.</param>
        /// <param name="subscriptionId">The id of the subscription to get the <see cref="SubscriptionState"/> of.</param>
        /// <param name="locale">The locale associated with the users selected language.</param>
        public SubscriptionState GetSubscriptionState(
            AccessToken accessToken, string internalName, string subscriptionId = null, string locale = null)
        {
            if (accessToken == null) { throw new ArgumentNullException("accessToken"); }
            // An empty name is rejected the same way as null, with ArgumentNullException.
            if (string.IsNullOrEmpty(internalName)) { throw new ArgumentNullException("internalName"); }
            
            // The name and id are sent to the broker as filters, but the reply is still a list.
            var result = PerformActionOnFirstAvailableService(
                mpsService => TryGetSubscriptionStates(mpsService, accessToken, locale, internalName, subscriptionId));

            // Picks the first state whose InName equals the requested name with an ordinal,
            // case-sensitive match; returns null when none matches.
            var subscriptionState = result.FirstOrDefault(
                s => s.InName.Equals(internalName, StringComparison.Ordinal));
            return subscriptionState;
        }

        /// <summary>
        /// Gets the <see cref="SubscriptionState"/>s of all applications with subscriptionIds.
        /// </summary>
        /// <param name="accessToken">The accessToken associated with the request.</param>
        /// <param name="locale">The locale associated with the users selected language.</param>
        public List<SubscriptionState> GetSubscriptionStates(AccessToken accessToken, string locale = null)
        {
            if (accessToken == null) { throw new ArgumentNullException("accessToken"); }

            // No name or id filter is sent, so the broker decides which states to return.
            var result = PerformActionOnFirstAvailableService(
                mpsService => TryGetSubscriptionStates(mpsService, accessToken, locale));

            return result;
        }

        /// <summary>
        /// Same error handling pattern as the subscription action attempt: a wire error and an
        /// unspecified broker error become results, other broker errors are rethrown, and leasing
        /// status is updated in finally.
        /// </summary>
        private ServiceActionResult<List<SubscriptionState>> TryGetSubscriptionStates(
            MPSService mpsService, AccessToken accessToken, string locale, string internalName = null, string subscriptionId = null)
        {
            SubscriptionStatusTransaction transaction = null;
            try
            {
                transaction = new SubscriptionStatusTransaction(IOConfig, mpsService)
                {
                    AccessToken = accessToken,
                    InName = internalName,
                    SubscriptionId = subscriptionId,
                    Locale = locale,
                };
                transaction.Transact();
                
                // Only InName, Status and StatusMessage are copied from each broker state.
                var result = transaction.SubscriptionStates.Select(
                    nfuseSubscriptionState => new SubscriptionState
                    {
                        InName = nfuseSubscriptionState.InName,
                        Status = nfuseSubscriptionState.Status,
                        StatusMessage = nfuseSubscriptionState.StatusMessage
                    }).ToList();

                return new ServiceActionResult<List<SubscriptionState>>(result);
            }
            catch (WireException we)
            {
                WingTraceHelper.NetworkTracer.WriteError("SubscriptionStatus: {0}", we);
                LogXmlServiceFailedException(transaction, we);
                return new ServiceActionResult<List<SubscriptionState>>(we, true, false);
            }
            catch (TransactionStatusException tse)
            {
                WingTraceHelper.NetworkTracer.WriteError("SubscriptionStatus: {0}", tse);
                if (tse.isEqual("CharlotteErrorUnspecified"))
                {
                    LogUnspecifiedError(transaction, tse);
                    return CreateUnspecifiedResult<List<SubscriptionState>>(tse, transaction);
                }
                tse.logException(transaction, null);
                throw;
            }
            finally
            {
                UpdateLeasingStatus(mpsService, transaction);
            }
        }

        /// <summary>
        /// Returns false with both outputs null when the device has no address under the configured
        /// trust setting, or when the address type has no XML equivalent; otherwise fills both
        /// strings and returns true.
        /// </summary>
        private bool TryGetClientAddressData(DeviceInfo devInfo,
            out string clientAddressString, out string clientAddressTypeString)
        {
            // Outputs are cleared first so both early returns leave them null.
            clientAddressString = null;
            clientAddressTypeString = null;

            bool trustClientSuppliedAddresses =
                globalConfig.TrustClientSuppliedAddresses;

            Address clientAddress =
                devInfo.getAddress(trustClientSuppliedAddresses);
            if (clientAddress == null)
            {
                return false;
            }

            XMLAddressType pdsAddressType =
                XMLAddressType.convert(clientAddress.getType());
            if (pdsAddressType == null)
            {
                return false;
            }

            clientAddressString = clientAddress.ToString();
            clientAddressTypeString = pdsAddressType.ToString();

            return true;
        }

        /// <summary>
        /// Holds one server's health result; leasing status and cloud outage mode are nullable so
        /// they can stay unset when unknown.
        /// </summary>
        private class DetailedServerHealthStatus
        {
            public bool Healthy { get; set; }
            public LeasingStatus? LeasingStatus { get; set; }
            public string FailureDetails { get; set; }
            public List<string> ZoneIds { get; set; }
            public bool? InCloudOutageMode { get; set; }
        }

        /// <summary>
        /// Static, so one bag is shared by every facade instance; ConcurrentBag accepts concurrent
        /// adds and keeps duplicates.
        /// </summary>
        private static ConcurrentBag<string> allMissingZoneIds = new ConcurrentBag<string>();

        /// <summary>
        /// The icon loop takes a selector from the pool once per call of
        /// FindPublishedItemIconsAsync.
        /// </summary>
        private ServiceSelector<MPSService> GetServiceSelector()
        {
            return servicePool.getServiceSelector();
        }

        /// <summary>
        /// IOConfig is disposed once and then set to null, so a second Dispose call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (IOConfig != null)
            {
                IOConfig.dispose();
                IOConfig = null;
            }
        }


        /// <summary>
        /// The URL comes from the exception if set, else from the transaction, which may be null;
        /// the warning is followed by the exception's own log entry with a localised message.
        /// </summary>
        private static void LogXmlServiceFailedException(ParsedTransaction transaction, WireException e)
        {
            CloudTraceHelper.Tracer.WriteWarning(
                "Failed to connect to the XML Service at '{0}' (errorid: '{1}'). Service has been temporarily removed from the list of active services.",
                e.RequestUrl ?? transaction?.RequestUrl, e.ErrorId);
            e.logException(transaction, MPSSourceLocaliser.GetXmlServiceFailed());
        }

        /// <summary>
        /// Same as the failed-service log, but uses the XML error id and the localised "tried"
        /// message.
        /// </summary>
        private static void LogXmlServiceTriedException(ParsedTransaction transaction, TransactionStatusException e)
        {
            CloudTraceHelper.Tracer.WriteWarning(
                "Call to the XML Service at '{0}' failed with error id '{1}'.",
                e.RequestUrl ?? transaction?.RequestUrl, e.XmlErrorId);
            e.logException(transaction, MPSSourceLocaliser.GetXmlServiceTried());
        }

        /// <summary>
        /// Only password-based tokens can be expired; any other token type is left unchanged.
        /// </summary>
        private static void SetPasswordExpired(AccessToken ac)
        {
            PasswordBasedToken passResult = ac as PasswordBasedToken;
            if (passResult != null)
            {
                passResult.ExpirePassword();
            }
        }

        /// <summary>
        /// Base for token checks: holds the calling method name, the token and the facade, while
        /// subclasses supply the sync and async checks, the mapping of broker status errors and the
        /// last transaction used.
        /// </summary>
        public abstract class MPSAccessTokenChecker
        {
            protected MPSFarmFacade facade;
            internal string MethodName { get; private set; }
            internal AccessToken AccessToken { get; private set; }
            internal abstract AccessTokenValidity CheckAccess(MPSService service);
            internal abstract Task<AccessTokenValidity> CheckAccessAsync(MPSService service);
            internal abstract AccessTokenValidity CatchTransactionStatusException(TransactionStatusException tse);
            internal abstract ParsedTransaction GetLastTransaction();

            internal MPSAccessTokenChecker(string methodName, AccessToken token, MPSFarmFacade facade)
            {
                MethodName = methodName;
                AccessToken = token;
                this.facade = facade;
            }
        }

        /// <summary>
        /// Validates the token by running a full applist request with it; success means Transact
        /// did not throw. Broker errors are not caught here, and CatchTransactionStatusException is
        /// the separate hook that maps them.
        /// </summary>
        private class MPSAccessTokenCheck : MPSFarmFacade.MPSAccessTokenChecker
        {
            private ApplistTransaction defaultsTransaction;

            internal MPSAccessTokenCheck(string methodName, AccessToken token, MPSFarmFacade facade) : base(methodName, token, facade) { }

            internal override ParsedTransaction GetLastTransaction()
            {
                return defaultsTransaction;
            }

            internal override AccessTokenValidity CheckAccess(MPSService service)
            {
                // Stored in a field before sending, so GetLastTransaction returns it even when the
                // request fails.
                defaultsTransaction =
                    new ApplistTransaction(facade.IOConfig, AccessToken, service);
                
                defaultsTransaction.RequestedClientTypes.AddRange(facade.clientTypeStrings);
                defaultsTransaction.ServerType = "all";

                try
                {
                    defaultsTransaction.Transact();
                }
                finally
                {
                    facade.UpdateLeasingStatus(service, defaultsTransaction);
                }

                return new AccessTokenValidity(AccessTokenValidationResult.SUCCESS);
            }

            /// <summary>
            /// Async form of CheckAccess with the same field assignment and leasing update.
            /// </summary>
            internal override async Task<AccessTokenValidity> CheckAccessAsync(MPSService service)
            {
                defaultsTransaction =
                    new ApplistTransaction(facade.IOConfig, AccessToken, service);

                defaultsTransaction.RequestedClientTypes.AddRange(facade.clientTypeStrings);
                defaultsTransaction.ServerType = "all";

                try
                {
                    await defaultsTransaction.TransactAsync();
                }
                finally
                {
                    facade.UpdateLeasingStatus(service, defaultsTransaction);
                }

                return new AccessTokenValidity(AccessTokenValidationResult.SUCCESS);
            }

            internal override AccessTokenValidity CatchTransactionStatusException(TransactionStatusException tse)
            {
                // A null conversion means the error has no validation code; it is logged and
                // raised as SourceIOException instead of being returned.
                AccessTokenValidationResult validationResult = AccessStatusConverter.convertToCode(tse);
                // An expired secret also marks a password token as expired before the validity is
                // returned.
                if (validationResult == AccessTokenValidationResult.FAILED_SECRET_EXPIRED)
                {
                    SetPasswordExpired(AccessToken);
                }
                if (validationResult == null)
                {
                    WingPrivateLogger.LogConversionFailed(tse);
                    throw new SourceIOException(tse);
                }
                return new AccessTokenValidity(validationResult);
            }
        }

        private partial class MPSAccessTokenCheckWithExpiry : MPSFarmFacade.MPSAccessTokenCheck
        {
            /// <summary>
            /// GetLastTransaction returns this credentials transaction instead of the inherited
            /// applist one.
            /// </summary>
            private ValidateCredentialsTransaction credentialsTransaction;

            internal MPSAccessTokenCheckWithExpiry(string methodName, AccessToken token, MPSFarmFacade facade) : base(methodName, token, facade) { }

            internal override ParsedTransaction GetLastTransaction()
            {
                return credentialsTransaction;
            }
        }

        /// <summary>
        /// Marks the result with the second flag false and takes the leasing flag from the
        /// transaction, which therefore must be non-null here.
        /// </summary>
        private ServiceActionResult<T> CreateUnspecifiedResult<T>(TransactionStatusException tse,
            ParsedTransaction transaction) => new ServiceActionResult<T>(tse, false, transaction.IsLeasing());
       
        /// <summary>
        /// The token defaults to null, and the facade's leasing tracker is passed along with the
        /// service and IO configuration.
        /// </summary>
        internal List<MPSServiceCapabilityType> DiscoverCapabilities(
            MPSService mpsService, AccessToken accessToken = null)
        {
            return CapabilitiesDiscoverer.discoverCapabilities(mpsService, IOConfig, accessToken, LeasingStatusTracker);
        }

        /// <summary>
        /// A service counts as healthy when the pool does not report it as failed. Example: a
        /// failed service formats as "Unhealthy" followed by the service's own text.
        /// </summary>
        private string ServiceToString(MPSService service)
        {
            bool isHealthy = servicePool.isFailed(service) == false;
            return string.Format("{0} {1}", (isHealthy ? "Healthy" : "Unhealthy"), service);
        }
    }
}
