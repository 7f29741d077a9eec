namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using Obrotro.Fma.Sdk;
    using Obrotro.Fma.DBA;
    using Obrotro.Fma.DBA.SqlSupport;
    using GpDocument;
    using GpDocument.XmlConfigDocument;
    using Obrotro.Fma.Utils;
    using System.CodeDom.Compiler;

    /// <summary>
    /// <para type="synopsis">
    /// Sets the specified Broker Gpo Setting.
    /// </para>
    /// <para type="description">
    /// The Set-BrokerGpoSetting cmdlet saves updates to the specified VDA Power Management policy setting. The corresponding properties of the object are updated. Unless you pipe the objects or use the PassThru parameter, there is no visible output.
    /// </para>
    /// <example>
    /// <code>
    /// PS&gt; Set-BrokerGpoSetting -InputObject $Setting1,$Setting2
    /// </code>
    /// <para>This command sets the specified settings.</para>
    /// </example>
    /// <example>
    /// <code>
    /// PS&gt; Set-BrokerGpoSetting -InputObject $Setting1,$Setting2 -SettingValue "24"
    /// </code>
    /// <para>This command sets the value of the specified settings to "24"</para>
    /// </example>
    /// <example>
    /// <code>
    /// PS&gt; Set-BrokerGpoSetting -InputObject $Setting1 -UseDefault $True
    /// </code>
    /// <para>This command sets the value of the specified setting to use the default value if there is one</para>
    /// </example>
    /// </summary>
    [OutputType(typeof(GpoSetting))]
    [Cmdlet(VerbsCommon.Set, "BrokerGpoSetting", DefaultParameterSetName = "ByUid")]
    [GeneratedCode(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
    public class SetBrokerGpoSettingCommand : LoggingCmdletBase
    {
        #region Parameter Values
        [Parameter(
            ParameterSetName = "ByUid",
            Mandatory = true,
            Position = 1,
            ValueFromPipeline = true)]    // Pipe in a collection of GpoSetting(s)
        public GpoSetting[] InputObject { get; set; }

        [Parameter(
            ParameterSetName = "ByName",
            Mandatory = true,
            Position = 1,
            ValueFromPipelineByPropertyName = true)]
        public string SettingName { get; set; }
        #endregion

        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru
        {
            get { return !valSilent; }
            set { valSilent = !value; }
        }

        private string valueSettingValue;
        private bool setSettingValue;
        [Parameter(Mandatory = false)]
        public string SettingValue
        {
            get { return valueSettingValue; }
            set { valueSettingValue = value; setSettingValue = true; }
        }

        private bool valueUseDefault;
        private bool setUseDefault;
        [Parameter(Mandatory = false)]
        public bool UseDefault
        {
            get { return valueUseDefault; }
            set { valueUseDefault = value; setUseDefault = true; }
        }

        private bool valSilent = true;

        protected override void DoProcessRecord() { CallProxy(); }

        #region Pipeline
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                // Define result variables
                ReturnRecord returnValue = ReturnRecord.Success;
                GpoSetting[] returnObject = null;

                // set and write to server
                Guid commandId;
                if (InputObject != null)
                {
                    Guid[] SettingUids = new Guid[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        SettingUids[i] = InputObject[i].SettingGuid;
                    }

                    returnValue = proxy.SetChbGpoSettingByUniqueId(out commandId, out returnObject, SnapIn.Version, setSettingValue, valueSettingValue, setUseDefault, valueUseDefault, SettingUids, valSilent, LoggingId);
                }
                else
                {
                    returnValue = proxy.SetChbGpoSettingByName(out commandId, out returnObject, SnapIn.Version, setSettingValue, valueSettingValue, setUseDefault, valueUseDefault, SettingName, valSilent, LoggingId);
                }

                if (returnValue.IsSuccess)
                {
                    if (returnObject != null)
                    {
                        this.WriteObject(returnObject, true);
                    }
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnValue));
                    return;
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
        #endregion
    }
}
