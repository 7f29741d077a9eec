using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Base class for all cmdlets operating on a storefront address.
    /// </summary>
    public abstract class StorefrontAddressSetterCmdletBase : PSCmdlet
    {
        /// <summary>
        /// Creates a new instance of the StorefrontAddressSetterCmdletBase class.
        /// </summary>
        protected StorefrontAddressSetterCmdletBase()
        {
        }

        /// <summary>
        /// Gets and sets the display name of the address.
        /// </summary>
        [Parameter(Mandatory = true)]
        public string Name
        {
            get; set;
        }

        /// <summary>
        /// Gets and sets the URL of the storefront address.
        /// </summary>
        [Parameter(Mandatory = true)]
        public string Url
        {
            get; set;
        }

        /// <summary>
        /// Gets and sets whether the address is enabled.
        /// </summary>
        [Parameter(Mandatory = true)]
        public bool Enabled
        {
            get; set;
        }

        /// <summary>
        /// Gets and sets the description of the address.
        /// </summary>
        [Parameter(Mandatory = true)]
        public string Description
        {
            get; set;
        }

        /// <summary>
        /// Combines the storefront address details into a
        /// semicolon-separated storefront address specification.
        /// </summary>
        /// <returns>A storefront address specification.</returns>
        protected string CombineStorefrontSpecification()
        {
            return string.Join(";", new string[] {
                Name,
                Url,
                Enabled ? "On" : "Off",
                Description,
            });
        }

        /// <summary>
        /// Handles the first stage of executing the cmdlet.
        /// </summary>
        protected override void BeginProcessing()
        {
            // Every check runs before base.BeginProcessing, so a semicolon in any field stops the
            // cmdlet before any record is processed. Without these checks, a semicolon inside a
            // value would shift the later fields of the combined specification.
            if (Name.Contains(";"))
            {
                throw new System.ArgumentException("Semicolon is not permitted within the storefront address name.");
            }

            if (Url.Contains(";"))
            {
                throw new System.ArgumentException("Semicolon is not permitted within the storefront address URL.");
            }

            if (Description.Contains(";"))
            {
                throw new System.ArgumentException("Semicolon is not permitted within the storefront address description.");
            }

            base.BeginProcessing();
        }
    }
}
