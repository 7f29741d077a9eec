using com.obrotro.authentication.tokens;
using com.obrotro.wing.types;

namespace com.obrotro.wing.core
{
    /// <summary>
    /// What a ticket is requested for: the address, the credentials and the application.
    /// </summary>
    public class STATicketData
    {
        public ServiceAddress IcaServerAddress { get; set; }

        public UserDomainPasswordCredentials Token { get; set; }

        public string ApplicationName { get; set; }
    }
}
