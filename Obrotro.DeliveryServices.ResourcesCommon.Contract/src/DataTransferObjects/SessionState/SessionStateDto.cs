using System.Collections.Generic;

namespace Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.SessionState
{
    /// <summary>The user's sessions that a client can connect to (application/vnd.obrotro.sessionstate+xml).</summary>
    public class SessionStateDto
    {
        public List<SessionDto> Sessions { get; set; } = new List<SessionDto>();
    }

    /// <summary>A session: the application it was started for (its name and resource id), and where to reconnect.</summary>
    public class SessionDto
    {
        public string Id { get; set; }

        public string InitialApp { get; set; }

        public string InitialAppResourceId { get; set; }

        public string PublisherName { get; set; }

        public LaunchIcaDto LaunchIca { get; set; }
    }

    /// <summary>The URL a session's launch (reconnection) is posted to.</summary>
    public class LaunchIcaDto
    {
        public string Url { get; set; }
    }
}
