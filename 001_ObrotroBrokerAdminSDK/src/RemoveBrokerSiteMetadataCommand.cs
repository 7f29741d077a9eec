using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// <para type="synopsis">
	/// Removes existing metadata entries from Site objects.
	/// </para>
	/// <para type="description">
	/// The Remove-BrokerSiteMetadata command removes metadata entries from Site objects.
	/// </para>
	/// <para type="description">
	/// Metadata is a collection of user-defined (string, string) pairs associated with an object. Its primary purpose is to store data needed by automation software, although it can hold any string value. The name part must be a valid non-empty string.
	/// </para>
	/// </summary>
	[Cmdlet(VerbsCommon.Remove, "BrokerSiteMetadata", DefaultParameterSetName="ByUid")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
	public class RemoveBrokerSiteMetadataCommand : LoggingCmdletBase
	{
		/// <summary>
		/// <para type="description">
		/// Specifies Site objects. Administrative and automation software commonly sets this value using a command that returns Site objects from which this command gets its input. For example, the command Get-BrokerSite produces Site objects that this command may then transform.
		/// </para>
		/// </summary>
		[Parameter(ParameterSetName="ByUid", Mandatory=false, Position=1, ValueFromPipeline=true)]
		public Site[] InputObject
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Specifies the name of the metadata entry to be deleted.
		/// </para>
		/// </summary>
		[Parameter(Mandatory=true)]
		public string Name
		{
			get
			{
				return valueMetadataName;
			}
			set
			{
				valueMetadataName = value;
			}
		}
		private string valueMetadataName;
		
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
				rr = proxy.RemoveChbSiteMetadata(
					// API Version
					SnapIn.Version,
					// metadataName
					valueMetadataName,
					// Logging ID for server logging purposes
					LoggingId);
				
				if (!rr.IsSuccess)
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
