/* Code-generated summary comment follows.
<SUMMARY>
<UID></UID>
<PREFIX>Set</PREFIX>
<VERB>Set</VERB>
<NOUN>BrokerGpoFilter</NOUN>
<DEFAULTPARAMETERSET>ByUid</DEFAULTPARAMETERSET>
<OUTPUTTYPE>
<TYPE>GpoFilter</TYPE>
</OUTPUTTYPE>
<INPUTPARAMETERS>
<INPUTPARAMETER>
<NAME>InputObject</NAME>
<DESC><para type="description">The input object.</para></DESC>
<POSITION>1</POSITION>
<PARAMETERSETNAME>ByUid</PARAMETERSETNAME>
<MANDATORY>true</MANDATORY>
<VALUEFROMPIPELINE>true</VALUEFROMPIPELINE>
</INPUTPARAMETER>
<INPUTPARAMETER>
<NAME>PassThru</NAME>
<DESC><para type="description">Write the updated GPO Filter object to the output stream. By default, output is directed to the pipeline, if any.</para></DESC>
<MANDATORY>false</MANDATORY>
<VALUEFROMPIPELINE>false</VALUEFROMPIPELINE>
</INPUTPARAMETER>
<INPUTPARAMETER>
<NAME>FilterData</NAME>
<DESC><para type="description">The filter data of the GPO filter.</para></DESC>
<MANDATORY>false</MANDATORY>
<VALUEFROMPIPELINE>false</VALUEFROMPIPELINE>
</INPUTPARAMETER>
<INPUTPARAMETER>
<NAME>IsAllowed</NAME>
<DESC><para type="description">Whether the filter action is allow or deny. True for allow; false for deny.</para></DESC>
<MANDATORY>false</MANDATORY>
<VALUEFROMPIPELINE>false</VALUEFROMPIPELINE>
</INPUTPARAMETER>
<INPUTPARAMETER>
<NAME>IsEnabled</NAME>
<DESC><para type="description">Whether the filter is enabled or not. True for enabled; and false for disabled.</para></DESC>
<MANDATORY>false</MANDATORY>
<VALUEFROMPIPELINE>false</VALUEFROMPIPELINE>
</INPUTPARAMETER>
</INPUTPARAMETERS>
<OUTPUTS>
<OUTPUT>
<TYPE>
<NAME>GpoFilter</NAME>
<DESC><para type="description">Class containing the KeyValuePair of Filter type and the filter policy data associated with a GPO.</para></DESC>
</TYPE>
</OUTPUT>
</OUTPUTS>
</SUMMARY>
 */

using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Management.Automation;


namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// <para type="synopsis">Change properties of a GPO Filter.</para>
    /// <para type="description">Takes one or more GPO Filters to change.</para>
    /// </summary>
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [OutputType(typeof(GpoFilter))]
	[Cmdlet("Set", "BrokerGpoFilter", DefaultParameterSetName = "ByUid")]
    public class SetBrokerGpoFilterCommand : LoggingCmdletBase
    {
        private string valueFilterData;
        private bool setFilterData;

        private bool valueIsAllowed;
        private bool setIsAllowed;

        private bool valueIsEnabled;
        private bool setIsEnabled;

        private bool valSilent = true;

        /// <summary>
        /// This method is used by the Logging framework to generate the exception 
        /// message string on the basis of the StatusInfo and ReturnRecord.
        /// 
        /// Output { statusInfo.Message + ":" }
        /// </summary>
        /// <param name="statusInfo">Transaction's statusInfo.</param>
        /// <param name="returnRecord">The ReturnRecord containing the error transpired.</param>
        /// <returns>An annotated error message.</returns>
        public override string FormatErrorRecordMessage(SnapIn.StatusInfo statusInfo, ReturnRecord returnRecord)
        {
            if (returnRecord != null && returnRecord.ErrorData != null && returnRecord.ErrorData.ContainsKey("Message"))
            {
                return statusInfo.Message + ": " + returnRecord.ErrorData["Message"];
            }

            return base.FormatErrorRecordMessage(statusInfo, returnRecord);
        }

        /// <summary>
        /// <para type="description">The input object.</para>
        /// </summary>
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
		public GpoFilter[] InputObject { get; set; }

        /// <summary>
        /// <para type="description">Write the updated GPO Filter object to the output stream. By default, output is directed to the pipeline, if any.</para>
        /// </summary>
		[Parameter(Mandatory = false)]
        public SwitchParameter PassThru
        {
            get { return !valSilent; }
            set { valSilent = !value; }
        }

        /// <summary>
        /// <para type="description">The filter data of the GPO filter.</para>
        /// </summary>
        [Parameter(Mandatory = false)]
        public string FilterData
        {
            get { return valueFilterData; }
            set { valueFilterData = value; setFilterData = true; }
        }

        /// <summary>
        /// <para type="description">Whether the filter action is allow or deny. True for allow; false for deny.</para>
        /// </summary>
        [Parameter(Mandatory = false)]
        public bool IsAllowed
        {
            get { return valueIsAllowed; }
            set { valueIsAllowed = value; setIsAllowed = true; }
        }

        /// <summary>
        /// <para type="description">Whether the filter is enabled or not. True for enabled; and false for disabled.</para>
        /// </summary>
        [Parameter(Mandatory = false)]
        public bool IsEnabled
        {
            get { return valueIsEnabled; }
            set { valueIsEnabled = value; setIsEnabled = true; }
        }

        /// <summary>
        /// This method gets called once for each cmdlet in the pipeline when the 
        /// the pipeline encounters the cmdlet
        /// </summary>
        protected override void DoProcessRecord()
        {
			CallProxy(null);
        }

        /// <summary>
        /// Executes the logic of this Command
        /// </summary>
        /// <param name="proxy">A Broker Admin Service proxy.</param>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord returnRecord = ReturnRecord.Success;
                Guid jobId;
                GpoFilter[] returnValue = null;

                if (InputObject != null)
                {
                    Guid[] tmpArrayFilterGuid = new Guid[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++)
                    {
                        tmpArrayFilterGuid[i] = InputObject[i].FilterGuid;
                    }
                    returnRecord = proxy.SetChbGpoFilterByUniqueId(out jobId, out returnValue, SnapIn.Version, setFilterData, valueFilterData, setIsAllowed, valueIsAllowed, setIsEnabled, valueIsEnabled, tmpArrayFilterGuid, valSilent, LoggingId);
                }

                if (returnRecord.IsSuccess)
                {
                    if (returnValue != null) WriteObject(returnValue, true);
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnRecord));
                }
            }
            catch (PipelineStoppedException)
            {
                // The user has used Ctrl+C to stop the execution. We must rethrow
                // this exception immediately.
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
    }
}
