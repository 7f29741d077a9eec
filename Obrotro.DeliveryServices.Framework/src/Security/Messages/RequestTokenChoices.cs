using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obrotro.DeliveryServices.Security.Messages
{
    /// <summary>
    /// The ways a token issuing service offers to sign in (application/vnd.obrotro.requesttokenchoices+xml): each
    /// protocol and the location a request token for it is posted to (relative to the issuing service's URL).
    /// <code>
    /// &lt;requesttokenchoices xmlns="http://obrotro.com/delivery-services/1-0/auth"&gt;
    ///   &lt;choice protocol="HttpBasic" location="basic" /&gt;
    /// &lt;/requesttokenchoices&gt;
    /// </code>
    /// </summary>
    [XmlRoot("requesttokenchoices", Namespace = RequestToken.Namespace)]
    public class RequestTokenChoices
    {
        public const string ContentType = "application/vnd.obrotro.requesttokenchoices+xml";

        public RequestTokenChoices()
        {
            this.Choices = new List<RequestTokenChoice>();
        }

        [XmlElement("choice")]
        public List<RequestTokenChoice> Choices { get; set; }
    }

    public class RequestTokenChoice
    {
        [XmlAttribute("protocol")]
        public string Protocol { get; set; }

        [XmlAttribute("location")]
        public string Location { get; set; }

        public override string ToString()
        {
            return this.Protocol;
        }
    }
}
