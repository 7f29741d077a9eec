/*
 * Sends a StoreFront onboarding event to CAS. First it obtains an event-hub token through
 * CasClientWrapper, using the host name as device id and an anonymous principal. The token is
 * cached in static fields shared by every instance and guarded by tokenLock, so repeated sends
 * reuse it until it nears expiry. SendCasStfOnboardEventAsync fetches the token and builds the
 * payload with CreateStfOnboardData. CreateStfOnboardData gathers the IP address, product version,
 * store URL, cluster id and cluster members read from feature.config. The event is then posted,
 * and an Unauthorized reply triggers a forced token refresh. Failures are traced rather than
 * thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using Obrotro.DeliveryServices.CloudUtilities.CloudHttpClients.ApiClients;
using Obrotro.DeliveryServices.CloudUtilities.CloudHttpClients.Models.Cas;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Framework.Install;
using Obrotro.DeliveryServices.Mvc;
using Obrotro.DeliveryServices.ResourcesCommon.Wing.Cas.Messages;
using Obrotro.DeliveryServices.Security.ObrotroAuth.Anonymous;
using Obrotro.DeliveryServices.ServiceLocator;
using System.Xml;

namespace Obrotro.DeliveryServices.ResourcesCommon.Wing.Cas
{
    public class CasStoreFrontOnboardEventWrapper
    {
        private readonly Tracer Tracer;
        /// <summary>
        /// tokenLock guards reads and writes of casToken across all instances and threads. The CAS
        /// request itself runs outside the lock, so concurrent callers may each fetch a token, and
        /// the last to finish is cached.
        /// </summary>
        private static object tokenLock = new object();
        private static RequestCasTicketResponse casToken = null;
        /// <summary>
        /// Bounds both the token-request retries and the event-send attempts.
        /// </summary>
        private static int MAXIMUM_ATTEMPTS = 3;

        // default install dir = c:\program files\common files\obrotro\deliveryservices\
        // path name = c:\program files\common files\obrotro\deliveryservices\ClusterManagement\feature.config
        // hardcoded path because this is where feature.config is found for servicelink   
        private static string CLUSTER_FILE_PATH_NAME = @"\ClusterManagement\feature.config";

        // xml node for cluster member host name
        private static string CLUSTER_MEMBER_XPATH = "/configuration/obrotro.deliveryservices/clusterInformation/cluster/members/member";


        public CasStoreFrontOnboardEventWrapper()
        {
            Tracer = TraceHelper.Tracer;
        }


        /// <summary>
        /// When refreshToken is false, the cached token is returned while it is a success and not
        /// about to expire. Otherwise a fresh token is fetched and stored. The fetched result is
        /// cached even when it is null or an error, which replaces any earlier good token.
        /// </summary>
        private async Task<RequestCasTicketResponse> GetCasTokenForStoreFront(bool refreshToken)
        {
            Tracer.WriteVerbose("[CasStoreFrontOnboardEventWrapper] GetCasTokenForStoreFront::Entry.");
            if (!refreshToken)
            {
                lock (tokenLock)
                {
                    // Expiry is compared in Unix seconds with a five-second margin. For example,
                    // with now at 1000, an expiry of 1005 is reused, but 1004 forces a new
                    // request.
                    if (casToken != null &&
                        casToken.Status == RequestCasTicketResponse.TicketStatus.success &&
                        casToken.Expiry >= DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 5)
                        return casToken;
                }
            }

            var token = await GetTokenFromCasService();
            lock (tokenLock)
            {
                return casToken = token;
            }
        }

        /// <summary>
        /// Makes up to MAXIMUM_ATTEMPTS calls and returns the first success. Otherwise it returns
        /// the last response it received, which may be an error status. It returns null if every
        /// attempt threw. Because token persists across iterations, an attempt that throws leaves
        /// the previous attempt's response in place.
        /// </summary>
        private async Task<RequestCasTicketResponse> GetTokenFromCasService()
        {
            RequestCasTicketResponse token = null;
            int attempt = 0;
            while (attempt < MAXIMUM_ATTEMPTS)
            {
                try
                {
                    // The machine host name serves as the device id, and an anonymous principal
                    // stands for the caller, since no user is involved in the StoreFront
                    // onboarding request.
                    token = await new CasClientWrapper().ObtainCasTicketAsync(Dns.GetHostName(), Tracer, AnonymousClaimsPrincipalUtilities.CreateAnonymousClaimsPrincipal());
                }
                catch (Exception e)
                {
                    Tracer.WriteError(Tracer.FormatSupportMessage("An error occurred retrieving authentication token from CAS service. " + e.Message + "."));
                }
                if (token != null)
                {
                    if (token.Status == RequestCasTicketResponse.TicketStatus.success)
                    {
                        Tracer.WriteVerbose("[CasStoreFrontOnboardEventWrapper] GetTokenFromCasService::Successfully retrieved effective token from CAS service.");
                        return token;
                    }

                    Tracer.WriteError(Tracer.FormatSupportMessage($"An error occurred retrieving authentication token from the Obrotro Analytics service. Status is {token.Status}."));
                }
                attempt++;
            }
            return token;
        }

        /// <summary>
        /// All assignments to eventParams happen at the end of the try block. If any earlier step
        /// throws, the exception is traced and an empty CcCasEventParams is returned rather than a
        /// partly filled one.
        /// </summary>
        public CcCasEventParams CreateStfOnboardData()
        {
            var onboardParams = new CcCasEventOnboardParams();
            var eventParams = new CcCasEventParams();

            try
            {
                Tracer.WriteVerbose("[CasStoreFrontOnboardEventWrapper] CreateStfOnboardData::Try to gather StoreFront onboard data.");
                
                // get ip address
                string ipAddress = null;
                var hostName = Dns.GetHostName();
                var ipAddresses = Dns.GetHostAddresses(hostName);
                
                // prefer IPv4 address, InterNetwork = IPv4
                if (ipAddresses.Any(address => !IPAddress.IsLoopback(address) && address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork))
                {
                    ipAddress = ipAddresses.First(address => !IPAddress.IsLoopback(address) && address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).ToString();
                }
                // if no IPv4 address, return IPv6 address. InterNetworkV6 = IPv6
                else if (ipAddresses.Any(address => !IPAddress.IsLoopback(address) && address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6))
                {
                    ipAddress = ipAddresses.First(address => !IPAddress.IsLoopback(address) && address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6).ToString();
                }
                
                // get product version
                string productVersion = "";
                var executingAssembly = Assembly.GetExecutingAssembly();

                if (executingAssembly != null)
                    productVersion = FileVersionInfo.GetVersionInfo(executingAssembly.Location)?.ProductVersion?.ToString();

                onboardParams.storeUrl = CasConfigurationManager.StoreUrl;
                // The cluster file path is formed by plain string concatenation of the registry
                // install directory and the relative feature.config path.
                onboardParams.clusterMembers = GetClusterMembers(DSRegistry.GetRegistry().Path.InstallDir + CLUSTER_FILE_PATH_NAME);
                onboardParams.ipAddress = ipAddress;
                onboardParams.clusterId = DSRegistry.GetRegistry().FrameworkController.GetFrameworkProperty("ClusterId");

                eventParams.productVersion = productVersion;
                // The event type is taken from the onboard parameters, so the type and the nested
                // payload always agree.
                eventParams.type = onboardParams.GetCasEventType();
                eventParams.eventParams = onboardParams;
              
            }
            catch (Exception e)
            {
                Tracer.WriteError("[CasStoreFrontOnboardEventWrapper] CreateStfOnboardData::Failed generating StoreFront onboard data. ex = {0}", e.ToString());
            }

            return eventParams;
        }


        /// <summary>
        /// Returns the hostname attribute of every member element matched by CLUSTER_MEMBER_XPATH.
        /// A member without that attribute contributes an empty string. On a missing or malformed
        /// file the error is traced and the list gathered so far is returned, which may be empty.
        /// </summary>
        public List<string> GetClusterMembers(string configFilePath)
        {
            var clusterItems = new List<string>();

            try
            {
                var xmlDocument = new XmlDocument();
                // With no resolver, loading the document does not fetch external DTDs or entities
                // referenced by the file.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(configFilePath);
                var members = xmlDocument.SelectNodes(CLUSTER_MEMBER_XPATH);

                if (members != null)
                {
                    foreach (XmlElement member in members)
                    {
                        clusterItems.Add(member.GetAttribute("hostname"));
                    }
                }
            }
            catch (Exception e)
            {
                Tracer.WriteError("[CasStoreFrontOnboardEventWrapper] GetClusterMemebers::Exception in finding cluster members. Ex = {0}", e.ToString());
            }

            return clusterItems;
        }

        /// <summary>
        /// Returns without sending if no successful token is available. Otherwise the payload,
        /// including its tenant value, is built once and reused for each of up to MAXIMUM_ATTEMPTS
        /// sends. Any reply other than Unauthorized ends the loop, whatever its status code.
        /// </summary>
        public async Task SendCasStfOnboardEventAsync()
        {
            Tracer.WriteVerbose("[CasStoreFrontOnboardEventWrapper] SendCasStfOnboardEventAsync::Entry. ");

            var token = await GetCasTokenForStoreFront(false);
            if (token == null || token.Status != RequestCasTicketResponse.TicketStatus.success)
            {
                Tracer.WriteError("[CasStoreFrontOnboardEventWrapper] SendCasStfOnboardEventAsync::Failed due to invalid token");
                return;
            }

            var casEvent = CreateStfOnboardData();
            casEvent.SetTenantValue(token.CustomerId);

            for (int attempt = 0; attempt < MAXIMUM_ATTEMPTS; attempt++)
            {
                try
                {
                    var response = await ServiceLocation.GetInstance<ICasServiceClient>().SendCasEventWithPayloadAsync(token.EventHubEndpoint, token.EventHubToken, casEvent);

                    // Unauthorized means the event-hub token was rejected. A forced refresh
                    // bypasses the cache, and the loop sends again with the new endpoint and
                    // token.
                    if (response.CasStatusCode == HttpStatusCode.Unauthorized)
                    {
                        Tracer.WriteError("[CasStoreFrontOnboardEventWrapper] SendCasStfOnboardEventAsync::Found authentication challenge in event response, retry with a new event hub token");
                        token = await GetCasTokenForStoreFront(true);
                    }
                    else
                    {
                        Tracer.WriteInformation(Tracer.FormatSupportMessage(string.Format("StoreFront Obrotro Analytics payload sent to the CAS service. StatusCode = {0}.", response.CasStatusCode)));
                        break;
                    }
                }
                catch (Exception e)
                {
                    // A thrown exception, including one from a null response, is traced and the
                    // loop moves on to the next attempt without refreshing the token.
                    Tracer.WriteError(Tracer.FormatSupportMessage("An unexpected error occurred sending the StoreFront payload to CAS. " + e.Message + "."));
                }
            }
        }
    }
}
