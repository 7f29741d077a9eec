using Obrotro.DeliveryServicesClients.Utilities;

namespace Obrotro.DeliveryServicesClients.AppController
{
    /// <summary>
    /// The client of the app controller, which readies a web (SaaS) application for the user: it posts the
    /// application's content location (an XML string) and reads back the ticketed content URL the browser is sent to.
    /// </summary>
    public class AppControllerClient
    {
        public const string PreLaunchParametersContentType = "application/vnd.obrotro.prelaunchparams+xml";
        public const string PreLaunchResultContentType = "application/vnd.obrotro.prelaunchresult+xml";

        public string PreLaunch(string url, string token, string contentLocation, out ObrotroAuthChallenge challenge)
        {
            return XmlServiceCall.Send<string>("POST", url, PreLaunchResultContentType, contentLocation, PreLaunchParametersContentType, token, null, out challenge);
        }
    }
}
