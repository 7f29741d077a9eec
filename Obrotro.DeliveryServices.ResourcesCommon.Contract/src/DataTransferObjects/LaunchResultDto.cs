using System.Collections.Generic;

namespace Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects
{
    /// <summary>
    /// The answer of a launch (application/vnd.obrotro.launchresult+xml): the launch file (or a ticket to fetch it)
    /// with the logon tickets it carries; or when to try again, at which URL; or the error, with hints at a remedy.
    /// </summary>
    public class LaunchResultDto
    {
        public enum LaunchStatus
        {
            Success,
            Retry,
            Error
        }

        public LaunchStatus Status { get; set; }

        public LaunchResultDetailDto ResultDetail { get; set; } = new LaunchResultDetailDto();
    }

    public class LaunchResultDetailDto
    {
        /// <summary>The launch file's text.</summary>
        public string Ica { get; set; }

        public List<string> LogonTickets { get; set; } = new List<string>();

        public string FileFetchUrl { get; set; }

        public string FileFetchTicket { get; set; }

        public string FileFetchStaTicket { get; set; }

        public LaunchRetryDto Retry { get; set; }

        public List<string> RemedyHints { get; set; } = new List<string>();

        public LaunchErrorDto Error { get; set; }
    }

    public class LaunchRetryDto
    {
        public string Url { get; set; }

        /// <summary>Seconds to wait before trying again.</summary>
        public int After { get; set; }
    }

    public class LaunchErrorDto
    {
        public string Id { get; set; }
    }
}
