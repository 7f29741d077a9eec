using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.DeliveryServices.Security.Cryptography.Algorithm;

namespace Obrotro.Web.StoreProxy.Helpers
{
    /// <summary>
    /// Checks the launch of a resource through an app shortcut (a URL of the store naming the resource's title and
    /// the store's signature of it): the signature must be the title's; a launch from a trusted page (a trusted or
    /// gateway URL is the base of the referrer) goes ahead, another one is put to the user when the store prompts for
    /// untrusted shortcuts, and refused when it does not.
    /// </summary>
    public class AppShortcutLaunchValidator
    {
        private readonly Hmac hmac;
        private readonly List<Uri> trustedUrls;
        private readonly bool promptForUntrustedShortcuts;

        public AppShortcutLaunchValidator(Hmac hmac, List<Uri> trustedUrls, bool promptForUntrustedShortcuts)
        {
            this.hmac = hmac;
            this.trustedUrls = trustedUrls;
            this.promptForUntrustedShortcuts = promptForUntrustedShortcuts;
        }

        public AppShortcutLaunchValidationResult Validate(string title, string securityToken, Uri referrer)
        {
            if (securityToken != this.hmac.IntegrityProtect(title))
            {
                return AppShortcutLaunchValidationResult.Failure;
            }

            if (referrer != null && referrer.IsAbsoluteUri && this.trustedUrls.Any(url => url.IsBaseOf(referrer)))
            {
                return AppShortcutLaunchValidationResult.Success;
            }

            return this.promptForUntrustedShortcuts ? AppShortcutLaunchValidationResult.Prompt : AppShortcutLaunchValidationResult.Failure;
        }
    }

    public enum AppShortcutLaunchValidationResult
    {
        Success,
        Prompt,
        Failure
    }
}
