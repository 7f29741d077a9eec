/*
 * Registers the web application's services in the Windsor container behind the service locator, as
 * a startup module with three registration phases. PreRegisterComponents adds the feature-toggle
 * state and the credential-wallet settings. RegisterComponents reads those toggles to decide which
 * certificate manager and token manager to register, then adds localisation, logging,
 * authentication, cryptography, routing, session and credential-wallet components, most of them
 * built lazily by configuration parsers inside factory lambdas. PostRegisterComponents resolves
 * the periodic task runner into a static field. Because the container is the locator's own,
 * everything registered here is reachable through ServiceLocation, including from inside the other
 * factories.
 */
using System;

using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Obrotro.DeliveryServices.CloudServices.Interfaces;
using Obrotro.DeliveryServices.CredentialWallet.ClientProxy;
using Obrotro.DeliveryServices.CredentialWallet.ClientProxy.Configuration;
using Obrotro.DeliveryServices.CredentialWallet.Configuration;
using Obrotro.DeliveryServices.CredentialWallet.Contract;
using Obrotro.DeliveryServices.Framework.FeatureToggle;
using Obrotro.DeliveryServices.Localisation;
using Obrotro.DeliveryServices.Localisation.Interfaces;
using Obrotro.DeliveryServices.Logging;
using Obrotro.DeliveryServices.Logging.Interfaces;
using Obrotro.DeliveryServices.Mvc;
using Obrotro.DeliveryServices.Mvc.PeriodicTasks;
using Obrotro.DeliveryServices.Mvc.Utilities;
using Obrotro.DeliveryServices.Security.Authentication.Configuration;
using Obrotro.DeliveryServices.Security.ObrotroAuth.Configuration.Factories;
using Obrotro.DeliveryServices.Security.ObrotroAuth.Configuration.Settings;
using Obrotro.DeliveryServices.Security.Cryptography;
using Obrotro.DeliveryServices.Security.Cryptography.Configuration;
using Obrotro.DeliveryServices.Security.Cryptography.Configuration.Factories;
using Obrotro.DeliveryServices.Security.Cryptography.Configuration.Interfaces;
using Obrotro.DeliveryServices.Security.Certificates;
using Obrotro.DeliveryServices.Security.Certificates.Abstractions;
using Obrotro.DeliveryServices.Security.Certificates.Configuration.Factories;
using Obrotro.DeliveryServices.Security.Certificates.Interfaces;
using Obrotro.DeliveryServices.Security.Claims.Abstractions;
using Obrotro.DeliveryServices.Security.Claims.Interfaces;
using Obrotro.DeliveryServices.Security.Tokens;
using Obrotro.DeliveryServices.Security.Tokens.Configuration;
using Obrotro.DeliveryServices.Security.Tokens.Configuration.Factories;
using Obrotro.DeliveryServices.Security.Tokens.Configuration.Interfaces;
using Obrotro.DeliveryServices.Security.Tokens.Interfaces;
using Obrotro.DeliveryServices.Security.Tokens.Jwt.Factories;
using Obrotro.DeliveryServices.Security.Tokens.Saml11.Factories;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.DeliveryServices.Web.Route;
using Obrotro.DeliveryServices.Web.Route.Configuration;
using Obrotro.DeliveryServices.WindsorServiceLocator;
using Obrotro.StoreFrontConfiguration.Interfaces;

namespace Obrotro.DeliveryServices.WebApplication
{
    public class WebApplicationModule : IStartupModule 
    {
        /// <summary>
        /// Both wallet components are registered under these names, but the monitoring factory
        /// looks the wallet up by type rather than by this name.
        /// </summary>
        public const string DefaultCredentialWalletName = "defaultCredentialWallet";
        public const string DefaultCredentialWalletMonitoringName = "defaultCredentialWalletMonitoring";

        /// <summary>
        /// Static and shared by every instance. Clearing it before the registration phases run
        /// suppresses both the runner registration in RegisterComponents and its resolution in
        /// PostRegisterComponents. Both checks read the same flag so they agree, and
        /// PostRegisterComponents never asks for a runner that was not registered.
        /// </summary>
        private static bool registerPeriodicTaskRunner = true;
        public static bool RegisterPeriodicTaskRunner { get { return registerPeriodicTaskRunner; } set { registerPeriodicTaskRunner = value; } }

