/*
 * Enumerates published applications and desktops by sending app-list transactions to a broker
 * service chosen by a service selector, failing over to another service when an attempt fails.
 * Each public entry point builds an ApplistTransaction whose requested attributes depend on the
 * capabilities the chosen broker reports, then retries after connectivity errors or the
 * unspecified broker error and rethrows other broker errors. The detail and icon lookups split the
 * requested names into chunks of MAX_APPNAMES_PER_REQUEST and merge every chunk's results into one
 * dictionary keyed by app name. Each retry loop tracks whether all failed attempts were leasing
 * failures and how many services were tried, and hands both to HandleAllServicesFailed once the
 * selector has no service left.
 */
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Web.Helpers;
using Obrotro.DeliveryServices.WingImpl.Adaptors;
using com.obrotro.authentication.tokens;
using com.obrotro.wing;
using com.obrotro.wing.core.mpssource;
using com.obrotro.wing.core.xmlclient;
using com.obrotro.wing.core.xmlclient.transactions.nfuse;
using com.obrotro.wing.core.xmlclient.types;
using com.obrotro.wing.types;
using com.obrotro.wing.util.serviceselector;
using Private.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace com.obrotro.wing.core.mpssourceimpl
{
    public partial class MPSFarmFacade
    {
        /// <summary>
        /// Finds the apps published to a user on the MPS farm. This fetches only the
        /// summary metadata of the app, not the full details.
        /// </summary>
        public async Task<List<App>> FindPublishedItemsNoDetailsAsync(DeviceInfo devInfo, AccessToken accessToken, AccessConditions accessConditions, string scope)
        {
            // Declared outside the loop so the last attempt's transaction is still available after
            // success for reading AppData, and inside the catch blocks for logging.
            ApplistTransaction transaction = null;
            bool succeeded = false;
            // Records the most recent retryable failure so HandleAllServicesFailed can report it
            // once the selector runs out of services.
            Exception lastException = null;

            // A single selector is used for the whole call, so services marked failed in earlier
            // attempts stay marked for later getService calls in this loop.
            ServiceSelector<MPSService> xmlServiceSelector = GetServiceSelector();

            // Checked after the selector is fetched but before any broker call, so a missing token
            // never reaches the network.
            if (accessToken == null)
            {
                throw new ArgumentNullException("accessToken");
            }

            MPSService mpsService = null;
            // Starts true and is ANDed with each failed attempt's flag, so it stays true only if
            // every attempt failed with a leasing failure. Example: an unspecified error while
            // leasing (true) followed by a connectivity error (false) leaves it false.
            bool allLeasingFailures = true;
            int servicesTriedCount = 0;
            // The loop has no attempt limit of its own; it ends when succeeded is set or when an
            // exception propagates out of the body.
            while (!succeeded)
            {
                // Reset on every pass; only the unspecified-error branch can set it, so a
                // connectivity failure always counts as a non-leasing failure.
                bool isLeasingFailure = false;
                try
                {
                    // A null result means the selector has no service left to offer, which routes
                    // control to HandleAllServicesFailed below.
                    mpsService = xmlServiceSelector.getService(true);

                    if (mpsService != null)
                    {
                        // Capabilities are discovered per service with the user's token, because
                        // the next service tried may support a different feature set.
                        List<MPSServiceCapabilityType> mpsCapabilities = DiscoverCapabilities(mpsService, accessToken);

                        //if App protection SDK is running, we need to signal MPS broker
                        bool appProtectionCapable = false;
                        // The app protection flag is set only when the broker advertises support
                        // and the current HTTP request carries that header name, matched
                        // case-insensitively; the header's value is not examined.
                        if (mpsCapabilities.Contains(MPSServiceCapabilityType.APP_PROTECTION_SUPPORTED))
                        {
                            HttpRequestBase headers = HttpContextBaseUtilities.Current.Request;
                            if (headers.Headers.AllKeys.Any(item => item.Equals("X-Obrotro-AppProtection-Capable", StringComparison.InvariantCultureIgnoreCase)))
                                appProtectionCapable = true;
                        }

                        // When the broker accepts wildcard client types, the wildcard pattern is
                        // appended after the configured client types rather than replacing them.
                        bool wildcardClientTypes = mpsCapabilities.Contains(MPSServiceCapabilityType.WILDCARD_CLIENT_TYPES);

                        // Requests all server types and forwards the caller's scope and access
                        // conditions unchanged.
                        transaction = new ApplistTransaction(IOConfig, accessToken, mpsService) { Scope = scope, ServerType = "all", AccessConditions = accessConditions, AppProtectionCapable = appProtectionCapable};
                        transaction.RequestedClientTypes.AddRange(clientTypeStrings);

                        if (wildcardClientTypes)
                        {
                            transaction.RequestedClientTypes.Add(AllApplicationsClientTypePattern);
                        }

                        // The offline-mode attribute is requested only when the streaming field is
                        // set; permissions are requested on every attempt.
                        if (streaming)
                        {
                            transaction.DesiredAttributes.Add("rade-offline-mode");
                        }
                        // This summary request asks for no icon, default or file-type attributes;
                        // those are fetched by the detail and icon lookups.
                        transaction.DesiredAttributes.Add("permissions");

                        transaction.ClientName = devInfo.ClientName;
                        string addr;
                        string addrType;
                        // If no client address can be derived from the device info, the address
                        // fields stay unset and the request is still sent.
                        if (TryGetClientAddressData(devInfo, out addr, out addrType))
                        {
                            transaction.ClientAddress = addr;
                            transaction.ClientAddressType = addrType;
                        }

                        WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage(
                            string.Format("Sending published apps enumeration request to broker to find users applications and desktops. {0}.", mpsService.ConnectionConfig)));
                        await transaction.TransactAsync();

                        succeeded = true;
                        // The continue skips the leasing flag and counter updates at the bottom of
                        // the loop; the finally block still runs, and the loop condition is then
                        // false.
                        continue;
                    }

                    // Reached only when getService returned null, passing the last failure, the
                    // leasing summary and the number of services tried so far.
                    HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);
                }
                catch (WireException wireException)
                {
                    WingTraceHelper.NetworkTracer.WriteError(Tracer.FormatSupportMessage("Failed to enumerate resources due to a broker connectivity error: " + wireException.Message + ". Check network connectivity."));
                    WingTraceHelper.NetworkTracer.WriteError(string.Format("Failed to enumerate resources. {0}", wireException));
                    lastException = wireException;

                    // Marks this service failed in the selector before the next pass asks it for
                    // another service.
                    xmlServiceSelector.markFailed(mpsService);
                    LogXmlServiceFailedException(transaction, wireException);
                }
                catch (TransactionStatusException transactionStatusException)
                {
                    WingTraceHelper.NetworkTracer.WriteError(Tracer.FormatSupportMessage(Tracer.FormatSupportMessage("Failed to enumerate resources due to a broker error: " + transactionStatusException.ErrorId + ". Check broker tracing for underlying cause.")));
                    WingTraceHelper.NetworkTracer.WriteError(string.Format("Failed to enumerate resources. {0}", transactionStatusException));

                    // The unspecified broker error is treated as retryable: it is recorded and the
                    // loop moves on, and the transaction's leasing state decides whether it counts
                    // as a leasing failure.
                    if (transactionStatusException.isEqual("CharlotteErrorUnspecified"))
                    {
                        lastException = transactionStatusException;
                        LogUnspecifiedError(transaction, transactionStatusException);
                        isLeasingFailure = transaction.IsLeasing();
                    }
                    else if (transactionStatusException.isEqual("CharlotteErrorCredentialsMustChange"))
                    {
                        // A credentials-must-change error marks the token's password as expired
                        // and is rethrown without trying another service.
                        SetPasswordExpired(accessToken);
                        throw;
                    }
                    else
                    {
                        // Any other broker error is logged against the transaction and rethrown,
                        // ending enumeration.
                        transactionStatusException.logException(transaction);
                        throw;
                    }
                }
                finally
                {
                    // Runs after success, after a handled failure and when an exception escapes;
                    // when the selector returned null, mpsService is null and transaction still
                    // refers to the previous attempt.
                    UpdateLeasingStatus(mpsService, transaction);
                }

                allLeasingFailures &= isLeasingFailure;
                ++servicesTriedCount;
            }

            // Keeps the first app for each AppName in the broker's order. Example: AppData [A, B,
            // A2] where A2 shares A's name gives [A, B]. A null AppData makes the result null.
            List<App> apps = transaction.AppData == null ? null : transaction.AppData.GroupBy(app => app.AppName).Select(appGroup => appGroup.First()).ToList();

            // The count can only shrink when duplicate names were dropped, so this test alone
            // detects duplicates.
            if (apps != null && apps.Count < transaction.AppData.Count)
            {
                // Collects each name that appears more than once, once per name, for the verbose
                // trace.
                List<string> appNamesWithDuplicates = transaction.AppData.GroupBy(app => app.AppName).Where(appGroup => (appGroup.Count() > 1)).Select(appGroup => appGroup.First().AppName).ToList();
                WingTraceHelper.Tracer.WriteVerbose("FindPublishedItemsNoDetails - Duplicate Apps found: {0}", appNamesWithDuplicates.ToArrayString(","));
            }

            int badAppsCount = transaction.BadAppsCount;
            if (apps != null && badAppsCount > 0)
            {
                // The total reported is the deduplicated app count plus the bad apps, so dropped
                // duplicates are not counted.
                WingPrivateLogger.LogPartialEnumeration(badAppsCount, apps.Count + badAppsCount);
            }

            WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage(
                string.Format("Published resources enumeration request to broker completed successfully returning {0} resources.", apps == null ? 0 : apps.Count)));

            // May return null when the broker returned no app data; callers must handle that as
            // well as an empty list.
            return apps;
        }

        /// <summary>
        /// Synchronous detail lookup: each chunk is sent as a separate request and all chunks fill
        /// one dictionary, so a name returned by more than one chunk keeps the value from the later
        /// chunk.
        /// </summary>
        public Dictionary<string, App> FindPublishedItemDetails(string[] appNames)
        {
            if (appNames == null)
            {
                throw new ArgumentNullException("appNames");
            }

            //Return value
            var result = new Dictionary<string, App>();

            //chunk the appnames into blocks of the proper sizes
            foreach (string[] appNameChunk in appNames.ChunkToArrays(MAX_APPNAMES_PER_REQUEST))
            {
                // A chunk is skipped when its first entry is null; other null entries in the chunk
                // are passed through.
                if (appNameChunk[0] != null)
                {
                    FindPublishedItemDetails(result, appNameChunk);
                }
            }

            return result;
        }

        /// <summary>
        /// Asynchronous twin of the detail lookup; it also skips null or empty chunks before
        /// checking the first entry.
        /// </summary>
        public async Task<Dictionary<string, App>> FindPublishedItemDetailsAsync(string[] appNames)
        {
            if (appNames == null)
            {
                throw new ArgumentNullException("appNames");
            }
            var result = new Dictionary<string, App>();
            //chunk the appnames into blocks of the proper sizes
            foreach (string[] appNameChunk in appNames.ChunkToArrays(MAX_APPNAMES_PER_REQUEST))
            {
                // The length check guards the index on the first entry, so an empty chunk is
                // skipped rather than throwing.
                if (appNameChunk != null && appNameChunk.Length != 0 && appNameChunk[0] != null)
                {
                    await FindPublishedItemDetailsAsync(result, appNameChunk);
                }
            }
            return result;
        }

        /// <summary>
        /// Sends one detail request for a chunk of names, retrying across services, and writes each
        /// returned app into dest by name.
        /// </summary>
        private void FindPublishedItemDetails(Dictionary<string, App> dest, IList<string> appNames)
        {
            if (Tracer.TraceVerbose)
            {
                Tracer.WriteVerbose("Retrieving AppDetails for appNames: {0}", appNames.ToArrayString(","));
            }

            ApplistTransaction transaction = null;
            bool succeeded = false;
            Exception lastException = null;

            ServiceSelector<MPSService> xmlServiceSelector = GetServiceSelector();

            MPSService mpsService = null;
            bool allLeasingFailures = true;
            int servicesTriedCount = 0;
            while (!succeeded)
            {
                bool isLeasingFailure = false;
                try
                {
                    mpsService = xmlServiceSelector.getService(true);
                    if (mpsService != null)
                    {
                        // Capabilities are discovered without a user token because detail requests
                        // run under the all-user token created below, not for a specific user.
                        List<MPSServiceCapabilityType> mpsCapabilities = DiscoverCapabilities(mpsService, null);
                        bool multiIconSupported = mpsCapabilities.Contains(MPSServiceCapabilityType.MULTI_IMAGE_ICONS);
                        bool fullIconHashSupported = mpsCapabilities.Contains(MPSServiceCapabilityType.FULL_ICON_HASH);
                        bool wildcardClientTypes = mpsCapabilities.Contains(MPSServiceCapabilityType.WILDCARD_CLIENT_TYPES);

                        AllUserToken token = new AllUserToken();
                        // Details are requested for every user rather than the caller, so the
                        // results do not depend on who asked.
                        transaction = new ApplistTransaction(IOConfig, token, mpsService) { ServerType = "all" };
                        transaction.RequestedClientTypes.AddRange(clientTypeStrings);
                        if (wildcardClientTypes)
                        {
                            transaction.RequestedClientTypes.Add(AllApplicationsClientTypePattern);
                        }
                        transaction.DesiredAttributes.Add("defaults");
                        transaction.DesiredAttributes.Add("file-type");
                        transaction.DesiredAttributes.Add("desktop-info");
                        // Three icon cases: multi-image with full-icon-hash requests only the hash
                        // attribute; multi-image without it uses SetDesiredHighColorIconData; a
                        // broker without multi-image support gets the plain icon attribute.
                        if (multiIconSupported)
                        {
                            if (fullIconHashSupported)
                            {
                                transaction.DesiredAttributes.Add("full-icon-hash");
                            }
                            else
                            {
                                SetDesiredHighColorIconData(transaction);
                            }
                        }
                        else
                        {
                            transaction.DesiredAttributes.Add("icon");
                        }

                        // Only this chunk's names are requested, keeping each request within
                        // MAX_APPNAMES_PER_REQUEST.
                        transaction.RequestAppNames.AddRange(appNames);

                        WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage(
                            string.Format("Sending details enumeration request to broker to find published application and desktops. {0}.", mpsService.ConnectionConfig)));
                        transaction.Transact();

                        // Unlike the async twins, there is no continue here, so the leasing flag
                        // and counter are updated once more before the loop condition ends the
                        // loop.
                        succeeded = true;
                    }
                    else
                    {
                        // Reached only when the selector has no service left.
                        HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);
                    }
                }
                catch (WireException wireException)
                {
                    WingTraceHelper.NetworkTracer.WriteError(Tracer.FormatSupportMessage("Failed to enumerate resource details due to a broker connectivity error: " + wireException.Message + ". Check network connectivity."));
                    WingTraceHelper.NetworkTracer.WriteError(string.Format("Failed to enumerate resources. {0}", wireException));
                    lastException = wireException;

                    xmlServiceSelector.markFailed(mpsService);
                    LogXmlServiceFailedException(transaction, wireException);
                }
                catch (TransactionStatusException transactionStatusException)
                {
                    WingTraceHelper.NetworkTracer.WriteError(Tracer.FormatSupportMessage("Failed to enumerate resource details due to a broker error: " + transactionStatusException.ErrorId + ". Check broker tracing for unerlying cause."));
                    WingTraceHelper.NetworkTracer.WriteError(string.Format("Failed to enumerate resources. {0}", transactionStatusException));
                    // Only the unspecified broker error is retried; every other broker error is
                    // logged and rethrown.
                    if (transactionStatusException.isEqual("CharlotteErrorUnspecified"))
                    {
                        {
                            lastException = transactionStatusException;
                            LogUnspecifiedError(transaction, transactionStatusException);
                            isLeasingFailure = transaction.IsLeasing();
                        }
                    }
                    else
                    {
                        transactionStatusException.logException(transaction);
                        throw;
                    }
                }
                finally
                {
                    UpdateLeasingStatus(mpsService, transaction);
                }
                allLeasingFailures &= isLeasingFailure;
                ++servicesTriedCount;
            }

            // Apps are merged into dest by AppName, so a name repeated in the response or across
            // chunks keeps the last value written. A null AppData leaves dest unchanged.
            List<App> apps = transaction.AppData;
            if (apps != null)
            {
                var badAppsCount = transaction.BadAppsCount;
                if (badAppsCount > 0)
                {
                    // Reports how many apps could not be read against the total the broker
                    // returned for this chunk.
                    WingPrivateLogger.LogPartialEnumeration(badAppsCount, apps.Count + badAppsCount);
                }

                foreach (App app in apps)
                {
                    dest[app.AppName] = app;
                }
            }
            
		    WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage(
				string.Format("Enumerating metadata for published application completed successfully returning {0} resources.", apps == null ? 0 : apps.Count)));
        }

        /// <summary>
        /// Asynchronous twin of the per-chunk detail request; it builds the same request and awaits
        /// the transaction instead of blocking.
        /// </summary>
        private async Task FindPublishedItemDetailsAsync(Dictionary<string, App> dest, IList<string> appNames)
        {
            if (Tracer.TraceVerbose)
            {
                Tracer.WriteVerbose("Retrieving AppDetails for appNames: {0}", appNames.ToArrayString(","));
            }

            ApplistTransaction transaction = null;
            bool succeeded = false;
            Exception lastException = null;

            ServiceSelector<MPSService> xmlServiceSelector = GetServiceSelector();

            MPSService mpsService = null;
            bool allLeasingFailures = true;
            int servicesTriedCount = 0;
            while (!succeeded)
            {
                bool isLeasingFailure = false;
                try
                {
                    mpsService = xmlServiceSelector.getService(true);
                    if (mpsService != null)
                    {
                        List<MPSServiceCapabilityType> mpsCapabilities = DiscoverCapabilities(mpsService, null);
                        bool multiIconSupported = mpsCapabilities.Contains(MPSServiceCapabilityType.MULTI_IMAGE_ICONS);
                        bool fullIconHashSupported = mpsCapabilities.Contains(MPSServiceCapabilityType.FULL_ICON_HASH);
                        bool wildcardClientTypes = mpsCapabilities.Contains(MPSServiceCapabilityType.WILDCARD_CLIENT_TYPES);

                        transaction = new ApplistTransaction(IOConfig, new AllUserToken(), mpsService) { ServerType = "all" };
                        transaction.RequestedClientTypes.AddRange(clientTypeStrings);
                        if (wildcardClientTypes)
                        {
                            transaction.RequestedClientTypes.Add(AllApplicationsClientTypePattern);
                        }
                        transaction.DesiredAttributes.Add("defaults");
                        transaction.DesiredAttributes.Add("file-type");
                        transaction.DesiredAttributes.Add("desktop-info");
                        if (multiIconSupported)
                        {
                            if (fullIconHashSupported)
                            {
                                transaction.DesiredAttributes.Add("full-icon-hash");
                            }
                            else
                            {
                                SetDesiredHighColorIconData(transaction);
                            }
                        }
                        else
                        {
                            transaction.DesiredAttributes.Add("icon");
                        }

                        transaction.RequestAppNames.AddRange(appNames);

	                    WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage(
		                    string.Format("Sending details enumeration request to broker to find published application and desktops. {0}.", mpsService.ConnectionConfig)));
                        await transaction.TransactAsync();

                        succeeded = true;
                        // The continue skips the bottom-of-loop updates; the finally block still
                        // records leasing status.
                        continue;
                    }

                    // Reached only when getService returned null.
                    HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);
                }
                catch (WireException wireException)
                {
                    WingTraceHelper.NetworkTracer.WriteError(Tracer.FormatSupportMessage("Failed to enumerate resource details due to a broker connectivity error: " + wireException.Message + ". Check network connectivity."));
                    WingTraceHelper.NetworkTracer.WriteError(string.Format("Failed to enumerate resources. {0}", wireException));
                    lastException = wireException;

                    xmlServiceSelector.markFailed(mpsService);
                    LogXmlServiceFailedException(transaction, wireException);
                }
                catch (TransactionStatusException transactionStatusException)
                {
                    WingTraceHelper.NetworkTracer.WriteError(Tracer.FormatSupportMessage("Failed to enumerate resource details due to a broker error: " + transactionStatusException.ErrorId + ". Check broker tracing for underlying cause."));
                    WingTraceHelper.NetworkTracer.WriteError(string.Format("Failed to enumerate resources. {0}", transactionStatusException));
                    // As in the synchronous path, only the unspecified error leads to another
                    // service being tried.
                    if (transactionStatusException.isEqual("CharlotteErrorUnspecified"))
                    {
                        {
                            lastException = transactionStatusException;
                            LogUnspecifiedError(transaction, transactionStatusException);
                            isLeasingFailure = transaction.IsLeasing();
                        }
                    }
                    else
                    {
                        transactionStatusException.logException(transaction);
                        throw;
                    }
                }
                finally
                {
                    UpdateLeasingStatus(mpsService, transaction);
                }
                allLeasingFailures &= isLeasingFailure;
                ++servicesTriedCount;
            }

            // Merging rules match the synchronous version: last write per name wins, and null
            // AppData adds nothing.
            List<App> apps = transaction.AppData;
            if (apps != null)
            {
                var badAppsCount = transaction.BadAppsCount;
                if (badAppsCount > 0)
                {
                    WingPrivateLogger.LogPartialEnumeration(badAppsCount, apps.Count + badAppsCount);
                }

                foreach (App app in apps)
                {
                    dest[app.AppName] = app;
                }
            }

            WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage(
                string.Format("Enumerating metadata for published application completed successfully returning {0} resources.", apps == null ? 0 : apps.Count)));
        }

        /// <summary>
        /// Synchronous icon lookup over any enumerable of names, chunked like the detail lookup and
        /// merged into one dictionary of image data keyed by app name.
        /// </summary>
        public Dictionary<string, ImageData> FindPublishedItemIcons(IEnumerable<string> appNames)
        {
            if (appNames == null)
            {
                throw new ArgumentNullException("appNames");
            }

            //Return value
            var result = new Dictionary<string, ImageData>();

            //chunk the appnames into blocks of the proper sizes
            foreach (string[] appNameChunk in appNames.ChunkToArrays(MAX_APPNAMES_PER_REQUEST))
            {
                // A chunk whose first entry is null is skipped.
                if (appNameChunk[0] != null)
                {
                    FindPublishedItemIcons(result, appNameChunk);
                }
            }

            return result;
        }

        /// <summary>
        /// Asynchronous icon lookup; it awaits each chunk in turn, so chunks are fetched one after
        /// another, not in parallel.
        /// </summary>
        public async Task<Dictionary<string, ImageData>> FindPublishedItemIconsAsync(IEnumerable<string> appNames)
        {
            if (appNames == null)
            {
                throw new ArgumentNullException("appNames");
            }

            //Return value
            var result = new Dictionary<string, ImageData>();

            //chunk the appnames into blocks of the proper sizes
            foreach (string[] appNameChunk in appNames.ChunkToArrays(MAX_APPNAMES_PER_REQUEST))
            {
                if (appNameChunk[0] != null)
                {
                    await FindPublishedItemIconsAsync(result, appNameChunk);
                }
            }

            return result;
        }

        /// <summary>
        /// Fetches icons for one chunk in up to two passes, full icon data and multi-image icon
        /// data, collecting the returned apps in firstPassResult and converting them to image data
        /// at the end.
        /// </summary>
        private void FindPublishedItemIcons(Dictionary<string, ImageData> dest, IEnumerable<string> appNames)
        {
            ApplistTransaction transaction = null;
            Exception lastException = null;

            // The configured preference decides which passes run: NONE skips the full pass,
            // FULL_ONLY skips the multi-image pass, and any other value runs both.
            FullIconDataType fullIconDataType = globalConfig.RequestFullIconDataByPreference;

            ServiceSelector<MPSService> xmlServiceSelector = GetServiceSelector();

            // Shared by both passes and kept across retries, so data from a completed full pass
            // survives a failed multi-image attempt.
            Dictionary<string, App> firstPassResult = new Dictionary<string, App>();

            MPSService mpsService = null;

            // With NONE, done starts true and only the multi-image pass runs; with FULL_ONLY,
            // doneWithMultiIconData starts true unless the broker lacks full icon data.
            bool done = fullIconDataType == FullIconDataType.NONE;
            bool doneWithMultiIconData = fullIconDataType == FullIconDataType.FULL_ONLY;

            bool allLeasingFailures = true;
            int servicesTriedCount = 0;
            // Loops until both passes are complete, retrying on another service after a retryable
            // failure.
            while (!done || !doneWithMultiIconData)
            {
                bool isLeasingFailure = false;
                // Cleared on each attempt so the catch blocks never log or inspect a transaction
                // from an earlier pass or attempt.
                transaction = null;
                try
                {
                    mpsService = xmlServiceSelector.getService(true);

                    if (mpsService != null)
                    {
                        List<MPSServiceCapabilityType> mpsCapabilities = DiscoverCapabilities(mpsService, null);
                        bool multiIconSupported = mpsCapabilities.Contains(MPSServiceCapabilityType.MULTI_IMAGE_ICONS);
                        bool fullIconHashSupported = mpsCapabilities.Contains(MPSServiceCapabilityType.FULL_ICON_HASH);
                        bool fullIconDataSupported = mpsCapabilities.Contains(MPSServiceCapabilityType.FULL_ICON_DATA);

                        // Separate icon requests are sent only to brokers that support both
                        // multi-image icons and full icon hashes; any other broker causes a
                        // SourceIOException.
                        if (!multiIconSupported || !fullIconHashSupported)
                        {
                            throw new SourceIOException("Icons are only requested separately for farms that support " + "multi-image-icons and full-icon-hash");
                        }

                        if (!done)
                        {
                            WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage(
                                string.Format("Sending icons enumeration request to broker to find published application and desktop icons. {0}.", mpsService.ConnectionConfig)));

                            // When the broker cannot return full icon data, the full pass is
                            // marked done and the multi-image pass is forced on, even under
                            // FULL_ONLY.
                            if (fullIconDataSupported)
                            {
                                transaction = FetchPublishedItemsFullIconData(mpsService, appNames);

                                done = true;
                                // The pass is marked done before the results are merged, so a
                                // retry after this point does not request full icon data again.
                                SetAppFullIconData(transaction, firstPassResult);
                            }
                            else
                            {
                                done = true;
                                doneWithMultiIconData = false;
                            }
                        }

                        // Runs in the same attempt right after the full pass; if it fails, the
                        // next service is asked only for multi-image data.
                        if (!doneWithMultiIconData)
                        {
                            transaction = FetchPublishedItemsMultiIconData(mpsService, appNames);

                            doneWithMultiIconData = true;
                            UpdateAppMultiImageIconData(transaction, firstPassResult);
                        }
                    }
                    else
                    {
                        // Reached only when the selector has no service left.
                        HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);
                    }
                }
                catch (WireException wireException)
                {
                    WingTraceHelper.NetworkTracer.WriteError(Tracer.FormatSupportMessage("Failed to enumerate resource icons due to a broker connectivity error: " + wireException.Message + ". Check network connectivity."));
                    WingTraceHelper.NetworkTracer.WriteError(string.Format("Failed to enumerate resource icons. {0}", wireException));
                    lastException = wireException;

                    xmlServiceSelector.markFailed(mpsService);
                    LogXmlServiceFailedException(transaction, wireException);
                }
                catch (TransactionStatusException transactionStatusException)
                {
                    WingTraceHelper.NetworkTracer.WriteError(Tracer.FormatSupportMessage("Failed to enumerate resource icons due to a broker error: " + transactionStatusException.ErrorId + ". Check broker tracing for underlying cause."));
                    WingTraceHelper.NetworkTracer.WriteError(string.Format("Failed to enumerate resource ocons. {0}", transactionStatusException));

                    // On the corrupt-icon error, every name in the chunk is given the missing
                    // image and the method returns at once, discarding anything already collected
                    // in firstPassResult.
                    bool isCorruptXenApp65IconError = IsCorruptXenApp65IconError(transactionStatusException, appNames);
                    if (isCorruptXenApp65IconError)
                    {
                        foreach (string appName in appNames)
                        {
                            dest[appName] = ImageData.MissingImage;
                        }

                        return;
                    }

                    if (transactionStatusException.isEqual("CharlotteErrorUnspecified"))
                    {
                        lastException = transactionStatusException;
                        LogUnspecifiedError(transaction, transactionStatusException);
                        // Guards against a null transaction, because it is cleared at the start of
                        // each attempt and may not have been created before the error.
                        isLeasingFailure = transaction != null && transaction.IsLeasing();
                    }
                    else
                    {
                        transactionStatusException.logException(transaction);
                        throw;
                    }
                }
                // Icon attempts have no finally block, so leasing status is not updated here, but
                // the leasing flag and attempt count are kept as in the other loops.
                allLeasingFailures &= isLeasingFailure;
                ++servicesTriedCount;
            }

            WingTraceHelper.NetworkTracer.WriteInformation(Tracer.FormatSupportMessage(
                string.Format("Icons enumeration request to broker completed successfully returning {0} icons.", firstPassResult.Count)));
            // Each collected app is converted to ImageData and written into dest by name,
            // overwriting any earlier entry for the same name.
            foreach (var item in firstPassResult)
            {
                dest[item.Key] = new ImageData(item.Value);
            }
        }
    }
}
