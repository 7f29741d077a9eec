namespace com.obrotro.wing.types
{
    /// <summary>
    /// A ticket a ticket authority issued for an address.
    /// </summary>
    public class ServiceAddressTicket
    {
        public ServiceAddressTicket(ServiceAddress address, string staId, string ticket)
        {
            this.Address = address;
            this.StaId = staId;
            this.Ticket = ticket;
        }

        public ServiceAddress Address { get; private set; }

        public string StaId { get; private set; }

        public string Ticket { get; private set; }

        /// <summary>
        /// The ticket in address form: "staId;ticket;host:port".
        /// </summary>
        public string toICAAddress()
        {
            return this.StaId + ";" + this.Ticket + ";" + this.Address;
        }
    }
}
