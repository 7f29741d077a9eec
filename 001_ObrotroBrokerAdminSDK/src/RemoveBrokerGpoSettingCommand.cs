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
    /// Removes the specified Broker Gpo Setting.
    /// </para>
    /// <para type="description">
    /// The Remove-BrokerGpoSetting cmdlet removes the specified VDA Power Management policy setting from the site. You can specify existing VDA Power Management policy settings with the InputObject parameter, or you can specify the SettingName parameter.
    /// </para>
    /// <example>
    /// <code>
    /// PS&gt; $p1 | Remove-BrokerGpoSetting
    /// </code>
    /// <para>This command removes the specified setting based on pipeline input.</para>
    /// </example>
    /// <example>
    /// <code>
    /// PS&gt; Remove-BrokerGpoSetting -InputObject $p1
    /// </code>
    /// <para>This command removes the specified setting using InputObject.</para>
    /// </example>
    /// <example>
    /// <code>
    /// PS&gt; Remove-BrokerGpoSetting -SettingName DesktopsIdleMachineCountLimitEnabled
    /// </code>
    /// <para>This command removes the specified setting using SettingName only.</para>
    /// </example>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BrokerGpoSetting", DefaultParameterSetName = "ByUid")]
    [GeneratedCode(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
    public class RemoveBrokerGpoSettingCommand : LoggingCmdletBase
    {
        #region Parameter Values
        [Parameter(
            ParameterSetName = "ByUid",
            Mandatory = true,
            Position = 1,
            ValueFromPipeline = true)]
        public GpoSetting[] InputObject { get; set; }

        [Parameter(
            ParameterSetName = "ByName",
            Mandatory = true,
            Position = 1,
            ValueFromPipelineByPropertyName = true)]
        public string SettingName { get; set; }

        #endregion

        protected override void DoProcessRecord() { CallProxy(); }

        #region Pipeline
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                // Define result variables
                ReturnRecord returnValue = ReturnRecord.Success;
                string returnMessage = null;
                SdkObjectReference returnObject = null;

                // Delete
                Guid commandId;
                List<string> propNames = new List<string>();
                List<Object> propValues = new List<Object>();
                if (InputObject != null)
                {
                    Guid[] SettingUids = new Guid[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        SettingUids[i] = InputObject[i].SettingGuid;
                    }

                    returnValue = proxy.RemoveChbGpoSettingByUniqueId(out commandId, SnapIn.Version, returnMessage, returnObject, SettingUids, propNames.ToArray(), propValues.ToArray(), LoggingId);
                }
                else
                {
                    returnValue = proxy.RemoveChbGpoSettingByName(out commandId, SnapIn.Version, returnMessage, returnObject, SettingName, propNames.ToArray(), propValues.ToArray(), LoggingId);
                }

                if (!returnValue.IsSuccess)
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
