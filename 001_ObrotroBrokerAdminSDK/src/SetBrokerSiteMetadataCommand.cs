using System;
using System.Collections.Generic;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// <para type="synopsis">
	/// Adds metadata entries to or replaces existing metadata entries in the given Site objects.
	/// </para>
	/// <para type="description">
	/// The Set-BrokerSiteMetadata command adds metadata entries to or replaces existing metadata entries in 
	/// Site objects. It also returns the Site objects that were modified.
	/// 
	/// Metadata is a collection of user-defined (string, string) pairs associated with an object. Its primary 
	/// purpose is to store data needed by automation software, although there are no limits on what types of 
	/// string values it can hold. The name part of the pair has to be a valid non-empty string.
	/// </para>
	/// </summary>
	[Cmdlet(VerbsCommon.Set, "BrokerSiteMetadata", DefaultParameterSetName="ByUid")]
	[OutputType(typeof(Site))]
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
	public class SetBrokerSiteMetadataCommand : LoggingCmdletBase
	{
		/// <summary>
		/// <para type="description">
		/// Specifies Site objects. Administrative and automation software commonly sets this value using a 
		/// command that returns Site objects from which this command gets its input. For 
		/// example, the command Get-BrokerSite produces Site objects that 
		/// Set-BrokerSiteMetadata may then transform and return.
		/// </para>
		/// </summary>
		[Parameter(ParameterSetName="ByInputObject", Mandatory=false, Position=1, ValueFromPipeline=true)]
		[Parameter(ParameterSetName="ByInputObjectMap", Mandatory=false, Position=1, ValueFromPipeline=true)]
		public Site[] InputObject
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Switch to specify whether the modified objects are to be returned to the caller.
		/// Writes the modified database entries as objects to the pipeline. These objects can then be selected by other 
		/// cmdlets.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		public SwitchParameter PassThru
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Specifies the name of the new or modified metadata entry.
		/// </para>
		/// </summary>
		[Parameter(ParameterSetName="ByUid", Mandatory=true, ValueFromPipelineByPropertyName=true)]
		[Parameter(ParameterSetName="ByUidProperty", Mandatory=true, ValueFromPipelineByPropertyName=true)]
		[Parameter(ParameterSetName="ByInputObject", Mandatory=true, ValueFromPipelineByPropertyName=true)]
		[ValidateCharacters(@"\/;:#.*?=<>|[]()""'`")]
		[ValidateLength(0, 64)]
		public string Name
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Specifies the new value of the metadata entry.
		/// </para>
		/// </summary>
		[Parameter(ParameterSetName="ByUid", Mandatory=true, ValueFromPipelineByPropertyName=true)]
		[Parameter(ParameterSetName="ByUidProperty", Mandatory=true, ValueFromPipelineByPropertyName=true)]
		[Parameter(ParameterSetName="ByInputObject", Mandatory=true, ValueFromPipelineByPropertyName=true)]
		[ValidateLength(0, 1000)]
		public string Value
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Specifies the new metadata map. Metadata is provided in {Name, Value} format, for example {foo, bar}, 
		/// {baz, back}.
		/// </para>
		/// </summary>
		[Parameter(ParameterSetName="ByUidMap", Mandatory=true, ValueFromPipeline=true)]
		[Parameter(ParameterSetName="ByInputObjectMap", Mandatory=true, ValueFromPipeline=true)]
		public PSObject Map
		{
			get; set;
		}
		
		/// <summary>
		/// The following routine handles the execution of the cmdlet.
		/// </summary>
		protected override void DoProcessRecord()
		{
			CallProxy(null);
		}
		
		/// <summary>
		/// Calls the remote method
		/// </summary>
		protected override void CallProxyLogic(IBrokerAdminService proxy)
		{
			try
			{
				ReturnRecord rr = ReturnRecord.Success;
				Site[] returnedObjects = null;
				Dictionary<string, string> dictMetadata;
				if(Map == null)
				{
					dictMetadata = new Dictionary <string, string>();
					dictMetadata.Add(Name, Value);
				}
				else
				{
					dictMetadata = PSObjectToStringDictionaryConverter.Convert(Map);
				}
				rr = proxy.SetChbSiteMetadata(
					out returnedObjects,
					// API Version
					SnapIn.Version,
					// dictMetadata
					dictMetadata,
					// progressOnly
					!PassThru,
					// Logging ID for server logging purposes
					LoggingId);
				
				if (rr.IsSuccess)
				{
					if (returnedObjects != null)
					{
						WriteObject(returnedObjects, true);
					}
				}
				else
				{
					PerformErrorAction(ErrorRecordForReturnRecord(rr));
				}
			}
			catch (PipelineStoppedException)
			{
				//pipeline was stopped by user action (control C, shutdown shell ,etc) - rethrow to let
				//the cmdlet handle it
				throw;
			}
			catch (Exception ex)
			{
				PerformErrorAction(SdkErrorRecordForException(ex));
			}
		}
	}
}
