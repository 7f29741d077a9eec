/*
 * Maps a high-level operation contract returned by the service onto the shared HighLevelOperation
 * type, copying each field across and turning the Parameters dictionary into a Hashtable through
 * LookupConverter.
 */
namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities
{
    /// <summary>
    /// Converts between associated sdk logging objects and their datacontract counter-parts.
    /// </summary>
    public static class HighLevelOperationConverter
    {
        /// <summary>
        /// Converts a highLevelOperation contract to a shared HighLevelOperation
        /// </summary>
        /// <param name="highLevelOperationContract">The highLevelOperation contract.</param>
        /// <returns>The converted sdk object</returns>
        public static Shared.HighLevelOperation ContractToSdkObject(HighLevelOperation highLevelOperationContract)
        {
            // Any exception raised while copying, including the one a null contract causes on its
            // first member access, is swallowed here, so callers get null instead of an exception.
            try
            {
                Shared.HighLevelOperation highLevelOperationSdk = new Shared.HighLevelOperation
                {
                    AdminMachineIP = highLevelOperationContract.AdminMachineIP,
                    EndTime = highLevelOperationContract.EndTime,
                    Id = highLevelOperationContract.Id,
                    IsSuccessful = highLevelOperationContract.IsSuccessful,
                    OperationType = highLevelOperationContract.OperationType,
                    Parameters = LookupConverter.DictionaryToHashtable(highLevelOperationContract.Parameters),
                    Source = highLevelOperationContract.Source,
                    StartTime = highLevelOperationContract.StartTime,
                    TargetTypes = highLevelOperationContract.TargetTypes,
                    Text = highLevelOperationContract.Text,
                    User = highLevelOperationContract.User
                };

                // The new object shares the contract's TargetTypes reference rather than a copy of
                // it.
                return highLevelOperationSdk;
            }
            catch
            {
                return null;
            }
        }
    }
}
