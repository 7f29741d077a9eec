/*
 * Carries the key, data and status that each IForwardingDataStore operation returns.
 */
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.DataStore;

namespace Obrotro.DeliveryServices.DataStore.Contract
{
    public class DataStoreResult
    {
        public string Key { get; set; }

        public string Data { get; set; }

        public DataStoreResultStatus Status { get; set; }
    }
}
