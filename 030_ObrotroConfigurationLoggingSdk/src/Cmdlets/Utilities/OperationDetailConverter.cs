/*
 * Converts operation details in both directions between the global contract type and the Shared
 * OperationDetail, either one at a time or as a sequence. The two directions copy different
 * fields: contract-to-SDK copies the target name and type, but SDK-to-contract sets only the
 * target uid among the target fields. A round trip therefore does not carry TargetName or
 * TargetType back to the contract.
 */
using System.Collections.Generic;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities
{
    using Obrotro.ConfigurationLogging.Shared;

    /// <summary>
    /// Provides helper functions to convert between speccd99.OperationDetail and the built-in Obrotro.ConfigurationLogging.Shared.OperationDetail.
    /// </summary>
    public static class OperationDetailConverter
    {
        /// <summary>
        /// Converts the specified OperationDetail from speccd99 to a built-in OperationDetail.
        /// </summary>
        /// <param name="operationDetailContract">The operation detail contract.</param>
        /// <returns>Built-in OperationDetail</returns>
        public static OperationDetail ContractToSdkObject(global::OperationDetail operationDetailContract)
        {
            // The target fields are renamed in this direction: TargetObjectUid, TargetObjectName
            // and TargetObjectType become TargetUid, TargetName and TargetType. A null contract
            // throws NullReferenceException on the first field read.
            return new OperationDetail
            {
                AddValue = operationDetailContract.AddValue,
                RemoveValue = operationDetailContract.RemoveValue,
                EndTime = operationDetailContract.EndTime,
                IsSuccessful = operationDetailContract.IsSuccessful,
                NewValue = operationDetailContract.NewValue,
                PreviousValue = operationDetailContract.PreviousValue,
                PropertyName = operationDetailContract.PropertyName,
                StartTime = operationDetailContract.StartTime,
                TargetUid = operationDetailContract.TargetObjectUid,
                Text = operationDetailContract.Text,
                TargetName = operationDetailContract.TargetObjectName,
                TargetType = operationDetailContract.TargetObjectType,
            };
        }

        /// <summary>
        /// Converts the specified OperationDetail array from speccd99 to built-in.
        /// </summary>
        /// <param name="operationDetailContracts">The operation detail contracts.</param>
        public static IEnumerable<OperationDetail> ContractsToSdkObjects(IEnumerable<global::OperationDetail> operationDetailContracts)
        {
            // The result is built eagerly as a list, so every item is converted once, before the
            // method returns.
            List<OperationDetail> detailObjects = new List<OperationDetail>();
            // A null input gives an empty list rather than null, which lets
            // LowLevelOperationConverter call ToArray on the result without a check.
            if (operationDetailContracts != null)
            {
                foreach (global::OperationDetail detailContract in operationDetailContracts)
                {
                    // Items keep their input order; a null element throws inside
                    // ContractToSdkObject and ends the whole conversion.
                    detailObjects.Add(ContractToSdkObject(detailContract));
                }
            }
            return detailObjects;
        }

        /// <summary>
        /// Sdks the detail object to contract.
        /// </summary>
        /// <param name="operationDetailObject">The operation detail object.</param>
        public static global::OperationDetail SdkObjectToContract(OperationDetail operationDetailObject)
        {
            // Only the fields both types share are set, so TargetObjectName and TargetObjectType
            // are left unset on the new contract.
            return new global::OperationDetail
            {
                AddValue = operationDetailObject.AddValue,
                RemoveValue = operationDetailObject.RemoveValue,
                EndTime = operationDetailObject.EndTime,
                IsSuccessful = operationDetailObject.IsSuccessful,
                NewValue = operationDetailObject.NewValue,
                PreviousValue = operationDetailObject.PreviousValue,
                PropertyName = operationDetailObject.PropertyName,
                StartTime = operationDetailObject.StartTime,
                TargetObjectUid = operationDetailObject.TargetUid,
                Text = operationDetailObject.Text
            };
        }

        /// <summary>
        /// Sdks the details objects to contracts.
        /// </summary>
        /// <param name="operationDetailObjects">The operation detail objects.</param>
        public static IEnumerable<global::OperationDetail> SdkObjectsToContracts(OperationDetail[] operationDetailObjects)
        {
            List<global::OperationDetail> detailContracts = new List<global::OperationDetail>();
            // Follows the same rules as ContractsToSdkObjects: a null array gives an empty list,
            // and a null element throws.
            if (operationDetailObjects != null)
            {
                foreach (OperationDetail detailObject in operationDetailObjects)
                {
                    detailContracts.Add(SdkObjectToContract(detailObject));
                }
            }
            return detailContracts;
        }
    }
}
