namespace Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.DataStore
{
    /// <summary>
    /// Outcome of a data store call: Waiting means the entry exists but holds no data yet.
    /// </summary>
    public enum DataStoreResultStatus
    {
        Success,
        Waiting,
        OperationFailed
    }
}
