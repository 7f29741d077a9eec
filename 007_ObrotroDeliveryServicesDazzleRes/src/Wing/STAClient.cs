using com.obrotro.wing.types;
using Obrotro.Stubs.TicketAuthority;

namespace com.obrotro.wing.core
{
    /// <summary>
    /// Client of one ticket authority (the stand-in in stubs/TicketAuthority), named by its id.
    /// </summary>
    public class STAClient
    {
        private readonly string staId;

        public STAClient(string staId)
        {
            this.staId = staId;
        }

        public ServiceAddressTicket GetTicket(STATicketData data)
        {
            return new ServiceAddressTicket(data.IcaServerAddress, this.staId, TicketAuthority.RequestTicket());
        }
    }
}
