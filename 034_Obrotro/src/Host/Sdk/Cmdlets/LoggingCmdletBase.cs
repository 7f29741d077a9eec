using System;
using System.Management.Automation;

namespace Obrotro.Host.Sdk.Cmdlets
{
    /// <summary>
    /// Base class for cmdlets that generate log output.
    /// </summary>
    public abstract class LoggingCmdletBase : WcfCmdletBase
    {
        // The parameter sets of the object metadata cmdlets: the object by uid, name or piped object,
        // each with a Name/Value pair or a Map.
        protected const string ByIdParameterSetName = "ById", ByIdMapParameterSetName = "ByIdMap", ByNameParameterSetName = "ByName",
            ByNameMapParameterSetName = "ByNameMap", ByInputObjectParameterSetName = "ByInputObject",
            ByInputObjectMapParameterSetName = "ByInputObjectMap", DefaultParameterSetName = ByIdParameterSetName;

        /// <summary>
        /// The ID of the log entry from which this call was raised on the client side
        /// </summary>
        [Parameter]
        public Guid? LoggingId { get; set; }
    }
}
