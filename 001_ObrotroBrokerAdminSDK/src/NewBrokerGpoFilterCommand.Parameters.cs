namespace Obrotro.Broker.Admin.SDK
{
#pragma warning disable CA1502
	using Obrotro.Broker.Admin.SDK;
	using System;
	using System.Linq;
	using System.Management.Automation;

	/// <summary>
	/// Class NewBrokerGpoFilterCommand
	/// </summary>
	public partial class NewBrokerGpoFilterCommand : LoggingCmdletBase
	{
		/// <summary>
		/// Gets or sets the FilterData
		/// </summary>
		[Parameter(Mandatory = false, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true)]
		public string FilterData
		{
			get { return valueFilterData; }
			// The set flag records that the caller supplied the parameter, so only supplied fields
			// are sent to the service, even when the value is null.
			set { valueFilterData = value; setFilterData = true; }
		}

		/// <summary>
		/// Gets or sets the FilterType
		/// </summary>
		[ValidateSet("AccessControl", "BranchRepeater", "ClientIP", "ClientName", "DesktopGroup", "DesktopKind", "DesktopTag", "OU", "User")]
		[Parameter(Mandatory = true, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true)]
		public string FilterType
		{
			get { return valueFilterType; }
			// ValidateSet limits values to the listed filter types before this setter runs.
			set { valueFilterType = value; setFilterType = true; }
		}

		/// <summary>
		/// Gets or sets the IsAllowed
		/// </summary>
		[Parameter(Mandatory = true, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true)]
		public bool IsAllowed
		{
			get { return valueIsAllowed; }
			// The set flag distinguishes an explicit false from an omitted value.
			set { valueIsAllowed = value; setIsAllowed = true; }
		}

		/// <summary>
		/// Gets or sets the IsEnabled
		/// </summary>
		[Parameter(Mandatory = true, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true)]
		public bool IsEnabled
		{
			get { return valueIsEnabled; }
			// The set flag distinguishes an explicit false from an omitted value.
			set { valueIsEnabled = value; setIsEnabled = true; }
		}

		/// <summary>
		/// Gets or sets the PolicyGuid
		/// </summary>
		[Parameter(Mandatory = true, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true)]
		public Guid PolicyGuid
		{
			get { return valuePolicyGuid; }
			// The set flag records that a GUID was supplied, including an empty GUID.
			set { valuePolicyGuid = value; setPolicyGuid = true; }
		}

		/// <summary>
		/// Use FormatErrorRecordMessage to produce a descriptive error message from returnRecord properties
		/// </summary>
		/// <param name="statusInfo">Current status</param>
		/// <param name="returnRecord">ReturnRecord indicating success or failure</param>
		/// <returns>A string that is then used in further error reporting</returns>
		public override string FormatErrorRecordMessage(SnapIn.StatusInfo statusInfo, ReturnRecord returnRecord)
		{
			// Falls back to the base formatting unless the service returned an error "Message"
			// entry.
			if ((returnRecord == null) || (returnRecord.ErrorData == null) || !returnRecord.ErrorData.ContainsKey("Message"))
			{
				return base.FormatErrorRecordMessage(statusInfo, returnRecord);
			}

			// Combines the status message with the service text, e.g. "Failed: filter invalid".
			return statusInfo.Message + ": " + returnRecord.ErrorData["Message"];
		}

		/// <summary>
		/// Empty constructor - just call the base
		/// </summary>
		public NewBrokerGpoFilterCommand() : base()
		{
		}
	} //// End Of Class NewBrokerGpoFilterCommand
#pragma warning restore CA1502
} //// End Of Namespace Obrotro.Broker.Admin.SDK
