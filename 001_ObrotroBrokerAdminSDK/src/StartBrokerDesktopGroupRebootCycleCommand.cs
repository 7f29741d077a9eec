/*
 * Starts reboot cycles for one or more desktop groups in a single service call. The groups are
 * sent as object references along with the reboot duration and the optional warning, tag and
 * maintenance-mode settings. On success, the returned RebootCycle objects are enumerated into the
 * pipeline. Otherwise the failure record becomes an error.
 */
using System;
using System.Management.Automation;
using System.Linq;

namespace Obrotro.Broker.Admin.SDK
{
	[Cmdlet(VerbsLifecycle.Start, "BrokerDesktopGroupRebootCycle")]
	[OutputType(typeof(RebootCycle))]
	public class StartBrokerDesktopGroupRebootCycleCommand : LoggingCmdletBase
	{
		[Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true)]
		public DesktopGroup[] InputObject { get; set; }

		[Parameter(ValueFromPipeline = false, Mandatory = true)]
		public int RebootDuration { get; set; }

		/// <summary>
		/// Null when omitted, and passed to the service as null.
		/// </summary>
		[Parameter(ValueFromPipeline = false, Mandatory = false)]
		public int? RestrictToTagUid { get; set; }

		[Parameter(ValueFromPipeline = false, Mandatory = false)]
		public int? WarningDuration { get; set; }

		/// <summary>
		/// Optional. When given, it must be 1 to 64 characters and not empty. The message below
		/// allows up to 512.
		/// </summary>
		[ValidateNotNullOrEmpty]
		[ValidateLength(1, 64)]
		[Parameter(ValueFromPipeline = false, Mandatory = false)]
		public string WarningTitle { get; set; }

		[ValidateNotNullOrEmpty]
		[ValidateLength(1, 512)]
		[Parameter(ValueFromPipeline = false, Mandatory = false)]
		public string WarningMessage { get; set; }

		[Parameter(ValueFromPipeline = false, Mandatory = false)]
		public int? WarningRepeatInterval { get; set; }

		/// <summary>
		/// A plain bool, so false is sent when it is not given.
		/// </summary>
		[Parameter(ValueFromPipeline = false, Mandatory = false)]
		public bool IgnoreMaintenanceMode { get; set; }

		protected override void DoProcessRecord()
		{
			CallProxy();
		}

		protected override void CallProxyLogic(IBrokerAdminService proxy)
		{
			try
			{
				// The argument order differs from the property order: RestrictToTagUid follows
				// RebootDuration, and WarningDuration comes after the title and message.
				var result = proxy.StartBrokerDesktopGroupRebootCycle(out var objects,
					SnapIn.Version,
					InputObject
						.Select(c => c.GenSdkObjectReference())
						.ToArray(),					
					RebootDuration,
					RestrictToTagUid,
					WarningTitle,
					WarningMessage,
					WarningDuration,
					WarningRepeatInterval,
					IgnoreMaintenanceMode, LoggingId);

				// Passing true enumerates the returned array, writing each cycle as its own
				// object.
				if (result.IsSuccess)
					WriteObject(objects, true);
				else
					PerformErrorAction(ErrorRecordForReturnRecord(result));
			}
			catch (PipelineStoppedException)
			{
				throw;
			}
			catch (Exception ex)
			{
				PerformErrorAction(SdkErrorRecordForException(ex));
			}
		}
	}
}
