namespace Obrotro.DeliveryServices.Authentication.Fas
{
    /// <summary>
    /// The logon evidence the gateway vouched for the user with (empty when it gave none), kept for the federated
    /// authentication service.
    /// </summary>
    public class LogonEvidence
    {
        public LogonEvidence()
        {
        }

        public LogonEvidence(string evidence)
        {
            this.Evidence = evidence;
        }

        public string Evidence { get; private set; }
    }
}

namespace Obrotro.DeliveryServices.Authentication.GallaVik.Fas
{
    using System.Web;
    using Obrotro.DeliveryServices.Authentication.Fas;

    public static class LogonEvidenceExtensions
    {
        /// <summary>The HttpContext item under which the request's logon evidence is kept.</summary>
        public const string LogonEvidenceItemKey = "Obrotro.DeliveryServices.Authentication.Fas.LogonEvidence";

        public static void SetLogonEvidence(this HttpContextBase httpContext, LogonEvidence evidence)
        {
            httpContext.Items[LogonEvidenceItemKey] = evidence;
        }
    }
}
