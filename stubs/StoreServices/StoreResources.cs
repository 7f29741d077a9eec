// Stand-in for the store's resources, sessions and app controller services, which no part of the repository holds
// (see Program.cs). It serves the seed's <resources>, <sessions> and <appController> elements at their paths, with
// the documents the site's clients read (Obrotro.DeliveryServicesClients and the ResourcesCommon contract). Each call
// but a launch file's fetch must carry a token for its service, else it is answered with a challenge. It keeps, per
// user, the subscriptions, desktop assignments and sessions that the calls change, and computes each launch file from
// the resource (or session) and the launch's parameters.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Obrotro.DeliveryServices.ConstantsAndEnums;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.SessionParameters;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.SessionResult;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.SessionState;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.Helpers;
using Obrotro.DeliveryServices.Web.ResourcesCommon;
using Obrotro.DeliveryServicesClients.AppController;
using Obrotro.DeliveryServicesClients.Resources;
using Obrotro.DeliveryServicesClients.Sessions;

namespace StoreServices
{
    /// <summary>
    /// The seed's resources (each a &lt;ResourceInfo&gt; as the service answers it, with the stand-in's attributes:
    /// machines, the servers or desktops it runs on; iconColor, its icon's colour) and sessions (&lt;session user
    /// resource /&gt;, disconnected ones); the URLs of what can be done with a resource are the stand-in's own.
    /// </summary>
    public class StoreResources
    {
        private readonly object gate = new object();
        private readonly XElement resourcesSeed;
        private readonly string resourcesPath;
        private readonly string sessionsPath;
        private readonly string appControllerPath;
        private readonly Func<HttpListenerContext, string, string> authenticate;
        private readonly Dictionary<string, SubscriptionState> subscriptions = new Dictionary<string, SubscriptionState>();
        private readonly Dictionary<string, string> assignments = new Dictionary<string, string>();
        private readonly HashSet<string> machinesOff = new HashSet<string>();
        private readonly List<Session> sessions = new List<Session>();
        private readonly Dictionary<string, string> launchFiles = new Dictionary<string, string>();

        /// <param name="authenticate">The user the request's token is for at the realm; null when it has none, the
        /// answer (a challenge) being written.</param>
        public StoreResources(XElement seed, Func<HttpListenerContext, string, string> authenticate)
        {
            this.resourcesSeed = seed.Element("resources");
            this.resourcesPath = (string)this.resourcesSeed?.Attribute("path");
            this.sessionsPath = (string)seed.Element("sessions")?.Attribute("path");
            this.appControllerPath = (string)seed.Element("appController")?.Attribute("path");
            this.authenticate = authenticate;
            foreach (XElement session in seed.Elements("sessions").Elements("session"))
            {
                string resourceId = (string)session.Attribute("resource");
                this.sessions.Add(new Session { User = (string)session.Attribute("user"), ResourceId = resourceId, Host = this.Machines(resourceId).FirstOrDefault() });
            }
        }

