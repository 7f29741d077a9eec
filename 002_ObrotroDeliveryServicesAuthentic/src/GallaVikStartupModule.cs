/*
 * Wires the authentication service's components into the Windsor container held by
 * WindsorServiceLocatorInitializer, each as a factory lambda that Windsor runs on first resolve
 * under its default singleton lifestyle. The lambdas fetch their dependencies back through
 * ServiceLocation, so registration order does not matter, but resolving one component builds its
 * chain: the provider resolves the gateway mapper, which resolves GallaVikSettings. Only
 * RegisterComponents does any work.
 */
namespace Obrotro.DeliveryServices.Authentication.GallaVik
{
    using Castle.MicroKernel.Registration;
    using Castle.Windsor;
    using Obrotro.DeliveryServices.Authentication.Explicit.Client;
    using Obrotro.DeliveryServices.Authentication.Explicit.Core;
    using Obrotro.DeliveryServices.Authentication.Explicit.Core.Configuration;
    using Obrotro.DeliveryServices.Authentication.Explicit.Delegated.Configuration;
    using Obrotro.DeliveryServices.Authentication.Explicit.Interfaces;
    using Obrotro.DeliveryServices.Authentication.GallaVik.Client;
    using Obrotro.DeliveryServices.Authentication.GallaVik.Configuration.Abstractions;
    using Obrotro.DeliveryServices.Authentication.GallaVik.ProtocolChoices;
    using Obrotro.DeliveryServices.Authentication.Kerberos;
    using Obrotro.DeliveryServices.Authentication.Services.Framework.ProtocolChoices;
    using Obrotro.DeliveryServices.Authentication.Services.Framework.ProtocolChoices.Interfaces;
    using Obrotro.DeliveryServices.Authentication.Services.Framework.TokenServices;
    using Obrotro.DeliveryServices.Mvc;
    using Obrotro.DeliveryServices.Security.Authentication.Configuration;
    using Obrotro.DeliveryServices.Security.Claims.Interfaces;
    using Obrotro.DeliveryServices.Security.Claims.Specializations;
    using Obrotro.DeliveryServices.ServiceLocator;
    using Obrotro.DeliveryServices.WindsorServiceLocator;

    /// <summary>
    /// Registers the authentication service's components: the protocol choices and their token service, the explicit
    /// (user name and password) logic over the delegated explicit authenticator, the Kerberos authenticator, the gateway
    /// basic settings, gateway mapper, web service provider and request filters, and the claims factory. Each is made
    /// from Web.config when first resolved.
    /// </summary>
    public class GallaVikStartupModule : IStartupModule
    {
        /// <summary>The name under which the delegated explicit authenticator is registered (explicit/@authenticator).</summary>
        public const string DelegatedExplicitAuthenticatorName = "delegatedExplicitAuthenticator";

        public void PreRegisterComponents()
        {
        }

        public void RegisterComponents()
        {
            WindsorContainer container = WindsorServiceLocatorInitializer.Locator.Container;

            // The false argument keeps each factory-made instance under the container's lifetime
            // management instead of marking it externally managed, so a disposable one such as
            // KerberosAuthenticator can be disposed with the container.
            container.Register(Component.For<IProtocolChoicesManager>().Named("protocolChoicesManager")
                .UsingFactoryMethod(() => new ProtocolChoicesConfigurationParser().CreateProtocolChoicesManager(), false));

            container.Register(Component.For<ExplicitSettings>().Named("explicitSettings")
                .UsingFactoryMethod(() => new ExplicitSettingsConfigurationParser().CreateExplicitSettings(), false));
            // ExplicitSettings comes through GetInstance, while AuthenticationSettings comes
            // through GetInstanceOrDefault; both are read when this factory first runs.
            container.Register(Component.For<ExplicitFactory>().Named("explicitFactory")
                .UsingFactoryMethod(() => new ExplicitFactory(ServiceLocation.GetInstance<ExplicitSettings>(), ServiceLocation.GetInstanceOrDefault<AuthenticationSettings>()), false));
            // Picked when explicit/@authenticator holds this name, since
            // ExplicitSettings.AuthenticatorName names the IExplicitAuthenticator component to
            // use.
            container.Register(Component.For<IExplicitAuthenticator>().Named(DelegatedExplicitAuthenticatorName)
                .UsingFactoryMethod(() => new DelegatedExplicitAuthenticator(DelegatedExplicitAuthenticationClientSettings.FromConfiguration()), false));
            container.Register(Component.For<IKerberosAuthenticator>().Named("kerberosAuthenticator")
                .UsingFactoryMethod(() => KerberosAuthenticator.FromConfiguration(), false));

            container.Register(Component.For<GallaVikSettings>().Named("gallaVikSettings")
                .UsingFactoryMethod(() => new GallaVikSettingsConfigurationParser().CreateGallaVikSettings(), false));
            // GallaVikSettings is parsed on the first resolve of the mapper, the provider or
            // either request filter, so a configuration error in it surfaces there.
            container.Register(Component.For<IGatewayMapper>().Named("gatewayMapper")
                .UsingFactoryMethod(() => new GatewayMapper(ServiceLocation.GetInstance<GallaVikSettings>()), false));
            container.Register(Component.For<IGallaVikProvider>().Named("gallaVikProvider")
                .UsingFactoryMethod(() => new GallaVikProvider(ServiceLocation.GetInstance<IGatewayMapper>()), false));
            // The two filters share one settings and mapper instance and differ only in the third
            // argument: true here, false for gallaVikNoPasswordRequestFilter. Both serve
            // IChoiceRequestFilter, so their names tell them apart.
            container.Register(Component.For<IChoiceRequestFilter>().Named("gallaVikRequestFilter")
                .UsingFactoryMethod(() => new GallaVikRequestFilter(ServiceLocation.GetInstance<GallaVikSettings>(), ServiceLocation.GetInstance<IGatewayMapper>(), true), false));
            container.Register(Component.For<IChoiceRequestFilter>().Named("gallaVikNoPasswordRequestFilter")
                .UsingFactoryMethod(() => new GallaVikRequestFilter(ServiceLocation.GetInstance<GallaVikSettings>(), ServiceLocation.GetInstance<IGatewayMapper>(), false), false));

            // Resolving the claims factory builds the protocol choices manager first, because the
            // token lifetime is read from its issuing token service at construction.
            container.Register(Component.For<IClaimsFactory>().Named("claimsFactory")
                .UsingFactoryMethod(() => new ClaimsFactory(ServiceLocation.GetInstance<IProtocolChoicesManager>().IssuingTokenService.TokenLifetime), false));
            // ImplementedBy lets Windsor construct PasswordDestroyTokenAction itself and fill its
            // constructor from the container, unlike the factory registrations above.
            container.Register(Component.For<IDestroyTokenAction>().Named("passwordDestroyTokenAction").ImplementedBy<PasswordDestroyTokenAction>());
        }

        /// <summary>
        /// Nothing runs after registration or at initialization; every component above is built
        /// lazily on first resolve.
        /// </summary>
        public void PostRegisterComponents()
        {
        }

        public void Initialize()
        {
        }
    }
}
