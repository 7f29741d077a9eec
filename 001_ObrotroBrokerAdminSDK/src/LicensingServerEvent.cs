using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// Represents an event encountered by Licensing Server 
	/// </summary>
	[DataContract(Name = "LicensingServerEvent", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	public enum LicensingServerEvent
	{		
		/// <summary>
		/// Licensing Server is connected. 
		/// </summary>
		[EnumMember]
		ServerOK = unchecked((int)0),

		/// <summary>
		/// No license server name has been configured. 
		/// </summary>
		[EnumMember]
		IncompleteConfiguration = unchecked((int)1),		

		/// <summary>
		/// License server is incompatible with the current broker version. 
		/// </summary>
		[EnumMember]
		ServerIncompatible = unchecked((int)2),

		/// <summary>
		/// When no startup license is installed on the configured license server. 
		/// </summary>
		[EnumMember]
		StartupLicenseNotInstalled = unchecked((int)3),

		/// <summary>
		/// License server has a startup license, but no product licenses are available. 
		/// </summary>
		[EnumMember]
		ProductLicenseNotInstalled = unchecked((int)4),

		/// <summary>
		/// License server has granted an overdraft license 
		/// </summary>
		[EnumMember]
		OverdraftGranted = unchecked((int)5),
			
		/// <summary>	
		/// License Expired -- out of grace.
		/// </summary>
		[EnumMember]
		LicenseExpired = unchecked((int)6),

		/// <summary>
		/// Out of the box grace period entered. 
		/// </summary>
		[EnumMember]
		OutOfBoxGracePeriodEntered = unchecked((int)7),

		/// <summary>
		/// Supplemental grace period entered. 
		/// </summary>
		[EnumMember]
		SupplementalGracePeriodEntered = unchecked((int)8),

		/// <summary>
		/// Emergency grace period entered. 
		/// </summary>
		[EnumMember]
		EmergencyGracePeriodEntered = unchecked((int)9),

		/// <summary>
		/// Out of the box grace period expired. 
		/// </summary>
		[EnumMember]
		OutOfBoxGracePeriodExpired = unchecked((int)10),

		/// <summary>
		/// Supplemental grace period expired. 
		/// </summary>
		[EnumMember]
		SupplementalGracePeriodExpired = unchecked((int)11),

		/// <summary>
		/// Emergency grace period expired. 
		/// </summary>
		[EnumMember]
		EmergencyGracePeriodExpired = unchecked((int)12),

		/// <summary>
		/// Initialization error  
		/// </summary>
		[EnumMember]
		InitializationError = unchecked((int)13),

		/// <summary>
		/// Reinitialization error 
		/// </summary>
		[EnumMember]
		ReinitializationError = unchecked((int)14),

		/// <summary>
		/// Shutdown error  
		/// </summary>
		[EnumMember]
		ShutdownError = unchecked((int)15),

		/// <summary>
		/// License availability check error  
		/// </summary>
		[EnumMember]
		LicenseAvailabilityCheckError = unchecked((int)16),

		/// <summary>
		/// Notification profiling reading error
		/// </summary>
		[EnumMember]
		NotificationProfileReadError = unchecked((int)17),

		/// <summary>
		/// When no license is available 
		/// </summary>
		[EnumMember]
		NoLicenseAvailable = unchecked((int)18),

		/// <summary>
		/// Checkout Failed
		/// </summary>
		[EnumMember]
		CheckoutFailed = unchecked((int)19),

		/// <summary>
		/// Checkin Failed
		/// </summary>
		[EnumMember]
		CheckinFailed = unchecked((int)20),
	}
}
