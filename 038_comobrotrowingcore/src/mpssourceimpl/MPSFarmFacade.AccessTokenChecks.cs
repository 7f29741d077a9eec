/*
 * Validates an access token against an XML service, and in two variants also copies the user's SID
 * and group SIDs into the token. Each check first asks the facade for the service's capabilities.
 * The expiry check falls back to the base check when separate credentials validation is missing;
 * the account-info and user-identity checks throw a WireException instead. Otherwise a check
 * builds a transaction, sends it and maps the reply to an AccessTokenValidity. A "NotLicensed"
 * status is logged and becomes FAILED_NOT_LICENSED, and other status errors are rethrown. Once
 * built, the transaction is passed to facade.UpdateLeasingStatus whatever the outcome.
 * ServiceActionResult carries either a result or a failure.
 */
#region

using System;
using System.Linq;
using com.obrotro.authentication.tokens;
using com.obrotro.wing.core.mpsclients;
using com.obrotro.wing.core.mpssource;
using com.obrotro.wing.core.service;
using com.obrotro.wing.core.xmlclient;
using com.obrotro.wing.core.xmlclient.communication;
using com.obrotro.wing.core.xmlclient.communication.http_client;
using com.obrotro.wing.core.xmlclient.parsers.mpsproxies;
using com.obrotro.wing.core.xmlclient.transactions;
using com.obrotro.wing.core.xmlclient.transactions.nfuse;
using com.obrotro.wing.core.xmlclient.transactions.xensource;
using com.obrotro.wing.core.xmlclient.types;
using com.obrotro.wing.types;
using Obrotro.DeliveryServices.Framework.Version;
using Obrotro.DeliveryServices.Logging.Interfaces;
using Obrotro.DeliveryServices.PerformanceCounters;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.DeliveryServices.Web.Helpers;
using Private.Logging;
using Private.Sources.MPS;

#endregion

namespace com.obrotro.wing.core.mpssourceimpl
{
    public partial class MPSFarmFacade
    {
        #region Private Class MPSAccessTokenCheck

        private partial class MPSAccessTokenCheckWithExpiry : MPSAccessTokenCheck
        {
            /// <summary>
            /// Maps a completed credentials transaction to a validity; it reads only the
            /// transaction's properties, so it must run after Transact has returned without
            /// throwing.
            /// </summary>
            internal static AccessTokenValidity FetchTransactionOutput(ValidateCredentialsTransaction transaction)
            {
                var showPasswordWarning = transaction.ShowPasswordExpiryWarning;
                // For example, with a warning flag of true and 5 days left, this gives
                // SUCCESS_IN_EXPIRY_PERIOD, IsPasswordWarningRequired true and
                // DaysUntilPasswordExpiry 5. With the flag false it gives SUCCESS, and the day
                // count is still copied as sent.
                var result = showPasswordWarning
                    ? AccessTokenValidationResult.SUCCESS_IN_EXPIRY_PERIOD
                    : AccessTokenValidationResult.SUCCESS;

                var validity = new AccessTokenValidity(result)
                {
                    IsPasswordWarningRequired = showPasswordWarning,
                    DaysUntilPasswordExpiry = transaction.DaysUntilPasswordExpiry
                };

                return validity;
            }

            /// <summary>
            /// Only services that report SEPARATE_CREDENTIALS_VALIDATION get the credentials
            /// transaction; all others go through the base class check unchanged, so no leasing
            /// update is made here for them.
            /// </summary>
            internal override async System.Threading.Tasks.Task<AccessTokenValidity> CheckAccessAsync(
                MPSService service)
            {
                var capabilities = facade.DiscoverCapabilities(service);
                if (!capabilities.Contains(MPSServiceCapabilityType.SEPARATE_CREDENTIALS_VALIDATION))
                    return await base.CheckAccessAsync(service);


                // Since we know now that the service supports the new credential validation,
                // we'll use it instead of user identity transaction
                credentialsTransaction = new ValidateCredentialsTransaction(facade.IOConfig, AccessToken, service);
                // The capability lookup stays outside the try, so a failure there skips the
                // finally and no leasing status is recorded.
                try
                {
                    credentialsTransaction.Transact();
                    return FetchTransactionOutput(credentialsTransaction);
                }
                catch (TransactionStatusException tse)
                {
                    // A licensing refusal is turned into a result rather than an exception, so
                    // callers see FAILED_NOT_LICENSED as a normal outcome and the login failure is
                    // logged against the token's user identity.
                    if (tse.isEqual("NotLicensed"))
                    {
                        WingPrivateLogger.LogLicenseFailedAtLogin(AccessToken.UserIdentity);
                        return new AccessTokenValidity(AccessTokenValidationResult.FAILED_NOT_LICENSED);
                    }

                    // Any other status error, for example a bad password, goes to the caller with
                    // its original stack trace.
                    throw;
                }
                finally
                {
                    // Runs on success, on the licensing result and on a rethrow, so the facade
                    // sees every transaction that was attempted.
                    facade.UpdateLeasingStatus(service, credentialsTransaction);
                }
            }