        #region Member variables 
        /// <summary>
        /// Holds the runner resolved in PostRegisterComponents; being static, it stays referenced
        /// after the module instance is gone.
        /// </summary>
        private static PeriodicTaskRunner periodicTaskRunner;
        #endregion Member variables

        #region IStartupModule implementation
        /// <summary>
        /// No work at this point; every component is set up in the registration phases.
        /// </summary>
        public void Initialize()
        {
        }

        public void RegisterComponents()
        {
            // Registrations go straight into the locator's live container, so later
            // ServiceLocation calls, including those inside the factory lambdas below, resolve
            // what is added here.
            var container = GetWindsorContainer();

            // localisation
            container.Register(Component.For<ILocalisedResourceProvider>()
                .Named("localisationProvider")
                .UsingFactoryMethod<ILocalisedResourceProvider>(() =>
                     {
                         // Runs on first resolution, not at registration. Under Windsor's default
                         // singleton lifestyle the parsed provider is built once and reused, and
                         // the false argument leaves the instance's lifetime to the container.
                         var parser = (new LocalisationConfigurationParser());

                         return parser.CreateLocalisedResourceProvider();
                     }, false)
                );

            // Fetches the provider through ServiceLocation only when the localiser factory is
            // first resolved, so the provider registered above is parsed no earlier than that.
            container.Register(Component.For<ILocaliserFactory>()
                .Named("localiserFactory")
                .UsingFactoryMethod<DefaultLocaliserFactory>(() => new DefaultLocaliserFactory(ServiceLocation.GetInstance<ILocalisedResourceProvider>()))
                ); 

            // logging
            container.Register(Component.For<ILogger>()
                .Named("logger")
                .UsingFactoryMethod<ILogger>(() =>
                    {
                        // Errors in the logging configuration surface when the logger is first
                        // resolved, not while this registration runs.
                        var parser = new LoggerConfigurationParser();

                        return parser.CreateLogger();
                    }, false)
                );

            // authentication
            container.Register(Component.For<AuthenticationSettings>()
                .Named("authenticationSettings")
                .UsingFactoryMethod<AuthenticationSettings>(() =>
                    {
                        var parser = new AuthenticationSettingsConfigurationParser();
                        return parser.CreateAuthenticationSettings();
                    }, false)
                );

            // Built by the container through ClaimsPrincipalFactoryBase's constructor; the token
            // manager factories below fetch it through ServiceLocation.
            container.Register(Component.For<IClaimsPrincipalFactory>()
                .Named("claimsPrincipalFactory")
                .ImplementedBy<ClaimsPrincipalFactoryBase>()
                );

            // cryptography
            container.Register(Component.For<ICryptographicSettings>()
                .Named("cryptographicSettings")
                .UsingFactoryMethod<ICryptographicSettings>(() =>
                {
                    var parser = new CryptographicSettingsConfigurationParser();
                    return parser.CreateCryptographicSettings();
                }, false)
                );

            // certificates
            container.Register(Component.For<ICertificateStore>()
                .Named("dsCertificateStore")
                .ImplementedBy<CertificateStoreBase>()
                );

            // Reads the component registered in PreRegisterComponents, so that phase must already
            // have run. Unlike the lazy factories, this lookup builds the toggle state
            // immediately.
            var featureToggleState = ServiceLocation.GetInstanceOrDefault<IFeatureToggleState>("featureToggleState");
            bool isCloudDeployment = featureToggleState.IsEnabled("StoreFrontCloudDeployment");

            // On a cloud deployment this registration is skipped, so the container holds no
            // certificate manager from this module.
            if (!isCloudDeployment)
            {
                container.Register(Component.For<ICertificateManager>()
                    .Named("certificateManager")
                    .UsingFactoryMethod<CertificateManagerBase>(() =>
                           {
                               // The parser receives the certificate store and cryptographic
                               // settings registered above, resolved only when the certificate
                               // manager itself is first needed.
                               var parser = new CertificateManagerConfigurationParser(
                                   ServiceLocation.GetInstance<ICertificateStore>(),
                                   ServiceLocation.GetInstance<ICryptographicSettings>());

                               return parser.CreateCertificateManager();

                           }, false)
                    );
            }

            // tokens
            container.Register(Component.For<ITokenManagerSettings>()
                .Named("tokenManagerSettings")
                .UsingFactoryMethod<ITokenManagerSettings>(() =>
                    {
                        var parser = new TokenManagerSettingsConfigurationParser();
                        return parser.CreateTokenManagerSettings();
                    }, false));

            // Chooses the token manager. With the Jwt toggle on, cloud deployments get the cloud
            // JWT factory and others the settings-based JWT factory; with it off, the SAML 1.1
            // factory is used. Each path makes exactly one tokenManager registration.
            if (FeatureToggleState.IsFeatureToggleEnabled("Obrotro.StoreFront.AuthenticationToken.Jwt"))
            {
                // Repeats the cloud-deployment lookup used for the certificate manager decision,
                // against the same registered toggle state.
                var state = ServiceLocation.GetInstanceOrDefault<IFeatureToggleState>("featureToggleState");
                if (state.IsEnabled("StoreFrontCloudDeployment"))
                {
                    // Only this variant is per web request, so a token manager is built for each
                    // request instead of one shared instance. It also takes the cloud customer
                    // instead of the token manager settings.
                    container.Register(Component.For<ITokenManager>()
                        .Named("tokenManager")
                        .UsingFactoryMethod<ITokenManager>(() =>
                           {
                               TokenManagerFactoryBase factory = new JwtTokenCloudManagerFactory(
                                   ServiceLocation.GetInstance<IClaimsPrincipalFactory>(),
                                   ServiceLocation.GetInstance<ICertificateManager>(),
                                   ServiceLocation.GetInstance<ICloudCustomer>(), "-i", "Dazzle Resource Consumer");

                               return factory.CreateTokenManager();

                           }, false)
                        .LifeStyle.PerWebRequest);
                }
                else
                {
                    container.Register(Component.For<ITokenManager>()
                        .Named("tokenManager")
                        .UsingFactoryMethod<ITokenManager>(() =>
                           {
                               TokenManagerFactoryBase factory = new JwtTokenManagerFactory(
                                   ServiceLocation.GetInstance<ITokenManagerSettings>(),
                                   ServiceLocation.GetInstance<IClaimsPrincipalFactory>(),
                                   ServiceLocation.GetInstance<ICertificateManager>());

                               return factory.CreateTokenManager();

                           }, false));
                }
            }
            else
            {
                container.Register(Component.For<ITokenManager>()
                    .Named("tokenManager")
                    .UsingFactoryMethod<ITokenManager>(() =>
                       {
                           TokenManagerFactoryBase factory = new Saml11TokenManagerFactory(
                               ServiceLocation.GetInstance<ITokenManagerSettings>(), 
                               ServiceLocation.GetInstance<IClaimsPrincipalFactory>(),
                               ServiceLocation.GetInstance<ICertificateManager>());

                           return factory.CreateTokenManager();

                       }, false));
            }

            // credential wallet
            container.Register(Component.For<ICredentialWallet>()
                .Named(DefaultCredentialWalletName)
                .UsingFactoryMethod<CredentialWalletServiceAdapter>(() =>
                       {
                           // Each wallet adapter is built from the client proxy settings
                           // registered in PreRegisterComponents.
                           return new CredentialWalletServiceAdapter(ServiceLocation.GetInstance<CredentialWalletClientProxySettings>());
                       }, false)
                );

            // the default monitoring interface is exposed by the default credential wallet
            container.Register(Component.For<ICredentialWalletMonitoring>()
                .Named(DefaultCredentialWalletMonitoringName)
                .UsingFactoryMethod<ICredentialWalletMonitoring>(() =>
                       {
                           // Creates no separate object: it resolves ICredentialWallet and casts
                           // it, so the registered wallet must also implement
                           // ICredentialWalletMonitoring or resolution throws
                           // InvalidCastException. With the singleton default, both names lead to
                           // the same wallet instance.
                           return (ICredentialWalletMonitoring)ServiceLocation.GetInstance<ICredentialWallet>();
                       }, false)
                );

            // routing
            container.Register(Component.For<RoutingSettings>()
                .Named("routingConfiguration")
                .UsingFactoryMethod<RoutingSettings>(() =>
                       {
                           var parser = new RoutingSectionParser();
                           return parser.CreateRoutingConfiguration();
                       }, false)
                );

            // session
            container.Register(Component.For<SessionStateSettings>()
                    .Named("sessionStateSettings")
                    .UsingFactoryMethod<SessionStateSettings>(SessionStateSettings.CreateFromConfiguration)
                );

            // session manager
            container.Register(Component.For<SessionManagerSettings>()
                    .Named("sessionManager")
                    .UsingFactoryMethod(() =>
                    {
                        // The component type is inferred from the factory's return type and
                        // registered under the name sessionManager.
                        var parser = new SessionManagerConfigurationParser(); 
                        return parser.CreateSessionManager();
                    }, false)
                );

            // Skipped when the static flag is cleared, which also stops PostRegisterComponents
            // from resolving the runner.
            if (RegisterPeriodicTaskRunner)
            {
                container.Register(Component.For<PeriodicTaskRunner>()
                    .Named("periodicTaskRunner")
                    .UsingFactoryMethod(() =>
                    {
                        // Collects every IPeriodicTask registered at the moment the runner is
                        // first resolved, which PostRegisterComponents forces. A task registered
                        // after that is not passed to this singleton runner.
                        var allPeriodicTasks = Obrotro.DeliveryServices.ServiceLocator.ServiceLocation.GetAllInstances<IPeriodicTask>();
                        return new PeriodicTaskRunner(allPeriodicTasks);
                    }, false));
            }
        }

