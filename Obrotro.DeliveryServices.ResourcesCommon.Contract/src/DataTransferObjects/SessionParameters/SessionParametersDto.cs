using System.Collections.Generic;

namespace Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.SessionParameters
{
    /// <summary>
    /// The posted parameters of a sessions call (application/vnd.obrotro.sessionparams+xml): the client, whether
    /// active sessions count besides disconnected ones, whether only application sessions do, and the logon tickets
    /// of the launches whose sessions a disconnect or logoff is for.
    /// </summary>
    public class SessionParametersDto
    {
        public string ClientName { get; set; }

        public string DeviceId { get; set; }

        public bool IncludeActiveSessions { get; set; }

        public bool AppSessionsOnly { get; set; }

        public List<string> Tickets { get; set; }
    }
}
