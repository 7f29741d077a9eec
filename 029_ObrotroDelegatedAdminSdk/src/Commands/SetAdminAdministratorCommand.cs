namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    using System;
    using System.Management.Automation;
    using Obrotro.DelegatedAdmin.Sdk.Cmdlets;

    /// <summary>
    /// The Set-AdminAdministrator command.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "AdminAdministrator", DefaultParameterSetName = "ByInputObject")]
    [OutputType(typeof(Administrator))]
	public class SetAdminAdministratorCommand : SetCmdletBase<Administrator>
    {
        #region Behavior

        /// <summary>
        /// Gets or sets the objects of type Administrator to be modified
        /// </summary>
        [Parameter(ParameterSetName = "ByInputObject", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public Administrator[] InputObject { get; set; }

        /// <summary>
        /// Gets or sets the sids of objects of type Administrator to be modified 
        /// </summary>
        [Parameter(ParameterSetName = "ById", Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public string[] Sid { get; set; }

        /// <summary>
        /// Gets the property to be used to SdkObjectReference's unified treatment
        /// </summary>
        protected override Array IdPropertyInternal
        {
            get
            {
                // Each non-null sid becomes a reference by UniqueId in SetCmdletBase.Process.
                return this.Sid;
            }
        }

        /// <summary>
        /// Gets or sets the Administrator name.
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
                return this.Name;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SetAdminAdministratorCommand"/> is enabled.
        /// </summary>
        [Parameter(Mandatory = false)]
        [FilterParameter]
        public bool Enabled { get; set; }

        /// <summary>
        /// Register the proxy function
        /// </summary>
        protected override void RegisterWcfProxy()
        {
            // The same Enabled value is applied to every collected target in one call made in
            // EndProcessing.
            this.ProxyCall = this.Proxy.SetAdminAdministrator;
        }
    }
    #endregion

}
