namespace Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects
{
    /// <summary>
    /// The posted parameters of a launch, of a resource or of a session to reconnect
    /// (application/vnd.obrotro.launchparams+xml).
    /// </summary>
    public class LaunchParametersDto
    {
        public DisplayTypeDto Display { get; set; }

        public string ClientName { get; set; }

        public string DeviceId { get; set; }

        public bool ShowDesktopViewer { get; set; }

        /// <summary>The title the desktop viewer shows, when not the resource's own.</summary>
        public string DisplayNameDesktopTitle { get; set; }

        /// <summary>Whether the launch file is to be fetched with a ticket rather than sent in the answer.</summary>
        public bool CreateFileFetchTicket { get; set; }

        /// <summary>Who launches, e.g. "WI" for the web site.</summary>
        public string Launcher { get; set; }
    }

    /// <summary>How a launched session is shown: as the service decides for the resource, or seamless windows.</summary>
    public enum DisplayTypeDto
    {
        Default,
        Seamless
    }
}
