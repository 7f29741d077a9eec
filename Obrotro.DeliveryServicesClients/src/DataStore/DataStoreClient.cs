using System.Collections.Generic;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.DataStore;
using Obrotro.DeliveryServicesClients.Utilities;

namespace Obrotro.DeliveryServicesClients.DataStore
{
    /// <summary>
    /// The client of the store's data store service (the DataStore controller): creates an entry, whose key the
    /// native client later posts its detection result under, and reads an entry back.
    /// </summary>
    public class DataStoreClient
    {
        public const string ParametersContentType = "application/vnd.obrotro.datastoreparams+xml";
        public const string ResultContentType = "application/vnd.obrotro.datastoreresult+xml";

        public DataStoreResultDto CreateDataEntry(string createUrl, IDictionary<string, string> headers)
        {
            return Call(createUrl, new DataStoreParametersDto(), headers);
        }

        public DataStoreResultDto RetrieveDataEntry(string retrieveUrl, string key, IDictionary<string, string> headers)
        {
            return Call(retrieveUrl, new DataStoreParametersDto { Key = key }, headers);
        }

        private static DataStoreResultDto Call(string url, DataStoreParametersDto parameters, IDictionary<string, string> headers)
        {
            string result = XmlServiceRequest.Send("POST", url, ResultContentType, parameters, ParametersContentType, headers);
            return XmlParser<DataStoreResultDto>.Parse(result);
        }
    }
}
