/*
 * Stops session recording either for a set of sessions or for one user. The service call is chosen
 * by which parameter set was bound. Nothing is written on success. Errors are worded by the shared
 * session formatter.
 */
using System;
using System.Management.Automation;
using System.Linq;

namespace Obrotro.Broker.Admin.SDK
{
	[Cmdlet(VerbsLifecycle.Stop, "BrokerSessionRecording")]
    public class StopBrokerSessionRecordingCommand : LoggingCmdletBase
	{
		[Parameter(ParameterSetName = "BySessions", Mandatory = true, ValueFromPipeline = true, Position = 1)]
		public Session[] Sessions { get; set; }

		[Parameter(ParameterSetName = "ByUser", Mandatory = true, ValueFromPipeline = true, Position = 1)]
		public User User { get; set; }

		protected override void DoProcessRecord()
		{
			CallProxy();
		}

		protected override void CallProxyLogic(IBrokerAdminService proxy)
		{
			ReturnRecord record = null;
			try
			{
				// Sessions is null when ByUser was bound, so the user call is used instead.
				// Sessions are sent as one array of references.
				record = Sessions != null
					? proxy.StopBrokerSessionRecordingBySessions(SnapIn.Version, Sessions.Select(o => o.GenSdkObjectReference()).ToArray(), LoggingId)
					: proxy.StopBrokerSessionRecordingByUser(SnapIn.Version, User.GenSdkObjectReference(), LoggingId);

				// The record is written only as an error on failure. A successful stop produces no
				// output.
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
