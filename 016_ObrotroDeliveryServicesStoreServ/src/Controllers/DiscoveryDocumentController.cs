/*
 * Serves the roaming discovery document over GET. It resolves the DiscoveryConfiguration built by
 * DiscoveryConfigurationParser, answers 404 when no document was configured, and otherwise returns
 * the document as XML whose content type depends on the request's acceptable types.
 */
using System.Net;
using System.Web.Mvc;
using Obrotro.DeliveryServices.Mvc;
using Obrotro.DeliveryServices.Mvc.Controllers;
using Obrotro.DeliveryServices.Mvc.Controllers.ActionResults;
using Obrotro.DeliveryServices.Mvc.Controllers.Attributes;
using Obrotro.DeliveryServices.Mvc.Utilities;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.DeliveryServices.ServiceRecords.Configuration.DTO.Discovery;
using Obrotro.DeliveryServices.Diagnostics;

namespace Obrotro.DeliveryServices.StoreServiceRecord.Web.Controllers
{
    public class DiscoveryDocumentController : BaseMvcController
    {
        [AcceptVerbs(HttpVerbs.Get)]
        [ControllerExceptionHandler(Order = 1)]
        public ActionResult GetDiscoveryDocument()
        {
            TraceHelper.Tracer.WriteInformation(Tracer.FormatSupportMessage("Request for roaming discovery document started"));
            var discoveryConfiguration = ServiceLocation.GetInstance<DiscoveryConfiguration>();
            var discoveryDocumentContent = discoveryConfiguration.Discovery;

            // Discovery is null when the parser found no discovery section, so a store without one
            // reports Not Found instead of sending an empty document.
            if (discoveryDocumentContent == null)
            {
                TraceHelper.Tracer.WriteInformation(Tracer.FormatSupportMessage("Unable to find discovery document. Does this store support discovery? Returning Not Found."));
                return new HttpStatusActionResult(HttpStatusCode.NotFound);
            }

            var contentTypeHelper          = new ContentTypeHelper(HttpContext.Request);
            // Only an explicit listing of the discovery MIME type selects it; any other set of
            // acceptable types falls back to the provisioning file type.
            bool discoveryDocumentTypeIsRequested  = contentTypeHelper.AcceptableContentTypes.Contains(MimeTypes.DiscoveryDocument);
            string responseContentType     = discoveryDocumentTypeIsRequested ? MimeTypes.DiscoveryDocument : MimeTypes.ProvisioningFile;
            TraceHelper.Tracer.WriteInformation(Tracer.FormatSupportMessage("Returning discovery document, with the content type set to " + responseContentType + " " + (discoveryDocumentTypeIsRequested ? "as it was specified in the request." : "as no type was specified in the request.")));

            // The same Discovery object is sent in both cases; only the declared content type
            // differs.
            return new XmlResult { ContentType = responseContentType, Data = discoveryDocumentContent };
        }
    }
}
