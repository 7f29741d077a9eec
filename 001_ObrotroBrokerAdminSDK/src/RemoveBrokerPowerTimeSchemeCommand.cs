namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;
        
    
    /// <summary>
    /// <para>Removes a power management time scheme.</para>
    /// <para>This cmdlet removes a power management time scheme.</para>
    /// <example><code>Remove-BrokerPowerTimeScheme -Name "WeekDays"</code><para>Removes the power management time scheme called WeekDays.</para></example>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [CmdletAttribute(VerbsCommon.Remove, "BrokerPowerTimeScheme", DefaultParameterSetName = "ByUid")]
    public class RemoveBrokerPowerTimeSchemeCommand : LoggingCmdletBase
    {
        /// <summary>
        /// <para type="description">The Power TimeScheme to remove.</para>
        /// </summary>
        [ParameterAttribute(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
        public PowerTimeScheme[] InputObject
        {
            get;
            set;
        }
        
        /// <summary>
        /// <para type="description">The name of the PowerTimeScheme to remove.</para>
        /// </summary>
        [ParameterAttribute(ParameterSetName="ByName", Mandatory=true, Position=1, ValueFromPipelineByPropertyName=true)]
        public string Name
        {
            get;
            set;
        }
    
        
        public RemoveBrokerPowerTimeSchemeCommand() : 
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
        
        /// <summary>
        /// <para>
        /// When overridden in a derived class, allows the derived class to control the calling of the proxy and its referral process.
        /// </para>
        /// </summary>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord returnRecord = ReturnRecord.Success;
                
                string referralAddress = null;
                SdkObjectReference powerTimeSchemeReferenceOutput = null;
                int callCount;
                List<string> propertyNames = new List<string>();
                List<object> propertyValues = new List<object>();
                if (InputObject != null)
                {
                    int[] powerTimeSchemeIds = new int[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; ++i)
                    {
                        powerTimeSchemeIds[i] = InputObject[i].Uid;
                    }
                    returnRecord = proxy.RemoveChbPowerTimeSchemeByUniqueId(out callCount, SnapIn.Version, referralAddress, powerTimeSchemeReferenceOutput, powerTimeSchemeIds, propertyNames.ToArray(), propertyValues.ToArray(), LoggingId);
                }
                else
                {
                    returnRecord = proxy.RemoveChbPowerTimeSchemeByName(out callCount, SnapIn.Version, referralAddress, powerTimeSchemeReferenceOutput, Name, propertyNames.ToArray(), propertyValues.ToArray(), LoggingId);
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
