/*
 * Adds a status string and a string-to-string error map to an exception's message and inner
 * exception, and writes both into serialized data.
 */
namespace Obrotro.Broker.Admin.SDK
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	/// <summary>
	/// Raised when an SDK operation fails, carrying the status and additional error data.
	/// </summary>
	[Serializable]
	public class SdkOperationException : Exception
	{
		public string Status { get; private set; }

		public IDictionary<string, string> ErrorData { get; private set; }

		public SdkOperationException(string exceptionMessage, string status, IDictionary<string, string> errorData, Exception innerException)
			: base(exceptionMessage, innerException)
		{
			Status = status;
			// A null errorData becomes an empty dictionary, so ErrorData is never null after this
			// constructor.
			ErrorData = errorData ?? new Dictionary<string, string>();
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// Added after the base fields so this exception's own state is serialized with it.
			info.AddValue("Status", Status);
			info.AddValue("ErrorData", ErrorData, typeof(Dictionary<string, string>));
		}
	}
}
