namespace Obrotro.DeliveryServices.DataStore.Contract
{
    /// <summary>
    /// The data store the controller forwards to: entries of data under keys it hands out.
    /// </summary>
    public interface IForwardingDataStore
    {
        DataStoreResult Create(string data, string hint);

        DataStoreResult Retrieve(string key);

        DataStoreResult Update(string key, string data);
    }
}