            /// <summary>
            /// Same steps as CheckAccessAsync, but blocking, and the fallback calls the base
            /// CheckAccess.
            /// </summary>
            internal override AccessTokenValidity CheckAccess(MPSService service)
            {
                var capabilities = facade.DiscoverCapabilities(service);
                if (!capabilities.Contains(MPSServiceCapabilityType.SEPARATE_CREDENTIALS_VALIDATION))
                {
                    return base.CheckAccess(service);
                }

                
                // Since we know now that the service supports the new credential validation,
                // we'll use it instead of user identity transaction 
                credentialsTransaction = new ValidateCredentialsTransaction(facade.IOConfig, AccessToken, service);
                try
                {
                    credentialsTransaction.Transact();
                    return FetchTransactionOutput(credentialsTransaction);
                }
                catch (TransactionStatusException tse)
                {
                    if (tse.isEqual("NotLicensed"))
                    {
                        WingPrivateLogger.LogLicenseFailedAtLogin(AccessToken.UserIdentity);
                        return new AccessTokenValidity(AccessTokenValidationResult.FAILED_NOT_LICENSED);
                    }

                    throw;
                }
                finally
                {
                    facade.UpdateLeasingStatus(service, credentialsTransaction);
                }
            }
        }

        /// <summary>
        /// Checks access token and gets Account Info (account name & SIDs)
        /// </summary>
        private class MPSAccessTokenCheckWithAccountInfo : MPSAccessTokenCheckWithExpiry
        {
            /// <summary>
            /// Holds the transaction of this class's checks; the CheckAccess methods below assign
            /// it and GetLastTransaction returns it.
            /// </summary>
            private ValidateCredentialsTransaction credentialsTransaction = null;

            public MPSAccessTokenCheckWithAccountInfo(string methodName, AccessToken token, MPSFarmFacade facade)
                : base(methodName, token, facade)
            {
            }

            /// <summary>
            /// Returns null until a check has built a transaction; after a check it returns that
            /// transaction even if Transact threw.
            /// </summary>
            internal override ParsedTransaction GetLastTransaction()
            {
                return credentialsTransaction;
            }

            /// <summary>
            /// Both capabilities are required here, with no fallback. The method contains no await,
            /// so it runs to completion on the caller's thread and the returned task is already
            /// finished or faulted.
            /// </summary>
            internal override async System.Threading.Tasks.Task<AccessTokenValidity> CheckAccessAsync(
                MPSService service)
            {
                var capabilities = facade.DiscoverCapabilities(service);
                if (!capabilities.Contains(MPSServiceCapabilityType.SEPARATE_CREDENTIALS_VALIDATION) ||
                    !capabilities.Contains(MPSServiceCapabilityType.USER_IDENTITY))
                {
                    //The version of XML service doesn't support this feature, throw an exception
                    throw new WireException("CapabilityNotSupported",
                        MPSServiceCapabilityType.USER_IDENTITY.ToString());
                }


                credentialsTransaction =
                    new ValidateCredentialsTransaction(facade.IOConfig, AccessToken, service);
                try
                {
                    // Asking for "user-identity" makes the same validation reply also carry the
                    // SIDs read below, so no separate user identity transaction is needed.
                    credentialsTransaction.DesiredInfo = "user-identity";
                    credentialsTransaction.Transact();
                    // The validity is computed before the SIDs are copied, but it is returned only
                    // if the copy succeeds.
                    var tmpResult = FetchTransactionOutput(credentialsTransaction);
                    // The access token must be a SIDBasedToken; otherwise the cast throws
                    // InvalidCastException, which the catch below does not handle, though the
                    // finally still runs. The token is changed in place, so the caller's token
                    // object gets the SIDs.
                    var SIDtoken = (SIDBasedToken) AccessToken;
                    SIDtoken.UserSid = credentialsTransaction.UserSID;
                    // ToArray takes a snapshot of the group SIDs, and an empty group list gives an
                    // empty array.
                    SIDtoken.GroupSids = credentialsTransaction.UserGroupSIDs.ToArray();
                    return tmpResult;
                }
                catch (TransactionStatusException tse)
                {
                    if (tse.isEqual("NotLicensed"))
                    {
                        WingPrivateLogger.LogLicenseFailedAtLogin(AccessToken.UserIdentity);
                        return new AccessTokenValidity(AccessTokenValidationResult.FAILED_NOT_LICENSED);
                    }

                    // A missing user is logged together with the transaction and then still
                    // rethrown, unlike the licensing case.
                    if (tse.isEqual("UserNotFound"))
                        tse.logException(credentialsTransaction);

                    throw;
                }
                finally
                {
                    facade.UpdateLeasingStatus(service, credentialsTransaction);
                }
            }

