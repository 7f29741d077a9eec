namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;
        
    
    /// <summary>
    /// <para>Remove metadata from a PowerTimeScheme.</para>
    /// <para>Allows removal of key/value pairs.  If the key is not present no action will be taken.</para>
    /// <code>$a = New-BrokerPowerTimeScheme -Name PTS01</code>
    /// <code>Set-BrokerPowerTimeSchemeMetadata -InputObject $a -Name Color -Value Red</code>
    /// <code>Remove-BrokerPowerTimeSchemeMetadata -InputObject $a -Name Color</code>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [CmdletAttribute(VerbsCommon.Remove, "BrokerPowerTimeSchemeMetadata", DefaultParameterSetName = "ByUid")]
    public class RemoveBrokerPowerTimeSchemeMetadataCommand : LoggingCmdletBase
    {
        /// <summary>
        /// <para type="description">The PowerTimeScheme to apply metadata changes to.</para>
        /// </summary>
        [ParameterAttribute(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
        public PowerTimeScheme[] InputObject
        {
            get;
            set;
        }
        
        private string valueMetadataName;
        /// <summary>
        /// <para type="description">The name of the value to create or update.</para>
        /// </summary>
        [ParameterAttribute(Mandatory=true)]
        
        public string Name
        {
            get
            {
                return this.valueMetadataName;
            }
            set
            {
                valueMetadataName = value;
            }
        }
    
        
        public RemoveBrokerPowerTimeSchemeMetadataCommand() : 
                base()
        {
        }
        
        /// <summary>
        /// <para>
        /// When overridden in a derived class, performs execution of the command.
        /// </para>
        /// </summary>
        protected override void DoProcessRecord()
        {
            this.CallProxy(null);
        }
        
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord returnRecord = ReturnRecord.Success;
                
                int callCount;
                List<int> powerTimeSchemeIds = new List<int>();
                List<string> powerTimeSchemeNames = new List<string>();
                if (InputObject != null)
                {
                    foreach (PowerTimeScheme powerTimeScheme in InputObject)
                    {
                        if (powerTimeScheme.Uid != 0)
                        {
                            powerTimeSchemeIds.Add(powerTimeScheme.Uid);
                        }
                        else
                        {
                            powerTimeSchemeNames.Add(powerTimeScheme.Name);
                        }
                    }
                }
                foreach (var powerTimeSchemeName in powerTimeSchemeNames)
                {
                    returnRecord = proxy.RemoveChbPowerTimeSchemeMetadataByName(out callCount, SnapIn.Version, valueMetadataName, powerTimeSchemeName, LoggingId);
                    if (!returnRecord.IsSuccess)
                    {
                        break;
                    }
                }
                if (returnRecord.IsSuccess && powerTimeSchemeIds.Count > 0)
                {
                    returnRecord = proxy.RemoveChbPowerTimeSchemeMetadataByUniqueId(out callCount, SnapIn.Version, valueMetadataName, powerTimeSchemeIds.ToArray(), LoggingId);
                }
                if (!returnRecord.IsSuccess)
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnRecord));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception exception)
            {
                PerformErrorAction(SdkErrorRecordForException(exception));
            }
        }
    }
}
