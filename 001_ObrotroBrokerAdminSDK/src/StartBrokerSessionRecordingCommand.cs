/*
 * Starts session recording either for a set of sessions or for one user. The service call is
 * chosen by which parameter set was bound. Nothing is written on success. Errors from both calls
 * are worded by the shared session formatter.
 */
using System;
using System.Management.Automation;
using System.Linq;

namespace Obrotro.Broker.Admin.SDK
{
	[Cmdlet(VerbsLifecycle.Start, "BrokerSessionRecording")]
    public class StartBrokerSessionRecordingCommand : LoggingCmdletBase
	{
		[Parameter(ParameterSetName = "BySessions", Mandatory = true, ValueFromPipeline = true, Position = 1)]
		public Session[] Sessions { get; set; }

		[Parameter(ParameterSetName = "ByUser", Mandatory = true, ValueFromPipeline = true, Position = 1)]
		public User User { get; set; }

		/// <summary>
		/// Defaults to true when the parameter is not given. Its Value is sent on both calls.
		/// </summary>
		[Parameter]
		public bool? NotifyUser { get; set; } = true;

		protected override void DoProcessRecord()
		{
			CallProxy();
		}

		protected override void CallProxyLogic(IBrokerAdminService proxy)
		{
			try
			{
				// Sessions is null when ByUser was bound, so the user call is the fallback. Each
				// session is converted to an object reference.
				var record = Sessions != null
					? proxy.StartBrokerSessionRecordingBySessions(SnapIn.Version, Sessions.Select(o => o.GenSdkObjectReference()).ToArray(), NotifyUser.Value, LoggingId)
					: proxy.StartBrokerSessionRecordingByUser(SnapIn.Version, User.GenSdkObjectReference(), NotifyUser.Value, LoggingId);

				if (!record.IsSuccess)
					PerformErrorAction(ErrorRecordForReturnRecord(record));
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

		/// <summary>
		/// Session errors from this cmdlet are worded by the shared session formatter instead of
		/// the base message.
		/// </summary>
		public override string FormatErrorRecordMessage(SnapIn.StatusInfo statusInfo, ReturnRecord returnRecord)
		{
			return BrokerSessionErrorMessageFormatter.FormatErrorRecordMessage(statusInfo, returnRecord);
		}
	}
}
