using System.Configuration;
using Obrotro.DeliveryServices.Configuration.Helpers;

namespace Obrotro.DeliveryServices.Mvc.Utilities
{
    /// <summary>
    /// The name of the application's own session cookie, which carries the session id even after the session is
    /// abandoned. Read from the section obrotro.deliveryservices/sessionState, attribute sessionCookieName.
    /// </summary>
    public class SessionStateSettings
    {
        public const string SectionPath = "obrotro.deliveryservices/sessionState";

        public string SessionCookieName { get; set; }

        public static SessionStateSettings CreateFromConfiguration()
        {
            var section = ConfigurationUtil.GetSection(SectionPath) as SessionStateSection;
            string cookieName = section == null ? null : section.GetAttribute("sessionCookieName");
            if (string.IsNullOrEmpty(cookieName))
            {
                throw new ConfigurationErrorsException("The section '" + SectionPath + "' must name the sessionCookieName.");
            }

            return new SessionStateSettings { SessionCookieName = cookieName };
        }
    }

    /// <summary>The section obrotro.deliveryservices/sessionState.</summary>
    public class SessionStateSection : XmlConfigurationSection
    {
    }
}
