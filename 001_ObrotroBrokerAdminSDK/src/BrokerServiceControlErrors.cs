namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// This class contains string literals used during the mapping of BSC exceptions.
    /// If these literals are not identical to those in the code mapped from, the exceptions will be mapped as UnknownError. 
    /// </summary>
    public static class BrokerServiceControlErrors
    {
        #region InvalidArgument
        /// <summary>
        /// Matching compares the whole message text, so even a change to punctuation or spacing in
        /// these literals sends the exception to UnknownError.
        /// </summary>
        public const string InvalidArgument1 = "Value cannot be empty.";
        public const string InvalidArgument2 = "Must have an uid greater than 0.";
        public const string InvalidArgument3 = "Must provide the DesktopGroup or ApplicationGroup.";
        #endregion
        #region NullArgument
        /// <summary>
        /// This must stay identical to the ArgumentNullException message text it is matched
        /// against.
        /// </summary>
        public const string NullArgument = "Value cannot be null."; // FMA uses this string to localise the message return by ArgumentNullException.
        #endregion
    }
}
