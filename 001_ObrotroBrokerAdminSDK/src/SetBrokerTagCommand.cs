using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// <para type="synopsis">
	/// Modifies the properties of tag(s). 
	/// </para>
	/// <para type="description">
	/// This command modifies a set of tag(s). The details of the tag(s) to be modified are obtained from the input, which 
	/// can either be objects of type Tag (InputObject parameter) or Name.
	/// </para>
	/// </summary>
	[Cmdlet(VerbsCommon.Set, "BrokerTag", DefaultParameterSetName="ByUid")]
	[OutputType(typeof(Tag))]
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
	public class SetBrokerTagCommand : LoggingCmdletBase
	{
		private bool valSilent = true;
		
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
			get { return !valSilent; }
			set { valSilent = !value; }
		}
		
		/// <summary>
		/// <para type="description">
		/// Specifies tag object(s) to be changed.
		/// Note: This parameter must be specified unless the Name parameter is specified.
		/// </para>
		/// </summary>
		[Parameter(ParameterSetName="ByUid", Mandatory=true, Position=1, ValueFromPipeline=true)]
		public Tag[] InputObject
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Specifies the name of the tag to be changed.
		/// Note: This parameter must be specified unless the InputObject parameter is specified.
		/// </para>
		/// </summary>
		[Parameter(ParameterSetName="ByName", Mandatory=true, Position=1, ValueFromPipelineByPropertyName=true)]
		public string Name
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Specifies a new description for an object. If not specified the description of the object is not modified. 
		/// </para>
		/// <para type="description">
		/// To set the value to an empty string, specify an empty quoted string ("") as the value. 
		/// </para>
		/// </summary>
		[Parameter(Mandatory=false)]
		[ValidateCharacters("")]
		[ValidateLengthAllowNull(0, 512)]
		public string Description
		{
			get
			{
				return valueDescription;
			}
			set
			{
				valueDescription = value;
				setDescription = true;
			}
		}
		private string valueDescription;
		private bool setDescription;
		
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
				Tag[] returnedObjects = null;
				int notFoundTags;
				if(InputObject != null)
				{
					int[] tagUids = new int[InputObject.Length];
					for(int i = 0; i < InputObject.Length; i++)
					{
						tagUids[i] = InputObject[i].Uid;
					}
					rr = proxy.SetChbTagByUniqueId(
						// notFoundTags
						out notFoundTags,
						out returnedObjects,
						// API Version
						SnapIn.Version,
						// setDescription
						setDescription,
						// valueDescription
						valueDescription,
						false,
						null,
						// tagUids
						tagUids,
						// progressOnly
						valSilent,
						// Logging ID for server logging purposes
						LoggingId);
				}
				else
				{
					rr = proxy.SetChbTagByName(
						// notFoundTags
						out notFoundTags,
						out returnedObjects,
						// API Version
						SnapIn.Version,
						// setDescription
						setDescription,
						// valueDescription
						valueDescription,
						false,
						null,
						// tagName
						Name,
						// progressOnly
						valSilent,
						// Logging ID for server logging purposes
						LoggingId);
				}
				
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
