/*
 * Writes an action's result object as the JSON response body through DataContractJsonSerializer,
 * so only the members marked [DataMember] on the DTO types are written.
 */
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web.Mvc;

namespace Obrotro.Web.JsonDataContract
{
    /// <summary>
    /// Writes a data contract object to the response as JSON (DataContractJsonSerializer), under ContentType.
    /// </summary>
    public class JsonContractResult : ActionResult
    {
        public JsonContractResult(object data)
        {
            this.Data = data;
            this.ContentType = "application/json";
        }

        public object Data { get; private set; }

        public string ContentType { get; set; }

        public override void ExecuteResult(ControllerContext context)
        {
            var response = context.HttpContext.Response;
            response.ContentType = this.ContentType;
            response.ContentEncoding = Encoding.UTF8;
            // The serializer is built for Data's runtime type, so Data must not be null. The
            // stream gets UTF-8, which matches the charset set above.
            new DataContractJsonSerializer(this.Data.GetType()).WriteObject(response.OutputStream, this.Data);
        }
    }
}