            /// <summary>
            /// Blocking twin of CheckAccessAsync above, with the same capability rule, token
            /// changes and error handling.
            /// </summary>
            internal override AccessTokenValidity CheckAccess(MPSService service)
            {
                var capabilities = facade.DiscoverCapabilities(service);
                if (!capabilities.Contains(MPSServiceCapabilityType.SEPARATE_CREDENTIALS_VALIDATION) ||
                    !capabilities.Contains(MPSServiceCapabilityType.USER_IDENTITY))
                {
                    //The version of XML service doesn't support this feature, throw an exception
                    throw new WireException("CapabilityNotSupported",
                        MPSServiceCapabilityType.USER_IDENTITY.ToString());
                }


                credentialsTransaction =
                    new ValidateCredentialsTransaction(facade.IOConfig, AccessToken, service);
                try
                {
                    credentialsTransaction.DesiredInfo = "user-identity";
                    credentialsTransaction.Transact();
                    var tmpResult = FetchTransactionOutput(credentialsTransaction);
                    var SIDtoken = (SIDBasedToken) AccessToken;
                    SIDtoken.UserSid = credentialsTransaction.UserSID;
                    SIDtoken.GroupSids = credentialsTransaction.UserGroupSIDs.ToArray();
                    return tmpResult;
                }
                catch (TransactionStatusException tse)
                {
                    if (tse.isEqual("NotLicensed"))
                    {
                        WingPrivateLogger.LogLicenseFailedAtLogin(AccessToken.UserIdentity);
                        return new AccessTokenValidity(AccessTokenValidationResult.FAILED_NOT_LICENSED);
                    }

                    if (tse.isEqual("UserNotFound"))
                        tse.logException(credentialsTransaction);

                    throw;
                }
                finally
                {
                    facade.UpdateLeasingStatus(service, credentialsTransaction);
                }
            }
        }

        /// <summary>
        /// Fetches the user and group SIDs through a user identity transaction and stores them in
        /// the given token; no password expiry information is produced.
        /// </summary>
        private class FillInUserIdentityInfo : MPSAccessTokenCheck
        {
            /// <summary>
            /// Kept as its own typed field so the SIDs can be written without casting the base
            /// class's AccessToken.
            /// </summary>
            private readonly SIDBasedToken SIDtoken = null;
            private UserIdentityTransaction userIdentityTransaction = null;

            internal FillInUserIdentityInfo(string methodName, SIDBasedToken token, MPSFarmFacade facade)
                : base(methodName, token, facade)
            {
                SIDtoken = token;
            }

            internal override ParsedTransaction GetLastTransaction()
            {
                return userIdentityTransaction;
            }

            /// <summary>
            /// Maps a missing user to a plain FAILED result instead of an exception; every other
            /// status is left to the base class.
            /// </summary>
            internal override AccessTokenValidity CatchTransactionStatusException(TransactionStatusException tse)
            {
                // NFUSE_E_NOUSER = No or too many users selected, The XML database is corrupt or the credentials are invalid.
                if (tse.isEqual("UserNotFound"))
                {
                    //Return a non-successful result
                    return new AccessTokenValidity(AccessTokenValidationResult.FAILED);
                }

                return base.CatchTransactionStatusException(tse);
            }

