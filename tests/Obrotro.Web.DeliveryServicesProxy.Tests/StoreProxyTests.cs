/*
 * Exercises the site's resource and session endpoints with a signed-in Browser, mostly by reading
 * JSON answers into the Json DTO types and following the URLs they contain. Alice and Carol each
 * return a newly signed-in browser. Resources, Subscription and LogonTicket wrap the requests and
 * parsing that the tests repeat. Because the fixture and its seeded data live for the whole class,
 * a test's changes are visible to the tests that run after it. The last test also runs a second
 * web site with a two-second token lifetime, to see how each endpoint answers once the sign-in has
 * expired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Obrotro.DeliveryServices.Tests;
using Obrotro.Web.JsonDataContract;
using Xunit;

namespace Obrotro.Web.DeliveryServicesProxy.Tests
{
    /// <summary>
    /// The store proxy's jobs (022) through the web site after a sign-in, against the stand-in's resources, sessions
    /// and app controller services; one test per job. Tests that change a user's subscriptions, desktop or sessions
    /// sign in as carol, the others as alice, whose seeded session is disconnected.
    /// </summary>
    public class StoreProxyTests : IClassFixture<WebSiteFixture>
    {
        /// <summary>
        /// The resource id of the one desktop, used in the AssignDesktop, PowerOff and
        /// GetLaunchStatus URLs.
        /// </summary>
        private const string Desktop = "Controller.Windows_0020Desktop";

        /// <summary>
        /// xUnit shares this one instance across the whole class, so state changed here persists
        /// into later tests.
        /// </summary>
        private readonly WebSiteFixture fixture;

        public StoreProxyTests(WebSiteFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ListSetsTheDeviceCookieAndPlacesTheVisibleResources()
        {
            using (Browser browser = this.Alice())
            {
                // List sets a NorsavanDeviceId cookie made of WR_ and twelve lowercase hex digits.
                // Launch files later show the same WR_ prefix as their ClientName.
                HttpResponseMessage list = browser.Send(HttpMethod.Post, "Resources/List");
                Assert.Contains(list.Headers.GetValues("Set-Cookie"), c => Regex.IsMatch(c, "^NorsavanDeviceId=WR_[0-9a-f]{12}; path=/; expires="));
                // Each resource is read as its name, a space and its position. Paint has no
                // position, so it ends in a bare space.
                Assert.Equal(
                    new[] { "Calculator 1", "Intranet 2", "Notepad 3", "Windows Desktop 4", "Paint " },
                    Resources(browser).Select(r => r.Name + " " + r.Position));

                // The positions were saved in the user's subscriptions; the detailed list shows them.
                JsonResourceDto notepad = Resources(browser, "ResourceDetails", "Detailed").Single(r => r.Name == "Notepad");
                // Properties are joined as name=values, with semicolons between properties and
                // commas between values. A single position property therefore reads
                // dazzle:position=3.
                Assert.Equal("dazzle:position=3", string.Join(";", notepad.SubscriptionProperties.Select(p => p.Name + "=" + string.Join(",", p.Values))));
                Assert.Equal("Resources/LaunchIca/Controller.Notepad.ica", notepad.LaunchUrl);
                Assert.Equal(".txt", notepad.FileTypes.Single().FileExtensions.Single());
            }
        }

        [Fact]
        public void IconAnswersTheAllowedSizes304OnIfModifiedSinceAnd400ForOthers()
        {
            using (Browser browser = this.Alice())
            {
                // The listed icon URL carries size=128. The later requests change only that
                // parameter.
                string icon = Resources(browser).Single(r => r.Name == "Notepad").IconUrl;
                HttpResponseMessage png = browser.Send(HttpMethod.Get, icon);
                byte[] bytes = png.Content.ReadAsByteArrayAsync().Result;

                Assert.Equal("image/png", png.Content.Headers.ContentType.MediaType);
                // In a PNG, bytes 16 to 19 hold the IHDR width as a big-endian 32-bit number.
                // Bytes 18 and 19 are its low 16 bits, so a width of 128 reads 0x00 0x80 there.
                Assert.Equal(128, (bytes[18] << 8) | bytes[19]);
                // Size 20 is refused with 400, while size 16 is accepted.
                Assert.Equal(HttpStatusCode.BadRequest, browser.Send(HttpMethod.Get, icon.Replace("size=128", "size=20")).StatusCode);
                HttpRequestMessage cached = browser.Request(HttpMethod.Get, icon.Replace("size=128", "size=16"));
                // An If-Modified-Since of the current time is enough to get 304 Not Modified.
                cached.Headers.IfModifiedSince = DateTimeOffset.UtcNow;
                Assert.Equal(HttpStatusCode.NotModified, browser.Send(cached).StatusCode);
            }
        }

        [Fact]
        public void GetLaunchStatusKeepsTheLaunchFileThatLaunchIcaServesOnce()
        {
            using (Browser browser = this.Alice())
            {
                JsonResourceDto notepad = Resources(browser).Single(r => r.Name == "Notepad");
                // GetLaunchStatus is posted with displayNameDesktopTitle set to Kept. The first
                // LaunchIca afterwards returns a launch file titled Kept.
                JsonLaunchStatusDto status = browser.Json<JsonLaunchStatusDto>(HttpMethod.Post, notepad.LaunchStatusUrl, "displayNameDesktopTitle", "Kept");
                HttpResponseMessage kept = browser.Send(HttpMethod.Get, notepad.LaunchUrl);

                Assert.Equal("success", status.Status);
                Assert.Equal("application/x-ica", kept.Content.Headers.ContentType.MediaType);
                string launchFile = kept.Content.ReadAsStringAsync().Result;
                Assert.Contains("Address=XA-01\nInitialProgram=#Notepad\nTitle=Kept\nClientName=WR_", launchFile);
                // A second LaunchIca no longer gets the kept file: it gets a new one with the
                // resource's own title. The kept file is therefore served only once.
                Assert.Contains("Title=Notepad\n", browser.Body(HttpMethod.Get, notepad.LaunchUrl));
            }
        }

        [Fact]
        public void PreLaunchGetsTheTicketedUrlThatLaunchSaasRedirectsTo()
        {
            using (Browser browser = this.Alice())
            {
                JsonResourceDto intranet = Resources(browser).Single(r => r.Name == "Intranet");
                // Before PreLaunch, the LaunchSaas URL answers 404. The PreLaunch reply supplies
                // the URL to fetch instead.
                Assert.Equal(HttpStatusCode.NotFound, browser.Send(HttpMethod.Get, "Resources/LaunchSaas/Controller.Intranet").StatusCode);
                JsonPrelaunchStatusDto prelaunch = browser.Json<JsonPrelaunchStatusDto>(HttpMethod.Post, intranet.PreLaunchUrl);

                Assert.Equal("success", prelaunch.Status);
                // The page redirects by script to the app's address, with a ticket of 32 uppercase
                // hex digits.
                Assert.Matches("window.location = \"https://intranet.obrotro.test/home\\?ticket=[0-9A-F]{32}\"", browser.Body(HttpMethod.Get, prelaunch.Url));
            }
        }

        [Fact]
        public void AssignDesktopGivesAMachineThatPowerOffStopsAndALaunchStartsAgain()
        {
            using (Browser browser = this.Carol())
            {
                // Before assignment, the desktop resource has no PowerOffUrl.
                Assert.Null(Resources(browser).Single(r => r.IsDesktop).PowerOffUrl);
                JsonAssignDesktopStatusDto assigned = browser.Json<JsonAssignDesktopStatusDto>(HttpMethod.Post, "Resources/AssignDesktop/" + Desktop);

                Assert.Equal("success AssignOnFirstUse", assigned.Status + " " + assigned.AssignmentType);
                // Either WS-01 or WS-02 is accepted as the assigned host.
                Assert.Matches("^WS-0[12]$", assigned.HostName);
                Assert.Equal("success", browser.Json<JsonPowerOffStatusDto>(HttpMethod.Post, "Resources/PowerOff/" + Desktop).Status);
                JsonPowerOffStatusDto again = browser.Json<JsonPowerOffStatusDto>(HttpMethod.Post, "Resources/PowerOff/" + Desktop);
                Assert.Equal("failure MachineAlreadyOff", again.Status + " " + again.ErrorId);
                JsonLaunchStatusDto starting = browser.Json<JsonLaunchStatusDto>(HttpMethod.Post, "Resources/GetLaunchStatus/" + Desktop);
                // While the powered-off machine starts, the first status is retry with a poll
                // timeout of 1. The next call succeeds.
                Assert.Equal("retry 1", starting.Status + " " + starting.PollTimeout);
                Assert.Equal("success", browser.Json<JsonLaunchStatusDto>(HttpMethod.Post, "Resources/GetLaunchStatus/" + Desktop).Status);
                // The launch file addresses the same host that AssignDesktop returned.
                Assert.Contains("Address=" + assigned.HostName + "\n", browser.Body(HttpMethod.Get, "Resources/LaunchIca/" + Desktop + ".ica"));
            }
        }

        [Fact]
        public void SubscriptionSubscribesUnsubscribesAndUpdatesTheUsersSubscription()
        {
            using (Browser browser = this.Carol())
            {
                Resources(browser);
                Assert.Equal("success", Subscription(browser, "Controller.Paint", "operation", "subscribe"));
                Assert.Equal("failure", Subscription(browser, "Controller.Calculator", "operation", "unsubscribe"));
                // An update with the colour field repeated stores one property whose values are
                // blue and green, in that order.
                Assert.Equal("success", Subscription(browser, "Controller.Notepad", "operation", "update", "colour", "blue", "colour", "green"));
                // An unknown operation such as remove is refused with 400. By contrast, the
                // refused unsubscribe above came back as a failure status in the JSON body.
                Assert.Equal(HttpStatusCode.BadRequest, browser.Send(HttpMethod.Post, "Resources/Subscription/Controller.Notepad", "operation", "remove").StatusCode);

                List<JsonResourceDto> resources = Resources(browser, "ResourceDetails", "Detailed");
                // Once subscribed, Paint takes position 5, after the four resources that were
                // already placed.
                Assert.Equal("subscribed 5", resources.Where(r => r.Name == "Paint").Select(r => r.SubscriptionStatus + " " + r.Position).Single());
                Assert.Equal("blue,green", string.Join(",", resources.Single(r => r.Name == "Notepad").SubscriptionProperties.Single(p => p.Name == "colour").Values));
                Assert.Equal("success", Subscription(browser, "Controller.Paint", "operation", "unsubscribe"));
                Assert.Equal("unsubscribed", Resources(browser).Single(r => r.Name == "Paint").SubscriptionStatus);
            }
        }

        [Fact]
        public void ValidateAppShortcutLaunchChecksTheSignatureAndTheReferrer()
        {
            using (Browser browser = this.Alice())
            {
                string shortcut = Resources(browser, "ResourceDetails", "Detailed").Single(r => r.Name == "Notepad").ShortcutUrl;
                // The signature is the last path segment of the shortcut URL, URL-unescaped.
                string signature = Uri.UnescapeDataString(shortcut.Substring(shortcut.LastIndexOf('/') + 1));
                Func<string, string, string> validate = (token, referrer) => browser.Json<JsonValidateAppShortcutStatusDto>(
                    HttpMethod.Post, "Resources/ValidateAppShortcutLaunch/Controller.Notepad", "securityToken", token, "referrerUrl", referrer).Status;

                Assert.StartsWith(this.fixture.Site.BaseUrl + "#/launch/Notepad/", shortcut);
                // A valid signature with the portal referrer succeeds. The same signature with
                // another referrer gives prompt, and with its first character removed it gives
                // failure.
                Assert.Equal("success", validate(signature, "https://portal.obrotro.test/apps"));
                Assert.Equal("prompt", validate(signature, "https://elsewhere.test/"));
                Assert.Equal("failure", validate(signature.Substring(1), "https://portal.obrotro.test/apps"));
            }
        }

        [Fact]
        public void SessionsListAvailableThenGetLaunchStatusAndLaunchIcaReconnect()
        {
            using (Browser browser = this.Alice())
            {
                // With excludeActive set to true, only alice's seeded disconnected Calculator
                // session is listed.
                JsonSessionDto calculator = browser.Json<List<JsonSessionDto>>(HttpMethod.Post, "Sessions/ListAvailable", "excludeActive", "true").Single();
                Assert.Equal("Calculator Obrotro", calculator.initialapp + " " + calculator.publishername);
                // The launch URL is derived from the status URL by replacing GetLaunchStatus with
                // LaunchIca and adding .ica. For example, …/GetLaunchStatus/x gives
                // …/LaunchIca/x.ica.
                Assert.Equal(calculator.launchstatusurl.Replace("GetLaunchStatus", "LaunchIca") + ".ica", calculator.launchurl);

                Assert.Equal("success", browser.Json<JsonLaunchStatusDto>(HttpMethod.Post, calculator.launchstatusurl).Status);
                HttpResponseMessage kept = browser.Send(HttpMethod.Get, calculator.launchurl);
                Assert.Equal("application/x-ica", kept.Content.Headers.ContentType.MediaType);
                string reconnected = browser.Body(HttpMethod.Get, calculator.launchurl);
                // The kept file and the one built by the second fetch carry different LogonTicket
                // values.
                Assert.NotEqual(LogonTicket(kept.Content.ReadAsStringAsync().Result), LogonTicket(reconnected));
                Assert.Contains("InitialProgram=#Calculator\n", reconnected);
                // After the reconnect the session is active, so the list that excludes active
                // sessions is empty.
                Assert.Empty(browser.Json<List<JsonSessionDto>>(HttpMethod.Post, "Sessions/ListAvailable", "excludeActive", "true"));
            }
        }

        [Fact]
        public void SessionsDisconnectThenLogoffTheSessionsThisBrowserLaunched()
        {
            using (Browser browser = this.Carol())
            {
                // Launching Notepad gives carol a session that counts as active: it appears with
                // excludeActive set to false but not with it set to true.
                Assert.Equal("success", browser.Json<JsonLaunchStatusDto>(HttpMethod.Post, Resources(browser).Single(r => r.Name == "Notepad").LaunchStatusUrl).Status);
                Func<string, string[]> available = excludeActive => browser.Json<List<JsonSessionDto>>(HttpMethod.Post, "Sessions/ListAvailable", "excludeActive", excludeActive)
                    .Select(s => s.initialapp).ToArray();
                Assert.Contains("Notepad", available("false"));
                Assert.DoesNotContain("Notepad", available("true"));

                // Disconnect is called with GET and Logoff with POST. After the disconnect,
                // Notepad appears among the non-active sessions; after the logoff, it appears in
                // neither list.
                Assert.Equal("success", browser.Json<JsonSessionResultDto>(HttpMethod.Get, "Sessions/Disconnect").status);
                Assert.Contains("Notepad", available("true"));
                Assert.Equal("success", browser.Json<JsonSessionResultDto>(HttpMethod.Post, "Sessions/Logoff").status);
                Assert.DoesNotContain("Notepad", available("false"));
            }
        }

        [Fact]
        public void WithoutSignInOrWithAnExpiredTokenEachJobAnswersWithAChallenge()
        {
            // These jobs are checked twice: first without a sign-in, then with an expired token.
            string[] jobs =
            {
                "Resources/List", "Resources/GetLaunchStatus/Controller.Notepad", "Resources/PreLaunch/Controller.Intranet", "Resources/PowerOff/" + Desktop,
                "Resources/AssignDesktop/" + Desktop, "Resources/Subscription/Controller.Paint?operation=subscribe", "Resources/ValidateAppShortcutLaunch/Controller.Notepad",
                "Sessions/ListAvailable", "Sessions/Disconnect", "Sessions/Logoff",
            };
            using (var browser = new Browser(this.fixture.Site))
            {
                browser.StartSession();
                // Without a sign-in, every job answers 401, as do the launch, icon and session
                // status URLs with ids such as x.
                Assert.All(jobs.Concat(new[] { "Resources/LaunchIca/Controller.Notepad.ica", "Resources/Icon/x?size=16", "Sessions/GetLaunchStatus/x" }), job =>
                    Assert.Equal(HttpStatusCode.Unauthorized, browser.Send(HttpMethod.Post, job).StatusCode));
            }

            // Signed in, but the primary token has expired: the store refuses it, and the site tells the browser to sign in.
            using (SiteHost site = WebSiteFixture.ServeWebSite(this.fixture.DeliveryServicesPort, true, config => config.Replace("tokenLifetime=\"08:00:00\"", "tokenLifetime=\"00:00:02\"")))
            using (Browser browser = new Browser(site).SignIn("CORP\\alice", "Alice-Pass1"))
            {
                // Waits 2.5 seconds so that the two-second token lifetime set in this site's
                // config has passed.
                Thread.Sleep(2500);
                IEnumerable<string> challenges = jobs.Select(job => browser.Send(HttpMethod.Post, job)).Select(r => r.StatusCode + " " + r.Headers.WwwAuthenticate);
                // Only the first request's challenge carries reason="expired". Every later job
                // gets the challenge without a reason.
                Assert.Equal(
                    new[] { "Unauthorized ObrotroAuth reason=\"expired\", locations=\"Authentication/GetAuthMethods\"" }
                        .Concat(jobs.Skip(1).Select(job => "Unauthorized ObrotroAuth locations=\"Authentication/GetAuthMethods\"")),
                    challenges);
            }
        }

        /// <summary>
        /// Posts to Resources/List with any extra form fields, such as ResourceDetails=Detailed,
        /// and returns the parsed resources.
        /// </summary>
        private static List<JsonResourceDto> Resources(Browser browser, params string[] form)
        {
            return browser.Json<JsonEnumerationDto>(HttpMethod.Post, "Resources/List", form).Resources;
        }

        /// <summary>
        /// Posts a subscription form for one resource id and returns the status from the JSON
        /// answer.
        /// </summary>
        private static string Subscription(Browser browser, string id, params string[] form)
        {
            return browser.Json<JsonSubscriptionStatusDto>(HttpMethod.Post, "Resources/Subscription/" + id, form).Status;
        }

        /// <summary>
        /// Returns the word characters after LogonTicket=, or an empty string when the file has no
        /// such line.
        /// </summary>
        private static string LogonTicket(string launchFile)
        {
            return Regex.Match(launchFile, "LogonTicket=(\\w+)").Groups[1].Value;
        }

        /// <summary>
        /// Signs alice in on a new browser for the shared site. The caller disposes it.
        /// </summary>
        private Browser Alice()
        {
            return new Browser(this.fixture.Site).SignIn("CORP\\alice", "Alice-Pass1");
        }

        /// <summary>
        /// Signs carol in on a new browser. Tests that change subscriptions, desktops or sessions
        /// use this one.
        /// </summary>
        private Browser Carol()
        {
            return new Browser(this.fixture.Site).SignIn("CORP\\carol", "Carol-Pass3");
        }
    }
}
