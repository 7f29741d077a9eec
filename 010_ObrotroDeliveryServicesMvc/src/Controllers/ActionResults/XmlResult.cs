using System.Text;
using System.Web.Mvc;
using System.Xml;
using System.Xml.Serialization;

namespace Obrotro.DeliveryServices.Mvc.Controllers.ActionResults
{
    /// <summary>
    /// Writes Data to the response as UTF-8 XML with the XmlSerializer, under ContentType.
    /// </summary>
    public class XmlResult : ActionResult
    {
        public object Data { get; set; }

        public string ContentType { get; set; }

        public override void ExecuteResult(ControllerContext context)
        {
            var response = context.HttpContext.Response;
            // Set before the null check, so an empty body still carries the type and charset.
            response.ContentType = this.ContentType ?? "application/xml";
            response.ContentEncoding = Encoding.UTF8;
            if (this.Data == null)
            {
                return;
            }

            var namespaces = new XmlSerializerNamespaces();
            // An empty prefix and namespace stop the serializer adding the xsi and xsd
            // declarations.
            namespaces.Add(string.Empty, string.Empty);
            // No byte order mark. CloseOutput defaults to false, so disposing the writer flushes
            // it but leaves the response stream open.
            using (var writer = XmlWriter.Create(response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                new XmlSerializer(this.Data.GetType()).Serialize(writer, this.Data, namespaces);
            }
        }
    }
}
