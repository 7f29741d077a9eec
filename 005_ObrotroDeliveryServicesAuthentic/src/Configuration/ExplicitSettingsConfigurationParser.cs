/*
 * Turns the obrotro.deliveryservices/explicit section into ExplicitSettings:
 * CreateExplicitSettings fetches the section and hands its XML element to Create. Create maps each
 * attribute, using a default when it is absent, and then checks that an authenticator is named. A
 * missing section, element or authenticator ends in ConfigurationErrorsException.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Xml.Linq;
using Obrotro.DeliveryServices.Configuration.Helpers;
using Obrotro.DeliveryServices.Authentication.Explicit.Core.Properties;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Core.Configuration
{
    /// <summary>
    /// Reads obrotro.deliveryservices/explicit:
    /// <code>
    /// &lt;explicit authenticator="delegatedExplicitAuthenticator" defaultDomain="CORP" allowUserPasswordChange="No|WhenExpired|Anytime"
    ///           allowZeroLengthPassword="false" showPasswordExpiryWarning="No|XDaysBeforeExpired|WindowsWarningBasedOnGroupPolicy"
    ///           passwordExpiryWarningPeriod="10" requireAccountSIDs="false" unlockAccountAllowed="false" resetPasswordAllowed="false"&gt;
    ///   &lt;domain name="CORP" /&gt;
    /// &lt;/explicit&gt;
    /// </code>
    /// </summary>
    public class ExplicitSettingsConfigurationParser
    {
        public const string SectionPath = "obrotro.deliveryservices/explicit";

        public ExplicitSettings CreateExplicitSettings()
        {
            // The as-cast turns a section of any other type into null, which is then rejected like
            // a missing one.
            var section = ConfigurationUtil.GetSection(SectionPath) as ExplicitSection;
            if (section == null || section.Element == null)
            {
                throw new ConfigurationErrorsException(Resources.InvalidExplicitSection);
            }

            return Create(section.Element);
        }

        public static ExplicitSettings Create(XElement element)
        {
            // Absent attributes fall back to No, false or 0. The XAttribute casts parse by XML
            // rules, so text such as yes or 1.5 throws FormatException instead of taking the
            // default.
            var settings = new ExplicitSettings
            {
                AuthenticatorName = (string)element.Attribute("authenticator"),
                DefaultDomain = (string)element.Attribute("defaultDomain"),
                AllowUserPasswordChange = ParseEnum(element, "allowUserPasswordChange", AllowPasswordChangeValue.No),
                AllowZeroLengthPassword = (bool?)element.Attribute("allowZeroLengthPassword") ?? false,
                ShowPasswordExpiryWarning = ParseEnum(element, "showPasswordExpiryWarning", PasswordExpiryWarningValue.No),
                PasswordExpiryWarningPeriod = (int?)element.Attribute("passwordExpiryWarningPeriod") ?? 0,
                RequireAccountSIDs = (bool?)element.Attribute("requireAccountSIDs") ?? false
            };
            settings.AccountManagementPolicy.UnlockAccountAllowed = (bool?)element.Attribute("unlockAccountAllowed") ?? false;
            settings.AccountManagementPolicy.ResetPasswordAllowed = (bool?)element.Attribute("resetPasswordAllowed") ?? false;
            // Only domain children in the section element's own namespace count; those with a
            // missing or empty name are skipped, and duplicates are kept.
            foreach (var domain in element.Elements(element.Name.Namespace + "domain").Select(d => (string)d.Attribute("name")).Where(d => !string.IsNullOrEmpty(d)))
            {
                settings.Domains.Add(domain);
            }

            // This check runs after everything else is parsed, so a bad enum or number in another
            // attribute throws first.
            if (string.IsNullOrEmpty(settings.AuthenticatorName))
            {
                throw new ConfigurationErrorsException(Resources.InvalidExplicitSection);
            }

            return settings;
        }

        private static T ParseEnum<T>(XElement element, string name, T defaultValue) where T : struct
        {
            string value = (string)element.Attribute(name);
            // Enum.Parse ignores case and accepts numeric text, so
            // allowUserPasswordChange="allowed" gives Anytime and "1" gives WhenExpired; an
            // unknown name throws ArgumentException.
            return value == null ? defaultValue : (T)Enum.Parse(typeof(T), value, true);
        }
    }

    /// <summary>The section obrotro.deliveryservices/explicit.</summary>
    public class ExplicitSection : XmlConfigurationSection
    {
    }
}
