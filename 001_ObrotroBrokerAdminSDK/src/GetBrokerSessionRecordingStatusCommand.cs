/*
 * Reports whether one piped session is being recorded. It sends a one-element reference array to
 * the service and writes the record's return value as a string. A being-recorded result and a
 * not-recorded result both count as answers. Any other outcome becomes an error.
 */
using System;
using System.Management.Automation;
using System.Linq;

namespace Obrotro.Broker.Admin.SDK
{
	[Cmdlet(VerbsCommon.Get, "BrokerSessionRecordingStatus")]
	[OutputType(typeof(string))]
    public class GetBrokerSessionRecordingStatusCommand : LoggingCmdletBase
	{
		[Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true)]
		public Session Session { get; set; }

		protected override void DoProcessRecord()
		{
			CallProxy();
		}

		protected override void CallProxyLogic(IBrokerAdminService proxy)
		{
			try
			{
				var sessions = new[] { Session };
				var record = proxy.GetBrokerSessionRecordingStatus(SnapIn.Version, sessions.Select(o => o.GenSdkObjectReference()).ToArray(), LoggingId);

				var isSessionBeingRecorded = record.IsSessionBeingRecorded;
				var isSessionNotRecorded = record.IsSessionNotRecorded;
				// With neither flag set, the record carries no recording state, so it is reported
				// as an error rather than written.
				if (isSessionBeingRecorded || isSessionNotRecorded)
					WriteObject(record.ReturnValue);
				else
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
