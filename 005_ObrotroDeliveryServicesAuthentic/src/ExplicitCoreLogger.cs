/*
 * Gives the explicit authentication code one logging category and a set of numbered warning codes,
 * plus static helpers that report each warning. Each helper logs a Warning message under that
 * shared category with its own code and text formatted from a resource string, and most of them
 * also write the text to the trace first.
 */
using System;
using Obrotro.DeliveryServices.Logging.Attributes;
using Obrotro.DeliveryServices.Logging.Common;
using Obrotro.DeliveryServices.Authentication.Explicit.Core.Properties;
using Obrotro.DeliveryServices.Security.Authentication;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Core
{
    [LoggingConstantsClass]
    internal class ExplicitCoreLogger
    {
        /// <summary>
        /// Every helper in this class logs under this one category, so each message is told apart
        /// only by its code.
        /// </summary>
        [LoggingCategory("Explicit Authentication Common")]
        public static readonly short ExplicitCoreCategory = 1002;

        /// <summary>
        /// Codes 1 to 5 each belong to exactly one helper below, so a new warning needs its own new
        /// code here.
        /// </summary>
        public static readonly short EmptyLocalSidLookupWarningCode = 1;
        public static readonly short FailedToLookUpPasswordRestrictionsWarningCode = 2;
        public static readonly short FailedToAcquireUpgradeableLockWarningCode = 3;
        public static readonly short FailedToUpgradeToWriteLockWarningCode = 4;
        public static readonly short UnableToObtainExpiryInfoWarningCode = 5;

        /// <summary>
        /// Unlike the other helpers, this one writes no trace line and only logs the resource
        /// message with the user name filled in.
        /// </summary>
        internal static void LocalSidLookupEmptyWarning(string user)
        {
            Logger.LogMessage(EmptyLocalSidLookupWarningCode, ExplicitCoreCategory, MessageType.Warning, null,
                string.Format(Resources.LocalLookupReturnedNoSids, user));
        }

        /// <summary>
        /// The same error code goes into both the trace text and the formatted log message.
        /// </summary>
        internal static void ErrorLookingUpPasswordRestrictions(int errorCode)
        {
            TraceHelper.Tracer.WriteWarning(string.Format("Failed to determine password restrictions. NetUserModalsGet() returned: {0}", errorCode));
            Logger.LogMessage(FailedToLookUpPasswordRestrictionsWarningCode, ExplicitCoreCategory, MessageType.Warning, null,
                string.Format(Resources.FailedToLookupPasswordRestrictionsFormat, errorCode));
        }

        internal static void FailedToAcquireUpgradeableLock()
        {
            TraceHelper.Tracer.WriteWarning("Failed to acquire an upgradeable lock");
            Logger.LogMessage(FailedToAcquireUpgradeableLockWarningCode, ExplicitCoreCategory, MessageType.Warning, null,
                Resources.FailedToAcquireUpgradeableLock);
        }

        internal static void FailedToUpgradeLock()
        {
            TraceHelper.Tracer.WriteWarning("Failed to upgrade to a write lock");
            Logger.LogMessage(FailedToUpgradeToWriteLockWarningCode, ExplicitCoreCategory, MessageType.Warning, null,
                Resources.FailedToUpgradeToWriteLock);
        }

        /// <summary>
        /// A null UserInfo becomes "&lt;unknown&gt;" in both outputs. The exception is traced as
        /// text and also passed to the logger itself.
        /// </summary>
        internal static void UnableToObtainPasswordExpiryWarning(Exception ex, UserInfo UserInfo)
        {
            TraceHelper.Tracer.WriteWarning(string.Format("Warning unable to obtain password expiry information for user: {0}", UserInfo != null ? UserInfo.Username : "<unknown>"));
            TraceHelper.Tracer.WriteWarning(string.Format("Exception was: {0}", ex));
            Logger.LogMessage(UnableToObtainExpiryInfoWarningCode, ExplicitCoreCategory, MessageType.Warning, ex,
                string.Format(Resources.UnableToObtainExpiryInfoFormat, (UserInfo != null ? UserInfo.Username : "<unknown>")));
        }
    }
}
