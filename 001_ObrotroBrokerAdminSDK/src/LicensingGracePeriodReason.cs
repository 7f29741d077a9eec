using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// Represents the reason for a licensing grace period
	/// </summary>
	[DataContract (Name = "LicensingGracePeriodReason", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	public enum LicensingGracePeriodReason
	{
		/// <summary>
		/// Unknown. 
		/// </summary>
		[EnumMember]
		Unknown = unchecked((int)-1),

		/// <summary>
		/// Out of the box. 
		/// </summary>
		[EnumMember]
		OutOfBox = unchecked((int)0),

		/// <summary>
		/// Server unavailable. 
		/// </summary>
		[EnumMember]
		ServerUnavailable = unchecked((int)1),

		/// <summary>
		/// Licenses exhausted. 
		/// </summary>
		[EnumMember]
		LicensesExhausted = unchecked((int)2)
	}
}
