/*
 * Builds AuthenticationSettings by starting from the defaults and overriding each attribute the
 * authentication section gives. A missing section or attribute keeps its default.
 */
using System;
using Obrotro.DeliveryServices.Configuration.Helpers;

namespace Obrotro.DeliveryServices.Security.Authentication.Configuration
{
    /// <summary>
    /// Reads the section obrotro.deliveryservices/authentication (attributes hideAccountErrors, collectFasEvidence,
    /// loggingLevel); without it the defaults apply: account errors hidden, no evidence collected, normal logging.
    /// </summary>
    public class AuthenticationSettingsConfigurationParser
    {
        public const string SectionPath = "obrotro.deliveryservices/authentication";

        public static AuthenticationSettings DefaultAuthenticationSettings
        {
            // Returns a new object on every get, so CreateAuthenticationSettings can change it
            // without affecting the defaults later callers see.
            get { return new AuthenticationSettings { HideAccountErrors = true, CollectFasEvidence = false, LoggingLevel = AuthenticationSettings.LogLevel.Normal }; }
        }

        public AuthenticationSettings CreateAuthenticationSettings()
        {
            var settings = DefaultAuthenticationSettings;
            // The as cast gives null when the section is missing or has another handler type, and
            // then the defaults are returned unchanged.
            var section = ConfigurationUtil.GetSection(SectionPath) as AuthenticationSection;
            if (section != null && section.Element != null)
            {
                // The bool? conversion reads XML boolean text such as true, false, 1 or 0. Any
                // other text throws FormatException rather than falling back to the default.
                settings.HideAccountErrors = (bool?)section.Element.Attribute("hideAccountErrors") ?? settings.HideAccountErrors;
                settings.CollectFasEvidence = (bool?)section.Element.Attribute("collectFasEvidence") ?? settings.CollectFasEvidence;
                string level = (string)section.Element.Attribute("loggingLevel");
                if (level != null)
                {
                    // Matching ignores case, so "verbose" gives Verbose. An unknown name throws
                    // ArgumentException.
                    settings.LoggingLevel = (AuthenticationSettings.LogLevel)Enum.Parse(typeof(AuthenticationSettings.LogLevel), level, true);
                }
            }

            return settings;
        }
    }

    /// <summary>The section obrotro.deliveryservices/authentication.</summary>
    public class AuthenticationSection : XmlConfigurationSection
    {
    }
}
