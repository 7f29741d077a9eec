/*
 * Exercises the web framework's pieces in process, without a server: route mapping from routing
 * settings, the phased run of startup modules, service location through the Windsor-backed
 * locator, Accept header parsing and the CRC32 helper. The routing and content-type tests hand in
 * FakeContext and FakeRequest objects, which supply only an app-relative path, an empty PathInfo
 * and an optional Accept header. The startup tests give every RecordingModule one shared list, so
 * the order in which the phases ran across all modules can be compared in one assertion. The
 * service location test initializes a static locator and registers into its container, so that
 * state is not scoped to a single test.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Web;
using System.Web.Routing;
using Castle.MicroKernel;
using Castle.MicroKernel.Registration;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Framework.FeatureToggle;
using Obrotro.DeliveryServices.Mvc;
using Obrotro.DeliveryServices.Mvc.Utilities;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.DeliveryServices.Web.Route;
using Obrotro.DeliveryServices.Web.Route.Configuration;
using Obrotro.DeliveryServices.WindsorServiceLocator;
using Xunit;

namespace Obrotro.DeliveryServices.WebApplication.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void RoutesMapUrlsToTheirDefaultControllerAndAction()
        {
            var routes = new RouteCollection();
            // The discovery route comes before the default one, whose "{controller}/{action}"
            // pattern would also match "discovery" and give the controller "discovery" with action
            // "Index".
            RouteHelper.MapRoutes(routes, new RoutingSettings(new[]
            {
                new RouteSetting("discovery", "discovery", new Dictionary<string, string> { { "controller", "DiscoveryDocument" }, { "action", "GetDiscoveryDocument" } }),
                new RouteSetting("default", "{controller}/{action}", new Dictionary<string, string> { { "action", "Index" } }),
            }));

            RouteData discovery = routes.GetRouteData(new FakeContext("~/discovery", null));
            Assert.Equal("DiscoveryDocument", discovery.Values["controller"]);
            Assert.Equal("GetDiscoveryDocument", discovery.Values["action"]);

            // "~/Home" fills only {controller}, so the action comes from the route default,
            // "Index".
            RouteData other = routes.GetRouteData(new FakeContext("~/Home", null));
            Assert.Equal("Home", other.Values["controller"]);
            Assert.Equal("Index", other.Values["action"]);
            // Three segments fit neither pattern, so GetRouteData answers null instead of
            // throwing.
            Assert.Null(routes.GetRouteData(new FakeContext("~/a/b/c", null)));
        }

        [Fact]
        public void StartupModulesRunEachPhaseForAllModulesBeforeTheNext()
        {
            var calls = new List<string>();
            var modules = new IStartupModule[] { new RecordingModule("a", calls), new RecordingModule("b", calls) };

            // The expected list below shows phase-major order: every module finishes one phase
            // before any module starts the next.
            StartupModulesHelper.RunStartupModules(modules);
            // Initialize gets null, yet both modules still record "Initialize", so the helper
            // calls the modules handed to the earlier RunStartupModules call.
            StartupModulesHelper.Initialize(null);

            // Two modules times four phases gives these eight records, grouped by phase.
            Assert.Equal(new[] { "a.Pre", "b.Pre", "a.Register", "b.Register", "a.Post", "b.Post", "a.Initialize", "b.Initialize" }, calls);
        }

        [Fact]
        public void FailingStartupModuleStopsTheStartWithStartupModuleException()
        {
            var calls = new List<string>();
            var modules = new IStartupModule[] { new RecordingModule("a", calls) { FailIn = "Register" }, new RecordingModule("b", calls) };

            // The module's InvalidOperationException does not escape as is; it comes back wrapped
            // in a StartupModuleException.
            var ex = Assert.Throws<StartupModuleException>(() => StartupModulesHelper.RunStartupModules(modules));

            Assert.IsType<InvalidOperationException>(ex.InnerException);
            // The message names the interface method whose phase failed, not just the module.
            Assert.Contains("RegisterComponents", ex.Message);
            // Both Pre calls had already run; once a.Register throws, b.Register and every later
            // phase are skipped.
            Assert.Equal(new[] { "a.Pre", "b.Pre", "a.Register" }, calls);
        }

        [Fact]
        public void ServiceLocationFindsComponentsByTypeAndByName()
        {
            // Sets up the static locator that ServiceLocation reads, and the container
            // registrations below go into it.
            WindsorServiceLocatorInitializer.Initialize();
            var container = WindsorServiceLocatorInitializer.Locator.Container;
            // Two named registrations of one service: "first" is a fixed instance, "second" is
            // built by a factory method on request.
            container.Register(Component.For<IFeatureToggleState>().Named("first").Instance(new NullFeatureToggleState()));
            container.Register(Component.For<IFeatureToggleState>().Named("second").UsingFactoryMethod(() => new FeatureToggleState()));

            Assert.IsType<FeatureToggleState>(ServiceLocation.GetInstance<IFeatureToggleState>("second"));
            // An unnamed request is answered by the first registration, "first", which holds the
            // NullFeatureToggleState.
            Assert.IsType<NullFeatureToggleState>(ServiceLocation.GetInstance<IFeatureToggleState>());
            // Both registrations are returned; the cast to ICollection is needed to read Count, so
            // the result must implement that interface.
            Assert.Equal(2, ((ICollection<IFeatureToggleState>)ServiceLocation.GetAllInstances<IFeatureToggleState>()).Count);
            // An unknown name or an unregistered type gives null from the OrDefault variants,
            // while GetInstance throws Windsor's ComponentNotFoundException.
            Assert.Null(ServiceLocation.GetInstanceOrDefault<IFeatureToggleState>("third"));
            Assert.Null(ServiceLocation.GetInstanceOrDefault<RoutingSettings>());
            Assert.Throws<ComponentNotFoundException>(() => ServiceLocation.GetInstance<RoutingSettings>());
        }

        [Fact]
        public void AcceptHeaderListsMediaTypesWithoutParameters()
        {
            // The header mixes q parameters, a space before ";" and a wildcard, to check that each
            // entry is cut down to its bare media type.
            var helper = new ContentTypeHelper(new FakeContext("~/", "text/xml;q=0.5, application/vnd.obrotro.discovery+xml ;q=1, */*").Request);

            Assert.Contains("application/vnd.obrotro.discovery+xml", helper.AcceptableContentTypes);
            Assert.Contains("text/xml", helper.AcceptableContentTypes);
            // Only media types named in the header are listed, not other types the application
            // knows but the client did not ask for.
            Assert.DoesNotContain("application/vnd.obrotro.receiver.configure", helper.AcceptableContentTypes);
        }

        [Fact]
        public void Crc32OfTheCheckStringIsTheStandardValue()
        {
            // "123456789" is the usual CRC-32 check input, and 3421780262 is the standard check
            // value written as a decimal string.
            Assert.Equal("3421780262", CRC32Calculator.GetCRC32Hash("123456789"));
        }

        /// <summary>
        /// Startup module that writes "name.Phase" to the shared list on each phase call and throws
        /// InvalidOperationException in the phase named by FailIn.
        /// </summary>
        private sealed class RecordingModule : IStartupModule
        {
            private readonly string name;
            private readonly List<string> calls;

            public RecordingModule(string name, List<string> calls)
            {
                this.name = name;
                this.calls = calls;
            }

            /// <summary>
            /// Left null unless set, so no phase matches and nothing throws.
            /// </summary>
            public string FailIn { get; set; }

            public void PreRegisterComponents() { this.Record("Pre"); }

            public void RegisterComponents() { this.Record("Register"); }

            public void PostRegisterComponents() { this.Record("Post"); }

            public void Initialize() { this.Record("Initialize"); }

            private void Record(string phase)
            {
                // The record is added before the throw, which is why a failing phase still shows
                // up in the list, as "a.Register" does.
                this.calls.Add(this.name + "." + phase);
                if (phase == this.FailIn)
                {
                    throw new InvalidOperationException(phase + " failed");
                }
            }
        }

        /// <summary>
        /// Minimal HttpContextBase that overrides only Request; any other member falls back to the
        /// base class.
        /// </summary>
        private sealed class FakeContext : HttpContextBase
        {
            private readonly HttpRequestBase request;

            public FakeContext(string path, string accept)
            {
                this.request = new FakeRequest(path, accept);
            }

            public override HttpRequestBase Request
            {
                get { return this.request; }
            }
        }

        /// <summary>
        /// Route matching reads AppRelativeCurrentExecutionFilePath and PathInfo, so both are
        /// overridden; paths passed in start with "~/".
        /// </summary>
        private sealed class FakeRequest : HttpRequestBase
        {
            private readonly string path;
            private readonly NameValueCollection headers = new NameValueCollection();

            public FakeRequest(string path, string accept)
            {
                this.path = path;
                // A null accept leaves the Accept header out altogether rather than setting it to
                // an empty value.
                if (accept != null)
                {
                    this.headers["Accept"] = accept;
                }
            }

            public override string AppRelativeCurrentExecutionFilePath
            {
                get { return this.path; }
            }

            public override string PathInfo
            {
                get { return string.Empty; }
            }

            public override NameValueCollection Headers
            {
                get { return this.headers; }
            }

            /// <summary>
            /// Always reports no content type, and any value set is dropped.
            /// </summary>
            public override string ContentType
            {
                get { return null; }
                set { }
            }
        }
    }
}
