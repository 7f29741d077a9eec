using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Web.Mvc;
using Obrotro.DeliveryServices.Authentication.GallaVik.Client;
using Obrotro.DeliveryServices.Authentication.GallaVik.Controllers.ActionResults;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.ServiceLocator;

namespace Obrotro.DeliveryServices.Authentication.GallaVik.Controllers.Attributes
{
    /// <summary>
    /// The reasons a gateway sign-in is refused, as the 403 reports them.
    /// </summary>
    public static class SsoFailure
    {
        public const string BadCredentials = "BadCredentials";
        public const string GatewayMisconfigured = "GatewayMisconfigured";
        public const string MissingRequiredAuthorizationHeaderKey = "MissingRequiredAuthorizationHeaderKey";
        public const string Unknown = "Unknown";
        public const string WebServiceCallbackFailed = "WebServiceCallbackFailed";
        public const string WebServiceCommsFailed = "WebServiceCommsFailed";
    }

    /// <summary>A controller that is handed the parameters of the gateway's Authorization header.</summary>
    public interface IGallaVikAuthorizationConsumer
    {
        IDictionary<string, string> AuthorizationParameters { get; set; }
    }

    /// <summary>A controller that is handed the callback web service of the request's gateway.</summary>
    public interface IGallaVikWebServiceConsumer
    {
        IGallaVikWebService GallaVikWebService { get; set; }

        IGallaVikProvider Provider { get; }
    }

    /// <summary>
    /// Reads the gateway's Authorization header: the scheme GallaVik, then key="value" pairs separated by ';', each
    /// value Base64 of its UTF-8 text:
    /// <code>Authorization: GallaVik sessionid="...";username="...";password="...";domain="..."</code>
    /// With no such header the gateway is challenged (401, IssueChallengeActionResult); without a session id or user
    /// name, or with a value that cannot be read, the request is refused (403 MissingRequiredAuthorizationHeaderKey).
    /// The password and domain are optional.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public class GallaVikAuthorizationHeaderAttribute : ActionFilterAttribute
    {
        public const string AGSessionIdKey = "sessionid";
        public const string AGUserNameKey = "username";
        public const string AGPasswordKey = "password";
        public const string AGDomainKey = "domain";

        /// <summary>Whether the action expects the gateway to pass the user's password on.</summary>
        public bool PasswordRequired { get; set; }

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var consumer = filterContext.Controller as IGallaVikAuthorizationConsumer;
            if (consumer == null)
            {
                filterContext.Result = new HttpStatusCodeResult(HttpStatusCode.InternalServerError, "Controller does not implement IGallaVikAuthorizationConsumer");
                return;
            }

            string header = filterContext.HttpContext.Request.Headers["Authorization"];
            string scheme = GallaVikController.AuthenticationProtocolName + " ";
            if (header == null || !header.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
            {
                filterContext.Result = new IssueChallengeActionResult(this.PasswordRequired);
                return;
            }

            var parameters = ParseParameters(header.Substring(scheme.Length));
            if (parameters == null || !parameters.ContainsKey(AGSessionIdKey) || !parameters.ContainsKey(AGUserNameKey))
            {
                TraceHelper.Tracer.WriteWarning("GallaVik: the Authorization header lacks the session id or user name, or cannot be read.");
                filterContext.Result = new GallaVikForbiddenActionResult(SsoFailure.MissingRequiredAuthorizationHeaderKey, null);
                return;
            }

            if (this.PasswordRequired && string.IsNullOrEmpty(GetValue(parameters, AGPasswordKey)))
            {
                LogHelper.LogPasswordSsoWithoutPasswordWarning();
            }
            else if (!this.PasswordRequired && parameters[AGUserNameKey].IndexOf('@') < 0)
            {
                LogHelper.LogPasswordlessSsoWithoutUpnWarning();
            }

            consumer.AuthorizationParameters = parameters;
        }

        /// <summary>The pairs of the header, or null when one cannot be read.</summary>
        public static IDictionary<string, string> ParseParameters(string text)
        {
            var parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                if (equals <= 0)
                {
                    return null;
                }

                string key = pair.Substring(0, equals).Trim();
                string value = pair.Substring(equals + 1).Trim();
                if (value.Length < 2 || value[0] != '"' || value[value.Length - 1] != '"')
                {
                    return null;
                }

                try
                {
                    parameters[key] = Encoding.UTF8.GetString(Convert.FromBase64String(value.Substring(1, value.Length - 2)));
                }
                catch (FormatException)
                {
                    return null;
                }
            }

            return parameters;
        }

        private static string GetValue(IDictionary<string, string> parameters, string key)
        {
            string value;
            return parameters.TryGetValue(key, out value) ? value : null;
        }
    }

    /// <summary>
    /// Hands the controller the callback web service of the gateway the request came through; a request that came
    /// through no trusted gateway is refused (403 GatewayMisconfigured).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public class GallaVikWebServiceConsumerAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var consumer = filterContext.Controller as IGallaVikWebServiceConsumer;
            if (consumer == null || consumer.Provider == null)
            {
                filterContext.Result = new HttpStatusCodeResult(HttpStatusCode.InternalServerError, "Controller does not implement IGallaVikWebServiceConsumer");
                return;
            }

            var webService = consumer.Provider.CreateInstance(filterContext.HttpContext.Request);
            if (webService == null)
            {
                TraceHelper.Tracer.WriteWarning("GallaVik: the request did not come through a trusted gateway.");
                filterContext.Result = new GallaVikForbiddenActionResult(SsoFailure.GatewayMisconfigured, null);
                return;
            }

            consumer.GallaVikWebService = webService;
        }
    }

    /// <summary>
    /// Hands the controller the claims factory the service registered (IClaimsFactory); 500 when there is none.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public class ClaimsFactoryAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var holder = filterContext.Controller as IClaimsFactoryHolder;
            var factory = ServiceLocation.GetInstanceOrDefault<IClaimsFactory>();
            if (holder == null || factory == null)
            {
                filterContext.Result = new HttpStatusCodeResult(HttpStatusCode.InternalServerError, "No claims factory");
                return;
            }

            holder.ClaimsFactory = factory;
        }
    }
}

namespace Obrotro.DeliveryServices.Authentication.GallaVik.Controllers.ActionResults
{
    using System.Web.Mvc;

    /// <summary>
    /// Refuses the gateway sign-in: 403, the reason in the X-Obrotro-SsoFailure header and, when there is one, the
    /// text for the user as the plain-text body.
    /// </summary>
    public class GallaVikForbiddenActionResult : ActionResult
    {
        public const string SsoFailureHeaderName = "X-Obrotro-SsoFailure";

        public GallaVikForbiddenActionResult(string ssoReason, string localizedReason)
        {
            this.SsoReason = ssoReason;
            this.LocalizedReason = localizedReason;
        }

        public string SsoReason { get; private set; }

        public string LocalizedReason { get; private set; }

        public override void ExecuteResult(ControllerContext context)
        {
            var response = context.HttpContext.Response;
            response.StatusCode = (int)System.Net.HttpStatusCode.Forbidden;
            response.AddHeader(SsoFailureHeaderName, this.SsoReason);
            if (!string.IsNullOrEmpty(this.LocalizedReason))
            {
                response.ContentType = "text/plain";
                response.ContentEncoding = System.Text.Encoding.UTF8;
                response.Write(this.LocalizedReason);
            }
        }
    }
}
