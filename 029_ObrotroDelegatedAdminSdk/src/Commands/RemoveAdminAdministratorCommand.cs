namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System;
    using System.Management.Automation;

    /// <summary>
    /// The Remove-AdminAdministrator command.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "AdminAdministrator", DefaultParameterSetName = "ByInputObject")]
    public class RemoveAdminAdministratorCommand : RemoveCmdletBase
    {
        #region Behavior

        /// <summary>
        /// Gets or sets the objects of type Administrator to be deleted
        /// </summary>
        [Parameter(ParameterSetName = "ByInputObject", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public Administrator[] InputObject { get; set; }

        /// <summary>
        /// Gets or sets the sids of the Administrators to be deleted.
        /// </summary>
        [Parameter(ParameterSetName = "ById", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public string[] Sid { get; set; }

        /// <summary>
        /// Gets the Sids of the Administrators to be deleted to unify treatment for both ByInputObject and BySid.
        /// </summary>
        protected override Array IdPropertyInternal
        {
            get
            {
                // The sids are returned untyped, and RemoveCmdletBase turns each non-null entry
                // into a reference by UniqueId.
                return this.Sid;
            }
        }
        
        /// <summary>
        /// Gets or sets the names of the Administrators to be deleted.
        /// </summary>
        [Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        public string[] Name { get; set; }
        
        /// <summary>
        /// Gets the property to be used to SdkObjectReference's unified treatment
        /// </summary>
        protected override string[] NamePropertyInternal
        {
            get
            {
                // Names are matched by Name; null entries are skipped by RemoveCmdletBase.
                return this.Name;
            }
        }

        /// <summary>
        /// Register the proxy function
        /// </summary>
        protected override void RegisterWcfProxy()
        {
            // Removal happens once, in EndProcessing, after every pipeline record has been
            // collected.
            this.ProxyCall = this.Proxy.RemoveAdminAdministrator;
        }
    }
    #endregion

}