            /// <summary>
            /// Needs only USER_IDENTITY, not SEPARATE_CREDENTIALS_VALIDATION. Like the account-info
            /// check it never awaits, so the work happens synchronously.
            /// </summary>
            internal override async System.Threading.Tasks.Task<AccessTokenValidity> CheckAccessAsync(
                MPSService service)
            {
                var capabilities = facade.DiscoverCapabilities(service);
                if (!capabilities.Contains(MPSServiceCapabilityType.USER_IDENTITY))
                {
                    //The version of XML service doesn't support this feature, throw an exception
                    throw new WireException("CapabilityNotSupported",
                        MPSServiceCapabilityType.USER_IDENTITY.ToString());
                }

                userIdentityTransaction = new UserIdentityTransaction(facade.IOConfig, AccessToken, service);
                try
                {
                    userIdentityTransaction.DesiredInfo = "user-identity";
                    userIdentityTransaction.Transact();
                    // The token is changed only after Transact returns, so a failed call leaves
                    // the existing SIDs in place.
                    SIDtoken.UserSid = userIdentityTransaction.UserSID;
                    SIDtoken.GroupSids = userIdentityTransaction.UserGroupSIDs.ToArray();
                    // Success here means the SIDs were read; the reply is not checked for password
                    // expiry.
                    return new AccessTokenValidity(AccessTokenValidationResult.SUCCESS);
                }
                catch (TransactionStatusException tse)
                {
                    if (tse.isEqual("NotLicensed"))
                    {
                        WingPrivateLogger.LogLicenseFailedAtLogin(AccessToken.UserIdentity);
                        return new AccessTokenValidity(AccessTokenValidationResult.FAILED_NOT_LICENSED);
                    }

                    // NFUSE_E_NOUSER = No or too many users selected, The XML database is corrupt or the credentials are invalid.
                    if (tse.isEqual("UserNotFound"))
                        tse.logException(userIdentityTransaction);

                    throw;
                }
                finally
                {
                    // Reports the user identity transaction, not a credentials transaction, to the
                    // facade's leasing tracking.
                    facade.UpdateLeasingStatus(service, userIdentityTransaction);
                }
            }

            /// <summary>
            /// Blocking twin of the CheckAccessAsync above, with identical capability rule, token
            /// update and error handling.
            /// </summary>
            internal override AccessTokenValidity CheckAccess(MPSService service)
            {
                var capabilities = facade.DiscoverCapabilities(service);
                if (!capabilities.Contains(MPSServiceCapabilityType.USER_IDENTITY))
                {
                    //The version of XML service doesn't support this feature, throw an exception
                    throw new WireException("CapabilityNotSupported",
                        MPSServiceCapabilityType.USER_IDENTITY.ToString());
                }

                userIdentityTransaction = new UserIdentityTransaction(facade.IOConfig, AccessToken, service);

                try
                {
                    userIdentityTransaction.DesiredInfo = "user-identity";
                    userIdentityTransaction.Transact();
                    SIDtoken.UserSid = userIdentityTransaction.UserSID;
                    SIDtoken.GroupSids = userIdentityTransaction.UserGroupSIDs.ToArray();
                    return new AccessTokenValidity(AccessTokenValidationResult.SUCCESS);
                }
                catch (TransactionStatusException tse)
                {
                    if (tse.isEqual("NotLicensed"))
                    {
                        WingPrivateLogger.LogLicenseFailedAtLogin(AccessToken.UserIdentity);
                        return new AccessTokenValidity(AccessTokenValidationResult.FAILED_NOT_LICENSED);
                    }

                    // NFUSE_E_NOUSER = No or too many users selected, The XML database is corrupt or the credentials are invalid.
                    if (tse.isEqual("UserNotFound"))
                        tse.logException(userIdentityTransaction);

                    throw;
                }
                finally
                {
                    facade.UpdateLeasingStatus(service, userIdentityTransaction);
                }
            }
        }

        /// <summary>
        /// Outcome of one service action: either a result, or an exception with flags for service
        /// failure and leasing failure.
        /// </summary>
        private class ServiceActionResult<TResult>
        {
            /// <summary>
            /// On success, Exception stays null and both failure flags stay false.
            /// </summary>
            public ServiceActionResult(TResult result)
            {
                Success = true;
                Result = result;
            }

            /// <summary>
            /// On failure, Result stays at default(TResult). The service counts as failed unless
            /// the caller passes false, and the leasing flag is set only when the caller asks for
            /// it.
            /// </summary>
            public ServiceActionResult(Exception exception, bool failed = true, bool leasingFailure = false)
            {
                Success = false;
                Exception = exception;
                ServiceFailed = failed;
                LeasingFailure = leasingFailure;
            }

            /// <summary>
            /// All properties have private setters, so a result is fixed once built.
            /// </summary>
            public bool Success { get; private set; }
            public TResult Result { get; private set; }
            public Exception Exception { get; private set; }
            public bool ServiceFailed { get; private set; }
            public bool LeasingFailure { get; private set; }
        }

        #endregion
    }
}
