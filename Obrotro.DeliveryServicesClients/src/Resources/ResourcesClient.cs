using System;
using System.Collections.Generic;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects;
using Obrotro.DeliveryServices.Web.ResourcesCommon;
using Obrotro.DeliveryServicesClients.Utilities;

namespace Obrotro.DeliveryServicesClients.Resources
{
    /// <summary>
    /// The client of the store's resources service: lists the user's resources (or one), launches one, powers off
    /// or assigns a desktop's machine, and changes the user's subscription. Each call sends the session's token for
    /// the URL and gives back the service's challenge when it asks for another. The client's name and device go in
    /// the query of the calls that post no parameters (clientName, deviceId); without a name, the device id is the
    /// name.
    /// </summary>
    public class ResourcesClient
    {
        public const string ResourcesContentType = "application/vnd.obrotro.resources+xml";
        public const string LaunchParametersContentType = "application/vnd.obrotro.launchparams+xml";
        public const string LaunchResultContentType = "application/vnd.obrotro.launchresult+xml";
        public const string MachineResultContentType = "application/vnd.obrotro.machineresult+xml";
        public const string SubscriptionUpdateContentType = "application/vnd.obrotro.subscriptionupdate+xml";
        public const string SubscriptionResultContentType = "application/vnd.obrotro.subscriptionresult+xml";

        public ResourcesInfo GetResources(string url, string token, bool detailed, IDictionary<string, string> headers, string clientName, string deviceId, out ObrotroAuthChallenge challenge)
        {
            return XmlServiceCall.Send<ResourcesInfo>("GET", WithClient(url + (detailed ? "?detailed=true" : string.Empty), clientName, deviceId), ResourcesContentType, null, null, token, headers, out challenge);
        }

        public ResourceInfo GetResource(string url, string token, IDictionary<string, string> headers, string clientName, string deviceId, out ObrotroAuthChallenge challenge)
        {
            return XmlServiceCall.Send<ResourceInfo>("GET", WithClient(url, clientName, deviceId), ResourcesContentType, null, null, token, headers, out challenge);
        }

        public LaunchResultDto Launch(string url, string token, string clientName, string deviceId, bool showDesktopViewer, string displayNameDesktopTitle, bool createFileFetchTicket, IDictionary<string, string> headers, DisplayTypeDto? display, string launcher, out ObrotroAuthChallenge challenge)
        {
            var parameters = new LaunchParametersDto
            {
                Display = display ?? DisplayTypeDto.Default,
                ClientName = clientName ?? deviceId,
                DeviceId = deviceId,
                ShowDesktopViewer = showDesktopViewer,
                DisplayNameDesktopTitle = displayNameDesktopTitle,
                CreateFileFetchTicket = createFileFetchTicket,
                Launcher = launcher,
            };
            return XmlServiceCall.Send<LaunchResultDto>("POST", url, LaunchResultContentType, parameters, LaunchParametersContentType, token, headers, out challenge);
        }

        public MachinePowerOffResultDto PowerOff(string url, string token, string clientName, string deviceId, IDictionary<string, string> headers, out ObrotroAuthChallenge challenge)
        {
            return XmlServiceCall.Send<MachinePowerOffResultDto>("POST", WithClient(url, clientName, deviceId), MachineResultContentType, null, null, token, headers, out challenge);
        }

        public AssignDesktopResultDto AssignDesktop(string url, string token, string clientName, string deviceId, IDictionary<string, string> headers, out ObrotroAuthChallenge challenge)
        {
            return XmlServiceCall.Send<AssignDesktopResultDto>("POST", WithClient(url, clientName, deviceId), MachineResultContentType, null, null, token, headers, out challenge);
        }

        public SubscriptionResultDto Subscription(string url, string token, SubscriptionUpdateDto update, IDictionary<string, string> headers, out ObrotroAuthChallenge challenge)
        {
            return XmlServiceCall.Send<SubscriptionResultDto>("POST", url, SubscriptionResultContentType, update, SubscriptionUpdateContentType, token, headers, out challenge);
        }

        /// <summary>The URL with the client's name and device id added to its query.</summary>
        public static string WithClient(string url, string clientName, string deviceId)
        {
            return url + (url.Contains("?") ? "&" : "?") + "clientName=" + Uri.EscapeDataString(clientName ?? deviceId) + "&deviceId=" + Uri.EscapeDataString(deviceId);
        }
    }
}
