/*
 * Serves two POST endpoints for client detection by proxying to a data store service.
 * GetDetectionTicket asks the service to create an entry and returns its key, STA ticket and
 * postback URL as JSON. GetDetectionStatus later looks up that key and reports Success, Waiting or
 * Failure, so a client calls them in that order and passes the returned ticket into the status
 * call. Both actions build a new DataStoreClient per request, read the service URLs from the
 * server settings on each call, and forward selected request headers. An exception from the data
 * store becomes a logged HTTP 500, while an unsuccessful result is still answered with JSON
 * carrying a Failure status.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Web;
using System.Web.Mvc;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.DataStore;
using Obrotro.DeliveryServicesClients.DataStore;
using Obrotro.DeliveryServicesClients.Utilities;
using Obrotro.Web.DeliveryServicesProxy.Config.Server;
using static Obrotro.Web.DeliveryServicesProxy.ConfigLoader;
using Obrotro.Web.DeliveryServicesProxy.Logging;
using Obrotro.Web.JsonDataContract;
using Obrotro.Web.Proxy.Filters;
using Obrotro.Web.Proxy.Utilities;
using Obrotro.Web.StoreProxy.Helpers;

namespace Obrotro.Web.DeliveryServicesProxy.Controllers
{
    /// <summary>
    /// The class-level filters apply to both actions, and CA1062 is suppressed because argument
    /// checks are left to those filters.
    /// </summary>
    [IsUsingHttps]
    [CsrfToken]
    [DiscoveryComplete]
    [OutputCache(CacheProfile = "NoCache")]
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "Validated by filters")]
    [SuppressMessage("Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "We need to create client detection ticket")]
    [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Obrotro.DeliveryServices.Framework.LoggingSource.Error(System.String,System.Exception)", Justification = "Adding Framework.LoggingSource.Error makes code harder to read.")]
    [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Obrotro.DeliveryServices.Framework.LoggingSource.Verbose(System.String)", Justification = "Adding Framework.LoggingSource.Verbose makes code harder to read.")]
    public class ClientAssistantController : Controller
    {
        /// <summary>
        /// Uses the same trace source name as HomeController, so both controllers' logs are emitted
        /// under one source.
        /// </summary>
        private static readonly TraceSource HomeTraceSource = new TraceSource("Obrotro.Web.DeliveryServicesProxy.Home");
        private static readonly WebReceiverLogger Logger = new WebReceiverLogger(HomeTraceSource);

        /// <summary>
        /// These are the three values a client can see in the JSON status field; only
        /// GetDetectionStatus ever produces Waiting.
        /// </summary>
        private const string STATUS_SUCCESS = "Success";
        private const string STATUS_FAILURE = "Failure";
        private const string STATUS_WAITING = "Waiting";

        /// <summary>
        /// These are keys read from the query-string-formatted Data of a successful entry; a key
        /// missing from that data leaves the matching JSON field null.
        /// </summary>
        private const string HDX_VERSION = "HdxVersion";
        private const string HDX_IS_PASSTHROUGH = "HdxIsPassThrough";
        private const string HDX_IS_PASSTHROUGH_VARIABLE = "HdxIsPassThroughVariable";
        /// <summary>
        /// Reported as serverProtocolVersion in each successful ticket response and in no other
        /// reply.
        /// </summary>
        private const string SERVER_PROTOCOL_VERSION = "1";

        [AcceptVerbs(HttpVerbs.Post)]
        [SuppressMessage("Usage", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "The DataStoreClient keeps references to the auth manager so we shouldn't dispose it here.")]
        [SuppressMessage("Design", "CA1031:Do not catch general exception types", Justification = "We want to catch ANY exception coming out of trying to create a data store entry")]
        public ActionResult GetDetectionTicket()
        {
            // Assigned only inside the try, but since the catch always returns, it is definitely
            // assigned once the block is left.
            DataStoreResultDto dataStoreResults;

            var clientDetectionTicketDetails = new JsonClientDetectionTicketDto();

            try
            {
                var dataStoreClient = new DataStoreClient();

                // Read through the ServerSettings property, which fetches the settings again on
                // every access.
                var createDataStoreUrl = this.ServerSettings.DataStoreService.DataStoreCreateUrl;

                // Headers to forward to the data store service
                var headersToForward = HeadersHelper.GetHeadersToForwardToDS(Request);

                // This detection ticket will be used for the client to call the SSO callback directly to
                // establish SSO state fo use Mac or Win32 client (i.e. when InPrivate session and can't use HTML5).
                dataStoreResults = dataStoreClient.CreateDataEntry(createDataStoreUrl, headersToForward);
            }
            catch (Exception exception)
            {
                // Any failure, including creating the client or reading the settings, is logged
                // and mapped to a bare 500 with no JSON body.
                Logger.LogDataStoreFailure(exception);
                return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
            }

            // Check that the creation of the client detection ticket was successful.
            // We received a posback url and key (ticket), but is it in a valid range?
            if (dataStoreResults == null || dataStoreResults.Status != DataStoreResultStatus.Success || !dataStoreResults.KeySpecified)
            {
                // A null result, a non-Success status or a result without a key all give a 200
                // JSON reply in which only status is set; the ticket fields stay unset.
                clientDetectionTicketDetails.status = STATUS_FAILURE;
                return new JsonContractResult(clientDetectionTicketDetails);
            }

            // Every field except the fixed protocol version is copied from the data store result;
            // for example, a Success result with Key "k1" returns status Success,
            // clientDetectionTicket "k1" and serverProtocolVersion "1".
            clientDetectionTicketDetails.status = STATUS_SUCCESS;
            clientDetectionTicketDetails.clientDetectionTicket = dataStoreResults.Key;
            clientDetectionTicketDetails.clientDetectionStaTicket = dataStoreResults.StaTicket;
            clientDetectionTicketDetails.serverProtocolVersion = SERVER_PROTOCOL_VERSION;
            clientDetectionTicketDetails.postbackUrl = dataStoreResults.PostbackUrl;

            return new JsonContractResult(clientDetectionTicketDetails);
        }

        /// <summary>
        /// Return the client detection status for the specified client detection ticket
        /// </summary>
        /// <param name="ticket">The client detection ticket.</param>
        /// <returns>The client detection status encoded using JSON.</returns>
        [AcceptVerbs(HttpVerbs.Post)]
        [SuppressMessage("Usage", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "The DataStoreClient keeps references to the auth manager so we shouldn't dispose it here.")]
        [SuppressMessage("Design", "CA1031:Do not catch general exception types", Justification = "We want to catch ANY exception coming out of the data store retrieval")]
        public ActionResult GetDetectionStatus(string ticket)
        {
            // A null or empty ticket is rejected with 400 before any data store call is made.
            if (string.IsNullOrEmpty(ticket))
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }

            var clientDetectionStatus = new JsonClientDetectionStatusDto();

            DataStoreResultDto dataStoreResults;

            try
            {
                var dataStoreClient = new DataStoreClient();
                var getDataStoreUrl = this.ServerSettings.DataStoreService.DataStoreRetrieveUrl;

                // Headers to forward to the data store service
                var headersToForward = HeadersHelper.GetHeadersToForwardToDS(Request);

                // Looks up the entry created by GetDetectionTicket, using the ticket the client
                // sent back.
                dataStoreResults = dataStoreClient.RetrieveDataEntry(getDataStoreUrl, ticket, headersToForward);
            }
            catch (Exception exception)
            {
                Logger.LogDataStoreFailure(exception);
                return new HttpStatusActionResult(HttpStatusCode.InternalServerError);
            }

            switch (dataStoreResults.Status)
            {
                case DataStoreResultStatus.Success:
                    // Data is parsed as a URL query string; for example,
                    // "HdxVersion=14&HdxIsPassThrough=true" gives hdxVersion "14" and
                    // hdxIsPassThrough "true", and hdxIsPassThroughVariable stays null because its
                    // key is absent.
                    NameValueCollection dataStoreQueryString = HttpUtility.ParseQueryString(dataStoreResults.Data);
                    clientDetectionStatus.status = STATUS_SUCCESS;
                    clientDetectionStatus.hdxVersion = dataStoreQueryString[HDX_VERSION];
                    clientDetectionStatus.hdxIsPassThrough = dataStoreQueryString[HDX_IS_PASSTHROUGH];
                    clientDetectionStatus.hdxIsPassThroughVariable = dataStoreQueryString[HDX_IS_PASSTHROUGH_VARIABLE];
                    break;
                case DataStoreResultStatus.Waiting:
                    clientDetectionStatus.status = STATUS_WAITING;
                    break;
                // Every status other than Success and Waiting, including any added later to the
                // enum, is reported as Failure.
                default:
                    clientDetectionStatus.status = STATUS_FAILURE;
                    break;
            }

            return new JsonContractResult(clientDetectionStatus);
        }

        /// <summary>
        /// The settings are not stored in a field; each access calls GetServerSettings again.
        /// </summary>
        protected ServerSettings ServerSettings
        {
            get { return Configuration.GetServerSettings(); }
        }
    }
}
