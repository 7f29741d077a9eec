/*
 * Converts a global LowLevelOperation contract into the Shared LowLevelOperation by copying its
 * scalar fields directly, passing its details to OperationDetailConverter and its parameter map to
 * LookupConverter.
 */
using System.Linq;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities
{
    using Obrotro.ConfigurationLogging.Shared;

    /// <summary>
    /// Helper class to convert a speccd99.LowLevelOperation to the built-in type Obrotro.ConfigurationLogging.Shared.LowLevelOperation.
    /// </summary>
    public static class LowLevelOperationConverter
    {
        /// <summary>
        /// Converts the specified LowLevelOperation from specccd99 to the built in LowLevelOperation .
        /// </summary>
        /// <param name="lowLevelOperationContract">The low level operation contract.</param>
        /// <returns>Built-in LowLevelOperation</returns>
        public static LowLevelOperation ContractToSdkObject(global::LowLevelOperation lowLevelOperationContract)
        {
            // Any exception raised while building the object, including one from a null contract
            // or from either helper, is swallowed and returned as null, so callers must check for
            // a null result.
            try
            {
                // Details and Parameters are never null here: ContractsToSdkObjects returns an
                // empty list for null input, so ToArray gives an empty array, and
                // DictionaryToHashtable returns an empty Hashtable for a null map.
                return new LowLevelOperation
                {
                    AdminMachineIP = lowLevelOperationContract.AdminMachineIP,
                    User = lowLevelOperationContract.User,
                    IsSuccessful = lowLevelOperationContract.IsSuccessful,
                    StartTime = lowLevelOperationContract.StartTime,
                    Details = OperationDetailConverter.ContractsToSdkObjects(lowLevelOperationContract.Details).ToArray(),
                    EndTime = lowLevelOperationContract.EndTime,
                    HighLevelOperationId = lowLevelOperationContract.HighLevelOperationId,
                    Id = lowLevelOperationContract.Id,
                    Source = lowLevelOperationContract.Source,
                    SourceSdk = lowLevelOperationContract.SourceSdk,
                    Text = lowLevelOperationContract.Text,
                    Parameters = LookupConverter.DictionaryToHashtable(lowLevelOperationContract.Parameters),
                    OperationType = lowLevelOperationContract.OperationType,
                    TargetTypes = lowLevelOperationContract.TargetTypes
                };
            }
            catch
            {
                return null;
            }
        }
    }
}