        /// <summary>
        /// Holds the registrations RegisterComponents depends on: it resolves the feature toggles
        /// eagerly, and its wallet factory needs the client settings.
        /// </summary>
        public void PreRegisterComponents()
        {
            var container = GetWindsorContainer();

            // store the feature toggles.
            container.Register(Component.For<IFeatureToggleState>()
                .Named("featureToggleState")
                .UsingFactoryMethod(() =>
                {
                    // The deployment check inside runs once, when the toggle state is first
                    // resolved; later lookups share that instance.
                    return GetFeatureToggleState();
                }, false)
            );

            container.Register(Component.For<CredentialWalletClientProxySettings>()
                .Named("credentialWalletClientSettings")
                .UsingFactoryMethod<CredentialWalletClientProxySettings>(() =>
                    {
                        var parser = new CredentialWalletClientSettingsConfigParser();

                        return parser.CreateCredentialWalletClientSettings();
                    }, false)
                );


            container.Register(Component.For<CredentialWalletSettings>()
                .Named("credentialWalletSettings")
                .UsingFactoryMethod<CredentialWalletSettings>(() =>
                {
                    var parser = new CredentialWalletSettingsConfigurationParser();

                    return parser.CreateCredentialWalletSettings();
                }));
        }

        public void PostRegisterComponents()
        {
            if (RegisterPeriodicTaskRunner)
            {
                // Resolving here forces the runner's factory to run, building it with all periodic
                // tasks registered by this point and keeping it in the static field.
                periodicTaskRunner = Obrotro.DeliveryServices.ServiceLocator.ServiceLocation.GetInstance<PeriodicTaskRunner>();
            }
        }
        #endregion IStartupModule implementation

        /// <summary>
        /// Returns the current active WindsorContainer being used by the WindsorServiceLocator
        /// </summary>
        private static WindsorContainer GetWindsorContainer()
        {
            return Obrotro.DeliveryServices.WindsorServiceLocator.WindsorServiceLocatorInitializer.Locator.Container;
        }

        private static IFeatureToggleState GetFeatureToggleState()
        {
            // localDebug is true only when the localCloudDebug app setting exists and parses as
            // boolean true, such as "True" or "true". A value like "yes" makes Convert.ToBoolean
            // throw FormatException, which escapes when the toggle state is first resolved.
            bool localDebug = System.Web.Configuration.WebConfigurationManager.AppSettings["localCloudDebug"] != null
                && Convert.ToBoolean(System.Web.Configuration.WebConfigurationManager.AppSettings["localCloudDebug"]);
            // Without local cloud debug, the real FeatureToggleState is used; otherwise a
            // NullFeatureToggleState is returned in its place, and both cloud checks in
            // RegisterComponents read from it.
            if (!localDebug)
            {
                return new FeatureToggleState();
            }
            return new NullFeatureToggleState();
        }
    }
}
