namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Nouns of the hand-written cmdlets.
    /// </summary>
    internal static class CmdletNouns
    {
        public const string BrokerDBConnection = "BrokerDBConnection";
        public const string BrokerDBSchema = "BrokerDBSchema";
        public const string BrokerDBVersionChangeScript = "BrokerDBVersionChangeScript";
        public const string BrokerInstalledDbVersion = "BrokerInstalledDbVersion";
        public const string BrokerMachinesToDesktopGroup = "BrokerMachinesToDesktopGroup";
        public const string BrokerServiceGroupMembership = "BrokerServiceGroupMembership";
        public const string BrokerServiceInstance = "BrokerServiceInstance";
    }

    internal static class Nouns
    {
        public const string BrokerApplicationGroup = "BrokerApplicationGroup";
    }

    internal static class ParameterSetNames
    {
        public const string ByName = "ByName";
        public const string ByUid = "ByUid";
    }

    /// <summary>
    /// Positions of a cmdlet's target parameters.
    /// </summary>
    internal enum Position
    {
        Target1 = 1,
        Target2 = 2,
        Target3 = 3
    }

    internal static class SdkObjectReferenceExtensions
    {
        /// <summary>
        /// Lets callers ask any SDK object for its reference; the objects implement it explicitly.
        /// </summary>
        internal static SdkObjectReference GenSdkObjectReference(this IReferenceableSdkObject sdkObject)
        {
            return sdkObject.GenSdkObjectReference();
        }
    }

    internal static class NameValidator
    {
        private static readonly char[] InvalidNameCharacters = "\\/;:#.*?=<>|[]()\"'`".ToCharArray();

        /// <summary>
        /// True when the name is empty or has a character that SDK object names may not hold (those the
        /// cmdlets' ValidateCharacters attributes refuse).
        /// </summary>
        internal static bool SdkNameIsInvalid(string name)
        {
            return string.IsNullOrWhiteSpace(name) || name.IndexOfAny(InvalidNameCharacters) >= 0;
        }
    }

    internal static class BrokerSessionErrorMessageFormatter
    {
        /// <summary>
        /// The status message, followed by the details the service returned with it.
        /// </summary>
        internal static string FormatErrorRecordMessage(SnapIn.StatusInfo statusInfo, ReturnRecord returnRecord)
        {
            if (returnRecord.ErrorData == null || returnRecord.ErrorData.Count == 0)
            {
                return statusInfo.Message;
            }

            var details = new System.Collections.Generic.List<string>();
            foreach (var item in returnRecord.ErrorData)
            {
                details.Add(item.Key + ": " + item.Value);
            }

            return statusInfo.Message + " (" + string.Join("; ", details) + ")";
        }
    }
}
