// Stand-in for the ticket authority (STA) server behind a gateway, which the web application cannot reach here.
// It runs in process: each request gets a new random ticket (32 hex digits).
using System;
using System.Security.Cryptography;

namespace Obrotro.Stubs.TicketAuthority
{
    public static class TicketAuthority
    {
        public static string RequestTicket()
        {
            var bytes = new byte[16];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }

            return BitConverter.ToString(bytes).Replace("-", string.Empty);
        }
    }
}
