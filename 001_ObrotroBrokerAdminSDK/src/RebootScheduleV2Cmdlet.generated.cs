using System;
using System.CodeDom.Compiler;
using System.Management.Automation;
using System.Text;
using System.Collections.Generic;
using Obrotro.XaxdAdmin.Common;
using Obrotro.XaxdAdmin.SdkCore.Common;
using Obrotro.XaxdAdmin.SdkCore.Broker.Common;
using Obrotro.Fma.Sdk.Filtering;
using BrokerSnapin.AdProvider;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
    /// Sets the metadata associated with the reboot schedule.
    /// </summary>
	[GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(RebootScheduleV2))]
	[Cmdlet("Set", "BrokerRebootScheduleV2Metadata", DefaultParameterSetName = "ByUid")]
    public class SetBrokerRebootScheduleV2MetadataCommand : LoggingCmdletBase
    {
        [Parameter(Mandatory = true, ParameterSetName = "ByUid", Position = 1, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByUidProperty", Position = 1, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByUidMap", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public int RebootScheduleV2Id { get; set; }

        [Parameter(Mandatory = true, ParameterSetName = "ByInputObject", Position = 1, ValueFromPipeline = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByInputObjectMap", Position = 1, ValueFromPipeline = true)]
        public RebootScheduleV2[] InputObject { get; set; }

        [Parameter(Mandatory = true, ParameterSetName = "ByName", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "ByNameMap", Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public string RebootScheduleV2Name { get; set; }

        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru { get; set; }

        /// <summary>
        /// The name to use for referring to the value when it is set on the parent entity.
        /// </summary>
        [Parameter(
            Mandatory = true,
            ParameterSetName = "ByName",
            ValueFromPipelineByPropertyName = true
        )]
        [Parameter(
            Mandatory = true,
            ParameterSetName = "ByUid",
            ValueFromPipelineByPropertyName = true
        )]
        [Parameter(
            Mandatory = true,
            ParameterSetName = "ByUidProperty",
            ValueFromPipelineByPropertyName = true
        )]
        [Parameter(
            Mandatory = true,
            ParameterSetName = "ByInputObject",
            ValueFromPipelineByPropertyName = true
        )]
        [ValidateCharacters("\\/;:#.*?=<>|[]()\"'`")]
        [ValidateLength(0, 64)]
        public string Name { get; set; }

        /// <summary>
        /// The value of the metadata entry.
        /// </summary>
        [Parameter(
            Mandatory = true,
            ParameterSetName = "ByName",
            ValueFromPipelineByPropertyName = true
        )]
        [Parameter(
            Mandatory = true,
            ParameterSetName = "ByUid",
            ValueFromPipelineByPropertyName = true
        )]
        [Parameter(
            Mandatory = true,
            ParameterSetName = "ByUidProperty",
            ValueFromPipelineByPropertyName = true
        )]
        [Parameter(
            Mandatory = true,
            ParameterSetName = "ByInputObject",
            ValueFromPipelineByPropertyName = true
        )]
        [ValidateLength(0, 1000)]
        public string Value { get; set; }
        /// <summary>
        /// Provides a map of both input and output parameters to be consumed by Studio.
        /// Is a normal input parameter when invoked directly through PowerShell.
        /// </summary>
        [Parameter(
            Mandatory = true,
            ParameterSetName = "ByNameMap",
            ValueFromPipeline = true
        )]
        [Parameter(
            Mandatory = true,
            ParameterSetName = "ByUidMap",
            ValueFromPipeline = true
        )]
        [Parameter(
            Mandatory = true,
            ParameterSetName = "ByInputObjectMap",
            ValueFromPipeline = true
        )]
        public PSObject Map { get; set; }

        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord record = ReturnRecord.Success;
                RebootScheduleV2[] objects = null;
                int apiVersion;

                Dictionary<string, string> metaDataMapDictionary;
                if (null == this.Map)
                {
                    metaDataMapDictionary = new Dictionary<string, string>();
                    metaDataMapDictionary.Add(this.Name, this.Value);
                }
                else
                {
                    metaDataMapDictionary = PSObjectToStringDictionaryConverter.Convert(this.Map);
                }

                int[] uids = null;
                if (this.InputObject != null)
                {
                    uids = new int[this.InputObject.Length];
                    for (int i = 0; i < this.InputObject.Length; i++)
                    {
                        uids[i] = this.InputObject[i].Uid;
                    }
                }
                else if (this.RebootScheduleV2Id != 0)
                {
                    uids = new int[] { this.RebootScheduleV2Id };
                }

                if (uids == null)
                {
					record = proxy.SetChbRebootScheduleV2MetadataByName(out apiVersion, out objects, SnapIn.Version,
														   metaDataMapDictionary, this.RebootScheduleV2Name, !this.PassThru, this.LoggingId);
                }
                else
                {
					record = proxy.SetChbRebootScheduleV2MetadataByUniqueId(out apiVersion, out objects, SnapIn.Version,
														   metaDataMapDictionary, uids, !this.PassThru, this.LoggingId);
                }

                if (record.IsSuccess)
                {
                    if (objects != null)
                    {
                        this.WriteObject(objects, true);
                    }
                }
                else
                {
					PerformErrorAction(this.ErrorRecordForReturnRecord(record));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                this.PerformErrorAction(this.SdkErrorRecordForException(e));
            }
        }

    }

	
	/// <summary>
    /// Removes a specified metadata entry from the reboot schedule.
    /// </summary>
	[GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
	[Cmdlet("Remove", "BrokerRebootScheduleV2Metadata", DefaultParameterSetName = "ByUid")]
    public class RemoveBrokerRebootScheduleV2MetadataCommand : LoggingCmdletBase
    {
        [Parameter(Mandatory = true, ParameterSetName = "ByUid", Position = 1, ValueFromPipeline = true)]
        public RebootScheduleV2[] InputObject { get; set; }

        private string valueMetadataName;
        [Parameter(Mandatory = true)]
        public string Name
        {
            get
            {
                return this.valueMetadataName;
            }

            set
            {
                this.valueMetadataName = value;
            }
        }

        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord record = ReturnRecord.Success;
                int apiVersion;
				List<int> uids = new List<int>();
				List<string> names = new List<string>();                

				if (this.InputObject != null)
				{
					foreach (RebootScheduleV2 obj in this.InputObject)
					{
						if (obj.Uid != 0)
						{
							uids.Add(obj.Uid);
						}
						else
						{
							names.Add(obj.Name);
						}
					}
				}
				foreach (string name in names)
				{
					record = proxy.RemoveChbRebootScheduleV2MetadataByName(out apiVersion,
											SnapIn.Version,
											this.valueMetadataName,
											name,
											this.LoggingId);
					if (!record.IsSuccess)
					{
						break;
					}
				}
				if (record.IsSuccess && uids.Count > 0)
				{
					record = proxy.RemoveChbRebootScheduleV2MetadataByUniqueId(out apiVersion,
														SnapIn.Version,
														this.valueMetadataName,
														uids.ToArray(),
														this.LoggingId);
				}
                if (!record.IsSuccess)
                {
					PerformErrorAction(this.ErrorRecordForReturnRecord(record));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                this.PerformErrorAction(this.SdkErrorRecordForException(e));
            }
        }

    }
}
