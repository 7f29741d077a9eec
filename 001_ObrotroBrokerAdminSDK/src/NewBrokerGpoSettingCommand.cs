namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using System.Collections.Generic;
    using System.Linq;
    using Obrotro.Fma.Sdk;
    using Obrotro.Fma.DBA;
    using Obrotro.Fma.DBA.SqlSupport;
    using GpDocument;
    using GpDocument.XmlConfigDocument;
    using Obrotro.Fma.Utils;
    using System.CodeDom.Compiler;

    /// <summary>
    /// <para type="synopsis">
    /// Creates a new broker gpo setting.
    /// </para>
    /// <para type="description">
    /// The New-BrokerGpoSetting cmdlet adds a new VDA Power Management policy setting to the site.
    /// <br />
    /// <br />
    /// Required properties: .PolicyGuid .SettingName .SettingValue (if .Setting Name is any setting except the StateSwitchInterval).
    /// <br />
    /// <br />
    /// If the new VDA Power Management policy setting is enabled by setting the DesktopsTurnOffWhileDisconnectedEnabled setting, four policy settings must be specified. You will need one each for the DesktopsTurnOffWhileDisconnectedEnabled, DesktopsTurnOffWhileDisconnectedTimeout, DesktopsTurnOffWhileDisconnectedWeekdays, and DesktopsTurnOffWhileDisconnectedWeekends settings.
    /// </para>
    /// <example>
    /// <code>
    /// PS&gt; new-brokergposetting -PolicyGuid $p1 -SettingName "DesktopsAlwaysOnCommaSeparatedMachines" -SettingValue "$tag1,$tag2"
    /// </code>
    /// <para>This command defines the DesktopAlwaysOnCommaSeparatedMachines setting to the values of the specified tags.</para>
    /// </example>
    /// <example>
    /// <code>
    /// PS&gt; new-brokergposetting -PolicyGuid $p1 -SettingName DesktopsAlwaysOnWeekdaysStart -SettingValue "08:00"
    /// </code>
    /// <para>This command defines the DesktopAlwaysOnWeekdaysStart setting to be 08:00.</para>
    /// </example>
    /// <example>
    /// <code>
    /// PS&gt; new-brokergposetting -PolicyGuid $p1 -SettingName DesktopsTurnOffWhileDisconnectedEnabled -SettingValue "True"
    /// </code>
    /// <para>This command defines the DesktopsTurnOffWhileDisconnectedEnabled setting to be True.</para>
    /// </example>
    /// <example>
    /// <code>
    /// PS&gt; new-brokergposetting -PolicyGuid $p1 -SettingName DesktopsTurnOffWhileDisconnectedTimeout -SettingValue "5"
    /// </code>
    /// <para>This command defines the DesktopsTurnOffWhileDisconnectedTimeout setting to be 5.</para>
    /// </example>
    /// <example>
    /// <code>
    /// PS&gt; new-brokergposetting -PolicyGuid $p1 -SettingName DesktopsTurnOffWhileDisconnectedWeekdays -SettingValue "00:00-08:00,20:00-23:59"
    /// </code>
    /// <para>This command defines the DesktopsTurnOffWhileDisconnectedWeekdays setting to be 00:00-08:00,20:00-23:59.</para>
    /// </example>
    /// <example>
    /// <code>
    /// PS&gt; new-brokergposetting -PolicyGuid $p1 -SettingName DesktopsTurnOffWhileDisconnectedWeekends -SettingValue "00:00-23:59"
    /// </code>
    /// <para>This command defines the DesktopsTurnOffWhileDisconnectedWeekends setting to be 00:00-23:59.</para>
    /// </example>
    /// <example>
    /// <code>
    /// PS&gt; new-brokergposetting -PolicyGuid $p1 -SettingName StateSwitchInterval -SettingValue "PT3M"
    /// </code>
    /// <para>This command defines the StateSwitchInterval setting to be PT3M.</para>
    /// </example>
    /// </summary>
    [OutputType(typeof(GpoSetting))]
    [Cmdlet(VerbsCommon.New, "BrokerGpoSetting")]
    [GeneratedCode(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
    public class NewBrokerGpoSettingCommand : LoggingCmdletBase
    {
        private Guid valuePolicyGuid;
        private bool setPolicyGuid;
        /// <summary>
        /// The GUID of the policy the setting is to be applied to
        /// </summary>
        [Parameter(Mandatory = true,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true)]
        public Guid PolicyGuid
        {
            get
            {
                return valuePolicyGuid;
            }
            set
            {
                valuePolicyGuid = value;
                setPolicyGuid = true;
            }
        }

        private string valueSettingName;
        private bool setSettingName;
        /// <summary>
        /// Name of the setting.
        /// </summary>
        [Parameter(Mandatory = true,
            Position = 1,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true)]
        public string SettingName
        {
            get
            {
                return valueSettingName;
            }
            set
            {
                valueSettingName = value;
                setSettingName = true;
            }
        }

        private string valueSettingValue;
        private bool setSettingValue;
        /// <summary>
        /// Value of the setting.
        /// </summary>
        [Parameter(Mandatory = false,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true)]
        public string SettingValue
        {
            get
            {
                return valueSettingValue;
            }
            set
            {
                valueSettingValue = value;
                setSettingValue = true;
            }
        }

        private bool valueUseDefault;
        private bool setUseDefault;
        /// <summary>
        /// Whether or not to use the default value for a setting
        /// </summary>
        [Parameter(Mandatory = false,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true)]
        public bool UseDefault
        {
            get
            {
                return valueUseDefault;
            }
            set
            {
                valueUseDefault = value;
                setUseDefault = true;
            }
        }

        #region Pipeline

        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        private void TimeAdjustedWriteObject(GpoSetting[] objects)
        {
            foreach (GpoSetting o in objects)
            {
                this.WriteObject(o);
            }
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            List<string> propNames = null;
            List<object> propValues = null;

            try
            {
                // Marshal individual properties into arrays for transmission to server:
                propNames = new List<string>();
                propValues = new List<object>();
                if (setPolicyGuid)
                {
                    propNames.Add("PolicyGuid");
                    propValues.Add(valuePolicyGuid);
                }
                if (setSettingName)
                {
                    propNames.Add("SettingName");
                    propValues.Add(valueSettingName);
                }
                if (setSettingValue)
                {
                    propNames.Add("SettingValue");
                    propValues.Add(valueSettingValue);
                }
                if (setUseDefault)
                {
                    propNames.Add("UseDefault");
                    propValues.Add(valueUseDefault);
                }

                // Define result variables
                ReturnRecord returnValue = ReturnRecord.Success;
                GpoSetting returnObject;

                // Create
                returnValue = proxy.NewChbGpoSetting(out returnObject, SnapIn.Version, propNames.ToArray(), propValues.ToArray(), LoggingId);

                if (returnValue.IsSuccess)
                {
                    TimeAdjustedWriteObject(new GpoSetting[] { returnObject });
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