        /// <summary>Answers the request when its path is one of these services'; false when it is not.</summary>
        public bool TryDispatch(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string authority = context.Request.Url.GetLeftPart(UriPartial.Authority);
            foreach (string service in new[] { this.resourcesPath, this.sessionsPath, this.appControllerPath })
            {
                if (service == null || (path != service && !path.StartsWith(service + "/", StringComparison.Ordinal)))
                {
                    continue;
                }

                string[] segments = path.Substring(service.Length).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                lock (this.gate)
                {
                    if (service == this.resourcesPath && segments.Length == 1 && segments[0] == "files")
                    {
                        this.FetchLaunchFile(context);
                        return true;
                    }

                    string user = this.authenticate(context, authority + service);
                    bool answered = user != null && (service == this.resourcesPath ? this.AnswerResources(context, authority, segments, user)
                        : service == this.sessionsPath ? this.AnswerSessions(context, authority, segments, user)
                        : this.AnswerAppController(context, segments));
                    if (user != null && !answered)
                    {
                        context.Response.StatusCode = 404;
                        context.Response.Close();
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// GET {resources}: the user's resources ([?detailed=true] with their images and properties); under
        /// {resources}/{sanitised id}: GET the resource, GET image?size=N, POST launch, subscription, assign, poweroff.
        /// </summary>
        private bool AnswerResources(HttpListenerContext context, string authority, string[] segments, string user)
        {
            HttpListenerRequest request = context.Request;
            if (segments.Length == 0 && request.HttpMethod == "GET")
            {
                var list = new ResourcesInfo { SubscriptionsStatus = this.SubscriptionsStatus };
                list.Resources.AddRange(this.resourcesSeed.Elements("ResourceInfo").Select(seed => this.ResourceFor(user, seed, authority, request.QueryString["detailed"] == "true")));
                StoreServiceDispatcher.Write(context.Response, list, ResourcesClient.ResourcesContentType);
                return true;
            }

            XElement seedResource = segments.Length == 0 ? null : this.SeedOf(IdSanitiser.GetRawId(segments[0]));
            if (seedResource == null)
            {
                return false;
            }

            ResourceInfo resource = this.ResourceFor(user, seedResource, authority, true);
            switch (request.HttpMethod + " " + (segments.Length > 1 ? segments[1] : string.Empty))
            {
                case "GET ":
                    StoreServiceDispatcher.Write(context.Response, resource, ResourcesClient.ResourcesContentType);
                    return true;
                case "GET image":
                    WriteIcon(context, (string)seedResource.Attribute("iconColor") ?? "#808080");
                    return true;
                case "POST launch":
                    string host = resource.IsDesktop ? resource.DesktopHostname : this.Machines(resource.Id).FirstOrDefault();
                    Session session = this.sessions.FirstOrDefault(s => s.User == user && s.ResourceId == resource.Id && s.Host == host)
                        ?? new Session { User = user, ResourceId = resource.Id, Host = host };
                    StoreServiceDispatcher.Write(context.Response, this.Launch(session, resource, Read<LaunchParametersDto>(request), request.Url.ToString(), authority), ResourcesClient.LaunchResultContentType);
                    return true;
                case "POST subscription":
                    StoreServiceDispatcher.Write(context.Response, this.ChangeSubscription(user, resource, Read<SubscriptionUpdateDto>(request)), ResourcesClient.SubscriptionResultContentType);
                    return true;
                case "POST assign":
                    string machine = resource.AssignDesktopUrl == null ? null : this.Machines(resource.Id).FirstOrDefault(m => !this.assignments.ContainsValue(m));
                    if (machine != null)
                    {
                        this.assignments[Key(user, resource.Id)] = machine;
                    }

                    StoreServiceDispatcher.Write(context.Response, new AssignDesktopResultDto
                    {
                        Status = machine != null ? AssignDesktopResultDto.AssignDesktopStatus.Success : AssignDesktopResultDto.AssignDesktopStatus.Failure,
                        ErrorId = machine != null ? null : resource.AssignDesktopUrl == null ? "AlreadyAssigned" : "NoMachineAvailable",
                    }, ResourcesClient.MachineResultContentType);
                    return true;
                case "POST poweroff":
                    bool poweredOff = resource.MachinePowerOffUrl != null && this.machinesOff.Add(resource.DesktopHostname);
                    StoreServiceDispatcher.Write(context.Response, new MachinePowerOffResultDto
                    {
                        Status = poweredOff ? MachinePowerOffResultDto.MachinePowerOffStatus.Success : MachinePowerOffResultDto.MachinePowerOffStatus.Failure,
                        ErrorId = poweredOff ? null : resource.MachinePowerOffUrl == null ? "NoMachineAssigned" : "MachineAlreadyOff",
                    }, ResourcesClient.MachineResultContentType);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// POST {sessions}/available, /disconnect, /logoff with the session parameters (the latter two act on the
        /// user's sessions of the logon tickets named), and POST {sessions}/{id}/launch to reconnect a session.
        /// </summary>
        private bool AnswerSessions(HttpListenerContext context, string authority, string[] segments, string user)
        {
            HttpListenerRequest request = context.Request;
            if (request.HttpMethod != "POST" || segments.Length == 0)
            {
                return false;
            }

            if (segments.Length == 2 && segments[1] == "launch")
            {
                Session session = this.sessions.FirstOrDefault(s => s.User == user && s.Id == segments[0]);
                if (session == null)
                {
                    return false;
                }

                ResourceInfo resource = this.ResourceFor(user, this.SeedOf(session.ResourceId), authority, false);
                StoreServiceDispatcher.Write(context.Response, this.Launch(session, resource, Read<LaunchParametersDto>(request), request.Url.ToString(), authority), ResourcesClient.LaunchResultContentType);
                return true;
            }

            var parameters = Read<SessionParametersDto>(request);
            List<Session> own = this.sessions.Where(s => s.User == user).ToList();
            switch (segments[0])
            {
                case "available":
                    var state = new SessionStateDto();
                    state.Sessions.AddRange(own
                        .Where(s => (parameters.IncludeActiveSessions || !s.Active) && (!parameters.AppSessionsOnly || (string)this.SeedOf(s.ResourceId).Element("Type") == ResourceTypes.Application))
                        .Select(s => new SessionDto
                        {
                            Id = s.Id,
                            InitialApp = (string)this.SeedOf(s.ResourceId).Element("Title"),
                            InitialAppResourceId = s.ResourceId,
                            PublisherName = (string)this.SeedOf(s.ResourceId).Element("PublisherName"),
                            LaunchIca = new LaunchIcaDto { Url = authority + this.sessionsPath + "/" + s.Id + "/launch" },
                        }));
                    StoreServiceDispatcher.Write(context.Response, state, SessionsClient.SessionStateContentType);
                    return true;
                case "disconnect":
                case "logoff":
                    foreach (Session session in own.Where(s => s.Ticket != null && parameters.Tickets != null && parameters.Tickets.Contains(s.Ticket)))
                    {
                        session.Active = false;
                        if (segments[0] == "logoff")
                        {
                            this.sessions.Remove(session);
                        }
                    }

                    StoreServiceDispatcher.Write(context.Response, new SessionResultDto { Status = SessionResultStatusDto.Success }, SessionsClient.SessionResultContentType);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>POST {appController}/prelaunch with a web application's content location: the location with a new ticket.</summary>
        private bool AnswerAppController(HttpListenerContext context, string[] segments)
        {
            string contentLocation = context.Request.HttpMethod == "POST" && segments.Length == 1 && segments[0] == "prelaunch" ? Read<string>(context.Request) : null;
            if (string.IsNullOrEmpty(contentLocation))
            {
                return false;
            }

            StoreServiceDispatcher.Write(context.Response, contentLocation + (contentLocation.Contains("?") ? "&" : "?") + "ticket=" + NewTicket(), AppControllerClient.PreLaunchResultContentType);
            return true;
        }

        private SubscriptionsStatusDto SubscriptionsStatus
        {
            get { return (string)this.resourcesSeed.Attribute("subscriptions") == "Disabled" ? SubscriptionsStatusDto.Disabled : SubscriptionsStatusDto.Enabled; }
        }

        /// <summary>The seed's resource as the user sees it: their subscription, their desktop, and the URLs.</summary>
        private ResourceInfo ResourceFor(string user, XElement seed, string authority, bool detailed)
        {
            var resource = (ResourceInfo)new XmlSerializer(typeof(ResourceInfo)).Deserialize(seed.CreateReader());
            string url = authority + this.resourcesPath + "/" + IdSanitiser.GetSanitisedId(resource.Id);
            resource.ResourceUrl = url;
            resource.IconUrl = url + "/image";
            resource.IcaLaunchUrl = url + "/launch";
            SubscriptionState subscription;
            if (this.subscriptions.TryGetValue(Key(user, resource.Id), out subscription))
            {
                resource.SubscriptionStatus = subscription.Status;
                resource.SubscriptionProperties = subscription.Properties;
            }

            if (this.SubscriptionsStatus == SubscriptionsStatusDto.Enabled)
            {
                resource.SubscriptionUrl = url + "/subscription";
            }

            if (resource.IsDesktop)
            {
                string machine;
                this.assignments.TryGetValue(Key(user, resource.Id), out machine);
                resource.DesktopHostname = resource.DesktopHostname ?? machine;
                resource.AssignDesktopUrl = resource.DesktopHostname == null ? url + "/assign" : null;
                resource.MachinePowerOffUrl = resource.DesktopHostname == null ? null : url + "/poweroff";
            }

            if (resource.ContentLocation != null && !resource.IsDocument && this.appControllerPath != null)
            {
                resource.PreLaunchUrl = authority + this.appControllerPath + "/prelaunch";
            }

            if (!detailed)
            {
                resource.Images = null;
                resource.Properties = null;
            }

            return resource;
        }

        private SubscriptionResultDto ChangeSubscription(string user, ResourceInfo resource, SubscriptionUpdateDto update)
        {
            var status = resource.SubscriptionStatus ?? SubscriptionStatusDto.Unsubscribed;
            bool mandatory = status == SubscriptionStatusDto.MandatorySubscribed || status == SubscriptionStatusDto.MandatoryAutoSubscribed;
            if (update.UpdateType == SubscriptionUpdateTypeDto.Unsubscribe && mandatory)
            {
                return new SubscriptionResultDto { Status = SubscriptionResultStatusDto.Failure };
            }

            List<SubscriptionPropertyDto> properties = update.UpdateDataMode == DataUpdateModeDto.Replace ? new List<SubscriptionPropertyDto>() : resource.SubscriptionProperties.Properties;
            foreach (SubscriptionPropertyDto property in update.Properties ?? new List<SubscriptionPropertyDto>())
            {
                properties.RemoveAll(p => p.PropertyKey == property.PropertyKey);
                if (property.Values != null && property.Values.Count > 0)
                {
                    properties.Add(property);
                }
            }

            if (update.UpdateType != SubscriptionUpdateTypeDto.Update && !mandatory)
            {
                status = update.UpdateType == SubscriptionUpdateTypeDto.Subscribe ? SubscriptionStatusDto.Subscribed : SubscriptionStatusDto.Unsubscribed;
            }

            this.subscriptions[Key(user, resource.Id)] = new SubscriptionState { Status = status, Properties = new SubscriptionPropertiesDto { Properties = properties } };
            return new SubscriptionResultDto { Status = SubscriptionResultStatusDto.Success };
        }

        /// <summary>
        /// Launches the session (a new one, or one to reconnect; a resource's launch reconnects the user's session of it
        /// on the same machine): a machine that is off is started, and the launch is to be tried again; else the session
        /// is active under a new logon ticket, and its launch file is answered, or kept for a fetch at
        /// {resources}/files?ticket= when the launch asks for a ticket.
        /// </summary>
        private LaunchResultDto Launch(Session session, ResourceInfo resource, LaunchParametersDto parameters, string launchUrl, string authority)
        {
            var result = new LaunchResultDto();
            if (session.Host == null)
            {
                result.Status = LaunchResultDto.LaunchStatus.Error;
                result.ResultDetail.Error = new LaunchErrorDto { Id = "NoMachineAssigned" };
                return result;
            }

            if (this.machinesOff.Remove(session.Host))
            {
                result.Status = LaunchResultDto.LaunchStatus.Retry;
                result.ResultDetail.Retry = new LaunchRetryDto { Url = launchUrl, After = 1 };
                return result;
            }

            session.Ticket = NewTicket();
            session.Active = true;
            if (!this.sessions.Contains(session))
            {
                this.sessions.Add(session);
            }

            bool seamless = parameters.Display == DisplayTypeDto.Seamless || !resource.IsDesktop;
            string launchFile = string.Join("\n", new[]
            {
                "[ApplicationServers]",
                resource.Title + "=",
                string.Empty,
                "[" + resource.Title + "]",
                "Address=" + session.Host,
                "InitialProgram=#" + resource.Title,
                "Title=" + (parameters.DisplayNameDesktopTitle ?? resource.Title),
                "ClientName=" + parameters.ClientName,
                "TWIMode=" + (seamless ? "On" : "Off"),
                "DesktopViewer=" + (parameters.ShowDesktopViewer && resource.IsDesktop ? "On" : "Off"),
                "Launcher=" + parameters.Launcher,
                "LogonTicket=" + session.Ticket,
                string.Empty,
            });
            result.ResultDetail.LogonTickets.Add(session.Ticket);
            if (parameters.CreateFileFetchTicket)
            {
                result.ResultDetail.FileFetchUrl = authority + this.resourcesPath + "/files";
                result.ResultDetail.FileFetchTicket = NewTicket();
                this.launchFiles[result.ResultDetail.FileFetchTicket] = launchFile;
            }
            else
            {
                result.ResultDetail.Ica = launchFile;
            }

            return result;
        }

        /// <summary>A launch file kept for a fetch, answered once to the request that names its ticket.</summary>
        private void FetchLaunchFile(HttpListenerContext context)
        {
            string ticket = context.Request.QueryString["ticket"] ?? string.Empty;
            string launchFile;
            if (this.launchFiles.TryGetValue(ticket, out launchFile))
            {
                this.launchFiles.Remove(ticket);
                context.Response.ContentType = "application/x-ica";
                byte[] bytes = Encoding.UTF8.GetBytes(launchFile);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            else
            {
                context.Response.StatusCode = 404;
            }

            context.Response.Close();
        }

        /// <summary>The resource's icon at the size asked for: a PNG of its colour.</summary>
        private static void WriteIcon(HttpListenerContext context, string color)
        {
            int size;
            if (!int.TryParse(context.Request.QueryString["size"], out size) || size <= 0 || size > 1024)
            {
                context.Response.StatusCode = 400;
                context.Response.Close();
                return;
            }

            using (var icon = new Bitmap(size, size))
            using (var graphics = Graphics.FromImage(icon))
            using (var png = new MemoryStream())
            {
                graphics.Clear(ColorTranslator.FromHtml(color));
                icon.Save(png, ImageFormat.Png);
                context.Response.ContentType = "image/png";
                context.Response.OutputStream.Write(png.ToArray(), 0, (int)png.Length);
            }

            context.Response.Close();
        }

        private XElement SeedOf(string resourceId)
        {
            return this.resourcesSeed.Elements("ResourceInfo").FirstOrDefault(r => (string)r.Element("Id") == resourceId);
        }

        private static string Key(string user, string resourceId)
        {
            return user + "\n" + resourceId;
        }

        private IEnumerable<string> Machines(string resourceId)
        {
            return ((string)this.SeedOf(resourceId).Attribute("machines") ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static string NewTicket()
        {
            return Guid.NewGuid().ToString("N").ToUpperInvariant();
        }

        private static T Read<T>(HttpListenerRequest request)
        {
            if (!request.HasEntityBody)
            {
                return default(T);
            }

            using (XmlReader reader = XmlReader.Create(request.InputStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        private class SubscriptionState
        {
            public SubscriptionStatusDto Status { get; set; }

            public SubscriptionPropertiesDto Properties { get; set; }
        }

        private class Session
        {
            public string Id { get; } = Guid.NewGuid().ToString("N");

            public string User { get; set; }

            public string ResourceId { get; set; }

            public string Host { get; set; }

            public bool Active { get; set; }

            public string Ticket { get; set; }
        }
    }
}
