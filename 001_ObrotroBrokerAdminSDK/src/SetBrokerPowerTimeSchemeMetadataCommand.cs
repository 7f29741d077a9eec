namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;
        
    
    /// <summary>
    /// <para>Add or update metadata.</para>
    /// <para>Allows storing and reading of additional data via the Broker.</para>
    /// <code>$a = New-BrokerPowerTimeScheme -Name PTS01</code>
    /// <code>Set-BrokerPowerTimeSchemeMetadata -InputObject $a -Name Color -Value Red</code>
    /// <code>$name=Color</code>
    /// <code>$value=Green</code>
    /// <code>Set-BrokerPowerTimeSchemeMetadata -InputObject $a -Name $name -Value $value</code>
    /// <code>$map = @{Color=Blue;Comment=Example}</code>
    /// <code>Set-BrokerPowerTimeSchemeMetadata -InputObject $a -Map $map</code>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [CmdletAttribute(VerbsCommon.Set, "BrokerPowerTimeSchemeMetadata", DefaultParameterSetName = "ByUid")]
    [OutputTypeAttribute(typeof(PowerTimeScheme))]
    public class SetBrokerPowerTimeSchemeMetadataCommand : LoggingCmdletBase
    {
        /// <summary>
        /// <para type="description">The UID of the PowerTimeScheme to apply metadata changes to.</para>
        /// </summary>
        [ParameterAttribute(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
        [ParameterAttribute(ParameterSetName="ByUidProperty", Mandatory=true, Position=1, ValueFromPipelineByPropertyName=true)]
        [ParameterAttribute(ParameterSetName="ByUidMap", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=true)]
        public int PowerTimeSchemeId
        {
            get;
            set;
        }
        
        /// <summary>
        /// <para type="description">The PowerTimeScheme to apply metadata changes to.</para>
        /// </summary>
        [ParameterAttribute(ParameterSetName="ByInputObject", Mandatory=true, Position=1, ValueFromPipeline=true)]
        [ParameterAttribute(ParameterSetName="ByInputObjectMap", Mandatory=true, Position=1, ValueFromPipeline=true)]
        public PowerTimeScheme[] InputObject
        {
            get;
            set;
        }
        
        /// <summary>
        /// <para type="description">The name of the PowerTimeScheme to apply metadata changes to.</para>
        /// </summary>
        [ParameterAttribute(ParameterSetName="ByName", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=true)]
        [ParameterAttribute(ParameterSetName="ByNameMap", Mandatory=true, Position=1, ValueFromPipeline=true, ValueFromPipelineByPropertyName=true)]
        public string PowerTimeSchemeName
        {
            get;
            set;
        }
        
        
        /// <summary>
        /// <para type="description">Determines whether the cmdlet actually sets any metadata.  When this property is set to $true, the cmdlet will act as if it were setting the metadata to its current value; when this property is $false, the cmdlet will actually set the metadata.  When this property is $true the cmdlet will output the same objects it would if it was actually setting the metadata.</para>
        /// </summary>
        [ParameterAttribute(Mandatory=false)]
        public SwitchParameter PassThru
        {
            get;
            set;
        }
        
        /// <summary>
        /// <para type="description">The name of the value to create or update.</para>
        /// </summary>
        [ParameterAttribute(ParameterSetName="ByInputObject", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [ParameterAttribute(ParameterSetName="ByName", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [ParameterAttribute(ParameterSetName="ByUid", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [ParameterAttribute(ParameterSetName="ByUidProperty", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"\'`")]
        [ValidateLength(0, 64)]
        
        public string Name
        {
            get;
            set;
        }
        
        /// <summary>
        /// <para type="description">The value to store.</para>
        /// </summary>
        [ParameterAttribute(ParameterSetName="ByInputObject", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [ParameterAttribute(ParameterSetName="ByName", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [ParameterAttribute(ParameterSetName="ByUid", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [ParameterAttribute(ParameterSetName="ByUidProperty", Mandatory=true, ValueFromPipelineByPropertyName=true)]
        [ValidateLength(0, 1000)]
        
        public string Value
        {
            get;
            set;
        }
        
        /// <summary>
        /// <para type="description">A hashtable containing \- key:  Name, value:  Value.</para>
        /// </summary>
        [ParameterAttribute(ParameterSetName="ByInputObjectMap", Mandatory=true, ValueFromPipeline=true)]
        [ParameterAttribute(ParameterSetName="ByNameMap", Mandatory=true, ValueFromPipeline=true)]
        [ParameterAttribute(ParameterSetName="ByUidMap", Mandatory=true, ValueFromPipeline=true)]
        public PSObject Map
        {
            get;
            set;
        }
    
        
        public SetBrokerPowerTimeSchemeMetadataCommand() : 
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
                
                // initialise output parameters if any
                PowerTimeScheme[] powerTimeSchemes = null;
                // call into proxy method
                int callCount;
                Dictionary<string, string> propertyMap;
                if (Map == null)
                {
                   propertyMap = new Dictionary<string, string>();
                   propertyMap.Add(Name, Value);
                }
                else
                {
                   propertyMap = PSObjectToStringDictionaryConverter.Convert(Map);
                }
                int[] powerTimeSchemeIds = null;
                if(this.InputObject != null)
                {
                    powerTimeSchemeIds = new int[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; ++i)
                    {
                        powerTimeSchemeIds[i] = InputObject[i].Uid;
                    }
                }
                else if (this.PowerTimeSchemeId != 0)
                {
                    powerTimeSchemeIds = new int[] { PowerTimeSchemeId };
                }
                if (powerTimeSchemeIds == null)
                {
                    returnRecord = proxy.SetChbPowerTimeSchemeMetadataByName(out callCount, out powerTimeSchemes, SnapIn.Version, propertyMap, this.PowerTimeSchemeName, !this.PassThru, LoggingId);
                }
                else
                {
                    returnRecord = proxy.SetChbPowerTimeSchemeMetadataByUniqueId(out callCount, out powerTimeSchemes, SnapIn.Version, propertyMap, powerTimeSchemeIds, !this.PassThru, LoggingId);
                }
                if (returnRecord.IsSuccess)
                {
                    // write objects into pipeline (if any)
                    if (powerTimeSchemes != null)
                    {
                        WriteObject(powerTimeSchemes, true);
                    }
                }
                else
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
