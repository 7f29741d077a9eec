using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Obrotro.DeliveryServices.Explicit.Delegated.Server.Properties;
using Obrotro.DeliveryServices.Logging.Common;

namespace Obrotro.DeliveryServices.Explicit.Delegated.Server.Diagnostics
{
    /// <summary>
    /// Class to get get error type, code and description.
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// Information message logged to ETW.
        /// </summary>
        private static Dictionary<Int32, String> LogonInformation = new Dictionary<Int32, String>
        {
            { 0, "SUCCESS" },
            { 1317, "ERROR_NO_SUCH_USER" } // The specified account does not exist.
        };

        /// <summary>
        /// Warning message logged to ETW.
        /// </summary>
        private static Dictionary<Int32, String> LogonWarnings = new Dictionary<Int32, String>
        {
            { 1310, "ERROR_CANT_DISABLE_MANDATORY" }, // Credentials that are required to perform the operation cannot be removed.
            { 1321, "ERROR_MEMBER_NOT_IN_GROUP" },  // The specified user is not a member of the group.
            { 1322, "ERROR_LAST_ADMIN" },   // An attempt was made to remove a user's membership in the administrative group or an attempt was made to disable the administrator account.
            { 1326, "ERROR_LOGON_FAILURE" },    // Logon failure: unknown user name or bad password.
            { 1327, "ERROR_ACCOUNT_RESTRICTION" },   // Logon failure: user account restriction.
            { 1328, "ERROR_INVALID_LOGON_HOURS" },   // Logon failure: account logon time restriction violation.
            { 1329, "ERROR_INVALID_WORKSTATION" },   // Logon failure: user not allowed to log on to this computer.
            { 1330, "ERROR_PASSWORD_EXPIRED" },   // Logon failure: password has expired.
            { 1331, "ERROR_ACCOUNT_DISABLED" },   // Logon failure: account currently disabled.
            { 1380, "ERROR_LOGON_NOT_GRANTED" },   // Logon failure: user not granted request logon type at this computer.
            { 1385, "ERROR_LOGON_TYPE_NOT_GRANTED" },   // Logon failure: the user has not been granted the requested logon type at this computer.
            { 1793, "ERROR_ACCOUNT_EXPIRED" },   // Logon failure: the specified account has expired.
            { 1807, "ERROR_NOLOGON_INTERDOMAIN_TRUST_ACCOUNT" },   // This computer is a domain controller and is not configured to accept logon requests from this account.
            { 1808, "ERROR_NOLOGON_WORKSTATION_TRUST_ACCOUNT" },   // This computer is a not server and is not configured to accept logon requests from this account.
            { 1809, "ERROR_NOLOGON_SERVER_TRUST_ACCOUNT" },   // This computer is a server and is not configured to accept logon requests from this account.
            { 1810, "ERROR_DOMAIN_TRUST_INCONSISTENT" },   // The domain controller security database is not in sync with its primary.
            { 1907, "ERROR_PASSWORD_MUST_CHANGE" },   // The password for this account has expired.
            { 1909, "ERROR_ACCOUNT_LOCKED_OUT" },   // The referenced account is currently locked out and cannot be logged on to.
            { 1935, "ERROR_AUTHENTICATION_FIREWALL_FAILED" },   // A remote connection could not be made because the target computer is configured to accept remote connections only from trusted domains listed by the primary domain controller, and this domain is not trusted by the primary domain controller.
            { -2146892994, "SEC_E_SMARTCARD_LOGON_REQUIRED" } // Smart card enforcement.
        };

        /// <summary>
        /// Error message logged to ETW.
        /// </summary>
        private static Dictionary<Int32, String> LogonErrors = new Dictionary<Int32, String>
        {         
            { 2, "ERROR_FILE_NOT_FOUND" },  // The system cannot find the file specified.
            { 50, "ERROR_NOT_SUPPORTED" },  // The request is not supported.
            { 87, "ERROR_INVALID_PARAMETER" },   // The parameter is incorrect.
            { 1008, "ERROR_NO_TOKEN" },  // There is no security context in the thread. An operation that requires a security context was attempted.
            { 1219, "ERROR_SESSION_CREDENTIAL_CONFLICT" },  // Multiple connections between the same machine have been prohibited.
            { 1306, "ERROR_REVISION_MISMATCH" },   // Could not use the access control list that the object uses because it has an invalid revision number.
            { 1307, "ERROR_INVALID_OWNER" },   // Could not assign the default owner to the object or thread specified.
            { 1308, "ERROR_INVALID_PRIMARY_GROUP" },   // Could not assign the default group to the object or thread specified.
            { 1309, "ERROR_NO_IMPERSONATION_TOKEN" },   // Could not use the security context of the specified thread because that thread is not impersonating any user.
            { 1311, "ERROR_NO_LOGON_SERVERS" },   // There are currently no logon servers available to handle the logon request. 
            { 1312, "ERROR_NO_SUCH_LOGON_SESSION" },   // A specified logon authentication session does not exist. It may already have been terminated.
            { 1314, "ERROR_PRIVILEGE_NOT_HELD" },   // The specified access or operation requires a required privilege that the account making the request does not have.
            { 1332, "ERROR_NONE_MAPPED" },    // There is no account mapping for the security identifier.
            { 1333, "ERROR_TOO_MANY_LUIDS_REQUESTED" },   // The limit of LUIDs that the caller had requested at one time has been exceeded.
            { 1334, "ERROR_LUIDS_EXHAUSTED" },  // No more LUIDs are available.
            { 1345, "ERROR_INVALID_GROUP_ATTRIBUTES" },   // One or more groups are invalid.
            { 1359, "ERROR_INTERNAL_ERROR" },   // An internal error occurred.
            { 1364, "ERROR_NO_SUCH_PACKAGE" },   // The specified authentication package is unknown.
            { 1383, "ERROR_INTERNAL_DB_ERROR" },   // There is an internal database error.
            { 1384, "ERROR_TOO_MANY_CONTEXT_IDS" },   // The maximum number of Ids for this object was reached.
            { 1786, "ERROR_NO_TRUST_LSA_SECRET" },         
            { 1787, "ERROR_NO_TRUST_SAM_ACCOUNT" },         
            { 1788, "ERROR_TRUSTED_DOMAIN_FAILURE" },         
            { 1789, "ERROR_TRUSTED_RELATIONSHIP_FAILURE" },         
            { 1790, "ERROR_TRUST_FAILURE" },         
            { 1792, "ERROR_NETLOGON_NOT_STARTED" },         
            { 1908, "ERROR_DOMAIN_CONTROLLER_NOT_FOUND" }, 
        };

