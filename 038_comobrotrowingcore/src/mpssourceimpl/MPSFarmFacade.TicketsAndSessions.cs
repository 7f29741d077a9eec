/*
 * Sends ticket, launch-reference, disconnect, logoff and power-off requests to one farm's XML
 * services, and turns each failure into logging, marks on the service selector and exceptions.
 * GetLaunchRef and GetTicket use the single service the caller passes in. The disconnect methods
 * loop over services from the selector themselves. Logoff and power-off hand a per-service attempt
 * to PerformActionOnFirstAvailableService(Async), which receives a ServiceActionResult from each
 * attempt. Every method passes its transaction to UpdateLeasingStatus in a finally block, so the
 * shared LeasingStatusTracker sees the outcome even when the request threw; each session action
 * has a synchronous and an async twin with the same branches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using com.obrotro.wing;
using com.obrotro.wing.util.serviceselector;
using com.obrotro.wing.config;
using com.obrotro.wing.resource;
using com.obrotro.wing.types;
using com.obrotro.wing.core.xmlclient;
using com.obrotro.wing.core.xmlclient.transactions;
using com.obrotro.wing.core.xmlclient.transactions.nfuse;
using com.obrotro.wing.core.xmlclient.transactions.machinecontrol;
using com.obrotro.wing.core.xmlclient.types;
using com.obrotro.wing.core.xmlclient.util;
using com.obrotro.wing.core.mpssource;
using com.obrotro.authentication.tokens;
using Obrotro.DeliveryServices.WingImpl.Adaptors;
using Private.Logging;
using Obrotro.DeliveryServices.Web.Helpers;

namespace com.obrotro.wing.core.mpssourceimpl
{
    /// <summary>
    /// Performs actions on a single farm and provides result logging for each attempted action.
    /// </summary>
    public partial class MPSFarmFacade
    {
        /// <summary>
        /// Returns the launch reference from the given service, or null when that service does not
        /// list the LAUNCH_REFERENCE capability; a null service throws SourceUnavailableException
        /// instead of returning.
        /// </summary>
        public string GetLaunchRef(Context ctxt, String launchType, String ticketTag, TimeSpan timeToLive, String deviceId, AccessToken accessToken, MPSService mpsService, string sessionSharingKey)
        {
            String retval = null;
            // Declared outside the try so the catch and finally blocks can pass it on; it is still
            // null if the failure came before it was constructed.
            LaunchReferenceTransaction launchReferenceTransaction = null;
            try {
                if (mpsService != null)
                {
                    // Capability discovery runs before the Capabilities check below, which decides
                    // whether any request is sent at all.
                    DiscoverCapabilities(mpsService);

                    if (mpsService.Capabilities.Contains(MPSServiceCapabilityType.LAUNCH_REFERENCE))
                    {
                        // TimeToLive is sent as whole seconds and the fraction is dropped by the
                        // cast: a TimeSpan of 90.7 seconds becomes 90.
                        launchReferenceTransaction =
                            new LaunchReferenceTransaction(this.IOConfig, mpsService) {AccessConditions = ctxt.AccessConditions,
                                                                                       LaunchType = launchType,
                                                                                       TicketTag = ticketTag,
                                                                                       TimeToLive = (int) timeToLive.TotalSeconds,
                                                                                       DeviceIdentifier = deviceId,
                                                                                       AccessToken = accessToken,
                                                                                       SessionSharingKey = sessionSharingKey};
                        launchReferenceTransaction.Transact();

                        // The launch reference is only read after Transact has returned without
                        // throwing.
                        retval = launchReferenceTransaction.LaunchReference;
                    }
                }
                else
                {
                    // With no service there is no transaction, so the finally block's
                    // UpdateLeasingStatus call does nothing on this path.
                    throw new SourceUnavailableException(MPSSourceLocaliser.GetAllXmlServicesFailedMessage(farmConfig.Name));
                }
            }
            catch (WireException e)
            {
                // A wire-level failure marks this service failed in the shared selector and is
                // rethrown as SourceIOException, so callers see a different exception type than
                // for status errors.
                WingTraceHelper.NetworkTracer.WriteError("getLaunchRef: {0}", e);
                GetServiceSelector().markFailed(mpsService);
                LogXmlServiceFailedException(launchReferenceTransaction, e);
                throw new SourceIOException(e);
            }
            catch (TransactionStatusException e)
            {
                WingTraceHelper.LaunchTracer.WriteError("getLaunchRef: {0}", e);
                // A credentials-must-change status is recorded on the access token instead of
                // being logged as a general failure; both branches then rethrow.
                if (e.isEqual(TransactionStatusType.CharlotteErrorCredentialsMustChange))
                {
                    SetPasswordExpired(accessToken);
                }
                else
                {
                    e.logException(launchReferenceTransaction);
                }
                // The bare throw rethrows the same TransactionStatusException with its stack trace
                // unchanged.
                throw;
            }
            finally
            {
                // Runs on success, on both catch paths and on the null-service path, feeding the
                // transaction's outcome to the leasing tracker.
                UpdateLeasingStatus(mpsService, launchReferenceTransaction);
            }
            return retval;
        }

        /// <summary>
        /// Requests a ticket from the single given service and returns the transaction's Ticket;
        /// unlike GetLaunchRef it does no capability check before sending.
        /// </summary>
        public MPSAuthTicket GetTicket(Context ctxt, AccessToken accessToken, String ticketType, String ticketTag, TimeSpan timeToLive, String launchReference, MPSService mpsService)
        {
            // The null check on the token comes before any request, so a null token never reaches
            // a service.
            if (accessToken == null) throw new ArgumentNullException("accessToken");

            MPSAuthTicket retval;
            TicketTransaction ticketTransaction = null;
            try
            {
                if (mpsService != null)
                {
                    ticketTransaction = new TicketTransaction(this.IOConfig, mpsService) {
                        AccessConditions = ctxt.AccessConditions,
                        AccessToken = accessToken,
                        TicketTag = ticketTag,
                        TicketType = ticketType,
                        TimeToLive = (int) timeToLive.TotalSeconds,
                        LaunchReference = launchReference
                    };
                    ticketTransaction.Transact();

                    retval = ticketTransaction.Ticket;
                }
                else
                {
                    string farmName = farmConfig.Name;
                    // The count passed is 1 because only the one caller-supplied service was
                    // available for this request.
                    WingPrivateLogger.LogAllXmlServicesFailed(farmName, 1 );
                    throw new SourceUnavailableException(MPSSourceLocaliser.GetAllXmlServicesFailedMessage(farmName));
                }
            }
            catch (WireException e)
            {
                WingTraceHelper.NetworkTracer.WriteError("getTicket: {0}", e);
                GetServiceSelector().markFailed(mpsService);
                LogXmlServiceFailedException(ticketTransaction, e);
                throw new SourceIOException(e);
            }
            catch (TransactionStatusException e)
            {
                WingTraceHelper.LaunchTracer.WriteError("getTicket: {0}", e);

                // Three outcomes for status errors: credential change marks the token, an
                // unspecified error goes to LogUnspecifiedError, and any other status is logged by
                // the exception itself; all three rethrow.
                if (e.isEqual(TransactionStatusType.CharlotteErrorCredentialsMustChange))
                {
                    SetPasswordExpired(accessToken);
                }
                else if (e.isEqual(TransactionStatusType.CharlotteErrorUnspecified))
                {
                    LogUnspecifiedError(ticketTransaction, e);
                }
                else
                {
                    e.logException(ticketTransaction);
                }
                throw;
            }
            finally
            {
                UpdateLeasingStatus(mpsService, ticketTransaction);
            }
            return retval;
        }

        #region Session control methods

        /// <summary>
        /// Tries services from the selector one after another until one accepts the disconnect or
        /// an outcome ends the loop; returns true on success, false when a terminal status stops
        /// it, and throws when no service is left.
        /// </summary>
        public Boolean DisconnectSessions(Context ctxt, AccessToken accessToken, IList<Ticket> tickets)
        {
            // The AppController check comes before the token check, so for such farms a null token
            // returns true instead of throwing.
            if (farmConfig.FarmType == FarmType.AppController)
            {
                WingTraceHelper.NetworkTracer.WriteVerbose("disconnectSessions: ignoring for AppController");
                return true;
            }

            bool succeeded = false;
            bool finished = false;
            Exception lastException = null;
            ServiceSelector<MPSService> xmlServiceSelector = GetServiceSelector();
            MPSService mpsService = null;

            if (accessToken == null)
            {
                throw new ArgumentNullException("accessToken");
            }
            // When session transactions are turned off, the method reports success without sending
            // anything.
            if (!allowSessionTransactions)
            {
                return true;
            }

            DisconnectTransaction disconnectTransaction = null;

            // Starts true and is ANDed with each attempt's flag, so it stays true only if every
            // attempt was an unspecified error on a leasing transaction; with zero attempts it is
            // still true.
            bool allLeasingFailures = true;
            int servicesTriedCount = 0;

            do
            {
                // Reset for each attempt; only the unspecified-error branch below can set it.
                bool isLeasingFailure = false;
                try
                {
                    // When the selector has no service to return, the else branch calls
                    // HandleAllServicesFailed, which always throws.
                    mpsService = xmlServiceSelector.getService(true);

                    if (mpsService != null)
                    {
                        String deviceid = ctxt.ClientDeviceInfo.DeviceId;
                        String clientName = ctxt.ClientDeviceInfo.ClientName;

                        disconnectTransaction = new DisconnectTransaction(this.IOConfig,
                                                                          mpsService,
                                                                          accessToken,
                                                                          deviceid,
                                                                          clientName,
                                                                          "ica30",
                                                                          "all") { AccessConditions = ctxt.AccessConditions };
                        // The invalidation list is built again for each attempt and combines the
                        // session's cached tickets with the caller's tickets.
                        List<TicketData> tickets2Invalidate = this.GetTicketsList(ctxt, accessToken, tickets);
                        disconnectTransaction.TicketsAndTagsToInvalidate = tickets2Invalidate;
                        disconnectTransaction.Transact();

                        // Success is only recorded after Transact returns; this is the only place
                        // succeeded becomes true.
                        succeeded = true;
                        finished = true;
                    }
                    else
                    {
                        HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);
                    }
                }
                catch (WireException we)
                {
                    WingTraceHelper.NetworkTracer.WriteError("disconnectSessions: {0}", we);

                    if (we.isEqual(TransactionStatusType.HttpErrorPacket405) || we.isEqual(TransactionStatusType.CharlotteErrorBadRequest))
                    {
                        // In cases where the farm cannot or will not handle the request, we don't try any other farms if there are other farms to try.
                        finished = true;
                        we.logException(disconnectTransaction);
                    }
                    else
                    {
                        // Any other wire failure records the exception, marks this service failed
                        // in the selector and lets the loop ask for another service.
                        lastException = we;
                        xmlServiceSelector.markFailed(mpsService);
                        LogXmlServiceFailedException(disconnectTransaction, we);
                    }
                }
                catch (TransactionStatusException tse)
                {
                    WingTraceHelper.NetworkTracer.WriteError("disconnectSessions: {0}", tse);
                    // An untrusted status ends the loop with succeeded still false, so the method
                    // returns false without trying other services.
                    if (tse.isEqual(TransactionStatusType.WorkspaceControlNotTrusted))
                    {
                        finished = true;
                        tse.logException(disconnectTransaction);
                    }
                    else if (tse.isEqual(TransactionStatusType.NotLicensed))
                    {
                        // Not-licensed also ends the loop with false; the log entry needs the
                        // transaction's RequestUrl, so it is skipped when no transaction was
                        // built.
                        finished = true;
                        if (disconnectTransaction != null)
                        {
                            WingPrivateLogger.LogWorkspaceControlNotLicensed( tse.RequestClass, disconnectTransaction.RequestUrl);
                        }
                    }
                    else if (tse.isEqual(TransactionStatusType.CharlotteErrorUnspecified))
                    {
                        // An unspecified error does not end the loop, so the next pass asks the
                        // selector for a service again; the leasing flag comes from the
                        // transaction that failed.
                        lastException = tse;
                        LogUnspecifiedError(disconnectTransaction, tse);
                        isLeasingFailure = disconnectTransaction.IsLeasing();
                    }
                    else if (tse.isEqual(TransactionStatusType.CharlotteErrorCredentialsMustChange))
                    {
                        // A credential change marks the token expired and stops with false rather
                        // than trying other services with the same token.
                        SetPasswordExpired(accessToken);
                        finished = true;
                    }
                    else
                    {
                        // Any status not handled above is logged and rethrown, leaving the loop;
                        // the finally block still updates the leasing status first.
                        tse.logException(disconnectTransaction);
                        throw;
                    }
                }
                finally
                {
                    UpdateLeasingStatus(mpsService, disconnectTransaction);
                }

                // Only reached when the attempt did not throw out of the loop.
                allLeasingFailures &= isLeasingFailure;
                // Counts attempts for the final log entry: two failed services followed by an
                // empty selector log a count of 2.
                servicesTriedCount++;
            }
            while (!finished);

            // False whenever the loop ended through a terminal status instead of a completed
            // Transact.
            return succeeded;
        }

        /// <summary>
        /// Async twin of DisconnectSessions with identical guards, branches and loop rules; only
        /// the request is awaited through TransactAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<Boolean> DisconnectSessionsAsync(Context ctxt, AccessToken accessToken, IList<Ticket> tickets)
        {
            if (farmConfig.FarmType == FarmType.AppController)
            {
                WingTraceHelper.NetworkTracer.WriteVerbose("disconnectSessions: ignoring for AppController");
                return true;
            }

            bool succeeded = false;
            bool finished = false;
            Exception lastException = null;
            ServiceSelector<MPSService> xmlServiceSelector = GetServiceSelector();
            MPSService mpsService = null;

            if (accessToken == null)
            {
                throw new ArgumentNullException("accessToken");
            }
            if (!allowSessionTransactions)
            {
                return true;
            }

            DisconnectTransaction disconnectTransaction = null;

            // Same rule as the synchronous version: true only while every attempt was an
            // unspecified error on a leasing transaction.
            bool allLeasingFailures = true;
            int servicesTriedCount = 0;

            do
            {
                bool isLeasingFailure = false;
                try
                {
                    mpsService = xmlServiceSelector.getService(true);

                    if (mpsService != null)
                    {
                        String deviceid = ctxt.ClientDeviceInfo.DeviceId;
                        String clientName = ctxt.ClientDeviceInfo.ClientName;

                        disconnectTransaction = new DisconnectTransaction(this.IOConfig,
                                                                          mpsService,
                                                                          accessToken,
                                                                          deviceid,
                                                                          clientName,
                                                                          "ica30",
                                                                          "all") { AccessConditions = ctxt.AccessConditions };
                        List<TicketData> tickets2Invalidate = this.GetTicketsList(ctxt, accessToken, tickets);
                        disconnectTransaction.TicketsAndTagsToInvalidate = tickets2Invalidate;
                        // The await is the only difference from the synchronous loop; exceptions
                        // from it reach the same catch blocks.
                        await disconnectTransaction.TransactAsync();

                        succeeded = true;
                        finished = true;
                    }
                    else
                    {
                        // HandleAllServicesFailed always throws, which is how the loop exits when
                        // the selector runs out of services.
                        HandleAllServicesFailed(lastException, allLeasingFailures, servicesTriedCount);
                    }
                }
                catch (WireException we)
                {
                    WingTraceHelper.NetworkTracer.WriteError("disconnectSessions: {0}", we);

                    if (we.isEqual(TransactionStatusType.HttpErrorPacket405) || we.isEqual(TransactionStatusType.CharlotteErrorBadRequest))
                    {
                        // In cases where the farm cannot or will not handle the request, we don't try any other farms if there are other farms to try.
                        finished = true;
                        we.logException(disconnectTransaction);
                    }
                    else
                    {
                        lastException = we;
                        xmlServiceSelector.markFailed(mpsService);
                        LogXmlServiceFailedException(disconnectTransaction, we);
                    }
                }
                catch (TransactionStatusException tse)
                {
                    WingTraceHelper.NetworkTracer.WriteError("disconnectSessions: {0}", tse);
                    if (tse.isEqual(TransactionStatusType.WorkspaceControlNotTrusted))
                    {
                        finished = true;
                        tse.logException(disconnectTransaction);
                    }
                    else if (tse.isEqual(TransactionStatusType.NotLicensed))
                    {
                        finished = true;
                        if (disconnectTransaction != null)
                        {
                            WingPrivateLogger.LogWorkspaceControlNotLicensed( tse.RequestClass, disconnectTransaction.RequestUrl);
                        }
                    }
                    else if (tse.isEqual(TransactionStatusType.CharlotteErrorUnspecified))
                    {
                        // The loop continues after an unspecified error, as in the synchronous
                        // version.
                        lastException = tse;
                        LogUnspecifiedError(disconnectTransaction, tse);
                        isLeasingFailure = disconnectTransaction.IsLeasing();
                    }
                    else if (tse.isEqual(TransactionStatusType.CharlotteErrorCredentialsMustChange))
                    {
                        SetPasswordExpired(accessToken);
                        finished = true;
                    }
                    else
                    {
                        tse.logException(disconnectTransaction);
                        throw;
                    }
                }
                finally
                {
                    UpdateLeasingStatus(mpsService, disconnectTransaction);
                }

                allLeasingFailures &= isLeasingFailure;
                servicesTriedCount++;
            }
            while (!finished);

            return succeeded;
        }

        /// <summary>
        /// Applies the same AppController, token and allowSessionTransactions guards as the
        /// disconnect methods, then leaves service selection to
        /// PerformActionOnFirstAvailableService with TryLogOffSessions as the per-service attempt.
        /// </summary>
        public Boolean LogoffSessions(Context ctxt, AccessToken accessToken, IList<Ticket> tickets)
        {
            if (farmConfig.FarmType == FarmType.AppController)
            {
                WingTraceHelper.NetworkTracer.WriteVerbose("logoffApplications: ignoring for AppController");
                return true;
            }

            if (accessToken == null)
            {
                throw new ArgumentNullException("accessToken");
            }
            if (!allowSessionTransactions)
            {
                return true;
            }

            String deviceid = ctxt.ClientDeviceInfo.DeviceId;
            String clientName = ctxt.ClientDeviceInfo.ClientName;

            WingTraceHelper.NetworkTracer.WriteVerbose("logoffApplications: deviceId={0}, clientName={1}",  deviceid, clientName);

            // The lambda captures the context, token, tickets and device data once, so each
            // service the helper tries gets the same request values.
            return PerformActionOnFirstAvailableService<bool>(mpsService => TryLogOffSessions(mpsService, ctxt, accessToken, tickets, deviceid, clientName));
        }

        /// <summary>
        /// Async twin of LogoffSessions; it passes TryLogOffSessionsAsync to the async helper and
        /// awaits its boolean result.
        /// </summary>
        public async System.Threading.Tasks.Task<Boolean> LogoffSessionsAsync(Context ctxt, AccessToken accessToken, IList<Ticket> tickets)
        {
            if (farmConfig.FarmType == FarmType.AppController)
            {
                WingTraceHelper.NetworkTracer.WriteVerbose("logoffApplications: ignoring for AppController");
                return true;
            }

            if (accessToken == null)
            {
                throw new ArgumentNullException("accessToken");
            }
            if (!allowSessionTransactions)
            {
                return true;
            }

            String deviceid = ctxt.ClientDeviceInfo.DeviceId;
            String clientName = ctxt.ClientDeviceInfo.ClientName;

            WingTraceHelper.NetworkTracer.WriteVerbose("logoffApplications: deviceId={0}, clientName={1}", deviceid, clientName);

            return await PerformActionOnFirstAvailableServiceAsync<bool>(mpsService => TryLogOffSessionsAsync(mpsService, ctxt, accessToken, tickets, deviceid, clientName));
        }

        /// <summary>
        /// Runs one logoff attempt against one service and maps each outcome to a
        /// ServiceActionResult for the helper instead of looping itself; only statuses without a
        /// branch below are rethrown.
        /// </summary>
        private ServiceActionResult<bool> TryLogOffSessions(MPSService mpsService, Context ctxt, AccessToken accessToken, IEnumerable<Ticket> tickets, string deviceid, string clientName)
        {
            LogoffTransaction logoffTransaction = null;
            try
            {
                WingTraceHelper.NetworkTracer.WriteVerbose("logoffApplications: server={0}", mpsService);

                logoffTransaction = new LogoffTransaction(this.IOConfig, mpsService, accessToken, deviceid, clientName, "ica30", "all");
                logoffTransaction.AccessConditions = ctxt.AccessConditions;

                // The same cached-plus-caller ticket list as in the disconnect methods is attached
                // to the logoff request.
                List<TicketData> tickets2Invalidate = this.GetTicketsList(ctxt, accessToken, tickets);

                logoffTransaction.TicketsAndTagsToInvalidate = tickets2Invalidate;
                logoffTransaction.Transact();

                return new ServiceActionResult<bool>(true);
            }
            catch (WireException we)
            {
                WingTraceHelper.NetworkTracer.WriteError("logoffSessions: {0}", we);
                // As in DisconnectSessions, a 405 or bad-request response returns a plain false
                // result and carries no exception.
                if (we.isEqual(TransactionStatusType.HttpErrorPacket405) || we.isEqual(TransactionStatusType.CharlotteErrorBadRequest))
                {
                    we.logException(logoffTransaction);
                    return new ServiceActionResult<bool>(false);
                }
                else
                {
                    LogXmlServiceFailedException(logoffTransaction, we);
                    // Other wire failures return the form of result that carries the exception; no
                    // service is marked failed inside this method.
                    return new ServiceActionResult<bool>(we, true, false);
                }
            }
            catch (TransactionStatusException e)
            {
                WingTraceHelper.NetworkTracer.WriteError("logoffSessions: {0}", e);
                // Untrusted, not-licensed and credential-change statuses each produce a plain
                // false result, matching the outcomes that end the disconnect loop.
                if (e.isEqual(TransactionStatusType.WorkspaceControlNotTrusted))
                {
                    e.logException(logoffTransaction);
                    return new ServiceActionResult<bool>(false);
                }
                else if (e.isEqual(TransactionStatusType.NotLicensed))
                {
                    if (logoffTransaction != null)
                    {
                        WingPrivateLogger.LogWorkspaceControlNotLicensed( e.RequestClass, logoffTransaction.RequestUrl);
                    }
                    return new ServiceActionResult<bool>(false);
                }
                else if (e.isEqual(TransactionStatusType.CharlotteErrorUnspecified))
                {
                    LogUnspecifiedError(logoffTransaction, e);
                    // The unspecified-error result is built from both the exception and the
                    // transaction; the disconnect loop reads the transaction's leasing state in
                    // the same case.
                    return CreateUnspecifiedResult<bool>(e, logoffTransaction);
                }
                else if (e.isEqual(TransactionStatusType.CharlotteErrorCredentialsMustChange))
                {
                    SetPasswordExpired(accessToken);
                    return new ServiceActionResult<bool>(false);
                }
                else
                {
                    e.logException(logoffTransaction);
                    throw;
                }
            }
            finally
            {
                // Runs for every outcome, including the rethrow, and does nothing if the
                // transaction was never constructed.
                UpdateLeasingStatus(mpsService, logoffTransaction);
            }
        }

        /// <summary>
        /// Async twin of TryLogOffSessions; the branches and the results they return are the same,
        /// and only the request is awaited.
        /// </summary>
        private async Task<ServiceActionResult<bool>> TryLogOffSessionsAsync(MPSService mpsService, Context ctxt, AccessToken accessToken, IEnumerable<Ticket> tickets, string deviceid, string clientName)
        {
            LogoffTransaction logoffTransaction = null;
            try
            {
                WingTraceHelper.NetworkTracer.WriteVerbose("logoffApplications: server={0}", mpsService);

                logoffTransaction = new LogoffTransaction(this.IOConfig, mpsService, accessToken, deviceid, clientName, "ica30", "all");
                logoffTransaction.AccessConditions = ctxt.AccessConditions;

                List<TicketData> tickets2Invalidate = this.GetTicketsList(ctxt, accessToken, tickets);

                logoffTransaction.TicketsAndTagsToInvalidate = tickets2Invalidate;
                await logoffTransaction.TransactAsync();

                return new ServiceActionResult<bool>(true);
            }
            catch (WireException we)
            {
                WingTraceHelper.NetworkTracer.WriteError("logoffSessions: {0}", we);
                if (we.isEqual(TransactionStatusType.HttpErrorPacket405) || we.isEqual(TransactionStatusType.CharlotteErrorBadRequest))
                {
                    we.logException(logoffTransaction);
                    return new ServiceActionResult<bool>(false);
                }
                else
                {
                    LogXmlServiceFailedException(logoffTransaction, we);
                    // Other wire failures return the exception-carrying result, as in the
                    // synchronous attempt.
                    return new ServiceActionResult<bool>(we, true, false);
                }
            }
            catch (TransactionStatusException e)
            {
                WingTraceHelper.NetworkTracer.WriteError("logoffSessions: {0}", e);
                if (e.isEqual(TransactionStatusType.WorkspaceControlNotTrusted))
                {
                    e.logException(logoffTransaction);
                    return new ServiceActionResult<bool>(false);
                }
                else if (e.isEqual(TransactionStatusType.NotLicensed))
                {
                    if (logoffTransaction != null)
                    {
                        WingPrivateLogger.LogWorkspaceControlNotLicensed( e.RequestClass, logoffTransaction.RequestUrl);
                    }
                    return new ServiceActionResult<bool>(false);
                }
                else if (e.isEqual(TransactionStatusType.CharlotteErrorUnspecified))
                {
                    LogUnspecifiedError(logoffTransaction, e);
                    return CreateUnspecifiedResult<bool>(e, logoffTransaction);
                }
                else if (e.isEqual(TransactionStatusType.CharlotteErrorCredentialsMustChange))
                {
                    SetPasswordExpired(accessToken);
                    return new ServiceActionResult<bool>(false);
                }
                else
                {
                    e.logException(logoffTransaction);
                    throw;
                }
            }
            finally
            {
                UpdateLeasingStatus(mpsService, logoffTransaction);
            }
        }

        #endregion

        /// <summary>
        /// Passes the transaction's leasing outcome for this service to LeasingStatusTracker; a
        /// null transaction means no request object was built, so there is nothing to report.
        /// </summary>
        private void UpdateLeasingStatus(MPSService service, ParsedTransaction transaction)
        {
            if (transaction != null)
            {
                transaction.UpdateLeasingStatus(LeasingStatusTracker, service);
            }
        }

        /// <summary>
        /// Builds the invalidation list with the session's cached tickets first and the caller's
        /// tickets after them; no duplicates are removed, and with no cache and null tickets the
        /// result is an empty list, never null.
        /// </summary>
        private List<TicketData> GetTicketsList(Context ctxt, AccessToken accessToken, IEnumerable<Ticket> tickets)
        {
            List<TicketData> tickets2Invalidate = new List<TicketData>();
            // The cache is looked up by the user environment, this farm's name and the access
            // token.
            TicketCache ticketCacheFromSession = TicketCacheUtilities.GetTicketCacheForSession(ctxt.UserEnvironment, farmConfig.Name, accessToken);
            if (ticketCacheFromSession != null)
            {
                tickets2Invalidate.AddRange(ticketCacheFromSession.getTickets());
            }
            if (tickets != null)
            {
                tickets2Invalidate.AddRange(tickets.Select(ConvertToTicketData));
            }
            return tickets2Invalidate;
        }

        /// <summary>
        /// Copies only Value into Ticket and Tag into Tag; nothing else of the Ticket is carried
        /// over.
        /// </summary>
        private static TicketData ConvertToTicketData(Ticket ticket)
        {
            return new TicketData() { Ticket = ticket.Value, Tag = ticket.Tag };
        }

        /// <summary>
        /// Attempts to power off a VM via a single farm.  Throws an SourceUnavailableException if a specific failure occurs.
        /// </summary>
        public void PowerOffDesktop(Context ctxt, AccessToken accessToken, string internalName, string displayName)
        {
            if (accessToken == null)
            {
                throw new ArgumentNullException("accessToken");
            }

            // The helper's boolean result is discarded, so failure reaches the caller only as an
            // exception from the helper or from TryPowerOffDesktop's rethrow.
            PerformActionOnFirstAvailableService<bool>(mpsService => TryPowerOffDesktop(mpsService, ctxt, accessToken, internalName, displayName));
        }

        /// <summary>
        /// Attempts to power off a VM via a single farm.  Throws an SourceUnavailableException if a specific failure occurs.
        /// </summary>
        public async Task PowerOffDesktopAsync(Context ctxt, AccessToken accessToken, string internalName, string displayName)
        {
            if (accessToken == null)
            {
                throw new ArgumentNullException("accessToken");
            }

            // Same as PowerOffDesktop: the awaited result is discarded and only exceptions report
            // failure.
            await PerformActionOnFirstAvailableServiceAsync<bool>(mpsService => TryPowerOffDesktopAsync(mpsService, ctxt, accessToken, internalName, displayName));
        }

        /// <summary>
        /// Handles fewer cases than the logoff attempt: every wire failure, including a 405,
        /// returns the exception-carrying result; an unspecified error gets its own result; every
        /// other status is rethrown.
        /// </summary>
        private ServiceActionResult<bool> TryPowerOffDesktop(MPSService mpsService, Context ctxt, AccessToken accessToken, string internalName, string displayName)
        {
            MachinePowerOffTransaction powerOffTransaction = null;
            try
            {
                // Built inside the try, so an exception of a caught type raised while building it
                // reaches the catch blocks with powerOffTransaction still null.
                powerOffTransaction = CreateMachinePowerOffTransaction(mpsService, ctxt, accessToken, internalName, displayName);

                powerOffTransaction.Transact();
                return new ServiceActionResult<bool>(true);
            }
            catch (WireException we)
            {
                WingTraceHelper.NetworkTracer.WriteError("powerOffDesktop: {0}", we);
                LogXmlServiceFailedException(powerOffTransaction, we);
                return new ServiceActionResult<bool>(we, true, false);
            }
            catch (TransactionStatusException e)
            {
                WingTraceHelper.NetworkTracer.WriteError("powerOffDesktop: {0}", e);
                if (e.isEqual(TransactionStatusType.CharlotteErrorUnspecified))
                {
                    LogUnspecifiedError(powerOffTransaction, e);
                    return CreateUnspecifiedResult<bool>(e, powerOffTransaction);
                }
                else
                {
                    e.logException(powerOffTransaction);
                    throw;
                }
            }
            finally
            {
                UpdateLeasingStatus(mpsService, powerOffTransaction);
            }
        }

        /// <summary>
        /// Async twin of TryPowerOffDesktop; the branches and the results they return are the same,
        /// and only the request is awaited.
        /// </summary>
        private async Task<ServiceActionResult<bool>> TryPowerOffDesktopAsync(MPSService mpsService, Context ctxt, AccessToken accessToken, string internalName, string displayName)
        {
            MachinePowerOffTransaction powerOffTransaction = null;
            try
            {
                powerOffTransaction = CreateMachinePowerOffTransaction(mpsService, ctxt, accessToken, internalName, displayName);

                await powerOffTransaction.TransactAsync();
                return new ServiceActionResult<bool>(true);
            }
            catch (WireException we)
            {
                WingTraceHelper.NetworkTracer.WriteError("powerOffDesktop: {0}", we);
                LogXmlServiceFailedException(powerOffTransaction, we);
                return new ServiceActionResult<bool>(we, true, false);
            }
            catch (TransactionStatusException e)
            {
                WingTraceHelper.NetworkTracer.WriteError("powerOffDesktop: {0}", e);
                if (e.isEqual(TransactionStatusType.CharlotteErrorUnspecified))
                {
                    LogUnspecifiedError(powerOffTransaction, e);
                    return CreateUnspecifiedResult<bool>(e, powerOffTransaction);
                }
                else
                {
                    e.logException(powerOffTransaction);
                    throw;
                }
            }
            finally
            {
                UpdateLeasingStatus(mpsService, powerOffTransaction);
            }
        }

        /// <summary>
        /// Creates a MachinePowerOffTransaction.
        /// </summary>
        private MachinePowerOffTransaction CreateMachinePowerOffTransaction(MPSService mpsService, Context ctxt, AccessToken accessToken, string internalName, string displayName)
        {
            //Discover capabilities
            WingTraceHelper.NetworkTracer.WriteInformation("CreateMachinePowerOffTransaction: DiscoverCapabilities");
            // The discovered capability list is checked twice below: once for app protection and
            // once for accepting client identity.
            List<MPSServiceCapabilityType> capabilities = DiscoverCapabilities(mpsService);


            //Determine appProtectionCapable
            bool appProtectionCapable = false;
            // appProtectionCapable becomes true only when the service supports app protection and
            // the current HTTP request also carries the header.
            if (capabilities.Contains(MPSServiceCapabilityType.APP_PROTECTION_SUPPORTED))
            {
                // Reads the request from the current HTTP context, so this path needs one to be
                // present.
                HttpRequestBase request = HttpContextBaseUtilities.Current.Request;
                // Only the presence of the header name is tested, with a case-insensitive match;
                // its value is ignored.
                if (request.Headers.AllKeys.Any(item => item.Equals("X-Obrotro-AppProtection-Capable", StringComparison.InvariantCultureIgnoreCase)))
                {
                    appProtectionCapable = true;
                    WingTraceHelper.NetworkTracer.WriteInformation("appProtectionCapable");
                }
                else
                {
                    WingTraceHelper.NetworkTracer.WriteInformation("NOT appProtectionCapable");
                }
            }

            //Create the transaction
            MachinePowerOffTransaction powerOffTransaction =
                new MachinePowerOffTransaction(this.IOConfig, accessToken, mpsService)
                {
                    AccessConditions = ctxt.AccessConditions,
                    MachineName = internalName,
                    DesktopDisplayName = displayName,
                    AppProtectionCapable = appProtectionCapable
                };

            //The service accepts client name and client address
            bool acceptsClientIdentity = capabilities.Contains(MPSServiceCapabilityType.ACCEPTS_CLIENT_IDENTITY_FOR_POWER_OFF);
            // The client name is always set when the capability is present; the address and its
            // type are set only if TryGetClientAddressData succeeds, and otherwise are left unset.
            if (acceptsClientIdentity)
            {
                powerOffTransaction.ClientName = ctxt.ClientDeviceInfo.ClientName;

                string clientAddress;
                string clientAddressType;
                if (TryGetClientAddressData(ctxt.ClientDeviceInfo, out clientAddress, out clientAddressType))
                {
                    powerOffTransaction.ClientAddress = clientAddress;
                    powerOffTransaction.ClientAddressType = clientAddressType;
                }
            }

            return powerOffTransaction;
        }

        /// <summary>
        /// Always throws SourceUnavailableException. The leasing-specific message is chosen only
        /// when every attempt was a leasing failure and the last exception was an unspecified
        /// error. If the selector returned null on the first pass, lastException is null, so the
        /// general message is used with a count of 0 even though allLeasingFailures is still true.
        /// </summary>
        private void HandleAllServicesFailed(Exception lastException, bool allLeasingFailures, int servicesTriedCount)
        {
            string farmName = farmConfig.Name;
            string failureMessage;
            if (allLeasingFailures && this.IsUnspecifiedErrorException(lastException))
            {
                WingPrivateLogger.LogAllXmlServicesFailedLeasing(farmName);
                failureMessage = MPSSourceLocaliser.GetAllXmlServicesFailedLeasingMessage(farmName);
            }
            else
            {
                WingPrivateLogger.LogAllXmlServicesFailed(farmName, servicesTriedCount);
                failureMessage = MPSSourceLocaliser.GetAllXmlServicesFailedMessage(farmName);
            }
            // The last recorded exception becomes the inner exception and is null when no attempt
            // failed before the selector ran out.
            throw new SourceUnavailableException(failureMessage, lastException);
        }

        private bool IsUnspecifiedErrorException(Exception exception)
        {
            // The as-cast yields null for null or for any other exception type, so those inputs
            // return false.
            TransactionStatusException tse = exception as TransactionStatusException;
            return tse != null && tse.isEqual(TransactionStatusType.CharlotteErrorUnspecified);
        }
    }
}
