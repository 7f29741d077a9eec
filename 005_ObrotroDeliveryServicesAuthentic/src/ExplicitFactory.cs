using System;
using Obrotro.DeliveryServices.Authentication.Explicit.Core.Configuration;
using Obrotro.DeliveryServices.Authentication.Explicit.Core.Interfaces;
using Obrotro.DeliveryServices.Authentication.Explicit.Interfaces;
using Obrotro.DeliveryServices.Security.Authentication.Configuration;
using Obrotro.DeliveryServices.ServiceLocator;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Core
{
    /// <summary>
    /// Factory constructor.
    /// </summary>
    public class ExplicitFactory
    {
        /// <summary>
        /// Build the factory from the provided configuration.
        /// </summary>
        /// <param name="explicitSettings">The explicit authentication configuration.</param>
        /// <param name="authenticationSettings">The authentication settings; defaults are used when null.</param>
        public ExplicitFactory(ExplicitSettings explicitSettings, AuthenticationSettings authenticationSettings)
        {
            // Unlike the authentication settings below, the explicit settings have no default and
            // must be supplied.
            if (explicitSettings == null)
            {
                throw new ArgumentNullException("explicitSettings");
            }

            // A null authentication settings object is replaced by the parser defaults, so
            // ExplicitBL always receives a non-null one from this factory.
            this.AuthenticationSettings = authenticationSettings ?? AuthenticationSettingsConfigurationParser.DefaultAuthenticationSettings;
            this.Settings = explicitSettings;
        }

        /// <summary>
        /// Gets explicit authentication settings so they can be accessed more broadly.
        /// </summary>
        public ExplicitSettings Settings
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the authentication settings so they can be accessed more broadly.
        /// </summary>
        public AuthenticationSettings AuthenticationSettings
        {
            get;
            private set;
        }

        /// <summary>
        /// Create an instance of the initialised authenticator
        /// </summary>
        /// <returns>IExplicit object instance</returns>
        public IExplicit CreateInstance()
        {
            // A new ExplicitBL is made per call, so expired password state is never shared between
            // instances; the authenticator is looked up by the configured name each time.
            return new ExplicitBL(
                Settings,
                AuthenticationSettings,
                ServiceLocation.GetInstance<IExplicitAuthenticator>(Settings.AuthenticatorName)
                );
        }
    }
}
