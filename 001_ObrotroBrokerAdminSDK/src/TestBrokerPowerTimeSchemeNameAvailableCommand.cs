namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;
        
    
    /// <summary>
    /// <para>Determines if a power time scheme name is available for use.</para>
    /// <para>This cmdlet determines if a name is available for use as the name of a PowerTimeScheme object. An object is returned by the cmdlet for each name that is tested.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [CmdletAttribute(VerbsDiagnostic.Test, "BrokerPowerTimeSchemeNameAvailable")]
    [OutputTypeAttribute(typeof(NameAvailability))]
    public class TestBrokerPowerTimeSchemeNameAvailableCommand : CmdletBase
    {
        /// <summary>
        /// <para type="description">Names of PowerTimeSchemes to test for availability.  For instance false if PowerTimeScheme already exists.</para>
        /// </summary>
        [ParameterAttribute(Mandatory=true, Position=0, ValueFromPipeline=true, ValueFromPipelineByPropertyName=true)]
        [ValidateCharacters("")]
        [ValidateLength(1, 64)]
        
        public string[] Name
        {
            get;
            set;
        }
        
        List<string> names;
        
        
        /// <summary>
        /// <para>
        /// When overridden in a derived class, performs initialization of command execution.
        /// </para>
        /// </summary>
        protected override void BeginProcessing()
        {
            base.BeginProcessing();
            names = new List<string>();
        }
        
        /// <summary>
        /// <para>
        /// When overridden in a derived class, performs execution of the command.
        /// </para>
        /// </summary>
        protected override void DoProcessRecord()
        {
            names.AddRange(this.Name ?? new string[0]);
        }
    
        /// <summary>
        /// <para>
        /// When overridden in a derived class, performs actions required before closing the command.
        /// </para>
        /// </summary>
        protected override void EndProcessing()
        {
            this.CallProxy(null);
            base.EndProcessing();
        }
        
        public TestBrokerPowerTimeSchemeNameAvailableCommand() : 
                base()
        {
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
                bool[] allowedNames;
                ReturnRecord returnRecord = proxy.TestChbPowerTimeSchemeNameAvailable(out allowedNames, SnapIn.Version, names.ToArray());
                if (returnRecord.IsSuccess)
                {
                    for (int i = 0; i < names.Count; i++)
                    {
                        WriteObject(new NameAvailability() { Name = names[i], Available = allowedNames[i] });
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
