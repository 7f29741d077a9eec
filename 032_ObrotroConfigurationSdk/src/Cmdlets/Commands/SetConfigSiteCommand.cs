namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    using System;
    using System.Linq;
    using System.Management.Automation;

    using Obrotro.Configuration.Sdk.Utility;

    [Cmdlet(VerbsCommon.Set, "ConfigSite")]
    [OutputTypeAttribute(typeof(Site))]
    public class SetConfigSiteCommand : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets the SiteName.
        /// </summary>
        [ValidateCharacters(@"\/;:#.*?=<>|[]()""'")]
        [ValidateNotNullOrEmpty]
        [Parameter]
        [ValidateLength(1, 64)]
        public string SiteName { get; set; }

        /// <summary>
        /// Gets or sets the ProductCode.
        /// </summary>
        [ValidateLength(1, 64)]
        [Parameter]
        public string ProductCode { get; set; }

        /// <summary>
        /// Gets or sets the ProductEdition.
        /// </summary>
        [ValidateLength(1, 64)]
        [Parameter]
        public string ProductEdition { get; set; }

        /// <summary>
        /// Gets or sets the ProductVersion.
        /// </summary>
        [Parameter]
        [ValidateLength(1, 64)]
        public string ProductVersion { get; set; }

        /// <summary>
        /// Gets or sets the LicensingModel.
        /// </summary>
        [Parameter]
        [ValidateLength(1, 64)]
        public string LicensingModel { get; set; }

        /// <summary>
        /// Gets or sets the LicenseServerName.
        /// </summary>
        [ValidateLength(1, 255)]
        [Parameter]
        public string LicenseServerName { get; set; }

        /// <summary>
        /// Gets or sets the LicenseServerPort.
        /// </summary>
        [Parameter]
        public int LicenseServerPort { get; set; }

        /// <summary>
        /// Gets or sets the LoggingId.
        /// </summary>
        [Parameter]
        public Guid? LoggingId { get; set; }

        /// <summary>
        /// Create a site using the specified parameters.
        /// </summary>
        /// <returns>The <see cref="ReturnRecord"/>.</returns>
        protected override ReturnRecord Process()
        {
            // Only bound parameters whose names match a Site property are sent, so unset
            // parameters are left unchanged and LoggingId is excluded.
            var sitePropertyNames = typeof(Site).GetProperties().Select(pi => pi.Name).ToList();
            // BoundParameters holds only parameters the user actually supplied, so
            // LicenseServerPort is sent only when given, never as a default 0.
            var setParameters = this.MyInvocation.BoundParameters
                .Where(pair => sitePropertyNames.Contains(pair.Key))
                .ToDictionary(pair => pair.Key, pair => pair.Value);
            Site site;
            // The server applies the partial set of changes and returns the resulting site.
            ReturnRecord siteResult = this.Proxy.SetSite(out site, setParameters, this.LoggingId);
            if (siteResult.IsSuccess)
            {
                // Wrote out the site if there is no error.
                this.WriteObject(site);
            }

            return siteResult;
        }
    }
}
