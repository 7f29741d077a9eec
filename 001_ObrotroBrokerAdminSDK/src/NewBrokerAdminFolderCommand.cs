using System;
using System.Collections.Generic;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [System.Management.Automation.Cmdlet("New", "BrokerAdminFolder")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [System.Management.Automation.OutputType(typeof(Obrotro.Broker.Admin.SDK.AdminFolder))]
    public class NewBrokerAdminFolderCommand : LoggingCmdletBase
    {
        private string valueFolderName;
        private bool setFolderName;
        private Obrotro.Broker.Admin.SDK.AdminFolder valueParentFolder;
        private bool setParentFolder;

        private void TweakProperties(IList<string> propertyName, IList<object> propertyValue)
        {
            if (NameValidator.SdkNameIsInvalid(FolderName))
            {
                var record = new ReturnRecord { ReturnValue = SdkErrorId.InvalidLeafName.ToString() };
                ThrowTerminatingError(ErrorRecordForReturnRecord(record));
            }
        }

        [System.Management.Automation.Parameter(Mandatory=true, ValueFromPipelineByPropertyName=true, ValueFromPipeline=false, Position=1)]
        public string FolderName
        {
            get
            {
                return this.valueFolderName;
            }
            set
            {
                this.valueFolderName = value;
                setFolderName = true;
            }
        }

        [System.Management.Automation.Parameter(Mandatory=false, ValueFromPipelineByPropertyName=true, ValueFromPipeline=false)]
        public Obrotro.Broker.Admin.SDK.AdminFolder ParentFolder
        {
            get
            {
                return this.valueParentFolder;
            }
            set
            {
                this.valueParentFolder = value;
                setParentFolder = true;
            }
        }
        protected override void DoProcessRecord()
        {
            CallProxy();
        }

        private void TimeAdjustedWriteObject(Obrotro.Broker.Admin.SDK.AdminFolder[] objects)
        {
            foreach (var obj in objects)
            {
                WriteObject(obj);
            }
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            System.Collections.Generic.List<string> propertyNames = null;
            System.Collections.Generic.List<object> propertyValues = null;

            try
            {
                propertyNames = new System.Collections.Generic.List<string>();
                propertyValues = new System.Collections.Generic.List<object>();

                if (setFolderName == true)
                {
                    propertyNames.Add("FolderName");
                    propertyValues.Add(valueFolderName);
                }

                if (setParentFolder == true)
                {
                    propertyNames.Add("ParentFolder");
                    propertyValues.Add((valueParentFolder == null) ? null : valueParentFolder.GenSdkObjectReference());
                }

                TweakProperties(propertyNames, propertyValues);

                Obrotro.Broker.Admin.SDK.ReturnRecord record = proxy.NewChbAdminFolder(out Obrotro.Broker.Admin.SDK.AdminFolder obj,
                        SnapIn.Version, propertyNames.ToArray()
                        , propertyValues.ToArray()
                        , LoggingId);

                if (record.IsSuccess)
                {
                        TimeAdjustedWriteObject(new Obrotro.Broker.Admin.SDK.AdminFolder[] { obj });
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(record));
                }
            }
            catch (System.Management.Automation.PipelineStoppedException)
            {
                    throw;
            }
            catch (System.Exception e)
            {
                    PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
