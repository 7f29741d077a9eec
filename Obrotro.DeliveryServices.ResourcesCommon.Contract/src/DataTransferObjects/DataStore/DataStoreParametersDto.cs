namespace Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.DataStore
{
    /// <summary>
    /// The posted parameters of a data store call (application/vnd.obrotro.datastoreparams+xml).
    /// </summary>
    public class DataStoreParametersDto
    {
        public string Key { get; set; }

        public string Data { get; set; }
    }
}
