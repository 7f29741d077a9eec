namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    using System.Management.Automation;
    using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities;
    using Obrotro.ConfigurationLogging.Sdk.Diagnostics;
    using Obrotro.ConfigurationLogging.Sdk.Utility;
    using Obrotro.ConfigurationLogging.Shared;

    /// <summary>
    /// Enables the SetLogSite command.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "LogSite")]
    public class SetLogSiteCommand : LoggingCmdletBase
    {
        /// <summary>
        /// Null means State was not supplied, so the server is sent null and the current state
        /// stays as it is.
        /// </summary>
        private LoggingState? state = null;

        /// <summary>
        /// Sets the logging state to set the site to.
        /// </summary>
        [Parameter]
        public Shared.LoggingState State
        {
            set
            {
                this.state = value;
            }
        }

        /// <summary>
        /// Gets or sets the locale preference for new logs. This value will be used as the preferred 
        /// locale for new logs which do not specify an explicit value.
        /// </summary>
        /// <value>The preferred locale for new logs which do not specify an explicit value.</value>
        [Parameter]
        [ValidateSet("en", "de", "es", "fr", "ja", "zh-CN")]
        public string Locale { get; set; }

        /// <summary>
        /// Gets or sets whether the site should also be returned when performing SetLogSite.
        /// </summary>
        [Parameter]
        public SwitchParameter PassThru { get; set; }

        /// <summary>
        /// Processes the input of this command and returns a return record.
        /// </summary>
        /// <returns>A return record based upon the success of the call.</returns>
        protected override ReturnRecord Process()
        {
            // ensure user isn't setting state to NotSupported or to invalid state
            if (this.state.HasValue)
            {
                // NotSupported and Unknown are states the system reports, not states a user may
                // set, so they are rejected before any call to the server.
                if (this.state == LoggingState.NotSupported)
                {
                    this.ThrowTerminatingError(
                        SdkErrorRecord.CreateErrorRecord(
                            new PSArgumentException(
                                "Set-LogSite cannot set the configuration logging state to 'NotSupported'. The system is will automatically transition to this state if the logging feature is not supported by the licensing edition."),
                        ReturnCode.InvalidParameterCombination,
                        ErrorCategory.InvalidArgument,
                        null));
                }
                else if (this.state == Shared.LoggingState.Unknown)
                {
                    this.ThrowTerminatingError(
                        SdkErrorRecord.CreateErrorRecord(
                            new PSArgumentException(
                                "Set-LogSite cannot set the configuration logging state to 'Unknown'. This value represents an unrecognised logging state."),
                        ReturnCode.InvalidParameterCombination,
                        ErrorCategory.InvalidArgument,
                        null));
                }
            }
            
            // The state is sent as its enum name string, or null when it was not supplied.
            ReturnRecord returnValue = this.Proxy.SetSite(this.Locale, this.state.HasValue ? this.state.Value.ToString() : null, LoggingId);
            if (returnValue.IsSuccess && this.PassThru)
            {
                returnValue = this.Proxy.GetSite(out var site);
                if (returnValue.IsSuccess)
                {
                    this.WriteObject(SiteConverter.ContractToSdkObject(site));
                }
            }

            return returnValue;
        }
    }    
}