        /// <summary>
        /// Get format message.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern UInt32 FormatMessage(UInt32 dwFlags,
                                        IntPtr lpSource,
                                        UInt32 dwMessageId,
                                        UInt32 dwLanguageId,
                                        [Out] StringBuilder lpBuffer,
                                        UInt32 nSize,
                                        IntPtr Arguments);

        /// <summary>
        /// Get Logging level for specified error.
        /// </summary>
        /// <param name="errorVlaue">Error value to log.</param>
        /// <returns>Logging level.</returns>
        public static MessageType GetLoggingLevel(Int32 errorVlaue)
        {
            // The information table is checked first, then the warnings table. Any code in neither
            // table is logged as an error, whether or not it appears in LogonErrors, so that table
            // never changes the level.
            if (LogonInformation.ContainsKey(errorVlaue))
            {
                return MessageType.INFORMATIONAL;
            }
            else if (LogonWarnings.ContainsKey(errorVlaue))
            {
                return MessageType.WARNING;
            }
            else
            {
                // Unlisted codes and negative values other than the smart card code also fall
                // through to ERROR.
                return MessageType.ERROR;
            }
        }

        /// <summary>
        /// Get error code for specified error.
        /// </summary>
        /// <param name="errorValue">Error value to use.</param>
        /// <returns>Returns error code for the corresponding Win32 error code.</returns>
        public static String GetErrorCode(Int32 errorValue)
        {
            // The tables are searched in the same order as in GetLoggingLevel. A code placed in
            // two tables would therefore take its name from the first table that holds it.
            if (LogonInformation.ContainsKey(errorValue))
            {
                return LogonInformation[errorValue];
            }
            else if (LogonWarnings.ContainsKey(errorValue))
            {
                return LogonWarnings[errorValue];
            }
            else if (LogonErrors.ContainsKey(errorValue))
            {
                return LogonErrors[errorValue];
            }
            else
            {
                // Codes found in none of the three tables share one resource string, so the
                // numeric value in the formatted message is the only thing that tells them apart.
                return Obrotro.DeliveryServices.Explicit.Delegated.Server.Properties.Resources.Unknown;
            }
        }

        /// <summary>
        /// Get error string for specified error.
        /// </summary>
        /// <param name="errorValue">Error value to use.</param>
        /// <returns>Returns string for specified error value.</returns>
        public static String GetErrorString(Int32 errorValue)
        {
            // Any nonzero code overwrites this value in every branch below, either with the system
            // text or with the Unknown resource.
            String message = "Success";

            // Code 0 never reaches FormatMessage and always reports "Success", even though
            // GetErrorCode still looks it up and returns "SUCCESS" from the information table.
            if (0 != errorValue)
            {
                // With only this flag and a null source, the message is looked up in the system
                // message table. The language identifier of 0 lets the system pick the language.
                const UInt32 FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;

                // Any failure during the lookup falls back to the Unknown resource, so building a
                // log line never throws from here.
                try
                {
                    // Prepare a buffer to hold the message.
                    StringBuilder buffer = new StringBuilder(255);

                    // Call the format message function
                    if (0 < FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM,
                                         IntPtr.Zero,
                                         (UInt32)errorValue,
                                         0,
                                         buffer,  // the string buffer into which the formatted message is copied
                                         255,     // maximum number of TCHAR characters to be stored in the buffer.
                                         IntPtr.Zero))
                    {
                        // System messages end with a line break, so Trim removes it and the text
                        // sits cleanly inside the Msg(...) brackets.
                        message = buffer.ToString().Trim();
                    }
                    else
                    {
                        // Could not get the message.
                        message = Obrotro.DeliveryServices.Explicit.Delegated.Server.Properties.Resources.Unknown;
                    }
                }
                catch (Exception)
                {
                    message = Obrotro.DeliveryServices.Explicit.Delegated.Server.Properties.Resources.Unknown;
                }
            }

            // The result always has the form "Error(n) Code(NAME) Msg(text)". For example, 1326
            // gives "Error(1326) Code(ERROR_LOGON_FAILURE) Msg(...)", with the text taken from the
            // system message table.
            return String.Format("Error({0}) Code({1}) Msg({2})",
                                    errorValue, GetErrorCode(errorValue), message);
        }
    }
}
