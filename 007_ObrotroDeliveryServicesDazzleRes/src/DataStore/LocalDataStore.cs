using System;
using System.Collections.Concurrent;
using Obrotro.DeliveryServices.DataStore.Contract;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.DataStore;

namespace Obrotro.DeliveryServices.DataStore
{
    /// <summary>
    /// The data store, kept in the web application's memory: Create hands out a new random key; an entry whose data
    /// is still null answers Waiting; an unknown key answers OperationFailed.
    /// </summary>
    public class LocalDataStore : IForwardingDataStore
    {
        private readonly ConcurrentDictionary<string, string> entries = new ConcurrentDictionary<string, string>();

        public DataStoreResult Create(string data, string hint)
        {
            string key = Guid.NewGuid().ToString("N");
            this.entries[key] = data;
            return new DataStoreResult { Key = key, Data = data, Status = DataStoreResultStatus.Success };
        }

        public DataStoreResult Retrieve(string key)
        {
            string data;
            if (!this.entries.TryGetValue(key, out data))
            {
                return new DataStoreResult { Key = key, Status = DataStoreResultStatus.OperationFailed };
            }

            return new DataStoreResult { Key = key, Data = data, Status = data == null ? DataStoreResultStatus.Waiting : DataStoreResultStatus.Success };
        }

        public DataStoreResult Update(string key, string data)
        {
            if (!this.entries.ContainsKey(key))
            {
                return new DataStoreResult { Key = key, Status = DataStoreResultStatus.OperationFailed };
            }

            this.entries[key] = data;
            return new DataStoreResult { Key = key, Data = data, Status = DataStoreResultStatus.Success };
        }
    }
}
