using System.Collections.Generic;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.SessionParameters;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.SessionResult;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.SessionState;
using Obrotro.DeliveryServicesClients.Resources;
using Obrotro.DeliveryServicesClients.Utilities;

namespace Obrotro.DeliveryServicesClients.Sessions
{
    /// <summary>
    /// The client of the store's sessions service: lists the user's sessions, reconnects one (a launch at the
    /// session's URL), and disconnects or logs off the sessions of the given logon tickets. Each call sends the
    /// session's token and gives back the service's challenge when it asks for another.
    /// </summary>
    public class SessionsClient
    {
        public const string SessionParametersContentType = "application/vnd.obrotro.sessionparams+xml";
        public const string SessionStateContentType = "application/vnd.obrotro.sessionstate+xml";
        public const string SessionResultContentType = "application/vnd.obrotro.sessionresult+xml";

        public SessionStateDto ListAvailableSessions(string url, string token, SessionParametersDto parameters, IDictionary<string, string> headers, out ObrotroAuthChallenge challenge)
        {
            return XmlServiceCall.Send<SessionStateDto>("POST", url, SessionStateContentType, parameters, SessionParametersContentType, token, headers, out challenge);
        }

        public LaunchResultDto LaunchSession(string url, string token, LaunchParametersDto parameters, IDictionary<string, string> headers, out ObrotroAuthChallenge challenge)
        {
            return XmlServiceCall.Send<LaunchResultDto>("POST", url, ResourcesClient.LaunchResultContentType, parameters, ResourcesClient.LaunchParametersContentType, token, headers, out challenge);
        }

        public SessionResultDto Disconnect(string url, string token, SessionParametersDto parameters, IDictionary<string, string> headers, out ObrotroAuthChallenge challenge)
        {
            return XmlServiceCall.Send<SessionResultDto>("POST", url, SessionResultContentType, parameters, SessionParametersContentType, token, headers, out challenge);
        }

        public SessionResultDto Logoff(string url, string token, SessionParametersDto parameters, IDictionary<string, string> headers, out ObrotroAuthChallenge challenge)
        {
            return XmlServiceCall.Send<SessionResultDto>("POST", url, SessionResultContentType, parameters, SessionParametersContentType, token, headers, out challenge);
        }
    }
}
